// Stand-in for the native type declarations of the mixed-mode C++/CLI assembly (DShowLib C++ class library, MSVC std,
// CRT support and the obfuscated smart-pointer/handle cells). There is no native code here: every opaque native type
// is an unmanaged struct "cell" whose first IntPtr holds a GCHandle to a managed object (see NativeCell.cs);
// value structs whose layout the managed code reads (FrameTypeInfo, FrameMetaData, FilterInfo, VARIANT, GUID) have that layout.
global using CppString = std.CppString;
using System;
using System.Runtime.InteropServices;

/// <summary>Neutralises the 224 <c>[DllImport("", EntryPoint = "")]</c> lines of the decompiled 3.2 Module1.cs (their imports were lost).</summary>
[AttributeUsage(AttributeTargets.Method)]
internal sealed class IgnoredDllImportAttribute : Attribute
{
    /// <summary>
    /// Unlike DllImportAttribute, this constructor throws the dll name away and nothing reads the
    /// named fields below, so the runtime binds no DLL entry point for a method that carries this
    /// attribute.
    /// </summary>
    public IgnoredDllImportAttribute(string dllName) { }
    public string EntryPoint;
    public bool SetLastError;
    public CallingConvention CallingConvention;
    public CharSet CharSet;
}

/// <summary>Native GUID (16 bytes). Public so that it wins over the internal _GUID of the framework assemblies.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct _GUID
{
    public uint Data1;
    public ushort Data2;
    public ushort Data3;
    public fixed byte Data4[8];
}

/// <summary>COM VARIANT (16 bytes: vt at 0, value at 8).</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct _variant_t
{
    /// <summary>
    /// Only a few members of the VARIANT value union are declared here; the COM VARIANT also holds
    /// BSTRs, interface pointers and others at offset 8. The size is fixed at 16 bytes, while the
    /// Windows VARIANT is 24 bytes in a 64-bit process. Being a plain struct, it also never calls
    /// VariantClear when it goes away, as the destructor of the C++ _variant_t does.
    /// </summary>
    [FieldOffset(0)] public ushort vt;
    [FieldOffset(8)] public int lVal;
    [FieldOffset(8)] public short boolVal;
    [FieldOffset(8)] public float fltVal;
    [FieldOffset(8)] public double dblVal;
    [FieldOffset(8)] public long llVal;
}

[StructLayout(LayoutKind.Sequential)]
internal struct tagSIZE { public int cx; public int cy; }

[StructLayout(LayoutKind.Sequential)]
internal struct tagRECT { public int left; public int top; public int right; public int bottom; }

