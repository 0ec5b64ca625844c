using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace BRARERIX.Imaging{
    /// <summary>
    /// This is a collection of usefull extension methods for frames.
    /// </summary>
    public static partial class FrameExtensions
    {
        /// <summary>
        /// Wraps .NET Bitmap-object around the IFrame instance which means that the System.Drawing.Bitmap operates on the 
        /// frames memory.<br />
        /// This method should be used for display bitmap processing only. Additional copies are avoided 
        /// This operation does not do any color conversion.
        /// </summary>
        /// 
        /// <seealso cref="CreateBitmapCopy"/>
        ///
        public static unsafe Bitmap CreateBitmapWrap(this IFrame frm)
        {
            FrameType ft = frm.FrameType;
            // libgdiplus (Mono) draws nothing from a 24 bpp Bitmap around external memory: hand out a GDI+-owned copy there
            if (ft.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb && Type.GetType("Mono.Runtime") != null)
                return CreateBitmapCopy(frm);
            int color; // color counter
            Bitmap rVal;
            int Stride;
            System.Drawing.Imaging.PixelFormat pF;
            IntPtr Data;
            Data = default(IntPtr);
            System.Drawing.Imaging.ColorPalette cp;

            // A bottom-up frame stores the last image row first. GDI+ gets a pointer to the top
            // row and a negative stride: for Height 480 and BytesPerLine 1920, Data = Ptr + 1920 *
            // 479 and Stride = -1920.
            if (ft.IsBottomUp)
            {
                Stride = -ft.BytesPerLine;
                Data = new IntPtr( frm.Ptr + ( ft.BytesPerLine * ( ft.Height - 1 ) ) );
            }
            else
            {
                Stride = ft.BytesPerLine;
                Data = new IntPtr(frm.Ptr);
            }
            pF = ft.PixelFormat;
            if ( pF == System.Drawing.Imaging.PixelFormat.Undefined)
                return null;

            // The bitmap does not own this memory, so the frame buffer must stay valid for as long
            // as the bitmap is used.
            rVal = new Bitmap(ft.Width, ft.Height, Stride, pF, Data);

            // 8 bpp frames get a gray ramp where index n shows as gray n. The palette getter
            // returns a copy, so it is assigned back.
            if (pF == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                cp = rVal.Palette;
                for (color = 0; color < 256; color += 1)
                    cp.Entries[color] = Color.FromArgb(color, color, color);
                rVal.Palette = cp;
            }

            return rVal;
        }
        /// <summary>
        /// Creates a new Bitmap object and copies the frame data into that object.
        /// </summary>
        /// 
        /// <seealso cref="CreateBitmapWrap"/>
        public static unsafe Bitmap CreateBitmapCopy( this IFrame frm )
        {
            Bitmap rVal;

            FrameType ft = frm.FrameType;
            var finalPixelFormat = ft.PixelFormat;
            if(finalPixelFormat == System.Drawing.Imaging.PixelFormat.Undefined)
                return null;

            // This bitmap allocates and owns its own pixel memory.
            rVal = new Bitmap(ft.Width, ft.Height, finalPixelFormat);

            {
                byte* pDest, pSrc;
                int i, srcStride, destStride;
                System.Drawing.Imaging.BitmapData bd;
                
                int color; // color counter

                if (finalPixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                {
                    System.Drawing.Imaging.ColorPalette cp = rVal.Palette;
                    for (color = 0; color < 256; color += 1)
                        cp.Entries[color] = Color.FromArgb(color, color, color);
                    rVal.Palette = cp;
                }

                int height = rVal.Height;
                int width = rVal.Width;
                System.Drawing.Rectangle roi = new System.Drawing.Rectangle(0, 0, width, height);

                bd = rVal.LockBits(roi, ImageLockMode.WriteOnly, rVal.PixelFormat);
                if (bd == null)
                    return null;

                int bytesPerLine = ft.BytesPerLine;
                srcStride = bytesPerLine;
                // A bottom-up source is read from its last line with a negative step, so the copy
                // is stored top-down.
                if (ft.IsBottomUp)
                {
                    srcStride = -srcStride;
                    pSrc = frm.Ptr + ((ft.Height-1) * bytesPerLine);
                }
                else
                {
                    pSrc = frm.Ptr;
                }
                destStride = bd.Stride;
                pDest = (byte*)bd.Scan0.ToPointer();

                // Each line copies BytesPerLine bytes into a destination line of bd.Stride bytes,
                // so BytesPerLine must not exceed bd.Stride.
                for( i=0; i<ft.Height; i += 1 )
                {
                    Native.memcpy( pDest, pSrc, (uint)bytesPerLine );
                    pSrc += srcStride;
                    pDest += destStride;
                }
                rVal.UnlockBits(bd);
                return rVal;
            }
        }
    }
}
