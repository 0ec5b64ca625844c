// Stand-in for the native IC Barcode engine (the ICBarcode_* functions declared in
// src/NativeMethods.cs, which the mixed-mode assembly linked in). The decoding is
// handed to ZXing.Net: one pass per requested format, the results merged so that a symbol read
// by several passes is reported once. Of the parameters, those with a ZXing counterpart are applied
// (TRY_HARDER, ORIENTATION, STOP_AFTER_NUM_RESULTS); the others are kept but change nothing.
// Scan lines and pre-process regions are debug data of the real engine: there are none.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using ZXing;
using ZXing.Common;

internal partial class NativeMethods
{
    private const int IC_SUCCESS = 0;
    private const int IC_ERROR = -1;

    // The order of the decoding passes. UPC-A comes before EAN-13, because the EAN-13 pass also
    // reads a UPC-A symbol (as "0" + its text), and the first reading of a symbol is the one kept.
    private static readonly ICBarcode_Format[] s_passOrder =
    {
        ICBarcode_Format.IC_BARCODEFORMAT_QR_CODE,
        ICBarcode_Format.IC_BARCODEFORMAT_DATA_MATRIX,
        ICBarcode_Format.IC_BARCODEFORMAT_AZTEC,
        ICBarcode_Format.IC_BARCODEFORMAT_PDF_417,
        ICBarcode_Format.IC_BARCODEFORMAT_MAXICODE,
        ICBarcode_Format.IC_BARCODEFORMAT_CODE_128,
        ICBarcode_Format.IC_BARCODEFORMAT_CODE_39,
        ICBarcode_Format.IC_BARCODEFORMAT_CODE_93,
        ICBarcode_Format.IC_BARCODEFORMAT_INTERLEAVED_2_OF_5,
        ICBarcode_Format.IC_BARCODEFORMAT_UPC_A,
        ICBarcode_Format.IC_BARCODEFORMAT_UPC_E,
        ICBarcode_Format.IC_BARCODEFORMAT_EAN_13,
        ICBarcode_Format.IC_BARCODEFORMAT_EAN_8,
        ICBarcode_Format.IC_BARCODEFORMAT_UPC_EAN_EXTENSION,
    };

    private static readonly Dictionary<ICBarcode_Format, BarcodeFormat> s_zxingFormat = new Dictionary<ICBarcode_Format, BarcodeFormat>
    {
        { ICBarcode_Format.IC_BARCODEFORMAT_AZTEC, BarcodeFormat.AZTEC },
        { ICBarcode_Format.IC_BARCODEFORMAT_CODE_39, BarcodeFormat.CODE_39 },
        { ICBarcode_Format.IC_BARCODEFORMAT_CODE_93, BarcodeFormat.CODE_93 },
        { ICBarcode_Format.IC_BARCODEFORMAT_CODE_128, BarcodeFormat.CODE_128 },
        { ICBarcode_Format.IC_BARCODEFORMAT_DATA_MATRIX, BarcodeFormat.DATA_MATRIX },
        { ICBarcode_Format.IC_BARCODEFORMAT_EAN_8, BarcodeFormat.EAN_8 },
        { ICBarcode_Format.IC_BARCODEFORMAT_EAN_13, BarcodeFormat.EAN_13 },
        { ICBarcode_Format.IC_BARCODEFORMAT_MAXICODE, BarcodeFormat.MAXICODE },
        { ICBarcode_Format.IC_BARCODEFORMAT_PDF_417, BarcodeFormat.PDF_417 },
        { ICBarcode_Format.IC_BARCODEFORMAT_QR_CODE, BarcodeFormat.QR_CODE },
        { ICBarcode_Format.IC_BARCODEFORMAT_UPC_A, BarcodeFormat.UPC_A },
        { ICBarcode_Format.IC_BARCODEFORMAT_UPC_E, BarcodeFormat.UPC_E },
        { ICBarcode_Format.IC_BARCODEFORMAT_UPC_EAN_EXTENSION, BarcodeFormat.UPC_EAN_EXTENSION },
        { ICBarcode_Format.IC_BARCODEFORMAT_INTERLEAVED_2_OF_5, BarcodeFormat.ITF },
    };

