using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BRARERIX.Imaging
{
    public enum AbsDimFunction
    {
        eAbsDimFunc_Linear = 1,
        eAbsDimFunc_Log = 2,
        eAbsDimFunc_Other = 3
    }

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

    [Obsolete]
    public enum DeBayerModes
    {
        Bilinear = 1,
        Edgesensing,
        Nearestcolor = 0
    }

    [Obsolete]
    public enum DeBayerStartPatterns
    {
        BG,
        GB,
        GR,
        RG
    }

    public enum EventExecutionMode
    {
        MultiThreaded,
        Invoke,
        AsyncInvoke
    }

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

    public enum FrameQueuedResult
    {
        SkipReQueue,
        ReQueue
    }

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

    [Flags]
    public enum PathPositions
    {
        Device = 1,
        Sink = 2,
        Display = 4,
        None = 0
    }

    public struct DriverFrameDropInformationData
    {
        public ulong FramesDelivered;
        public ulong FramesDroppedInDevice;
        public ulong FramesDroppedDueToPacketLoss;
        public ulong FramesDroppedDueToTransforms;
        public ulong FramesDroppedDueToApplicationQueue;
        public ulong FramesDroppedDueUnspecified;
    }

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


        unsafe DShowLib.FrameMetaDataContainer* getFrameMetadataContainer();
    }
    public interface IFrameNotificationSinkListener
    {
        void SinkConnected(FrameType frameType);
        void SinkDisconnected();
        void FrameReceived(IFrame frame);
    }

    public interface IFrameQueueBuffer : IFrame, IDisposable
    {
        object Tag
        {
            get;
            set;
        }
    }
    public interface IFrameQueueSinkListener
    {
        void SinkConnected(FrameQueueSink sink, FrameType frameType);
        void SinkDisconnected(FrameQueueSink sink, IFrameQueueBuffer[] dequeuedBuffers);
        void FramesQueued(FrameQueueSink sink);
    }

    internal delegate void DeviceListChangedDelegate();

    internal delegate void DeviceLostDelegate();

    internal delegate void ImageAvailableDelegate(int index, int frmNumber);

    internal delegate void OverlayUpdateDelegate(int pos, double sampleStartTime, double sampleEndTime);

    public interface VCDAbsoluteValueProperty : VCDPropertyInterface
    {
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

        AbsDimFunction DimFunction
        {
            get;
        }
    }

    public interface VCDButtonProperty : VCDPropertyInterface
    {
        void Push();
    }

    public static class VCDGUIDs
    {
        public static readonly Guid VCDInterface_Range;
        public static readonly Guid VCDInterface_Switch;
        public static readonly Guid VCDInterface_Button;
        public static readonly Guid VCDInterface_MapStrings;
        public static readonly Guid VCDInterface_AbsoluteValue;
        public static readonly Guid VCDElement_Value;
        public static readonly Guid VCDElement_Auto;
        public static readonly Guid VCDElement_OnePush;
        public static readonly Guid VCDElement_AutoMaxValueAuto;
        public static readonly Guid VCDElement_AutoMaxValue;
        public static readonly Guid VCDElement_AutoMinValue;
        public static readonly Guid VCDElement_AutoReference;
        public static readonly Guid VCDElement_OnePushRunning;
        public static readonly Guid VCDID_Brightness;
        public static readonly Guid VCDID_Contrast;
        public static readonly Guid VCDID_Hue;
        public static readonly Guid VCDID_Saturation;
        public static readonly Guid VCDID_Sharpness;
        public static readonly Guid VCDID_Gamma;
        public static readonly Guid VCDID_ColorEnable;
        public static readonly Guid VCDID_WhiteBalance;
        public static readonly Guid VCDID_BacklightCompensation;
        public static readonly Guid VCDID_Gain;
        public static readonly Guid VCDID_Pan;
        public static readonly Guid VCDID_Tilt;
        public static readonly Guid VCDID_Roll;
        public static readonly Guid VCDID_Zoom;
        public static readonly Guid VCDID_Exposure;
        public static readonly Guid VCDID_Iris;
        public static readonly Guid VCDID_Focus;
        public static readonly Guid VCDID_TriggerMode;
        public static readonly Guid VCDID_VCRCompatibilityMode;
        public static readonly Guid VCDID_SignalDetected;
        public static readonly Guid VCDID_TestPattern;
        public static readonly Guid VCDID_Binning;
        public static readonly Guid VCDID_Denoise;
        public static readonly Guid VCDID_Highlightreduction;
        public static readonly Guid VCDID_IRCutFilter;
        public static readonly Guid VCDID_ColorEnhancement;
        public static readonly Guid VCDID_FlipHorizontal;
        public static readonly Guid VCDID_FlipVertical;
        public static readonly Guid VCDID_IMX236WDRMode;
        public static readonly Guid VCDID_PolarizationVisualizationMode;

        public static readonly Guid VCDElement_WhiteBalanceMode;
        public static readonly Guid VCDElement_Auto_Preset;
        public static readonly Guid VCDElement_Auto_TemperaturePreset;
        public static readonly Guid VCDElement_Temperature;
        public static readonly Guid VCDElement_WhiteBalanceRed;
        public static readonly Guid VCDElement_WhiteBalanceGreen;
        public static readonly Guid VCDElement_WhiteBalanceBlue;
        [Obsolete]
        public static readonly Guid VCDElement_WhiteBalanceCY;
        [Obsolete]
        public static readonly Guid VCDElement_WhiteBalanceMG;


        public static readonly Guid VCDID_PartialScanOffset;
        public static readonly Guid VCDElement_PartialScanOffsetX;
        public static readonly Guid VCDElement_PartialScanOffsetY;
        public static readonly Guid VCDElement_PartialScanAutoCenter;

        public static readonly Guid VCDID_GPIO;
        public static readonly Guid VCDElement_GPIOIn;
        public static readonly Guid VCDElement_GPIOOut;
        public static readonly Guid VCDElement_GPIOWrite;
        public static readonly Guid VCDElement_GPIORead;

        public static readonly Guid VCDID_Strobe;
        public static readonly Guid VCDElement_StrobePolarity;
        public static readonly Guid VCDElement_StrobeDuration;
        public static readonly Guid VCDElement_StrobeDelay;

        public static readonly Guid VCDElement_StrobeMode;

        public static readonly Guid VCDElement_TriggerPolarity;
        public static readonly Guid VCDElement_TriggerMode;

        public static readonly Guid VCDElement_SoftwareTrigger;
        public static readonly Guid VCDElement_TriggerDelay;

        public static readonly Guid VCDElement_TriggerOperation;
        public static readonly Guid VCDElement_TriggerMaskTime;
        public static readonly Guid VCDElement_TriggerDebounceTime;
        public static readonly Guid VCDElement_TriggerNoiseSuppressionTime;

        public static readonly Guid VCDElement_Trigger_BurstCount;
        public static readonly Guid VCDElement_Trigger_ExposureMode;
        public static readonly Guid VCDElement_Trigger_Overlap;

        public static readonly Guid VCDElement_Trigger_IMXLowLatencyMode;

        public static readonly Guid VCDElement_AutoRoiEnable;
        public static readonly Guid VCDElement_AutoRoiLeft;
        public static readonly Guid VCDElement_AutoRoiTop;
        public static readonly Guid VCDElement_AutoRoiRight;
        public static readonly Guid VCDElement_AutoRoiBottom;
        public static readonly Guid VCDElement_AutoRoiLeftRelative;
        public static readonly Guid VCDElement_AutoRoiTopRelative;
        public static readonly Guid VCDElement_AutoRoiWidthRelative;
        public static readonly Guid VCDElement_AutoRoiHeightRelative;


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

        [Obsolete]
        public static readonly Guid VCDElement_ResetValue;
        [Obsolete]
        public static readonly Guid VCDID_MultiSlope;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue0;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue0;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue1;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue1;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue2;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue2;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue3;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue3;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue4;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue4;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue5;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue5;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue6;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue6;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_SlopeValue7;
        [Obsolete]
        public static readonly Guid VCDElement_MultiSlope_ResetValue7;
    }

    public interface VCDMapStringsProperty : VCDRangeProperty
    {
        string[] Strings
        {
            get;
        }

        string String
        {
            get;
            set;
        }
    }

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
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        void Update();
    }

    public interface VCDRangeProperty : VCDPropertyInterface
    {
        int Value
        {
            get;
            set;
        }

        int RangeMin
        {
            get;
        }

        int RangeMax
        {
            get;
        }

        int Default
        {
            get;
        }

        int Delta
        {
            get;
        }
    }

    public interface VCDSwitchProperty : VCDPropertyInterface
    {
        bool Switch
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
    }
}
