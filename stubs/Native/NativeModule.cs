// Stand-in for the native VCD interface smart-pointer helpers of the 3.5 C++/CLI assembly (k3 "NativeModule"):
// a VCD interface pointer is a cell holding a GCHandle to the managed VCD interface object of the simulated camera
// (stubs/Sim/SimVcd.cs: SimVcdTree, SimVcdNode for items and elements, SimVcdInterface).
using System;
using System.Collections.Generic;
using System.Linq;
using BRARERIX.Imaging;

internal static unsafe class NativeModule
{
    public static void DestroyRangePropertyPtr(IVCDPtrptrVCDRangeProperty_t* p) => NativeCell.Release(p);
    public static void DestroyAbsoluteValuePropertyPtr(IVCDPtrptrVCDAbsoluteValueProperty_t* p) => NativeCell.Release(p);
    public static void DestroyButtonPropertyPtr(IVCDPtrptrVCDButtonProperty_t* p) => NativeCell.Release(p);
    public static void DestroyMapStringsPropertyPtr(IVCDPtrptrVCDMapStringsProperty_t* p) => NativeCell.Release(p);
    public static void DestroySwitchPropertyPtr(IVCDPtrptrVCDSwitchProperty_t* p) => NativeCell.Release(p);
    public static void delete(void* p, uint size) => NativeCell.Free(p);
    // ---- VCD interface of a property element (ElementHandle = cell of the simulated camera's VCD interface) ----
    private static SimVcdInterface Itf(void* p) => NativeCell.Get<SimVcdInterface>(p);

    public static Guid GetVCDInterfaceGUID(ElementHandle* itf) => Itf(itf).Id;
    public static bool GetVCDInterfaceAvailable(ElementHandle* itf) => Itf(itf) != null;
    public static bool GetVCDInterfaceReadOnly(ElementHandle* itf) => Itf(itf).ReadOnly;
    public static bool UpdateVCDInterface(ElementHandle* itf) => Itf(itf) != null; // the simulated values are always current

    public static IVCDPtrptrVCDRangeProperty_t* CreateRangePropertyPtr(ElementHandle* itf) => NativeCell.New<IVCDPtrptrVCDRangeProperty_t>(Itf(itf));
    public static bool GetRangeValue(IVCDPtrptrVCDRangeProperty_t* p, out int value) => Read(p, i => (int)i.Get(), out value);
    public static bool SetRangeValue(IVCDPtrptrVCDRangeProperty_t* p, int value) => Itf(p).Set(value);
    public static bool GetRangeMin(IVCDPtrptrVCDRangeProperty_t* p, out int value) => Read(p, i => (int)i.Min, out value);
    public static bool GetRangeMax(IVCDPtrptrVCDRangeProperty_t* p, out int value) => Read(p, i => (int)i.Max, out value);
    public static bool GetRangeDefault(IVCDPtrptrVCDRangeProperty_t* p, out int value) => Read(p, i => (int)i.Default, out value);
    public static bool GetRangeDelta(IVCDPtrptrVCDRangeProperty_t* p, out int value) => Read(p, i => (int)i.Delta, out value);