    /// <summary>The managed state behind an ICBarcode_Scanner cell.</summary>
    private sealed class ScannerState
    {
        internal ICBarcode_Format Formats = ICBarcode_Format.IC_BARCODEFORMAT_ALL;
        internal readonly Dictionary<ICBarcode_Param, int> Params = new Dictionary<ICBarcode_Param, int>();
        internal readonly Dictionary<ICBarcode_Format, Dictionary<ICBarcode_Param, int>> FormatParams = new Dictionary<ICBarcode_Format, Dictionary<ICBarcode_Param, int>>();

        /// <summary>The value of a parameter for one format: the format's own, else the global one, else -1.</summary>
        internal int Get(ICBarcode_Format format, ICBarcode_Param param)
        {
            Dictionary<ICBarcode_Param, int> own;
            int value;
            if (FormatParams.TryGetValue(format, out own) && own.TryGetValue(param, out value))
            {
                return value;
            }
            return Params.TryGetValue(param, out value) ? value : -1;
        }
    }

    private sealed class Found
    {
        internal Result Result;
        internal ICBarcode_Format Format;
        internal int Frequency = 1;
    }

    private static unsafe ScannerState state_of(ICBarcode_Scanner* scanner)
    {
        if (scanner == null || scanner->handle == IntPtr.Zero)
        {
            return null;
        }
        return (ScannerState)GCHandle.FromIntPtr(scanner->handle).Target;
    }

    internal unsafe static partial ICBarcode_Scanner* ICBarcode_CreateScanner()
    {
        var cell = (ICBarcode_Scanner*)Marshal.AllocHGlobal(sizeof(ICBarcode_Scanner));
        cell->handle = GCHandle.ToIntPtr(GCHandle.Alloc(new ScannerState()));
        return cell;
    }

    internal unsafe static partial void ICBarcode_DestroyScanner(ICBarcode_Scanner* scanner)
    {
        if (scanner == null)
        {
            return;
        }
        if (scanner->handle != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(scanner->handle).Free();
            scanner->handle = IntPtr.Zero;
        }
        Marshal.FreeHGlobal((IntPtr)scanner);
    }

    internal unsafe static partial int ICBarcode_SetParam(ICBarcode_Scanner* scanner, ICBarcode_Param param, int value)
    {
        ScannerState state = state_of(scanner);
        if (state == null || !Enum.IsDefined(typeof(ICBarcode_Param), param))
        {
            return IC_ERROR;
        }
        state.Params[param] = value;
        return IC_SUCCESS;
    }

    internal unsafe static partial int ICBarcode_SetFormatParam(ICBarcode_Scanner* scanner, ICBarcode_Format format, ICBarcode_Param param, int value)
    {
        ScannerState state = state_of(scanner);
        if (state == null || !s_zxingFormat.ContainsKey(format) || !Enum.IsDefined(typeof(ICBarcode_Param), param))
        {
            return IC_ERROR;
        }
        Dictionary<ICBarcode_Param, int> own;
        if (!state.FormatParams.TryGetValue(format, out own))
        {
            own = new Dictionary<ICBarcode_Param, int>();
            state.FormatParams.Add(format, own);
        }
        own[param] = value;
        return IC_SUCCESS;
    }

    internal unsafe static partial int ICBarcode_SetBarcodeFormats(ICBarcode_Scanner* scanner, int formats)
    {
        ScannerState state = state_of(scanner);
        if (state == null || (formats & ~(int)ICBarcode_Format.IC_BARCODEFORMAT_ALL) != 0)
        {
            return IC_ERROR;
        }
        state.Formats = (ICBarcode_Format)formats;
        return IC_SUCCESS;
    }

    internal unsafe static partial int ICBarcode_ResetAllParams(ICBarcode_Scanner* scanner)
    {
        ScannerState state = state_of(scanner);
        if (state == null)
        {
            return IC_ERROR;
        }
        state.Params.Clear();
        state.FormatParams.Clear();
        return IC_SUCCESS;
    }

    internal unsafe static partial int ICBarcode_FindBarcodes(ICBarcode_Scanner* scanner, byte* data, int width, int height, int pitch, ICBarcode_Result* results, int maxResults)
    {
        return find(scanner, data, width, height, pitch, results, maxResults, false);
    }

    /// <summary>As ICBarcode_FindBarcodes, but every pass tries harder and in all four orientations.</summary>
    internal unsafe static partial int ICBarcode_FindBarcodesHardcore(ICBarcode_Scanner* scanner, byte* data, int width, int height, int pitch, ICBarcode_Result* results, int maxResults)
    {
        return find(scanner, data, width, height, pitch, results, maxResults, true);
    }

