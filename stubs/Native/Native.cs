// Stand-in for the native helper functions of the C++/CLI assembly (the "Native" free functions that wrap DShowLib
// FrameTypeInfo, VideoFormatItem, VideoCaptureDeviceItem ... and the native heap). Pure functions have their real
// behaviour; the ones that need a device forward to the simulated camera (stubs/Sim).
using System;
using System.Drawing.Imaging;
using BRARERIX.Imaging;
using DShowLib;
using IFrame = BRARERIX.Imaging.IFrame;
using FrameMetaData = DShowLib.FrameMetaData;

internal static unsafe class Native
{
    // ---- native heap ----
    public static void* @new(uint size) => NativeCell.Alloc(size);
    public static void delete(void* p, uint size) => NativeCell.Free(p);

    /// <summary>
    /// Overlapping ranges are copied here as if through a temporary buffer, unlike the C memcpy,
    /// whose result is undefined when source and destination overlap.
    /// </summary>
    public static void memcpy(byte* dst, byte* src, uint n) => Buffer.MemoryCopy(src, dst, n, n);

    // ---- FrameTypeInfo ----
    /// <summary>Default FrameTypeInfo: subtype GUID_NULL, 0x0, buffer size 0.</summary>
    public static FrameTypeInfo* constructFrameTypeInfo(FrameTypeInfo* p)
    {
        *p = default(FrameTypeInfo);
        return p;
    }

    /// <summary>FrameTypeInfo from subtype, size and buffer size.</summary>
    public static FrameTypeInfo* constructFrameTypeInfo(FrameTypeInfo* p, Guid subtype, int width, int height, int bufferSize)
    {
        *(Guid*)&p->subtype = subtype;
        p->width = width;
        p->height = height;
        p->bufferSize = bufferSize;
        return p;
    }

    public static FrameTypeInfo* copyFrameTypeInfo(FrameTypeInfo* dst, FrameTypeInfo* src)
    {
        *dst = *src;
        return dst;
    }

    /// <summary>Native GUID to System.Guid.</summary>
    public static Guid cs2net(_GUID* g) => *(Guid*)g;

    /// <summary>Bits per pixel of a media subtype (0 for unknown subtypes).</summary>
    internal static uint BitsPerPixelOf(Guid subtype)
    {
        byte[] b = subtype.ToByteArray();
        uint d1 = BitConverter.ToUInt32(b, 0);
        switch (d1)
        {
            case 0xE436EB7A: return 8;   // RGB8
            case 0xE436EB7B: return 16;  // RGB565
            case 0xE436EB7C: return 16;  // RGB555
            case 0xE436EB7D: return 24;  // RGB24
            case 0xE436EB7E: return 32;  // RGB32
            case 0x30303859: return 8;   // Y800
            case 0x20385942: return 8;   // BY8
            case 0x30424759: return 8;   // YGB0
            case 0x31424759: return 8;   // YGB1
            case 0x20363159: return 16;  // Y16
            case 0x59565955: return 16;  // UYVY
            case 0x34365242: return 64;  // RGB64 ("BR64")
        }
        return 0;
    }

    public static uint getBitsPerPixel(FrameTypeInfo* p) => BitsPerPixelOf(cs2net(&p->subtype));

    /// <summary>DIB orientation: the RGBxx DirectShow subtypes are bottom-up.</summary>
    public static bool getBottomUp(FrameTypeInfo* p)
    {
        uint d1 = p->subtype.Data1;
        return d1 >= 0xE436EB7A && d1 <= 0xE436EB7E;
    }

    /// <summary>Buffer size computed from the frame type: width * height * bpp / 8.</summary>
    public static uint getStreamInfoSize(FrameTypeInfo* p) => (uint)((ulong)(uint)p->width * (uint)p->height * getBitsPerPixel(p) / 8);

    public static PixelFormat getPixelFormat(Guid subtype)
    {
        switch (BitConverter.ToUInt32(subtype.ToByteArray(), 0))
        {
            case 0xE436EB7E: return PixelFormat.Format32bppRgb;
            case 0xE436EB7D: return PixelFormat.Format24bppRgb;
            case 0xE436EB7B: return PixelFormat.Format16bppRgb565;
            case 0xE436EB7C: return PixelFormat.Format16bppRgb555;
            case 0xE436EB7A:
            case 0x30303859: return PixelFormat.Format8bppIndexed;
        }
        return PixelFormat.Undefined;
    }