    public static IVCDPtrptrVCDAbsoluteValueProperty_t* CreateAbsoluteValuePropertyPtr(ElementHandle* itf) => NativeCell.New<IVCDPtrptrVCDAbsoluteValueProperty_t>(Itf(itf));
    public static bool GetAbsoluteValue(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => Read(p, i => i.Get(), out value);
    public static bool SetAbsoluteValue(IVCDPtrptrVCDAbsoluteValueProperty_t* p, double value) => Itf(p).Set(value);
    public static bool GetAbsoluteRangeMin(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => Read(p, i => i.Min, out value);
    public static bool GetAbsoluteRangeMax(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => Read(p, i => i.Max, out value);
    public static bool GetAbsoluteDefault(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => Read(p, i => i.Default, out value);
    public static bool GetAbsoluteDimType(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out string value) => Read(p, i => i.DimType, out value);
    public static bool GetAbsoluteDimFunction(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out AbsDimFunction value) => Read(p, i => i.DimFunction, out value);

    public static IVCDPtrptrVCDButtonProperty_t* CreateButtonPropertyPtr(ElementHandle* itf) => NativeCell.New<IVCDPtrptrVCDButtonProperty_t>(Itf(itf));
    public static bool PushButton(IVCDPtrptrVCDButtonProperty_t* p) => Itf(p).Set(0);

    public static IVCDPtrptrVCDMapStringsProperty_t* CreateMapStringsPropertyPtr(ElementHandle* itf) => NativeCell.New<IVCDPtrptrVCDMapStringsProperty_t>(Itf(itf));
    public static bool GetMapStrings(IVCDPtrptrVCDMapStringsProperty_t* p, out string[] strings) => Read(p, i => (string[])i.Strings.Clone(), out strings);
    public static bool GetMapString(IVCDPtrptrVCDMapStringsProperty_t* p, out string value) => Read(p, i => i.Strings[(int)i.Get()], out value);
    public static bool SetMapString(IVCDPtrptrVCDMapStringsProperty_t* p, string value) => Itf(p).Set(Array.IndexOf(Itf(p).Strings, value));

    public static IVCDPtrptrVCDSwitchProperty_t* CreateSwitchPropertyPtr(ElementHandle* itf) => NativeCell.New<IVCDPtrptrVCDSwitchProperty_t>(Itf(itf));
    public static bool GetSwitchValue(IVCDPtrptrVCDSwitchProperty_t* p, out bool value) => Read(p, i => i.Get() != 0, out value);
    public static bool SetSwitchValue(IVCDPtrptrVCDSwitchProperty_t* p, bool value) => Itf(p).Set(value ? 1 : 0);

    private static bool Read<T>(void* p, Func<SimVcdInterface, T> get, out T value)
    {
        value = get(Itf(p));
        return true;
    }
    // ---- VCD property tree: items, elements, category map. A VCD pointer is an IntPtr cell holding the GCHandle ----
    /// <summary>Copy a VCD smart pointer into the cell <paramref name="dst"/> (a second reference to the same object).</summary>
    public static void* CopyVCDPtr(IntPtr* dst, void* src)
    {
        *dst = IntPtr.Zero;
        NativeCell.Copy(dst, src);
        return dst;
    }
    public static void ReleaseVCDPtr(IntPtr* p) => NativeCell.Release(p);

    private static SimVcdNode Node(void* p) => NativeCell.Get<SimVcdNode>(p);

    public static int GetVCDItemCount(NativeItemsHandle* items) => NativeCell.Get<SimVcdTree>(items).Items.Count;
    public static void* GetVCDItem(NativeItemsHandle* items, int index) => NativeCell.RawOf(NativeCell.Get<SimVcdTree>(items).Items[index]);
    public static Guid GetVCDItemGUID(IntPtr* item) => Node(item).Id;
    public static string GetVCDItemName(IntPtr* item) => Node(item).Name;
    public static int GetVCDElementCount(IntPtr* item) => Node(item).Children.Length;
    public static void* GetVCDElement(IntPtr* item, int index) => NativeCell.RawOf(Node(item).Children[index]);
    public static Guid GetVCDElementGUID(IntPtr* element) => Node(element).Id;
    public static string GetVCDElementName(IntPtr* element) => Node(element).Name;
    public static int GetVCDInterfaceCount(IntPtr* element) => Node(element).Children.Length;
    public static ElementHandle* GetVCDInterface(IntPtr* element, int index) => NativeCell.New<ElementHandle>(Node(element).Children[index]);

    public static void* GetVCDCategoryMap(NativeItemsHandle* items) => NativeCell.RawOf(NativeCell.Get<SimVcdTree>(items).Categories);
    public static string[] GetVCDCategories(IntPtr* map) => Categories(map).Keys.ToArray();
    public static string[] GetVCDItemsInCategory(IntPtr* map, string category)
        => Categories(map).TryGetValue(category, out SimVcdNode[] items) ? items.Select(i => i.Id.ToString("B").ToUpperInvariant()).ToArray() : null;
    public static Guid[] GetVCDItemIDsInCategory(IntPtr* map, string category)
        => Categories(map).TryGetValue(category, out SimVcdNode[] items) ? items.Select(i => i.Id).ToArray() : null;
    private static Dictionary<string, SimVcdNode[]> Categories(void* map) => NativeCell.Get<Dictionary<string, SimVcdNode[]>>(map);
}
