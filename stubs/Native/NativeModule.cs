// Stand-in for the native VCD interface smart-pointer helpers of the 3.5 C++/CLI assembly (k3 "NativeModule"):
// a VCD interface pointer is a cell holding a GCHandle to the managed VCD interface object of the simulated camera.
using System;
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
    public static Guid GetVCDInterfaceGUID(ElementHandle* itf) => throw new NotImplementedException();
    public static bool GetVCDInterfaceAvailable(ElementHandle* itf) => throw new NotImplementedException();
    public static bool GetVCDInterfaceReadOnly(ElementHandle* itf) => throw new NotImplementedException();
    public static bool UpdateVCDInterface(ElementHandle* itf) => throw new NotImplementedException();

    public static IVCDPtrptrVCDRangeProperty_t* CreateRangePropertyPtr(ElementHandle* itf) => throw new NotImplementedException();
    public static bool GetRangeValue(IVCDPtrptrVCDRangeProperty_t* p, out int value) => throw new NotImplementedException();
    public static bool SetRangeValue(IVCDPtrptrVCDRangeProperty_t* p, int value) => throw new NotImplementedException();
    public static bool GetRangeMin(IVCDPtrptrVCDRangeProperty_t* p, out int value) => throw new NotImplementedException();
    public static bool GetRangeMax(IVCDPtrptrVCDRangeProperty_t* p, out int value) => throw new NotImplementedException();
    public static bool GetRangeDefault(IVCDPtrptrVCDRangeProperty_t* p, out int value) => throw new NotImplementedException();
    public static bool GetRangeDelta(IVCDPtrptrVCDRangeProperty_t* p, out int value) => throw new NotImplementedException();

    public static IVCDPtrptrVCDAbsoluteValueProperty_t* CreateAbsoluteValuePropertyPtr(ElementHandle* itf) => throw new NotImplementedException();
    public static bool GetAbsoluteValue(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => throw new NotImplementedException();
    public static bool SetAbsoluteValue(IVCDPtrptrVCDAbsoluteValueProperty_t* p, double value) => throw new NotImplementedException();
    public static bool GetAbsoluteRangeMin(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => throw new NotImplementedException();
    public static bool GetAbsoluteRangeMax(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => throw new NotImplementedException();
    public static bool GetAbsoluteDefault(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out double value) => throw new NotImplementedException();
    public static bool GetAbsoluteDimType(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out string value) => throw new NotImplementedException();
    public static bool GetAbsoluteDimFunction(IVCDPtrptrVCDAbsoluteValueProperty_t* p, out AbsDimFunction value) => throw new NotImplementedException();

    public static IVCDPtrptrVCDButtonProperty_t* CreateButtonPropertyPtr(ElementHandle* itf) => throw new NotImplementedException();
    public static bool PushButton(IVCDPtrptrVCDButtonProperty_t* p) => throw new NotImplementedException();

    public static IVCDPtrptrVCDMapStringsProperty_t* CreateMapStringsPropertyPtr(ElementHandle* itf) => throw new NotImplementedException();
    public static bool GetMapStrings(IVCDPtrptrVCDMapStringsProperty_t* p, out string[] strings) => throw new NotImplementedException();
    public static bool GetMapString(IVCDPtrptrVCDMapStringsProperty_t* p, out string value) => throw new NotImplementedException();
    public static bool SetMapString(IVCDPtrptrVCDMapStringsProperty_t* p, string value) => throw new NotImplementedException();

    public static IVCDPtrptrVCDSwitchProperty_t* CreateSwitchPropertyPtr(ElementHandle* itf) => throw new NotImplementedException();
    public static bool GetSwitchValue(IVCDPtrptrVCDSwitchProperty_t* p, out bool value) => throw new NotImplementedException();
    public static bool SetSwitchValue(IVCDPtrptrVCDSwitchProperty_t* p, bool value) => throw new NotImplementedException();
    // ---- VCD property tree: items, elements, category map. A VCD pointer is an IntPtr cell holding the GCHandle ----
    /// <summary>Copy a VCD smart pointer into the cell <paramref name="dst"/> (a second reference to the same object).</summary>
    public static void* CopyVCDPtr(IntPtr* dst, void* src)
    {
        *dst = IntPtr.Zero;
        NativeCell.Copy(dst, src);
        return dst;
    }
    public static void ReleaseVCDPtr(IntPtr* p) => NativeCell.Release(p);

    public static NativeItemsHandle* CreateVCDPropertyItems(DShowLib.Grabber* grabber) => throw new NotImplementedException();
    public static int GetVCDItemCount(NativeItemsHandle* items) => throw new NotImplementedException();
    public static void* GetVCDItem(NativeItemsHandle* items, int index) => throw new NotImplementedException();
    public static Guid GetVCDItemGUID(IntPtr* item) => throw new NotImplementedException();
    public static string GetVCDItemName(IntPtr* item) => throw new NotImplementedException();
    public static int GetVCDElementCount(IntPtr* item) => throw new NotImplementedException();
    public static void* GetVCDElement(IntPtr* item, int index) => throw new NotImplementedException();
    public static Guid GetVCDElementGUID(IntPtr* element) => throw new NotImplementedException();
    public static string GetVCDElementName(IntPtr* element) => throw new NotImplementedException();
    public static int GetVCDInterfaceCount(IntPtr* element) => throw new NotImplementedException();
    public static ElementHandle* GetVCDInterface(IntPtr* element, int index) => throw new NotImplementedException();
    public static string[] GetVCDCategories(IntPtr* map) => throw new NotImplementedException();
    public static string[] GetVCDItemsInCategory(IntPtr* map, string category) => throw new NotImplementedException();
    public static Guid[] GetVCDItemIDsInCategory(IntPtr* map, string category) => throw new NotImplementedException();
}
