// Stand-in for the C++/CLI thunks of the global Module1 that the wrappers call as `Module1.x`
// (the class that src/Module1*.cs also extend; the extern declarations of src/Module1.cs are partial).
// The 3.2, 3.4 and 3.5 wrappers each call their own set. Smart pointers are cells holding a GCHandle; raw objects are cells from NativeCell.RawOf.
// Device/sink/overlay/codec behaviour is the simulated camera's (stubs/Sim).
using System;
using System.Threading;

using BRARERIX.Imaging;

    internal static unsafe partial class Module1
    {
        /// <summary>Reference count of ControlSetup.InitLibrary/ExitLibrary.</summary>
        internal static int s_LibInitCount;

    // ---- v3.2 ----
    internal static unsafe partial void delete(void* p) => NativeCell.Free(p);
    /// <summary>Library exit (v3.2): the stand-in library always shuts down.</summary>
    internal static partial bool ExitLibrary()
    {
        LibFunctions.ExitLibrary();
        return true;
    }
    /// <summary>Overlay shutdown at library exit (v3.2): the stand-in's overlays belong to their grabbers and need none.</summary>
    internal static partial void ShutdownOverlay() { }
    // smart_ptr<FrameHandlerSink> (FrameHandlerSinkPtr) / smart_ptr<MediaStreamSink> (MediaStreamSinkPtr): only the raw-pointer ctor overload (callers pass null)
    internal static unsafe partial FrameHandlerSinkPtr* ConstructFrameHandlerSinkPtr(FrameHandlerSinkPtr* cell, DShowLib.FrameHandlerSink* p) { NativeCell.Bind(cell, NativeCell.Get<object>(p)); return cell; }
    internal static unsafe partial void DestroyFrameHandlerSinkPtr(FrameHandlerSinkPtr* cell) => NativeCell.Release(cell);
    internal static unsafe partial MediaStreamSinkPtr* ConstructMediaStreamSinkPtr(MediaStreamSinkPtr* cell, DShowLib.MediaStreamSink* p) { NativeCell.Bind(cell, NativeCell.Get<object>(p)); return cell; }
    internal static unsafe partial void DestroyMediaStreamSinkPtr(MediaStreamSinkPtr* cell) => NativeCell.Release(cell);
    // smart_ptr<MediaStreamContainer>, smart_ptr<AviCompressor>
    internal static unsafe partial void DestroyNativeMediaStreamContainer(NativeMediaStreamContainer* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroyNativeAviCompressor(NativeAviCompressor* p) => NativeCell.Release(p);
    // smart_com<IVCD...> destructors
    internal static unsafe partial void DestroyNativeElement(NativeElement* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroyPropertyElementNative(PropertyElementNative* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroyRangePropertyNative(RangePropertyNative* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroySwitchPropertyNative(SwitchPropertyNative* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroyButtonPropertyNative(ButtonPropertyNative* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroyMapStringsPropertyNative(MapStringsPropertyNative* p) => NativeCell.Release(p);
    internal static unsafe partial void DestroyAbsoluteValuePropertyNative(AbsoluteValuePropertyNative* p) => NativeCell.Release(p);

    // ---- v3.5 ----
    internal static void* @new(uint size) => NativeCell.Alloc(size);
    // smart_ptr<MemBuffer> (MemBufferSmartPtr) and DShowLib::MemBuffer
    internal static void MemBufferSmartPtr_destroy(MemBufferSmartPtr* p) => NativeCell.Release(p);
    internal static DShowLib.MemBuffer* MemBufferSmartPtr_get(MemBufferSmartPtr* p) => (DShowLib.MemBuffer*)NativeCell.RawOf(NativeCell.Get<object>(p));
    internal static void MemBuffer_lock(DShowLib.MemBuffer* buffer) { SimFrame f = NativeCell.Get<SimFrame>(buffer); System.Threading.Interlocked.Increment(ref f.LockCount); f.WasLocked = true; }
    internal static void MemBuffer_unlock(DShowLib.MemBuffer* buffer) { SimFrame f = NativeCell.Get<SimFrame>(buffer); if (System.Threading.Interlocked.Decrement(ref f.LockCount) < 0) f.LockCount = 0; }
    internal static void MemBuffer_forceUnlock(DShowLib.MemBuffer* buffer) => NativeCell.Get<SimFrame>(buffer).LockCount = 0;
    internal static bool MemBuffer_isLocked(DShowLib.MemBuffer* buffer) => NativeCell.Get<SimFrame>(buffer).LockCount > 0;
    internal static bool MemBuffer_wasLocked(DShowLib.MemBuffer* buffer) => NativeCell.Get<SimFrame>(buffer).WasLocked;
    internal static int MemBuffer_getIndex(DShowLib.MemBuffer* buffer) => NativeCell.Get<SimFrame>(buffer).Index;
    // smart_ptr<FrameHandlerSink> (FrameHandlerSinkSmartPtr) and DShowLib::FrameHandlerSink
    internal static FrameHandlerSinkSmartPtr* FrameHandlerSinkSmartPtr_construct(FrameHandlerSinkSmartPtr* p, int nullPtr) { *(IntPtr*)p = IntPtr.Zero; return p; }
    internal static void FrameHandlerSinkSmartPtr_destroy(FrameHandlerSinkSmartPtr* p) => NativeCell.Release(p);
    internal static bool FrameHandlerSinkSmartPtr_notEqual(FrameHandlerSinkSmartPtr* p, int nullPtr) => !NativeCell.IsEmpty(p);
    internal static DShowLib.FrameHandlerSink* FrameHandlerSinkSmartPtr_get(FrameHandlerSinkSmartPtr* p) => (DShowLib.FrameHandlerSink*)NativeCell.RawOf(NativeCell.Get<object>(p));
    internal static bool FrameHandlerSink_getSnapMode(DShowLib.FrameHandlerSink* sink) => Fhs(sink).SnapMode;
    internal static void FrameHandlerSink_setSnapMode(DShowLib.FrameHandlerSink* sink, bool snapMode) => Fhs(sink).SnapMode = snapMode;
    internal static int FrameHandlerSink_getFrameCount(DShowLib.FrameHandlerSink* sink) => Fhs(sink).FrameCount;
    internal static void FrameHandlerSink_create(FrameHandlerSinkSmartPtr* p, FrameTypes frameTypes, int bufferCount, bool snapMode) => NativeCell.Bind(p, new SimFrameHandlerSink(frameTypes, bufferCount, snapMode));
    internal static void FrameHandlerSink_setup(DShowLib.FrameHandlerSink* sink, int bufferCount, FrameFilters filters) { Fhs(sink).BufferCount = bufferCount; Fhs(sink).FrameFilters = filters; }
    internal static DShowLib.MemBufferCollection* FrameHandlerSink_getMemBufferCollection(DShowLib.FrameHandlerSink* sink) => (DShowLib.MemBufferCollection*)NativeCell.RawOf(Fhs(sink).Buffers);
    internal static int MemBufferCollection_getBufferCount(DShowLib.MemBufferCollection* coll) => NativeCell.Get<SimFrame[]>(coll).Length;
    internal static MemBufferSmartPtr* MemBufferCollection_getBuffer(DShowLib.MemBufferCollection* coll, int index, MemBufferSmartPtr* buffer) { NativeCell.Bind(buffer, NativeCell.Get<SimFrame[]>(coll)[index]); return buffer; }
    internal static int FrameHandlerSink_getLastAcqIndex(DShowLib.FrameHandlerSink* sink) => Fhs(sink).LastIndex;
    internal static bool FrameHandlerSink_snapImages(DShowLib.FrameHandlerSink* sink, int count, int timeout) => Fhs(sink).SnapImages(count, timeout);
    static SimFrameHandlerSink Fhs(DShowLib.FrameHandlerSink* sink) => NativeCell.Get<SimFrameHandlerSink>(sink);
    // smart_ptr<OverlayBitmap> (OverlayBitmapSmartPtr) and DShowLib::OverlayBitmap
    internal static OverlayBitmapSmartPtr* OverlayBitmapSmartPtr_copy(OverlayBitmapSmartPtr* dst, OverlayBitmapSmartPtr* src) { *(IntPtr*)dst = IntPtr.Zero; NativeCell.Copy(dst, src); return dst; }
    internal static void OverlayBitmapSmartPtr_destroy(OverlayBitmapSmartPtr* p) => NativeCell.Release(p);
    internal static DShowLib.OverlayBitmap* OverlayBitmapSmartPtr_get(OverlayBitmapSmartPtr* p) => (DShowLib.OverlayBitmap*)NativeCell.RawOf(NativeCell.Get<object>(p));
    internal static void OverlayBitmap_drawLine(DShowLib.OverlayBitmap* ob, uint color, int x0, int y0, int x1, int y1) => SimOverlay.Of(ob).DrawLine(color, x0, y0, x1, y1);
    internal static uint OverlayBitmap_getDropOutColor(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).DropOutColor;
    internal static void OverlayBitmap_setDropOutColor(DShowLib.OverlayBitmap* ob, uint color) => SimOverlay.Of(ob).DropOutColor = color;
    internal static bool OverlayBitmap_getEnable(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).Enable;
    internal static void OverlayBitmap_setEnable(DShowLib.OverlayBitmap* ob, bool enable) => SimOverlay.Of(ob).Enable = enable;
    internal static void OverlayBitmap_fill(DShowLib.OverlayBitmap* ob, uint color) => SimOverlay.Of(ob).Fill(color);
    internal static bool OverlayBitmap_getFlipVertical(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).FlipVertical;
    internal static void OverlayBitmap_setFlipVertical(DShowLib.OverlayBitmap* ob, bool flip) => SimOverlay.Of(ob).FlipVertical = flip;
    internal static uint OverlayBitmap_getFontBackColor(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).FontBackColor;
    internal static void OverlayBitmap_setFontBackColor(DShowLib.OverlayBitmap* ob, uint color) => SimOverlay.Of(ob).FontBackColor = color;
    internal static bool OverlayBitmap_getFontTransparent(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).FontTransparent;
    internal static void OverlayBitmap_setFontTransparent(DShowLib.OverlayBitmap* ob, bool transparent) => SimOverlay.Of(ob).FontTransparent = transparent;
    internal static void OverlayBitmap_lock(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).Lock();
    internal static HDC__* OverlayBitmap_getDC(DShowLib.OverlayBitmap* ob) => (HDC__*)(void*)SimOverlay.Of(ob).Hdc;
    internal static void OverlayBitmap_unlock(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).Unlock();
    internal static uint OverlayBitmap_getPathPosition(DShowLib.OverlayBitmap* ob) => (uint)SimOverlay.Of(ob).Path;
    internal static uint OverlayBitmap_getColorMode(DShowLib.OverlayBitmap* ob) => SimOverlay.Of(ob).ColorMode;
    internal static bool OverlayBitmap_setColorMode(DShowLib.OverlayBitmap* ob, DShowLib.OverlayBitmap.tOVBColorMode mode) => SimOverlay.Of(ob).SetColorMode((uint)mode);
    // smart_ptr<Codec> (CodecSmartPtr) and DShowLib::Codec
    internal static void CodecSmartPtr_destroy(CodecSmartPtr* p) => NativeCell.Release(p);
    internal static DShowLib.Codec* CodecSmartPtr_get(CodecSmartPtr* p) => (DShowLib.Codec*)NativeCell.RawOf(NativeCell.Get<object>(p));
    /// <summary>Codec::showPropertyPage: nothing to show for a codec without a property page.</summary>
    internal static void Codec_showPropertyPage(DShowLib.Codec* codec, int hwnd) { }
    /// <summary>
    /// HasPropertyPage may be true here, yet Codec_showPropertyPage above ignores the codec and the
    /// window handle and shows nothing in this stub, whereas a native codec with a property page
    /// opens that dialog.
    /// </summary>
    internal static bool Codec_hasPropertyPage(DShowLib.Codec* codec) => NativeCell.Get<SimCodec>(codec).HasPropertyPage;
    // smart_ptr<IFrameFilter> (FrameFilterSmartPtr)
    internal static void FrameFilterSmartPtr_destroy(FrameFilterSmartPtr* p) => NativeCell.Release(p);
    // ---- v3.4 ----
    // smart_com<IVCDPropertyItems> (VCDPropertyItems.cs) and the smart_com<IVCD...> interface pointers (VCD*PropertyImpl.Release.cs, VCDPropertyInterfaceImpl.cs)
    internal static void DestroyPropertyItems(NativeItemsHandle* p) => NativeCell.Release(p);
    internal static void DestroyPropertyInterface(ElementHandle* p) => NativeCell.Release(p);
    internal static void DestroySwitchInterface(SwitchInterfaceHandle* p) => NativeCell.Release(p);
    internal static void DestroyButtonInterface(ButtonInterfaceHandle* p) => NativeCell.Release(p);
    internal static void DestroyMapStringsInterface(MapStringsInterfaceHandle* p) => NativeCell.Release(p);
    internal static void DestroyAbsoluteValueInterface(AbsoluteValueInterfaceHandle* p) => NativeCell.Release(p);
    // smart_ptr<MediaStreamContainer> and smart_ptr<MediaStreamSink> (MediaStreamSink.cs); the containers are those of the simulated system (stubs/Sim/SimAviWriter.cs)
    internal static void DestroyMediaContainer(NativeMediaContainer* p) => NativeCell.Release(p);
    internal static DShowLib.MediaStreamContainer* GetMediaContainer(NativeMediaContainer* p) => (DShowLib.MediaStreamContainer*)NativeCell.RawOf(NativeCell.Get<object>(p));
    internal static bool ContainerIsCustomCodecSupported(DShowLib.MediaStreamContainer* container) => NativeCell.Get<SimContainer>(container)?.CustomCodecSupported ?? false;
    /// <summary>Construct an empty smart_ptr&lt;MediaStreamSink&gt; (the sink is created at attach time).</summary>
    internal static NativeMediaSink* ConstructMediaSink(NativeMediaSink* p, int nullPtr)
    {
        *(IntPtr*)p = IntPtr.Zero;
        return p;
    }
    internal static void DestroyMediaSink(NativeMediaSink* p) => NativeCell.Release(p);

    /// <summary>Media container subtypes: AVI is the DirectShow MEDIASUBTYPE_Avi; OGM and Matroska are the stand-in's values.</summary>
    internal static readonly _GUID MEDIASUBTYPE_Avi = ToGUID(new Guid("E436EB88-524F-11CE-9F53-0020AF0BA770"));
    internal static readonly _GUID MEDIASUBTYPE_OGM = ToGUID(new Guid("D2855FA9-61A7-4DB0-B979-71F297C17A04"));
    internal static readonly _GUID MEDIASUBTYPE_Matroska = ToGUID(new Guid("1AC0BEBD-4D2B-45AD-BCEB-F2C41C5E3788"));
    private static _GUID ToGUID(Guid g) => *(_GUID*)&g;
    }