    /// <summary>Finds the barcodes in a Y800 image (<paramref name="pitch"/>: bytes per line),
    /// writes at most <paramref name="maxResults"/> of them to <paramref name="results"/> and returns how many were written, or IC_ERROR.</summary>
    private static unsafe int find(ICBarcode_Scanner* scanner, byte* data, int width, int height, int pitch, ICBarcode_Result* results, int maxResults, bool hardcore)
    {
        ScannerState state = state_of(scanner);
        if (state == null || data == null || width <= 0 || height <= 0 || Math.Abs(pitch) < width || (results == null && maxResults > 0) || maxResults < 0)
        {
            return IC_ERROR;
        }
        int limit = maxResults;
        int stopAfter = state.Params.TryGetValue(ICBarcode_Param.IC_BARCODEPARAMS_STOP_AFTER_NUM_RESULTS, out int n) ? n : 0;
        if (stopAfter > 0 && stopAfter < limit)
        {
            limit = stopAfter;
        }

        var packed = new byte[width * height];
        for (int y = 0; y < height; y++)
        {
            Marshal.Copy((IntPtr)(data + (long)y * pitch), packed, y * width, width);
        }
        var source = new RGBLuminanceSource(packed, width, height, RGBLuminanceSource.BitmapFormat.Gray8);

        var found = new List<Found>();
        foreach (ICBarcode_Format format in s_passOrder)
        {
            if (found.Count >= limit)
            {
                break;
            }
            if ((state.Formats & format) == 0)
            {
                continue;
            }
            var reader = new BarcodeReaderGeneric();
            reader.Options.PossibleFormats = new List<BarcodeFormat> { s_zxingFormat[format] };
            reader.Options.TryHarder = hardcore || state.Get(format, ICBarcode_Param.IC_BARCODEPARAMS_TRY_HARDER) > 0;
            // ZXing reads 1D codes only along the rows (with try harder also along the columns), so for
            // an orientation the image is turned by 90 degrees until something is found, at most 3 times.
            bool turn = hardcore || state.Get(format, ICBarcode_Param.IC_BARCODEPARAMS_ORIENTATION) >= 0;
            LuminanceSource turned = source;
            int turns = 0;
            Result[] readings = reader.DecodeMultiple(turned);
            while (readings == null && turn && turns < 3)
            {
                turned = turned.rotateCounterClockwise();
                turns++;
                readings = reader.DecodeMultiple(turned);
            }
            if (readings == null)
            {
                continue;
            }
            foreach (Result result in readings)
            {
                turn_back(result, turns, width, height);
            }
            int passLimit = state.Get(format, ICBarcode_Param.IC_BARCODEPARAMS_STOP_AFTER_NUM_RESULTS);
            int passCount = 0;
            foreach (Result result in readings)
            {
                if (found.Count >= limit || (passLimit > 0 && passCount >= passLimit))
                {
                    break;
                }
                // a format without a reader of its own (UPC_EAN_EXTENSION) makes ZXing read with all its
                // readers: only what was decoded as the pass's format is taken
                if (result.BarcodeFormat != s_zxingFormat[format])
                {
                    continue;
                }
                Found same = found.Find(f => same_place(f.Result, result));
                if (same != null)
                {
                    same.Frequency++;
                    continue;
                }
                found.Add(new Found { Result = result, Format = format });
                passCount++;
            }
        }

        for (int i = 0; i < found.Count; i++)
        {
            write_result(found[i], results + i);
        }
        return found.Count;
    }

    /// <summary>Brings the points of a reading in an image turned counter-clockwise <paramref name="turns"/> times
    /// back to the image of <paramref name="width"/> x <paramref name="height"/> pixels.</summary>
    private static void turn_back(Result result, int turns, int width, int height)
    {
        if (result.ResultPoints == null)
        {
            return;
        }
        for (int i = 0; i < result.ResultPoints.Length; i++)
        {
            ResultPoint p = result.ResultPoints[i];
            float x = p.X, y = p.Y;
            for (int t = turns; t > 0; t--)
            {
                // one counter-clockwise turn maps (x, y) of an image w pixels wide to (y, w - 1 - x)
                int w = t % 2 == 1 ? width : height;
                float before = x;
                x = w - 1 - y;
                y = before;
            }
            result.ResultPoints[i] = new ResultPoint(x, y);
        }
    }

