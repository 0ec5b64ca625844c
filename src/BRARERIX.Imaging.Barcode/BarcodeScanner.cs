/*
 * Wraps one native scanner handle that the constructor creates and Dispose destroys; every other
 * member reaches it through get_scanner, which throws once the handle is gone. SetParameters and
 * SetFormats configure that handle, and their settings then apply to every later search. Both
 * FindBarcodes overloads reduce their input to a pixel pointer, width, height, signed stride and
 * bit depth, then hand it to find. find converts the pixels into a gray buffer of one byte per
 * pixel, lets the engine fill a fixed array of results, and turns each filled entry into a
 * BarcodeResult through to_result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

namespace BRARERIX.Imaging.Barcode
{
    /// <summary>
    /// Finds barcodes in images and frames with the barcode engine, using the parameters of a
    /// <see cref="BarcodeParams"/> object and the formats set by <see cref="SetFormats"/>.
    /// </summary>
    public sealed class BarcodeScanner : IDisposable
    {
        /// <summary>
        /// Capacity of the result array passed to the engine with each search.
        /// </summary>
        private const int MaxResults = 32;

        private unsafe ICBarcode_Scanner* _scanner;

        /// <summary>
        /// Creates a scanner that looks for every format, with the engine's default parameters.
        /// </summary>
        public unsafe BarcodeScanner()
        {
            _scanner = NativeMethods.ICBarcode_CreateScanner();
            if (_scanner == null)
            {
                throw new InvalidOperationException("The barcode scanner could not be created.");
            }
        }

        /// <summary>
        /// Replaces the scanner's parameters by the global and per-format values of <paramref name="parameters"/>.
        /// </summary>
        public unsafe void SetParameters(BarcodeParams parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            ICBarcode_Scanner* scanner = get_scanner();
            // Resetting first makes the new object the only source of values; without it,
            // parameters absent from the new object would keep the values of an earlier call.
            NativeMethods.ICBarcode_ResetAllParams(scanner);
            parameters.add_to_scanner(scanner);
        }

        /// <summary>
        /// Sets the formats to look for; combine several with |.
        /// </summary>
        public unsafe void SetFormats(BarcodeFormat formats)
        {
            // Any nonzero return from the engine is reported as an unknown format.
            if (NativeMethods.ICBarcode_SetBarcodeFormats(get_scanner(), (int)formats) != 0)
            {
                throw new ArgumentException("Unknown barcode format.", "formats");
            }
        }

        /// <summary>
        /// Finds the barcodes in a frame of 24 or 32 bits per pixel (RGB24, RGB32).
        /// </summary>
        public unsafe BarcodeResult[] FindBarcodes(IFrame frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            FrameType ft = frame.FrameType;
            int bitsPerPixel = ft.BitsPerPixel;
            if (bitsPerPixel != 24 && bitsPerPixel != 32)
            {
                throw new ArgumentException("Barcodes can only be searched in frames of 24 or 32 bits per pixel.", "frame");
            }
            int stride = ft.BytesPerLine;
            byte* data = frame.Ptr;
            // For a bottom-up frame the top image line is the last one in memory, so the pointer
            // moves there and the stride turns negative to walk upward. Example: height 480,
            // stride 1920 gives an offset of 1920 × 479 = 919680 and a stride of -1920; the cast
            // to long computes that product in 64 bits.
            if (ft.IsBottomUp)
            {
                data += (long)stride * (ft.Height - 1);
                stride = -stride;
            }
            return find(data, ft.Width, ft.Height, stride, bitsPerPixel);
        }

        /// <summary>
        /// Finds the barcodes in a bitmap. A bitmap that has neither 24 nor 32 bits per pixel is read as 32 bit.
        /// </summary>
        public unsafe BarcodeResult[] FindBarcodes(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }
            // Checked before LockBits so that a disposed scanner throws before the bitmap is
            // locked.
            get_scanner();
            // Every format other than 24bpp RGB, 8-bit indexed for example, is locked as 32bpp
            // ARGB, and GDI+ converts the pixels during the lock.
            PixelFormat pixelFormat = bitmap.PixelFormat == PixelFormat.Format24bppRgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb;
            BitmapData bd = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, pixelFormat);
            try
            {
                return find((byte*)bd.Scan0, bd.Width, bd.Height, bd.Stride, pixelFormat == PixelFormat.Format24bppRgb ? 24 : 32);
            }
            finally
            {
                // Runs even when find throws, so the bitmap never stays locked.
                bitmap.UnlockBits(bd);
            }
        }

        private unsafe BarcodeResult[] find(byte* data, int width, int height, int stride, int bitsPerPixel)
        {
            ICBarcode_Scanner* scanner = get_scanner();
            // The gray buffer is tightly packed, so its stride equals the width; 640 × 480 needs
            // 307200 bytes.
            var y800 = new byte[width * height];
            var results = new ICBarcode_Result[MaxResults];
            // Pinning keeps both arrays in place while the native calls read and write them.
            fixed (byte* pY800 = y800)
            fixed (ICBarcode_Result* pResults = results)
            {
                if (bitsPerPixel == 24)
                {
                    NativeMethods.ICBarcode_Transform_BGRA24_to_Y800(data, pY800, width, height, stride, width);
                }
                else
                {
                    NativeMethods.ICBarcode_Transform_BGRA32_to_Y800(data, pY800, width, height, stride, width);
                }
                int count = NativeMethods.ICBarcode_FindBarcodes(scanner, pY800, width, height, width, pResults, MaxResults);
                // A negative count signals an engine failure; zero gives an empty array.
                if (count < 0)
                {
                    throw new InvalidOperationException("The barcode engine could not search the image.");
                }
                var rVal = new BarcodeResult[count];
                for (int i = 0; i < count; i++)
                {
                    rVal[i] = to_result(pResults + i);
                }
                return rVal;
            }
        }

        private static unsafe BarcodeResult to_result(ICBarcode_Result* result)
        {
            int textLength = 0;
            // The text is read up to its first zero byte, but never beyond TextCapacity, so an
            // unterminated buffer is not overrun.
            while (textLength < ICBarcode_Result.TextCapacity && result->Text[textLength] != 0)
            {
                textLength++;
            }
            string text = Encoding.UTF8.GetString(result->Text, textLength);

            var data = new byte[result->RawBytesLength];
            Marshal.Copy((IntPtr)result->RawBytes, data, 0, data.Length);

            // The points are stored as interleaved x,y floats, point i at 2i and 2i+1, and are
            // rounded half to even: (12.5, 7.4) becomes (12, 7).
            var points = new Point[result->ResultPointsLength];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point((int)Math.Round(result->ResultPoints[2 * i]), (int)Math.Round(result->ResultPoints[2 * i + 1]));
            }
            return new BarcodeResult(text, data, points, (BarcodeFormat)result->Format);
        }

        private unsafe ICBarcode_Scanner* get_scanner()
        {
            if (_scanner == null)
            {
                throw new ObjectDisposedException("BarcodeScanner");
            }
            return _scanner;
        }

        /// <summary>
        /// Destroys the engine's scanner.
        /// </summary>
        public unsafe void Dispose()
        {
            if (_scanner != null)
            {
                NativeMethods.ICBarcode_DestroyScanner(_scanner);
                // Clearing the field lets Dispose run more than once and makes get_scanner throw
                // ObjectDisposedException afterwards.
                _scanner = null;
            }
        }
    }
}
