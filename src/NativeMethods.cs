/*
 * Declares native barcode scanner entry points that take raw pointers, so callers must be unsafe
 * and keep the passed memory fixed during each call. PreserveSig hands each native return value
 * back as is. SuppressUnmanagedCodeSecurity skips the security stack walk on every call.
 * ICBarcode_CreateScanner returns the ICBarcode_Scanner pointer the other functions take, and
 * ICBarcode_DestroyScanner takes one back.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal partial class NativeMethods
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_GetLines(ICBarcode_Scanner* scanner, ICBarcode_Line* lines, int maxLines);

    /// <summary>
    /// Both transforms take separate source and destination pitches, so rows may be padded
    /// differently in each buffer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial void ICBarcode_Transform_BGRA24_to_Y800(byte* src, byte* dst, int width, int height, int srcPitch, int dstPitch);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial void ICBarcode_Transform_BGRA32_to_Y800(byte* src, byte* dst, int width, int height, int srcPitch, int dstPitch);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial int ICBarcode_GetPreProcessRegions(ICBarcode_Scanner* scanner, ICBarcode_Rect* regions, int maxRegions);

    /// <summary>
    /// results and maxResults are passed together, pairing a caller-provided buffer with a count;
    /// the int result comes back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_FindBarcodes(ICBarcode_Scanner* scanner, byte* data, int width, int height, int pitch, ICBarcode_Result* results, int maxResults);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_FindBarcodesHardcore(ICBarcode_Scanner* scanner, byte* data, int width, int height, int pitch, ICBarcode_Result* results, int maxResults);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_SetBarcodeFormats(ICBarcode_Scanner* scanner, int formats);

    /// <summary>
    /// BarcodeParams.add_to_scanner only sets values and never calls this, so earlier settings on a
    /// scanner stay in place unless reset here.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_ResetAllParams(ICBarcode_Scanner* scanner);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static partial void ICBarcode_DestroyScanner(ICBarcode_Scanner* scanner);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial ICBarcode_Scanner* ICBarcode_CreateScanner();

    /// <summary>
    /// BarcodeParams.add_to_scanner calls this for per-format values after all its
    /// ICBarcode_SetParam calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_SetFormatParam(ICBarcode_Scanner* scanner, ICBarcode_Format format, ICBarcode_Param param, int value);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static partial int ICBarcode_SetParam(ICBarcode_Scanner* scanner, ICBarcode_Param param, int value);
}
