using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace BRARERIX.Imaging{
    public static partial class FrameExtensions
    {
        /// <summary>
        /// Saves the frame as a bitmap file (BMP) in the color format of the frame.
        /// </summary>
        /// <param name="frm">The frame to save.</param>
        /// <param name="filename">Path where to save the image.</param>
        public static void SaveAsBitmap(this IFrame frm, string filename)
        {
            // The copy owns its pixels, so the encoder works from a snapshot and never reads the
            // frame memory directly.
            using (Bitmap bmp = createSaveCopy(frm))
            {
                bmp.Save(filename, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Saves the frame as a bitmap file (BMP) in the specified color format.
        /// </summary>
        /// <param name="frm">The frame to save.</param>
        /// <param name="filename">Path where to save the image.</param>
        /// <param name="fmt">Color format of the bitmap file.</param>
        public static void SaveAsBitmap(this IFrame frm, string filename, ICImagingControlColorformats fmt)
        {
            // The format is mapped and checked before any pixel copy is made, so an unsupported
            // format fails without allocating a bitmap.
            PixelFormat pf = ColorSpaceUtilities.ColorformatToPixelFormat(fmt);
            if (pf == PixelFormat.Undefined)
                throw new ArgumentException("The color format cannot be saved as a bitmap file.", "fmt");
            using (Bitmap bmp = createSaveCopy(frm))
            using (Bitmap conv = convertBitmap(bmp, pf))
            {
                conv.Save(filename, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Saves the frame as a JPEG file.
        /// </summary>
        /// <param name="frm">The frame to save.</param>
        /// <param name="filename">Path where to save the image.</param>
        /// <param name="quality">JPEG quality, 0 to 100.</param>
        public static void SaveAsJpeg(this IFrame frm, string filename, int quality)
        {
            // Both ends are valid: 0 and 100 pass, while -1 and 101 throw before the frame is
            // copied.
            if (quality < 0 || quality > 100)
                throw new ArgumentOutOfRangeException("quality", quality, "quality must be in the range 0 to 100");
            // JPEG is always written from a 24 bpp conversion, whatever the frame's own format is.
            using (Bitmap bmp = createSaveCopy(frm))
            using (Bitmap conv = convertBitmap(bmp, PixelFormat.Format24bppRgb))
            using (EncoderParameters prms = new EncoderParameters(1))
            {
                // The quality value is passed as a long, hence the cast.
                prms.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                conv.Save(filename, findEncoder(ImageFormat.Jpeg), prms);
            }
        }

        /// <summary>
        /// Saves the frame as a TIFF file.
        /// </summary>
        /// <param name="frm">The frame to save.</param>
        /// <param name="filename">Path where to save the image.</param>
        public static void SaveAsTiff(this IFrame frm, string filename)
        {
            using (Bitmap bmp = createSaveCopy(frm))
            {
                bmp.Save(filename, ImageFormat.Tiff);
            }
        }

        private static Bitmap createSaveCopy(IFrame frm)
        {
            // Checked here so a null frame gives ArgumentNullException instead of failing inside
            // CreateBitmapCopy.
            if (frm == null)
                throw new ArgumentNullException("frm");
            Bitmap bmp = CreateBitmapCopy(frm);
            // CreateBitmapCopy returns null for frames whose pixel format maps to Undefined.
            if (bmp == null)
                throw new ArgumentException("This type of image buffer cannot be converted into a System.Drawing.Bitmap.");
            return bmp;
        }

        private static ImageCodecInfo findEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                // Encoders are matched by format GUID, and the first match is used.
                if (codec.FormatID == format.Guid)
                    return codec;
            }
            throw new InvalidOperationException("No image encoder for " + format);
        }

        // A GDI+-owned copy of bmp in the pixel format pf (8 bpp: gray values with a gray palette).
        private static unsafe Bitmap convertBitmap(Bitmap bmp, PixelFormat pf)
        {
            Rectangle roi = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Every format except 8 bpp is converted by Clone. The result is a separate bitmap
            // that the caller disposes.
            if (pf != PixelFormat.Format8bppIndexed)
                return bmp.Clone(roi, pf);

            Bitmap dst = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format8bppIndexed);
            // Palette returns a copy, so the entries only take effect once it is assigned back
            // below.
            ColorPalette cp = dst.Palette;
            for (int color = 0; color < 256; color += 1)
                cp.Entries[color] = Color.FromArgb(color, color, color);
            dst.Palette = cp;
            // An 8 bpp source is copied byte for byte, and its index values are taken as gray
            // values. There is one byte per pixel, so each line is Width bytes.
            if (bmp.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                copyLines(bmp, dst, roi, bmp.Width);
                return dst;
            }
            // Converting to 32 bpp first gives the loop a fixed 4-byte layout per pixel: blue,
            // green, red, unused.
            using (Bitmap src = bmp.Clone(roi, PixelFormat.Format32bppRgb))
            {
                BitmapData sd = src.LockBits(roi, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                BitmapData dd = dst.LockBits(roi, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                for (int y = 0; y < roi.Height; y++)
                {
                    byte* s = (byte*)sd.Scan0 + y * sd.Stride;
                    byte* d = (byte*)dd.Scan0 + y * dd.Stride;
                    // The weights 77 + 150 + 29 sum to 256, so the shift divides by 256 and the
                    // result stays within 0..255. White 255,255,255 gives 255 * 256 >> 8 = 255.
                    for (int x = 0; x < roi.Width; x++, s += 4)
                        d[x] = (byte)((s[2] * 77 + s[1] * 150 + s[0] * 29) >> 8);
                }
                dst.UnlockBits(dd);
                src.UnlockBits(sd);
            }
            return dst;
        }

        private static unsafe void copyLines(Bitmap src, Bitmap dst, Rectangle roi, int bytesPerLine)
        {
            BitmapData sd = src.LockBits(roi, ImageLockMode.ReadOnly, src.PixelFormat);
            BitmapData dd = dst.LockBits(roi, ImageLockMode.WriteOnly, dst.PixelFormat);
            // Lines are copied one at a time because source and destination strides can differ in
            // padding. bytesPerLine must not exceed either stride.
            for (int y = 0; y < roi.Height; y++)
                Native.memcpy((byte*)dd.Scan0 + y * dd.Stride, (byte*)sd.Scan0 + y * sd.Stride, (uint)bytesPerLine);
            dst.UnlockBits(dd);
            src.UnlockBits(sd);
        }
    }
}
