// Stand-in for the native helper class of the 3.3/3.4 C++/CLI assemblies that the kept 001/005 wrapper code calls:
// NativeHeap (3.3/3.4 native heap).
using System;

/// <summary>Native heap of the 3.3/3.4 wrappers.</summary>
internal static unsafe class NativeHeap
{
    public static void* New(uint size) => NativeCell.Alloc(size);
    public static void Delete(void* p) => NativeCell.Free(p);
}