    /// <summary>Copy the image data and the metadata of <paramref name="src"/> into <paramref name="dst"/>.</summary>
    public static void copyFrame(IFrame dst, IFrame src)
    {
        if (dst == null || src == null)
            throw new ArgumentNullException(dst == null ? "dst" : "src");
        FrameType dt = dst.FrameType, st = src.FrameType;
        if (dt == null || st == null || dt.Subtype != st.Subtype || dt.Width != st.Width || dt.Height != st.Height)
            throw ICException.create(ICException.ErrorCodes.SinkFrameTypeMismatch);
        int n = Math.Min(src.ActualDataSize, dt.BufferSize);
        Buffer.MemoryCopy(src.Ptr, dst.Ptr, dt.BufferSize, n);
        dst.ActualDataSize = n;
        FrameMetaData* m = (FrameMetaData*)dst.getFrameMetadataContainer();
        if (m != null)
            WriteMetadata(m, src.FrameMetadata);
    }

    internal static void WriteMetadata(FrameMetaData* m, FrameMetadata fm)
    {
        if (fm == null)
            return;
        m->SampleStartTime = (long)fm.SampleStartTimeValue;
        m->SampleEndTime = (long)fm.SampleEndTimeValue;
        m->SampleFlags = fm.SampleFlagsValue;
        m->DriverFrameNumber = fm.DriverFrameNumberValue;
        m->DriverFirstPacketTime = fm.DriverFrameFirstPacketTimeValue;
        m->DriverLastPacketTime = fm.DriverFrameLastPacketTimeValue;
        m->DeviceTimeStamp = fm.DeviceTimeStampValue;
        m->DeviceFrameNumber = fm.DeviceFrameNumberValue;
        m->MediaSampleInfoFlags = fm.MediaSampleInfoFlagsValue;
    }

    public static string getErrorString(ICException.ErrorCodes e) => Module1.errorCodeToString(e);

    // ---- device / format / norm / channel items (device layer) ----
    public static ulong getDeviceSerialNumber(VideoCaptureDeviceItem* item) => NativeCell.Get<SimDeviceInfo>(item).Serial;
    public static int getAnalogChannelIndex(AnalogChannelItem* item) => (int)NativeCell.Get<SimItem>(item).Value;
    public static uint getBitsPerPixel(VideoFormatItem* item) => NativeCell.Get<SimVideoFormat>(item).BitsPerPixel;
    public static int getBinningFactor(VideoFormatItem* item) => 1;
    public static int getHorizontalBinningFactor(VideoFormatItem* item) => 1;
    public static int getVerticalBinningFactor(VideoFormatItem* item) => 1;
    public static int getHorizontalSkippingFactor(VideoFormatItem* item) => 1;
    public static int getVerticalSkippingFactor(VideoFormatItem* item) => 1;
    public static bool isROIFormat(VideoFormatItem* item) => true;
    public static VideoFormatItem* getStreamInfo(VideoFormatDescPtr* desc) => NativeCell.New<VideoFormatItem>(NativeCell.Get<SimVideoFormat>(desc));
    public static VideoFormatItem* createVideoFormat(VideoFormatDescPtr* desc, int width, int height)
    {
        SimVideoFormat d = NativeCell.Get<SimVideoFormat>(desc);
        return NativeCell.New<VideoFormatItem>(new SimVideoFormat(d.ColorName, d.Subtype, width, height));
    }
    public static string getItemName(VideoCaptureDeviceItem* item) => NativeCell.Get<SimDeviceInfo>(item).Name;
    public static string getItemName(VideoFormatItem* item) => NativeCell.Get<SimVideoFormat>(item).Name;
    public static string getItemName(VideoFormatDescPtr* item) => NativeCell.Get<SimVideoFormat>(item).ColorName;
    public static string getItemName(VideoNormItem* item) => NativeCell.Get<SimItem>(item).Name;
    public static string getItemName(AnalogChannelItem* item) => NativeCell.Get<SimItem>(item).Name;