/// <summary>Opaque native objects and smart-pointer/handle cells: pointers to them are passed around; the first IntPtr is the GCHandle slot.</summary>
public struct AbsoluteValueInterfaceHandle { internal IntPtr h; }
public struct AbsoluteValuePropertyNative { internal IntPtr h; }
public struct BufferHandle { internal IntPtr h; }
public struct ButtonInterfaceHandle { internal IntPtr h; }
public struct ButtonPropertyNative { internal IntPtr h; }
public struct CLR_ICSDK_tTISCAM_frame_filter_list { internal IntPtr h; }
public struct DSNSIFrame_from_BRARERIX_wrapper { internal IntPtr h; }
public struct DShowLib__AviCompressor { internal IntPtr h; }
public struct DShowLib__FrameHandlerSink { internal IntPtr h; }
public struct DShowLib__MediaStreamContainer { internal IntPtr h; }
public struct DShowLib__MediaStreamSink { internal IntPtr h; }
public struct DShowLib__OverlayBitmap { internal IntPtr h; }
public struct DeviceLostGCHandle { internal IntPtr h; }
public struct ElementHandle { internal IntPtr h; }
public struct FrameAvailableGCHandle { internal IntPtr h; }
public struct FrameFilterImplGCHandle { internal IntPtr h; }
public struct FrameFilterPtr { internal IntPtr h; }
public struct FrameSinkHandle { internal IntPtr h; }
public struct HINSTANCE__ { internal IntPtr h; }
public struct IFont { internal IntPtr h; }
public struct IFontDisp { internal IntPtr h; }
public struct IVCDPtrptrVCDAbsoluteValueProperty_t { internal IntPtr h; }
public struct IVCDPtrptrVCDButtonProperty_t { internal IntPtr h; }
public struct IVCDPtrptrVCDMapStringsProperty_t { internal IntPtr h; }
public struct IVCDPtrptrVCDRangeProperty_t { internal IntPtr h; }
public struct IVCDPtrptrVCDSwitchProperty_t { internal IntPtr h; }
public struct ListenerFwd { internal IntPtr h; }
public struct MapStringsInterfaceHandle { internal IntPtr h; }
public struct MapStringsPropertyNative { internal IntPtr h; }
public struct MutualExclusionGCHandle { internal IntPtr h; }
public struct NativeAnchor { internal IntPtr h; }
public struct NativeAviCompressor { internal IntPtr h; }
public struct NativeBaseSink { internal IntPtr h; }
public struct NativeCategoryHandle { internal IntPtr h; }
public struct NativeCompressor { internal IntPtr h; }
public struct NativeCursor { internal IntPtr h; }
public struct NativeElement { internal IntPtr h; }
public struct NativeElementHandle { internal IntPtr h; }
public struct NativeFilterList { internal IntPtr h; }
public struct NativeFrameFilterVector { internal IntPtr h; }
public struct NativeItemHandle { internal IntPtr h; }
public struct NativeItemList { internal IntPtr h; }
public struct NativeItemsHandle { internal IntPtr h; }
public struct NativeMediaContainer { internal IntPtr h; }
public struct NativeMediaSink { internal IntPtr h; }
public struct NativeMediaStreamContainer { internal IntPtr h; }
public struct NativeOverlayBitmap { internal IntPtr h; }
public struct ObjectGCHandle { internal IntPtr h; }
public struct OverlayHandle { internal IntPtr h; }
public struct OverlayUpdateGCHandle { internal IntPtr h; }
public struct PropertyElementNative { internal IntPtr h; }
public struct RangePropertyNative { internal IntPtr h; }
public struct SinkBaseHandle { internal IntPtr h; }
public struct SinkPtr { internal IntPtr h; }
public struct SwitchInterfaceHandle { internal IntPtr h; }
public struct SwitchPropertyNative { internal IntPtr h; }
public struct VideoFormatDescItem { internal IntPtr h; }
public struct VideoFormatDescPtr { internal IntPtr h; }
public struct _EXCEPTION_POINTERS { internal IntPtr h; }
public struct __clr_placement_new_t { internal IntPtr h; }
public struct _bstr_t { internal IntPtr h; }
public struct _s__ThrowInfo { internal IntPtr h; }
public struct frame_notification_listener_wrapper { internal IntPtr h; }
public struct frame_queue_buffer_net { internal IntPtr h; }
public struct frame_queue_listener_wrapper { internal IntPtr h; }
public struct gc_handle_action { internal IntPtr h; }
public struct gc_handle_device_list_changed { internal IntPtr h; }
public struct gc_handle_frame_filter { internal IntPtr h; }
public struct gc_handle_frame_notification_sink_listener { internal IntPtr h; }
public struct gc_handle_frame_queue_buffer { internal IntPtr h; }
public struct gc_handle_frame_queue_sink { internal IntPtr h; }
public struct gc_handle_frame_queue_sink_listener { internal IntPtr h; }
public struct gc_handle_iframe { internal IntPtr h; }
public struct gc_handle_mutex { internal IntPtr h; }
public struct gc_handle_object { internal IntPtr h; }
public struct gc_handle_overlay_update { internal IntPtr h; }
public struct gc_handle_tisframe { internal IntPtr h; }
public struct tagFONTDESC { internal IntPtr h; }
public struct IUnknown { internal IntPtr h; }
public struct ad { internal IntPtr h; }
public struct ae { internal IntPtr h; }
public struct af { internal IntPtr h; }
public unsafe struct MemBufferSmartPtr
{
    internal IntPtr h;
    /// <summary>smart_ptr&lt;MemBuffer&gt;: the buffer as DShowLib::IFrame.</summary>
    public DShowLib.IFrame* getif_frame() => h == IntPtr.Zero ? null : (DShowLib.IFrame*)NativeCell.RawOf(GCHandle.FromIntPtr(h).Target);
}
public struct FrameHandlerSinkSmartPtr { internal IntPtr h; }
public struct OverlayBitmapSmartPtr { internal IntPtr h; }
public struct FrameFilterSmartPtr { internal IntPtr h; }
public struct CodecSmartPtr { internal IntPtr h; }
public struct ar { internal IntPtr h; }
public struct bm { internal IntPtr h; }
public struct FrameFilterHandle { internal IntPtr h; }
public struct MutexHandle { internal IntPtr h; }
public struct bz { internal IntPtr h; }
public struct ca { internal IntPtr h; }
public struct DeviceLostHandle { internal IntPtr h; }
public struct ImageAvailableHandle { internal IntPtr h; }
public struct OverlayUpdateHandle { internal IntPtr h; }
public struct ObjectHandle { internal IntPtr h; }
public struct di { internal IntPtr h; }
public struct dj { internal IntPtr h; }
public struct dk { internal IntPtr h; }
public struct dl { internal IntPtr h; }
public struct dm { internal IntPtr h; }
public struct dn { internal IntPtr h; }
public struct dp { internal IntPtr h; }
public struct dq { internal IntPtr h; }
public struct dr { internal IntPtr h; }
public struct dw { internal IntPtr h; }
public struct dx { internal IntPtr h; }
public struct ErrorMessageHandle { internal IntPtr h; }
public struct x { internal IntPtr h; }
public struct HWND__ { internal IntPtr h; }
public struct HDC__ { internal IntPtr h; }

