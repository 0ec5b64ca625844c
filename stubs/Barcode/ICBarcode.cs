// Stand-in for the types of the native IC Barcode engine (ICBarcode_* of the C API that the
// mixed-mode assembly linked in): the opaque scanner, the parameter and format codes, and the
// result, line and region records that the engine fills in. Used by src/NativeMethods.cs.
using System;

/// <summary>Opaque native scanner: a cell holding a GCHandle to the managed scanner state.</summary>
internal struct ICBarcode_Scanner
{
    internal IntPtr handle;
}

/// <summary>Parameters of the engine (BRARERIX.Imaging.Barcode.BarcodeParam has the same values).</summary>
internal enum ICBarcode_Param
{
    IC_BARCODEPARAMS_CHECK_CHAR = 0,
    IC_BARCODEPARAMS_NUM_SCANLINES = 1,
    IC_BARCODEPARAMS_ELEMENT_SIZE_MIN = 2,
    IC_BARCODEPARAMS_ELEMENT_SIZE_MAX = 3,
    IC_BARCODEPARAMS_ORIENTATION = 4,
    IC_BARCODEPARAMS_ORIENTATION_TOL = 5,
    IC_BARCODEPARAMS_STOP_AFTER_NUM_RESULTS = 6,
    IC_BARCODEPARAMS_TIMEOUT = 7,
    IC_BARCODEPARAMS_MIN_WIDTH = 8,
    IC_BARCODEPARAMS_MIN_HEIGHT = 9,
    IC_BARCODEPARAMS_MAX_WIDTH = 10,
    IC_BARCODEPARAMS_MAX_HEIGHT = 11,
    IC_BARCODEPARAMS_PREPROCESS = 12,
    IC_BARCODEPARAMS_TRY_HARDER = 13,
    IC_BARCODEPARAMS_IC_ONLY = 14,
    IC_BARCODEPARAMS_FIXED_DATA_LENGTH = 15,
    IC_BARCODEPARAMS_STORE_DEBUG_INFO = 16,
    IC_BARCODEPARAMS_USE_MULTITHREADING = 17,
}

/// <summary>Barcode formats as bit flags; ICBarcode_SetBarcodeFormats takes them OR-ed
/// (BRARERIX.Imaging.Barcode.BarcodeFormat has the same values).</summary>
[Flags]
internal enum ICBarcode_Format
{
    IC_BARCODEFORMAT_AZTEC = 0x0001,
    IC_BARCODEFORMAT_CODE_39 = 0x0002,
    IC_BARCODEFORMAT_CODE_93 = 0x0004,
    IC_BARCODEFORMAT_CODE_128 = 0x0008,
    IC_BARCODEFORMAT_DATA_MATRIX = 0x0010,
    IC_BARCODEFORMAT_EAN_8 = 0x0020,
    IC_BARCODEFORMAT_EAN_13 = 0x0040,
    IC_BARCODEFORMAT_MAXICODE = 0x0080,
    IC_BARCODEFORMAT_PDF_417 = 0x0100,
    IC_BARCODEFORMAT_QR_CODE = 0x0200,
    IC_BARCODEFORMAT_UPC_A = 0x0400,
    IC_BARCODEFORMAT_UPC_E = 0x0800,
    IC_BARCODEFORMAT_UPC_EAN_EXTENSION = 0x1000,
    IC_BARCODEFORMAT_INTERLEAVED_2_OF_5 = 0x2000,
    IC_BARCODEFORMAT_ALL = 0x3FFF,
}

/// <summary>One barcode found by ICBarcode_FindBarcodes.</summary>
internal unsafe struct ICBarcode_Result
{
    internal const int TextCapacity = 4096;
    internal const int RawBytesCapacity = 4096;
    internal const int ResultPointsCapacity = 16;

    /// <summary>The decoded text, UTF-8, terminated by a 0 byte.</summary>
    internal fixed byte Text[TextCapacity];
    internal fixed byte RawBytes[RawBytesCapacity];
    internal int RawBytesLength;
    /// <summary>The corner or end points as x, y pairs.</summary>
    internal fixed float ResultPoints[ResultPointsCapacity * 2];
    internal int ResultPointsLength;
    internal ICBarcode_Format Format;
    /// <summary>How many decoding passes found this barcode.</summary>
    internal int Frequency;
}

/// <summary>A scan line of the engine (debug data).</summary>
internal struct ICBarcode_Line
{
    internal int x0;
    internal int y0;
    internal int x1;
    internal int y1;
}

/// <summary>A pre-process region of the engine (debug data).</summary>
internal struct ICBarcode_Rect
{
    internal int left;
    internal int top;
    internal int right;
    internal int bottom;
}
