/*
 * Declares the public enums, a struct of frame drop counters, the frame and sink listener
 * interfaces, internal callback delegates and the device property interfaces used across the
 * imaging library. The property interfaces form a hierarchy rooted at VCDPropertyInterface, which
 * is IDisposable and exposes Available, ReadOnly and Update. The range, switch, button and
 * absolute value interfaces each add their own value members, and VCDMapStringsProperty extends
 * VCDRangeProperty with string access. VCDGUIDs holds static readonly Guid identifiers for
 * property items and elements.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Numbering starts at 1, so default(AbsDimFunction), which is 0, matches none of the named
    /// members.
    /// </summary>
    public enum AbsDimFunction
    {
        eAbsDimFunc_Linear = 1,
        eAbsDimFunc_Log = 2,
        eAbsDimFunc_Other = 3
    }

    /// <summary>
    /// The obsolete upper-case names share the values 0 and 1 with FrameHandlerSink and
    /// MediaStreamSink, so each pair compares equal and converts to the same integer.
    /// </summary>
    public enum BaseSinkTypes
    {
        [Obsolete("Use BaseSinkTypes.BASESINKTYPE_FRAMEHANDLERSINK")]
        BASESINKTYPE_FRAMEHANDLERSINK = 0,
        [Obsolete("Use BaseSinkTypes.MediaStreamSink")]
        BASESINKTYPE_MEDIASTREAMSINK = 1,


        FrameHandlerSink = 0,
        MediaStreamSink = 1,
        FrameNotificationSink = 2,
        FrameQueueSink = 3,
        FrameSnapSink = 4
    }

    /// <summary>
    /// Nearestcolor is set to 0 explicitly, and Edgesensing follows Bilinear, so it gets 2. That
    /// gives 0, 1 and 2 for Nearestcolor, Bilinear and Edgesensing.
    /// </summary>
    [Obsolete]
    public enum DeBayerModes
    {
        Bilinear = 1,
        Edgesensing,
        Nearestcolor = 0
    }

    /// <summary>
    /// Values are implicit and start at 0: BG 0, GB 1, GR 2, RG 3.
    /// </summary>
    [Obsolete]
    public enum DeBayerStartPatterns
    {
        BG,
        GB,
        GR,
        RG
    }

    /// <summary>
    /// MultiThreaded is 0 and is therefore the default value of this enum.
    /// </summary>
    public enum EventExecutionMode
    {
        MultiThreaded,
        Invoke,
        AsyncInvoke
    }

    /// <summary>
    /// A member without an explicit value takes the previous value plus one: ET_MODE_NONE is 0,
    /// ET_MODE_STOP is 4297 and ET_MODE_FREEZE is 4298. The explicit values are not in declaration
    /// order; for example, ET_MODE_REWIND is 4301, while ET_MODE_FASTFORWARD, declared after it, is
    /// 4300.
    /// </summary>
    [Obsolete]
    public enum ExternalTransportModes
    {
        ET_MODE_NONE,
        ET_MODE_PLAY = 4296,
        ET_MODE_STOP,
        ET_MODE_FREEZE,
        ET_MODE_REWIND = 4301,
        ET_MODE_FASTFORWARD = 4300,
        ET_MODE_RECORD = 4302,
        ET_MODE_RECORD_STROBE = 4303,
        ET_MODE_STEP_FWD = 4304,
        ET_MODE_STEP_REV = 4905
    }

    /// <summary>
    /// SkipReQueue is 0, so a default FrameQueuedResult means SkipReQueue.
    /// </summary>
    public enum FrameQueuedResult
    {
        SkipReQueue,
        ReQueue
    }

    /// <summary>
    /// Values are positional, with IncompatibleColorformat as 0: ICRGB32 is 1, ICRGB24 2, ICY8 5,
    /// ICBY8 10 and ICRGB64 12. The obsolete members still hold their positions, so removing one
    /// would renumber every member after it.
    /// </summary>
    public enum ICImagingControlColorformats
    {
        IncompatibleColorformat,
        ICRGB32,
        ICRGB24,
        [Obsolete]
        ICRGB565,
        [Obsolete]
        ICRGB555,
        ICY8,
        ICUYVY,
        ICY800,
        [Obsolete]
        ICYGB1,
        [Obsolete]
        ICYGB0,
        ICBY8,
        ICY16,
        ICRGB64
    }

    public enum OverlayColorModes
    {
        BestFit,
        Grayscale,
        Color
    }

    /// <summary>
    /// Flag values combine bitwise; for example, Device | Display is 5. None is 0, which is the
    /// value of an empty combination.
    /// </summary>
    [Flags]
    public enum PathPositions
    {
        Device = 1,
        Sink = 2,
        Display = 4,
        None = 0
    }

    /// <summary>
    /// Plain value type holding six unsigned 64-bit counters; it is copied whole on assignment or
    /// return.
    /// </summary>
    public struct DriverFrameDropInformationData
    {
        public ulong FramesDelivered;
        public ulong FramesDroppedInDevice;
        public ulong FramesDroppedDueToPacketLoss;
        public ulong FramesDroppedDueToTransforms;
        public ulong FramesDroppedDueToApplicationQueue;
        public ulong FramesDroppedDueUnspecified;
    }

    /// <summary>
    /// A frame exposes its data both as an unsafe byte pointer (Ptr) and as an IntPtr (GetIntPtr).
    /// ActualDataSize is both readable and writable, and CopyFrom takes another IFrame as its
    /// source.
    /// </summary>
    public interface IFrame
    {
        FrameType FrameType
        {
            get;
        }

        [Obsolete("Use FrameMetadata.SampleStartTime instead")]
        double SampleStartTime
        {
            get;
        }
        [Obsolete("This is only provided for compatibility")]
        double SampleEndTime
        {
            get;
        }
        int ActualDataSize
        {
            get;
            set;
        }

        /// <summary>
        /// Reading this property requires an unsafe context in the caller.
        /// </summary>
        unsafe byte* Ptr
        {
            get;
        }

        IntPtr GetIntPtr();
        void CopyFrom(IFrame src);
        FrameMetadata FrameMetadata
        {
            get;
        }

        byte[] AdditionalFrameDataBlob
        {
            get;
        }


        /// <summary>
        /// Returns an unmanaged pointer to a DShowLib metadata container, so callers need an unsafe
        /// context, as with Ptr.
        /// </summary>
        unsafe DShowLib.FrameMetaDataContainer* getFrameMetadataContainer();
    }
    /// <summary>
    /// SinkConnected receives the FrameType of the connection, and FrameReceived receives each
    /// frame as an IFrame.
    /// </summary>
    public interface IFrameNotificationSinkListener
    {
        void SinkConnected(FrameType frameType);
        void SinkDisconnected();
        void FrameReceived(IFrame frame);
    }

    /// <summary>
    /// Buffers are IDisposable through this interface, and Tag is a read-write object property with
    /// no type constraint.
    /// </summary>
    public interface IFrameQueueBuffer : IFrame, IDisposable
    {
        object Tag
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Every callback receives the FrameQueueSink it concerns. SinkDisconnected also receives an
    /// array of IFrameQueueBuffer objects, each of which is IDisposable.
    /// </summary>
    public interface IFrameQueueSinkListener
    {
        void SinkConnected(FrameQueueSink sink, FrameType frameType);
        void SinkDisconnected(FrameQueueSink sink, IFrameQueueBuffer[] dequeuedBuffers);
        void FramesQueued(FrameQueueSink sink);
    }

    /// <summary>
    /// Callback signatures declared internal, so they are not visible outside the assembly.
    /// </summary>
    internal delegate void DeviceListChangedDelegate();

    internal delegate void DeviceLostDelegate();

    internal delegate void ImageAvailableDelegate(int index, int frmNumber);

    internal delegate void OverlayUpdateDelegate(int pos, double sampleStartTime, double sampleEndTime);

    /// <summary>
    /// VCDAbsoluteValueProperty presenting an absolute value property
    /// </summary>
    public interface VCDAbsoluteValueProperty : VCDPropertyInterface
    {
        /// <summary>
        /// Value is a double here, unlike VCDRangeProperty.Value, which is an int.
        /// </summary>
        double Value
        {
            get;
            set;
        }

        double RangeMin
        {
            get;
        }

        double RangeMax
        {
            get;
        }

        double Default
        {
            get;
        }

        string DimType
        {
            get;
        }

        /// <summary>
        /// Returns an AbsDimFunction, whose named members are 1, 2 and 3.
        /// </summary>
        AbsDimFunction DimFunction
        {
            get;
        }
    }

    /// <summary>
    /// VCDButtonProperty
    /// </summary>
    public interface VCDButtonProperty : VCDPropertyInterface
    {
        /// <summary>
        /// Perform a button press.
        /// </summary>
        void Push();
    }

    public static partial class VCDGUIDs
    {
        /// <summary>
        /// These fields are static readonly with no initializers here, so each can be assigned only
        /// during type initialization of VCDGUIDs and is read-only afterwards.
        /// </summary>
        public static readonly Guid VCDElement_AutoMinValue;
        public static readonly Guid VCDID_Binning;
        public static readonly Guid VCDID_FlipHorizontal;
        public static readonly Guid VCDID_FlipVertical;
        public static readonly Guid VCDID_IMX236WDRMode;
        public static readonly Guid VCDID_PolarizationVisualizationMode;

        public static readonly Guid VCDElement_TriggerMaskTime;
        public static readonly Guid VCDElement_TriggerDebounceTime;
        public static readonly Guid VCDElement_TriggerNoiseSuppressionTime;

        public static readonly Guid VCDElement_Trigger_BurstCount;
        public static readonly Guid VCDElement_Trigger_ExposureMode;
        public static readonly Guid VCDElement_Trigger_Overlap;

        public static readonly Guid VCDElement_Trigger_IMXLowLatencyMode;

        public static readonly Guid VCDID_PropertySets;
        public static readonly Guid VCDElement_PropertySetSelector;

        public static readonly Guid VCDID_ToneMapping;
        public static readonly Guid VCDElement_ToneMapping_Intensity;
        public static readonly Guid VCDElement_ToneMapping_GlobalBrightnessFactor;
        public static readonly Guid VCDElement_ToneMapping_a_factor;
        public static readonly Guid VCDElement_ToneMapping_b_factor;
        public static readonly Guid VCDElement_ToneMapping_c_factor;
        public static readonly Guid VCDElement_ToneMapping_LumAvg;

        public static readonly Guid VCDID_Startup;
        public static readonly Guid VCDElement_Startup_CurrentState;
        public static readonly Guid VCDElement_Startup_FactoryDefault;
        public static readonly Guid VCDElement_Startup_Status;

        public static readonly Guid VCDID_Shutter;
        public static readonly Guid VCDID_ImageStabilization;
        public static readonly Guid VCDID_NoiseReduction;
        public static readonly Guid VCDID_FaceDetection;
        public static readonly Guid VCDID_ColorMatrix;

        public static readonly Guid VCDElement_ColorMatrix_RR;
        public static readonly Guid VCDElement_ColorMatrix_RG;
        public static readonly Guid VCDElement_ColorMatrix_RB;
        public static readonly Guid VCDElement_ColorMatrix_GR;
        public static readonly Guid VCDElement_ColorMatrix_GG;
        public static readonly Guid VCDElement_ColorMatrix_GB;
        public static readonly Guid VCDElement_ColorMatrix_BR;
        public static readonly Guid VCDElement_ColorMatrix_BG;
        public static readonly Guid VCDElement_ColorMatrix_BB;

        public static readonly Guid VCDID_MultiFrameOutputMode;
        public static readonly Guid VCDElement_MultiFrameOutputMode_FrameCount;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Exposure0;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Exposure1;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Exposure2;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Exposure3;
        public static readonly Guid VCDElement_MultiFrameOutputMode_CustomizeGainValues;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Gain0;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Gain1;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Gain2;
        public static readonly Guid VCDElement_MultiFrameOutputMode_Gain3;

        public static readonly Guid VCDID_AutoFunctionsROI;
        public static readonly Guid VCDElement_AutoFunctionsROI_Preset;
    }

    /// <summary>
    /// <para>VCDMapStringsProperty provides strings and access to a property value.</para>
    /// <para>The "string" is the value index of the near string at the index position.</para>
    /// </summary>
    public interface VCDMapStringsProperty : VCDRangeProperty
    {
        /// <summary>
        /// Returns the strings list 
        /// </summary>
        string[] Strings
        {
            get;
        }

        /// <summary>
        /// Gets and sets the current value according to a Strings array entry
        /// </summary>
        string String
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Device property interface descriptions can be retrieved from VCDPropertyItems objects.
    /// <para>Use VCDPropertyItems.Find to get a valid interface object.</para>
    /// </summary>
    public interface VCDPropertyInterface : IDisposable
    {
        [Obsolete("Use InterfaceGUID")]
        string InterfaceID
        {
            get;
        }

        Guid InterfaceGUID
        {
            get;
        }

        VCDPropertyElement Parent
        {
            get;
        }

        bool Available
        {
            // MarshalAs U1 marshals the bool as a single byte across interop instead of the
            // default four-byte form.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// <para>If your application has changed a Property value, call this function if 
        /// you want to check the property state in the driver.</para>
        /// <para>Must be used rarely, normally not neccessary. </para>
        /// </summary>
        /// <exclude/>
        void Update();
    }

    /// <summary>
    /// Interface of properties with integer value within a defined range.
    /// </summary>
    public interface VCDRangeProperty : VCDPropertyInterface
    {
        /// <summary>
        /// value of property
        /// </summary>
        int Value
        {
            get;
            set;
        }

        /// <summary>
        /// minimum of range
        /// </summary>
        int RangeMin
        {
            get;
        }

        /// <summary>
        /// maximum of range
        /// </summary>
        int RangeMax
        {
            get;
        }

        /// <summary>
        /// default value
        /// </summary>
        int Default
        {
            get;
        }

        /// <summary>
        /// Delta for increasing/ decreasing the property value.
        /// </summary>
        int Delta
        {
            get;
        }
    }

    /// <summary>
    /// Interface of properties with switch values.
    /// </summary>
    public interface VCDSwitchProperty : VCDPropertyInterface
    {
        /// <summary>
        /// switch (true or false)
        /// </summary>
        bool Switch
        {
            // Both the getter and the setter marshal the bool as one byte, so values read and
            // written use the same one-byte form.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
    }
}