namespace std
{
    internal struct _Fac_node { internal IntPtr h; }
    internal struct ab { internal IntPtr h; }
    internal struct ag { internal IntPtr h; }
    internal struct FrameTypeInfoVector { internal IntPtr h; }
    internal struct ai { internal IntPtr h; }
    internal struct al { internal IntPtr h; }
    internal struct am { internal IntPtr h; }
    internal struct an { internal IntPtr h; }
    internal struct ao { internal IntPtr h; }
    internal struct ap { internal IntPtr h; }
    internal struct aq { internal IntPtr h; }
    internal struct cj { internal IntPtr h; }
    internal struct ck { internal IntPtr h; }
    internal struct cl { internal IntPtr h; }
    internal struct cm { internal IntPtr h; }
    internal struct cn { internal IntPtr h; }
    internal struct co { internal IntPtr h; }
    internal struct cp { internal IntPtr h; }
    internal struct cq { internal IntPtr h; }
    internal struct cr { internal IntPtr h; }
    internal struct cs { internal IntPtr h; }
    internal struct ct { internal IntPtr h; }
    internal struct cu { internal IntPtr h; }
    internal struct cv { internal IntPtr h; }
    internal struct cw { internal IntPtr h; }
    internal struct cx { internal IntPtr h; }
    internal struct cy { internal IntPtr h; }
    internal struct cz { internal IntPtr h; }
    internal struct da { internal IntPtr h; }
    internal struct db { internal IntPtr h; }
    internal struct dc { internal IntPtr h; }
    internal struct dd { internal IntPtr h; }
    internal struct de { internal IntPtr h; }
    internal struct df { internal IntPtr h; }
    internal struct dg { internal IntPtr h; }
    internal struct dh { internal IntPtr h; }
    internal struct exception { internal IntPtr h; }
    internal struct frame_queue_buffer_vector { internal IntPtr h; }
    internal struct frame_type_info_vector { internal IntPtr h; }
    internal struct in_place_t { internal IntPtr h; }
    internal struct media_sample_info_data_store_ptr { internal IntPtr h; }
    internal struct native_string { internal IntPtr h; }
    internal struct p { internal IntPtr h; }
    internal struct r { internal IntPtr h; }
    internal struct ref_count_allocator { internal IntPtr h; }
    internal struct ref_count_base { internal IntPtr h; }
    internal struct ref_count_deleter { internal IntPtr h; }
    internal struct ref_count_object { internal IntPtr h; }
    internal struct ref_count_object_allocator { internal IntPtr h; }
    internal struct ref_count_resource { internal IntPtr h; }
    internal struct ref_count_resource_allocator { internal IntPtr h; }
    internal struct u { internal IntPtr h; }
    internal struct z { internal IntPtr h; }
    internal struct locale { internal struct facet { internal IntPtr h; } }
}