    /// <summary>Whether two readings are of the same symbol: the centre of one lies in the other's
    /// bounding box, widened by a quarter of its size and 4 pixels (1D readings have only two points).</summary>
    private static bool same_place(Result a, Result b)
    {
        return centre_in(a, b) || centre_in(b, a);
    }

    private static bool centre_in(Result a, Result b)
    {
        if (a.ResultPoints == null || a.ResultPoints.Length == 0 || b.ResultPoints == null || b.ResultPoints.Length == 0)
        {
            return a.Text == b.Text;
        }
        float cx = 0, cy = 0;
        foreach (ResultPoint p in a.ResultPoints)
        {
            cx += p.X;
            cy += p.Y;
        }
        cx /= a.ResultPoints.Length;
        cy /= a.ResultPoints.Length;
        float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
        foreach (ResultPoint p in b.ResultPoints)
        {
            left = Math.Min(left, p.X);
            top = Math.Min(top, p.Y);
            right = Math.Max(right, p.X);
            bottom = Math.Max(bottom, p.Y);
        }
        float marginX = (right - left) / 4 + 4;
        float marginY = (bottom - top) / 4 + 4;
        return cx >= left - marginX && cx <= right + marginX && cy >= top - marginY && cy <= bottom + marginY;
    }

    private static unsafe void write_result(Found found, ICBarcode_Result* dst)
    {
        Result result = found.Result;
        byte[] text = Encoding.UTF8.GetBytes(result.Text ?? "");
        int textLength = Math.Min(text.Length, ICBarcode_Result.TextCapacity - 1);
        Marshal.Copy(text, 0, (IntPtr)dst->Text, textLength);
        dst->Text[textLength] = 0;

        byte[] raw = result.RawBytes ?? new byte[0];
        dst->RawBytesLength = Math.Min(raw.Length, ICBarcode_Result.RawBytesCapacity);
        Marshal.Copy(raw, 0, (IntPtr)dst->RawBytes, dst->RawBytesLength);

        ResultPoint[] points = result.ResultPoints ?? new ResultPoint[0];
        dst->ResultPointsLength = Math.Min(points.Length, ICBarcode_Result.ResultPointsCapacity);
        for (int i = 0; i < dst->ResultPointsLength; i++)
        {
            dst->ResultPoints[2 * i] = points[i].X;
            dst->ResultPoints[2 * i + 1] = points[i].Y;
        }
        dst->Format = found.Format;
        dst->Frequency = found.Frequency;
    }

    internal unsafe static partial int ICBarcode_GetLines(ICBarcode_Scanner* scanner, ICBarcode_Line* lines, int maxLines)
    {
        return state_of(scanner) == null ? IC_ERROR : 0;
    }

    internal unsafe static partial int ICBarcode_GetPreProcessRegions(ICBarcode_Scanner* scanner, ICBarcode_Rect* regions, int maxRegions)
    {
        return state_of(scanner) == null ? IC_ERROR : 0;
    }

    /// <summary>Converts a BGR image with 3 bytes per pixel to Y800
    /// (<paramref name="srcPitch"/>, <paramref name="dstPitch"/>: bytes per line of source and destination).
    /// A negative bytes per line walks the lines upwards, for bottom-up images.</summary>
    internal unsafe static partial void ICBarcode_Transform_BGRA24_to_Y800(byte* src, byte* dst, int width, int height, int srcPitch, int dstPitch)
    {
        to_y800(src, dst, width, height, srcPitch, dstPitch, 3);
    }

    /// <summary>As ICBarcode_Transform_BGRA24_to_Y800, for BGRA images with 4 bytes per pixel.</summary>
    internal unsafe static partial void ICBarcode_Transform_BGRA32_to_Y800(byte* src, byte* dst, int width, int height, int srcPitch, int dstPitch)
    {
        to_y800(src, dst, width, height, srcPitch, dstPitch, 4);
    }

    private static unsafe void to_y800(byte* src, byte* dst, int width, int height, int srcPitch, int dstPitch, int bytesPerPixel)
    {
        for (int y = 0; y < height; y++)
        {
            byte* s = src + (long)y * srcPitch;
            byte* d = dst + (long)y * dstPitch;
            for (int x = 0; x < width; x++, s += bytesPerPixel)
            {
                // ITU-R BT.601 luma: 0.299 R + 0.587 G + 0.114 B, in 1/256 steps
                d[x] = (byte)((s[2] * 77 + s[1] * 150 + s[0] * 29) >> 8);
            }
        }
    }
}
