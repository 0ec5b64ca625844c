// Stand-in for the native heap and the smart-pointer/gcroot cells of the C++/CLI assembly: native memory comes from
// Marshal.AllocHGlobal; an opaque native object is a cell whose first IntPtr holds a GCHandle to a managed object.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>Native memory and handle cells (the "one rule for pointers" of the native stand-in).</summary>
internal static unsafe class NativeCell
{
    /// <summary>Allocate zeroed native memory (at least 16 bytes, so a 4- or 8-byte cell can hold an IntPtr).</summary>
    public static void* Alloc(ulong size)
    {
        ulong n = Math.Max(size, 16UL);
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)n);
        for (ulong i = 0; i < n; i++)
            ((byte*)p)[i] = 0;
        return (void*)p;
    }

    public static void Free(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>Store a GCHandle to <paramref name="o"/> in the cell (null clears it).</summary>
    public static void Bind(void* cell, object o)
    {
        Release(cell);
        if (o != null)
            *(IntPtr*)cell = GCHandle.ToIntPtr(GCHandle.Alloc(o));
    }

    public static T Get<T>(void* cell) where T : class
    {
        if (cell == null || *(IntPtr*)cell == IntPtr.Zero)
            return null;
        return GCHandle.FromIntPtr(*(IntPtr*)cell).Target as T;
    }

    public static bool IsEmpty(void* cell) => cell == null || *(IntPtr*)cell == IntPtr.Zero;

    public static void Release(void* cell)
    {
        if (cell == null)
            return;
        IntPtr h = *(IntPtr*)cell;
        if (h != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(h).Free();
            *(IntPtr*)cell = IntPtr.Zero;
        }
    }

    /// <summary>Copy one cell into another (a second GCHandle to the same object).</summary>
    public static void Copy(void* dst, void* src) => Bind(dst, Get<object>(src));

    /// <summary>The raw native object pointer of a managed object: one cell per object, allocated once, freed with the object.</summary>
    public static void* RawOf(object o)
    {
        if (o == null)
            return null;
        return (void*)s_raw.GetValue(o, k => new RawCell(k)).Ptr;
    }

    /// <summary>The managed object in the cell, bound to a new one made by <paramref name="create"/> when empty.</summary>
    public static T GetOrBind<T>(void* cell, Func<T> create) where T : class
    {
        T o = Get<T>(cell);
        if (o == null)
            Bind(cell, o = create());
        return o;
    }

    private static readonly ConditionalWeakTable<object, RawCell> s_raw = new ConditionalWeakTable<object, RawCell>();

    private sealed class RawCell
    {
        public readonly IntPtr Ptr;
        public RawCell(object o)
        {
            Ptr = (IntPtr)Alloc(16);
            *(IntPtr*)Ptr = GCHandle.ToIntPtr(GCHandle.Alloc(o, GCHandleType.Weak));
        }
        ~RawCell()
        {
            GCHandle.FromIntPtr(*(IntPtr*)Ptr).Free();
            Marshal.FreeHGlobal(Ptr);
        }
    }

    /// <summary>Allocate a new cell bound to <paramref name="o"/>.</summary>
    public static T* New<T>(object o) where T : unmanaged
    {
        void* p = Alloc((ulong)sizeof(T));
        Bind(p, o);
        return (T*)p;
    }
}
