// Stand-in for the native helper classes of the 3.3/3.4 C++/CLI assemblies that the kept 001/005 wrapper code calls:
// NativeHeap (3.3/3.4 native heap), UnsafeNativeMethods (3.4 media container / media sink smart pointers). Smart pointers are cells
// holding a GCHandle (NativeCell); the containers are those of the simulated system (stubs/Sim/SimAviWriter.cs).
using System;

/// <summary>Native heap of the 3.3/3.4 wrappers.</summary>
internal static unsafe class NativeHeap
{
    public static void* New(uint size) => NativeCell.Alloc(size);
    public static void Delete(void* p) => NativeCell.Free(p);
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
