using System.Runtime.CompilerServices;
using System.Security;

internal partial class NativeMethods
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_GetLines(ICBarcode_Scanner* p0, ICBarcode_Line* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial void ICBarcode_Transform_BGRA24_to_Y800(byte* p0, byte* p1, int p2, int p3, int p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial void ICBarcode_Transform_BGRA32_to_Y800(byte* p0, byte* p1, int p2, int p3, int p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial int ICBarcode_GetPreProcessRegions(ICBarcode_Scanner* p0, ICBarcode_Rect* p1, int p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_FindBarcodes(ICBarcode_Scanner* p0, byte* p1, int p2, int p3, int p4, ICBarcode_Result* p5, int p6);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_FindBarcodesHardcore(ICBarcode_Scanner* p0, byte* p1, int p2, int p3, int p4, ICBarcode_Result* p5, int p6);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_SetBarcodeFormats(ICBarcode_Scanner* p0, int p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_ResetAllParams(ICBarcode_Scanner* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial void ICBarcode_DestroyScanner(ICBarcode_Scanner* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial ICBarcode_Scanner* ICBarcode_CreateScanner();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_SetFormatParam(ICBarcode_Scanner* p0, ICBarcode_Format p1, ICBarcode_Param p2, int p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_SetParam(ICBarcode_Scanner* p0, ICBarcode_Param p1, int p2);
}