namespace CrtImplementationDetails
{
    internal struct LanguageSupport { private long _msg; }
    internal struct Progress { internal enum State { NotStarted, Started, Finished } }
    internal class ThisModule { }
}

namespace BRARERIX.Imaging
{
    /// <summary>The native frame-filter adapter object (CFrameFilterAdapter, 24 bytes on x86: filter handle +8, mutex +12, frames +16/+20).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CFrameFilterAdapter { internal IntPtr h; }
}

namespace DShowLib
{
    public struct AnalogChannelItem { internal IntPtr h; }
    public struct Codec { internal IntPtr h; }
    public struct Error { internal IntPtr h; }
    public struct FrameMetaDataContainer { internal IntPtr h; }
    public struct FrameQueueSink { internal IntPtr h; }
    public struct Grabber { internal IntPtr h; }
    public struct GrabberListener { internal IntPtr h; }
    public struct GrabberSinkType { internal IntPtr h; }
    public struct IBSTRCollection { internal IntPtr h; }
    public struct IFrame { internal IntPtr h; }
    public struct IFrameFilter { internal IntPtr h; }
    public struct IFrameFilterBase { internal IntPtr h; }
    public struct IImageSink { internal IntPtr h; }
    public struct IVCDAbsoluteValueProperty { internal IntPtr h; }
    public struct IVCDButtonProperty { internal IntPtr h; }
    public struct IVCDCategoryMap { internal IntPtr h; }
    public struct IVCDMapStringsProperty { internal IntPtr h; }
    public struct IVCDPropertyElement { internal IntPtr h; }
    public struct IVCDPropertyInterface { internal IntPtr h; }
    public struct IVCDPropertyItem { internal IntPtr h; }
    public struct IVCDPropertyItems { internal IntPtr h; }
    public struct IVCDRangeProperty { internal IntPtr h; }
    public struct IVCDSwitchProperty { internal IntPtr h; }
    public struct MediaStreamContainer { internal IntPtr h; }
    public struct MemBuffer { internal IntPtr h; }
    public struct MemBufferCollection { internal IntPtr h; }
    public struct MemBufferPtr { internal IntPtr h; }
    public struct VideoCaptureDeviceItem { internal IntPtr h; }
    public struct VideoFormatDesc { internal IntPtr h; }
    public struct VideoFormatItem { internal IntPtr h; }
    public struct VideoNormItem { internal IntPtr h; }
    public struct DeBayerTransform
    {
        internal IntPtr h;
        public enum tDeBayerMode { eNearestColor, eBilinear, eEdgeSensing }
        public enum tStartPattern { eBG, eGB, eGR, eRG }
    }

    /// <summary>The native media-stream-sink and frame-handler-sink objects (opaque) with their creation records.</summary>
    public struct MediaStreamSink { internal IntPtr h; public struct tCreateData { internal IntPtr h; } }
    public struct FrameHandlerSink { internal IntPtr h; public struct tCreateData { internal IntPtr h; } }

    /// <summary>DShowLib::OverlayBitmap (opaque) and its colour mode.</summary>
    public struct OverlayBitmap
    {
        internal IntPtr h;
        public enum tOVBColorMode { eBESTFIT, eGRAYSCALE, eCOLOR }
    }

    /// <summary>DShowLib::IParameterCtrl: the parameter interface of a frame filter.</summary>
    public struct IParameterCtrl
    {
        internal IntPtr h;
        public enum tParamType { eParamLong, eParamBoolean, eParamFloat, eParamString, eParamData }
        /// <summary>Parameter description record (name, type, flags).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct ParamDesc
        {
            public fixed char name[64];
            public tParamType type;
            public int flags;
        }
    }

    /// <summary>Error codes of the frame filter parameter interface (3.5 names).</summary>
    public enum tFilterError
    {
        NO_ERROR = 0,
        ERROR_INVALID_PARAMETER,
        ERROR_INVALID_PARAMETER_VALUE,
        PARAMETER_NOT_FOUND,
        ERROR_PROPERTY_UNAVAILABLE,
        FILTER_ERROR_OTHER,
    }

