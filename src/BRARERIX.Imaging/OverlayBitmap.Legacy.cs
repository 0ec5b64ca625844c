using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This class represents an OverlayBitmap object, that can be displayed over an image.
    /// </summary>
    public partial class OverlayBitmap : System.IDisposable
    {
#if LEGACY_V32
        unsafe NativeOverlayBitmap* m_ppOverlayBitmap;

        internal unsafe OverlayBitmap(NativeOverlayBitmap* pOverlay)
        {
            NativeOverlayBitmap* __hold__ = (NativeOverlayBitmap*)BRARERIX.Imaging.Module1.AllocateMemory(16);
            bool __success__ = false;
            try
            {
                m_ppOverlayBitmap = (__hold__ == null ? __hold__ : BRARERIX.Imaging.Module1.aha(__hold__ , pOverlay));
                __success__ = true;
            }
            finally
            {
                if (!__success__)
                    BRARERIX.Imaging.Module1.delete(__hold__);
            }
        }

        #region IDisposable Support
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_managed();
            }
            else
            {
                dispose_unmanaged();
            }
        }

        unsafe void dispose_managed()
        {
            NativeOverlayBitmap* pp = m_ppOverlayBitmap;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.afp(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppOverlayBitmap = null;
        }
        unsafe void dispose_unmanaged()
        {
            NativeOverlayBitmap* pp = m_ppOverlayBitmap;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.afp(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppOverlayBitmap = null;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Support

        /// <summary>
        /// Draws a line into the overlay bitmap.
        /// </summary>
        /// <param name="clr">Color of the line.</param>
        /// <param name="x0">Starting point x.</param>
        /// <param name="y0">Starting point y.</param>
        /// <param name="x1">End point x.</param>
        /// <param name="y1">End point y.</param>
        public unsafe void DrawLine(System.Drawing.Color clr, int x0, int y0, int x1, int y1)
        {
            uint Color;

            Color = ((uint)clr.R | ((uint)(((uint)clr.G|((uint)clr.B) << 8) << 8)));
            BRARERIX.Imaging.Module1.ahy(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),Color, x0, y0, x1, y1);
        }

        /// <summary>
        /// Property to set or retrieve the at drop out color.
        /// </summary>
        public unsafe System.Drawing.Color DropOutColor
        {
            get
            {
                uint Color;
                Color = BRARERIX.Imaging.Module1.ahs(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
                return System.Drawing.Color.FromArgb((int)(Color & 255), (int)((Color >> 8)&255), (int)((Color>>16)&255));
            }

            set
            {
                uint Color;
                System.Drawing.Color clr = value;
                Color = ((uint)clr.R | ( (uint)(((uint)clr.G | ((uint)clr.B) << 8) << 8) ));
                BRARERIX.Imaging.Module1.ahr(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),Color);
            }
        }

        /// <summary>
        /// Property, that enables/disables the overlay
        /// </summary>
        public unsafe bool Enable
        {
            get
            {
                return BRARERIX.Imaging.Module1.ahq(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            }

            set
            {
                BRARERIX.Imaging.Module1.ahp(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),value);
            }

        }

        /// <summary>
        /// Fills the overlay bitmap with the specified color.
        /// </summary>
        /// <param name="clr">Color, the overlay will be filled with.</param>
        public unsafe void Fill(System.Drawing.Color clr)
        {
            uint Color;
            Color = ((uint)clr.R | ((uint)(((uint)clr.G | ((uint)clr.B) << 8) << 8)));
            BRARERIX.Imaging.Module1.aho(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),Color);
        }

        /// <summary>
        /// True for flipping the overlay bitmap vertically. Flipping is done before drawing the overlay.
        /// </summary>
        public unsafe bool FlipVertical
        {
            get
            {
                return BRARERIX.Imaging.Module1.ahn(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            }
            set
            {
                BRARERIX.Imaging.Module1.ahm(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),value);
            }
        }

        /// <summary>
        /// Background color for the font. Only valid, if the font is not transparent.
        /// </summary>
        public unsafe System.Drawing.Color FontBackColor
        {
            get
            {
                uint Color;
                Color = BRARERIX.Imaging.Module1.ahl(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
                return System.Drawing.Color.FromArgb((int)(Color & 255), (int)((Color >> 8)&255), (int)((Color>>16)&255));
            }

            set
            {
                uint Color;
                System.Drawing.Color clr = value;
                Color = ((uint)clr.R | ((uint)(((uint)clr.G | ((uint)clr.B) << 8) << 8)));
                BRARERIX.Imaging.Module1.ahk(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),Color);
            }

        }

        /// <summary>
        /// Returns a graphic object, that can be drawn on the overlay bitmap.
        /// </summary>
        /// <remarks>
        /// The returned graphic object must be released by using ReleaseGraphics
        /// before the next frame is delivered from the device.
        /// </remarks>
        public unsafe System.Drawing.Graphics GetGraphics()
        {
            BRARERIX.Imaging.Module1.ahh(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            HDC__* hdc = BRARERIX.Imaging.Module1.ahg(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            if (hdc != null)
            {
                return System.Drawing.Graphics.FromHdc((System.IntPtr)(void*)hdc);
            }
            return null;
        }

        /// <summary>
        /// Releases the system resources the graphics gr was obtained from by the call of GetGraphics.
        /// </summary>
        /// <param name="gr">Graphics object in use.</param>
        /// <remarks>
        /// Should be called to avoid resource leaks. The existing graphic object becomes invalid after calling
        /// ReleaseGraphics.
        /// </remarks>
        public unsafe void ReleaseGraphics(System.Drawing.Graphics gr)
        {
            BRARERIX.Imaging.Module1.ahf(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            if (gr != null)
                gr.Dispose();
        }

        /// <summary>
        /// Returns the overlay path position.
        /// </summary>
        /// <seealso cref="PathPositions"/>
        public unsafe PathPositions PathPosition
        {
            get
            {
                return (PathPositions)BRARERIX.Imaging.Module1.afo(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            }
        }

        /// <summary>
        /// Property to define the color mode of the overlay bitmap. Only for 8 or 16 bpp grabbing.
        /// </summary>
        /// <seealso cref="OverlayColorModes"/>.
        public unsafe OverlayColorModes ColorMode
        {
            get
            {
                return (OverlayColorModes)BRARERIX.Imaging.Module1.ahe(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            }
            set
            {
                BRARERIX.Imaging.Module1.ahd(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),(DShowLib.OverlayBitmap.tOVBColorMode)value);
            }
        }

        /// <summary>
        /// True, if the font should be transparent.
        /// </summary>
        public unsafe bool FontTransparent
        {
            get
            {
                return BRARERIX.Imaging.Module1.ahj(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap));
            }

            set
            {
                BRARERIX.Imaging.Module1.ahi(BRARERIX.Imaging.Module1.aag(m_ppOverlayBitmap),value);
            }

        }
        System.Drawing.Color convert(int clr){
            return System.Drawing.Color.FromArgb((clr & 255), ((clr >> 8)&255), ((clr>>16)&255));
        }

        int convert(System.Drawing.Color clr)
        {
            return clr.R | ((((clr.G|((clr.B) << 8)) << 8)));
        }
#endif
    }
}
