// Stand-in for the native helper classes of the 3.3/3.4 C++/CLI assemblies that the kept 001/005 wrapper code calls:
// NativeHeap (3.3/3.4 native heap), Runtime and unsafe_ICImagingControl (3.4 VCD smart-pointer destructors and
// the native heap), UnsafeNativeMethods (3.4 media container / media sink smart pointers). Smart pointers are cells
// holding a GCHandle (NativeCell); the containers are those of the simulated system (stubs/Sim/SimAviWriter.cs).
using System;

/// <summary>Native heap of the 3.3/3.4 wrappers.</summary>
internal static unsafe class NativeHeap
{
    public static void* New(uint size) => NativeCell.Alloc(size);
    public static void Delete(void* p) => NativeCell.Free(p);
}

/// <summary>3.4 VCD collection smart-pointer helpers (VCDPropertyItems.cs).</summary>
internal static unsafe class Runtime
{
    public static void* @new(uint size) => NativeCell.Alloc(size);
    public static void delete(void* p) => NativeCell.Free(p);
    public static void NVI_VCDPropertyItems_appDtor(NativeItemsHandle* p) => NativeCell.Release(p);
}

/// <summary>3.4 VCD interface smart-pointer destructors and the native heap (VCD*PropertyImpl.cs, ListenerProxy.cs).</summary>
internal static unsafe class unsafe_ICImagingControl
{
    public static void* @new(uint size) => NativeCell.Alloc(size);
    public static void delete(void* p) => NativeCell.Free(p);
    public static void awe(ElementHandle* p) => NativeCell.Release(p);
    public static void awx(SwitchInterfaceHandle* p) => NativeCell.Release(p);
    public static void axb(ButtonInterfaceHandle* p) => NativeCell.Release(p);
    public static void axf(MapStringsInterfaceHandle* p) => NativeCell.Release(p);
    public static void axj(AbsoluteValueInterfaceHandle* p) => NativeCell.Release(p);
}

namespace BRARERIX.Imaging
{
    /// <summary>3.4 media container and media stream sink smart pointers (Wrapper/AviCompressor.cs).</summary>
    internal static unsafe class UnsafeNativeMethods
    {
        public static void* @new(uint size) => NativeCell.Alloc(size);
        public static void @delete(void* p) => NativeCell.Free(p);
        public static void DestroyMediaContainer(NativeMediaContainer* p) => NativeCell.Release(p);
        public static DShowLib.MediaStreamContainer* GetMediaContainer(NativeMediaContainer* p) => (DShowLib.MediaStreamContainer*)NativeCell.RawOf(NativeCell.Get<object>(p));
        public static bool ContainerIsCustomCodecSupported(DShowLib.MediaStreamContainer* container) => NativeCell.Get<SimContainer>(container)?.CustomCodecSupported ?? false;
        /// <summary>Construct an empty smart_ptr&lt;MediaStreamSink&gt; (the sink is created at attach time).</summary>
        public static NativeMediaSink* ConstructMediaSink(NativeMediaSink* p, int nullPtr)
        {
            *(IntPtr*)p = IntPtr.Zero;
            return p;
        }
        public static void DestroyMediaSink(NativeMediaSink* p) => NativeCell.Release(p);
    }
}