    // ---- DShowLib::IFrame accessors (frames of the simulated camera) ----
    public static byte* getPtr(DShowLib.IFrame* frame) => NativeCell.Get<SimFrame>(frame).Data;
    public static FrameTypeInfo* getFrameType(DShowLib.IFrame* frame) => NativeCell.Get<SimFrame>(frame).Type;
    public static uint getActualDataSize(DShowLib.IFrame* frame) => (uint)NativeCell.Get<SimFrame>(frame).ActualSize;
    public static void setActualDataSize(DShowLib.IFrame* frame, uint size) => NativeCell.Get<SimFrame>(frame).ActualSize = (int)size;
    public static FrameMetaData* getFrameMetaData(DShowLib.IFrame* frame) => NativeCell.Get<SimFrame>(frame).Meta;
    public static byte[] getAdditionalData(DShowLib.IFrame* frame) => NativeCell.Get<SimFrame>(frame).AdditionalData;
    public static FrameMetaDataContainer* getFrameMetaDataContainer(DShowLib.IFrame* frame) => (FrameMetaDataContainer*)NativeCell.Get<SimFrame>(frame).Meta;

    // ---- media stream containers, codecs and the media stream sink (codec / sink layer) ----
    /// <summary>A new container of a standard kind; null when the stand-in cannot write it.</summary>
    public static NativeMediaContainer* createContainer(BRARERIX.Imaging.MediaStreamContainer.StandardContainer container)
    {
        SimContainer c = SimContainer.Of(container);
        return c == null ? null : NativeCell.New<NativeMediaContainer>(c);
    }
    public static string getContainerName(NativeMediaContainer* container) => NativeCell.Get<SimContainer>(container)?.Name;
    public static NativeMediaContainer*[] enumContainers()
    {
        var list = new NativeMediaContainer*[SimContainer.All.Length];
        for (int i = 0; i < list.Length; i++)
            list[i] = NativeCell.New<NativeMediaContainer>(SimContainer.All[i]);
        return list;
    }
    /// <summary>Creates the native sink of <paramref name="owner"/> in <paramref name="sink"/> when it has none, gives it the
    /// sink's frame filters and copies it into <paramref name="p"/>. A container that has no native container is refused.</summary>
    public static SinkPtr* MediaStreamSink_create(SinkPtr* p, NativeMediaSink* sink, BRARERIX.Imaging.MediaStreamSink owner)
    {
        if (owner.StreamContainer?.getPtr() == null)
            throw ICException.create(ICException.ErrorCodes.DataIncompatible, "The sink's container cannot be written.");
        SimMediaStreamSink s = NativeCell.GetOrBind(sink, () => new SimMediaStreamSink(owner));
        s.FrameFilters = owner.FrameFilters;
        NativeCell.Bind(p, s);
        return p;
    }
    public static string getCodecName(CodecSmartPtr* codec) => NativeCell.Get<SimCodec>(codec).Name;
    public static byte[] getCodecData(CodecSmartPtr* codec) => NativeCell.Get<SimCodec>(codec).Data;
    public static bool setCodecData(CodecSmartPtr* codec, byte[] data) => NativeCell.Get<SimCodec>(codec).SetData(data);
    public static CodecSmartPtr*[] enumCodecs()
    {
        SimCodec[] codecs = SimCodec.Installed();
        var list = new CodecSmartPtr*[codecs.Length];
        for (int i = 0; i < list.Length; i++)
            list[i] = NativeCell.New<CodecSmartPtr>(codecs[i]);
        return list;
    }

    // ---- item destructors: drop the managed object held by the cell (memory is freed by delete) ----
    public static void releaseDeviceItem(VideoCaptureDeviceItem* item) => NativeCell.Release(item);
    public static void releaseVFItem(VideoFormatItem* item) => NativeCell.Release(item);
    public static void releaseFormatDescItem(VideoFormatDescPtr* item) => NativeCell.Release(item);
    public static void releaseVNItem(VideoNormItem* item) => NativeCell.Release(item);
}

/// <summary>Stand-in for the native library entry points.</summary>
internal static class LibFunctions
{
    /// <summary>Current log level of the library.</summary>
    internal static uint LogLevel;

    public static void IC_SetLibraryLogLevel(uint level) => LogLevel = level;

    /// <summary>True between InitLibrary and ExitLibrary.</summary>
    internal static bool Initialized;

    public static void InitLibrary() => Initialized = true;
    public static void ExitLibrary() => Initialized = false;
}