    public enum tPathPosition { ePP_NONE = 0, ePP_DEVICE = 1, ePP_SINK = 2, ePP_DISPLAY = 4 }
    public enum tErrorEnum { eNOERROR = 0 }
    public enum tColorformatEnum { eInvalidColorformat = 0, eRGB32, eRGB24, eRGB565, eRGB555, eRGB8, eUYVY, eY800, eYGB1, eYGB0, eBY8, eY16, eRGB64 }
    public enum tFilterClass { eFC_GENERIC = 0 }

    /// <summary>DShowLib::FrameTypeInfo, 28 bytes: subtype GUID, width, height, buffer size.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct FrameTypeInfo
    {
        public _GUID subtype;
        public int width;
        public int height;
        public int bufferSize;
    }

    /// <summary>DShowLib::FrameMetaData (offsets as read by SigWrapper.as_framemetadata).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct FrameMetaData
    {
        [FieldOffset(0)] public long SampleStartTime;
        [FieldOffset(8)] public long SampleEndTime;
        [FieldOffset(20)] public uint SampleFlags;
        [FieldOffset(24)] public ulong DriverFrameNumber;
        [FieldOffset(32)] public ulong DriverFirstPacketTime;
        [FieldOffset(40)] public ulong DriverLastPacketTime;
        [FieldOffset(48)] public ulong DeviceTimeStamp;
        [FieldOffset(56)] public ulong DeviceFrameNumber;
        [FieldOffset(72)] public uint MediaSampleInfoFlags;
    }

    /// <summary>DShowLib::MediaSampleInfo (obsolete per-frame sample info).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MediaSampleInfo
    {
        public ulong driver_frame_number;
        public ulong driver_frame_first_packet_time;
        public ulong driver_frame_last_packet_time;
        public ulong device_time_stamp;
        public ulong device_frame_number;
    }

    /// <summary>DShowLib::MediaSampleInfoMultiFrameSetFrameId: frame set number and frame id in the set.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MediaSampleInfoMultiFrameSetFrameId
    {
        public uint frame_set;
        public uint frame_id;
    }

    /// <summary>DShowLib::MediaSampleInfoDataStore: the MediaSampleInfo of a buffer (null when the device gives none) and the multi-frame-set id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MediaSampleInfoDataStore
    {
        internal IntPtr h;
        internal IntPtr mfi;
        public static MediaSampleInfo* queryMSI(MediaSampleInfoDataStore* p) => p == null ? null : (MediaSampleInfo*)p->h;
        public void MediaSampleInfoDataStore_ctor()
        {
            h = IntPtr.Zero;
            mfi = IntPtr.Zero;
        }
        public void delete()
        {
            NativeCell.Free((void*)h);
            fixed (MediaSampleInfoDataStore* p = &this)
                NativeCell.Free(p);
        }
        /// <summary>Take the sample info of the frame from its metadata (false when there is no frame).</summary>
        public bool assign_safe_from_unsafe(IFrame* frame)
        {
            SimFrame f = NativeCell.Get<SimFrame>(frame);
            if (f == null)
                return false;
            if (h == IntPtr.Zero)
                h = (IntPtr)NativeCell.Alloc((ulong)sizeof(MediaSampleInfo));
            MediaSampleInfo* m = (MediaSampleInfo*)h;
            m->driver_frame_number = f.Meta->DriverFrameNumber;
            m->driver_frame_first_packet_time = f.Meta->DriverFirstPacketTime;
            m->driver_frame_last_packet_time = f.Meta->DriverLastPacketTime;
            m->device_time_stamp = f.Meta->DeviceTimeStamp;
            m->device_frame_number = f.Meta->DeviceFrameNumber;
            return true;
        }
    }

    /// <summary>DShowLib::FrameTypeInfoArray: the cell holds a managed list of FrameTypeInfo.</summary>
    public unsafe struct FrameTypeInfoArray
    {
        internal IntPtr h;
        public void push_back(FrameTypeInfo* info)
        {
            fixed (FrameTypeInfoArray* p = &this)
                NativeCell.GetOrBind(p, () => new System.Collections.Generic.List<FrameTypeInfo>()).Add(*info);
        }
    }

    /// <summary>DShowLib::FilterInfo, 592 bytes: char name[34] at 0, char module[260] at byte 68.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 592)]
    public unsafe struct FilterInfo
    {
        [FieldOffset(0)] public fixed char name[34];
        [FieldOffset(68)] public fixed char module[260];
    }
}
