using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Runtime.Serialization;
using System.Reflection;
using System.Security.Permissions;

namespace BRARERIX.Imaging 
{
#if LEGACY_V34
    #region FrameType

    /// <summary>
    /// An object that encapsulates video data format information.
    /// </summary>
    /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/*'/>
    public class FrameType : IDisposable
    {
        internal unsafe BRARERIX.Imaging.DShowLib.FrameTypeInfo* getImpl()
        {
            return m_pInfo;
        }

        /// <summary>
        /// Creates a new instance of the FrameType class.
        /// </summary>
        public unsafe FrameType()
        {
            BRARERIX.Imaging.DShowLib.FrameTypeInfo* raw;
#pragma warning disable 429
            raw = (DShowLib.FrameTypeInfo*)Module1.@new( (uint)sizeof(DShowLib.FrameTypeInfo) );
            try
            {
                m_pInfo = raw->FrameTypeInfo_ctor();
            }
            catch
            {
                raw->delete();
                throw;
            }
#pragma warning restore 429                
        }		
		
        /// <summary>
        /// FourCC of the image format.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/FourCC/*'/>
        public unsafe string FourCC
        {
            get
            {
                System.Guid sg = Util.SystemGuidFromWinGUID((_GUID*)m_pInfo);
                if (sg==MediaSubtypes.RGB32)        return "RGB32";
                if (sg==MediaSubtypes.RGB24)        return "RGB24";
                if (sg==MediaSubtypes.RGB8)         return "RGB8";
                if (sg==MediaSubtypes.RGB565)       return "RGB565";
                if (sg==MediaSubtypes.RGB555)       return "RGB555";
                return new string(m_pInfo->a_fourCC, 0, 4);
            }
        }

        /// <summary>
        /// Size of Image buffer.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/BufferSize/*'/>
        public unsafe int BufferSize
        {
            get
            {
                if (m_pInfo->a_nBufferSize==0) m_pInfo->a_nBufferSize = (uint) m_pInfo->evalBufferSize();
                return (int) m_pInfo->a_nBufferSize;
            }

            set
            {
                m_pInfo->a_nBufferSize = (uint) value;
            }
        }

        /// <summary>
        /// Image Width in Pixels when output device is used.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Width/*'/>
        public unsafe int Width
        {
            get
            {
				return (int) m_pInfo->a_nWidth;
            }

            set
            {
				m_pInfo->a_nWidth = (uint) value;
            }
        }

        /// <summary>
        /// Image Height in Pixels when output device is used.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Height/*'/>
        public unsafe int Height
        {
            get
            {
				return (int) m_pInfo->a_nHeight;
            }

            set
            {
				m_pInfo->a_nHeight = (uint) value;
            }
        }
		
        /// <summary>
        /// Width and height in Pixels.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Size/*'/>
        public unsafe Size Size
        {
            get
            {
               return new Size((int) m_pInfo->a_nWidth, (int) m_pInfo->a_nHeight);
            }

            set
            {
               m_pInfo->a_nHeight = (uint) value.Height;
               m_pInfo->a_nWidth  = (uint) value.Width;
            }
        }
		
        /// <summary>
        /// System.Guid of the frame type.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Subtype/*'/>
        public unsafe System.Guid Subtype
        {
            get
            {
                return Util.SystemGuidFromWinGUID((_GUID*)m_pInfo);
            }
        }

        /// <summary>
        /// Bits per pixel (bit count) of the image.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/BitsPerPixel/*'/>
        public unsafe int BitsPerPixel
        {
            get
            {
                return (int) m_pInfo->getbitCount();
            }
        }

        /// <summary>
        /// Bottom up flag.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/IsBottomUp/*'/>
        public unsafe bool IsBottomUp
        {
            get
            {
                return m_pInfo->isBottomUp();
            }
        }
		
        /// <summary>
        /// Bitmap.PixelFormat for the image buffer
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/PixelFormat/*'/>
        public unsafe System.Drawing.Imaging.PixelFormat PixelFormat
        {
            get
            {
                System.Guid _guid = Util.SystemGuidFromWinGUID( (_GUID*)m_pInfo );
                return Util.convPixelFormat( _guid );
            }
        }       
		
        /// <summary>
        /// Equal operator for frame type.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/op_Equality/*'/>
        public static unsafe bool operator == (FrameType left, FrameType right)
        {
            if (ReferenceEquals(left, right))
                return true;
            
            if ((!ReferenceEquals(left, null)) && (!ReferenceEquals(right, null)))
            {
                System.Guid right_subtype = Util.SystemGuidFromWinGUID((_GUID*)right.m_pInfo);
            
                if ( Util.SystemGuidFromWinGUID((_GUID*)left.m_pInfo) == right_subtype)
            
                {
                    DShowLib.FrameTypeInfo* rightPtr = right.m_pInfo;
                    DShowLib.FrameTypeInfo* leftPtr = left.m_pInfo;

                    if (leftPtr->a_nWidth==rightPtr->a_nWidth &&
                        leftPtr->a_nHeight==rightPtr->a_nHeight &&
                        left.BufferSize == right.BufferSize )
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Not equal operator for frame type.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/op_Inequality/*'/>
        public static bool operator != (FrameType left, FrameType right)
        {
            return !(left == right);
        }

        unsafe DShowLib.FrameTypeInfo* m_pInfo;

        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                unsafe
                {
                    if ( m_pInfo != null ) m_pInfo->delete ();
                    m_pInfo = null;
                }
            }
            else
            {
                unsafe
                {
                    if ( m_pInfo != null ) m_pInfo->delete ();
                    m_pInfo = null;
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~FrameType()
        {
            this.Dispose(false);
        }

        #endregion
    }
    #endregion
#endif

    #region IFrame
	public partial class FrameImpl : IFrame
	{
        unsafe void checkValid()
		{
			if (m_pFrame==null) throw new System.InvalidOperationException("IFrame no longer valid.");
		}
		
        unsafe DShowLib.IFrame *m_pFrame = null;
		
        internal unsafe FrameImpl(DShowLib.IFrame* frame)
		{
			m_pFrame = frame;
		}
		
		internal unsafe void invalidate()
		{
			m_pFrame = null;
		}

        
        public virtual unsafe void CopyFrom( IFrame Src )
        {
            if( Src == null )
                throw new ArgumentNullException( "Src" );
            int srcBufferSize = Src.FrameType.BufferSize;
            if( FrameType.BufferSize < srcBufferSize )
                throw new ArgumentException( "Frames are incompatible.", "Src" );
            byte* srcptr = Src.Ptr;
            byte* dstptr = Ptr;
            for( int i = 0; i < srcBufferSize; i++ )
                dstptr[i] = srcptr[i];
        }
		
		/// <summary>
		/// Returns the internal IFrame interface.
		/// </summary>
        public unsafe virtual DShowLib.IFrame* _internal_get()
		{
			return m_pFrame;
		}
	}
	
    public partial class UserFrame : IFrame
    {

        /// <summary>
        /// Creates a new user frame.
        /// </summary>
        /// <param name="type">Type of the frame.</param>
        /// <param name="data">The image data. Must be of the size specified in type.</param>
        public unsafe UserFrame( FrameType type, IntPtr data, int actual_data_size )
            : this( type, (byte*)data.ToPointer(), actual_data_size )
        {
        }
        /// <summary>
        /// Creates a new user frame.
        /// </summary>
        /// <param name="type">Type of the frame.</param>
        /// <param name="data">The image data. Must be of the size specified in type.</param>
        public unsafe UserFrame( FrameType type, IntPtr data )
            : this( type, (byte*)data.ToPointer() )
        {
        }
    }
	#endregion

    #region ImageBuffer
    /// <summary>
    /// Encapsulates one image frame received from the video capture device.
    /// </summary>
    /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/*'/>
    [Serializable()]
    public partial class ImageBuffer : IFrame, ISerializable, IDisposable
    {
        internal unsafe DShowLib.MediaSampleInfoDataStore *get_msids()
        {
            if (m_pMSI == null)
            {
#pragma warning disable 429
                DShowLib.MediaSampleInfoDataStore* raw = (DShowLib.MediaSampleInfoDataStore*)Module1.@new( (uint)sizeof(DShowLib.MediaSampleInfoDataStore) );
                try
                {
                    raw->MediaSampleInfoDataStore_ctor();
                    m_pMSI = raw;
                }
                catch
                {
                    raw->delete();
                    throw;
                }
#pragma warning restore 429                
            }

            if (m_pMSI->assign_safe_from_unsafe(m_ppBuffer->getif_frame() )==false)
                return null;
            return m_pMSI;
        }
        unsafe DShowLib.MediaSampleInfoDataStore* m_pMSI = null;
        #region IDisposable Members
        ~ImageBuffer()
        {
            this.Dispose(false);
        }

        #endregion
    }
    #endregion

    #region FrameTypes
    /// <summary>
    /// A collection of frame types.
    /// </summary>
    /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/*'/>
    public partial class FrameTypes : System.Collections.CollectionBase
    {
        #region internal
		internal unsafe void copyToArr( DShowLib.FrameTypeInfoArray *arr )
		{
			for (int i = 0; i < InnerList.Count; i++)
			{
				FrameType f = this[i];                
				arr->push_back( f.getImpl() );
			}
		}
        #endregion
    }
    #endregion
    #region OverlayBitmap interface
    /// <summary>
    /// Object encapsulating an overlay bitmap. 
    /// </summary>
    /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/*'/>
    /// <remarks>
    /// The position of the overlay bitmap may be changed with
    /// <see cref="ICImagingControl.OverlayBitmapPosition"/>.
    /// <para>
    /// Overlay bitmaps may have one of the following color formats:
    /// RGB-8, RGB-16 (RGB-15), RGB-24,RGB-32. Each format has a color palette to display the data (8 bit) or a fixed color mapping (16, 24 and 32 bit).
    /// </para>
    /// <para>
    /// By calling methods like DrawLine, Fill or Graphics operations a device context is attached to the bitmap.
    /// After writing to the overlay ReleaseGraphics must be called to detach the currently attached device context.
    /// </para>
    /// </remarks>
    public partial class OverlayBitmap : IDisposable
    {
#if LEGACY_V34
        internal unsafe OverlayBitmap( OverlayHandle* pOverlay )
        {
            OverlayHandle* raw;
#pragma warning disable 429

            raw = (OverlayHandle*)Module1.@new( (uint)sizeof(OverlayHandle) );
            try
            {
                m_ppOverlayBitmap = raw->OverlayBitmap_create(pOverlay);
            }
            catch
            {
                raw->delete();
                throw;
            }
#pragma warning restore 429            
        }
        
        /// <summary>
        /// Draws a single pixel line.
        /// </summary>
        /// <param name="clr">Color value of the line.</param>
        /// <param name="x0">X-Coordinate of the first point.</param>
        /// <param name="y0">Y-Coordinate of the first point.</param>
        /// <param name="x1">X-Coordinate of the second point.</param>
        /// <param name="y1">Y-Coordinate of the second point.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/DrawLine/*'/>
        /// <remarks>WARNING: There has to be carefully considered  when GetGraphics and DrawLine will be used alternatively.</remarks>
        public unsafe void DrawLine( Color clr, int x0, int y0, int x1, int y1 )
        {
            m_ppOverlayBitmap->GetPtr()->drawLine( (uint)convert(clr), x0, y0, x1, y1 );
        }

        /// <summary>
        /// The color in the bitmap that will not be drawn in the image overlay.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/DropOutColor/*'/>
        public unsafe Color DropOutColor
        {
            set
            {
                m_ppOverlayBitmap->GetPtr()->setDropOutColor((uint)convert(value));
            }
            get
            {
                int ii = (int)m_ppOverlayBitmap->GetPtr()->getDropOutColor();
                return Color.FromArgb(ii & 0xff, (ii >> 8) & 0xff, (ii >> 16) & 0xff);
            }
        }

        /// <summary>
        /// Enables/disables the overlay bitmap.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/Enable/*'/>
        public unsafe bool Enable
        {
            get
            {
                return m_ppOverlayBitmap->GetPtr()->getEnable();
            }

            set
            {
                m_ppOverlayBitmap->GetPtr()->setEnable( value );
            }
        }

        /// <summary>
        /// Fills the entire overlay bitmap with the specified color value.
        /// </summary>
        /// <param name="clr">Color value as R-8,G-8,B-8. For 24 bit color mode: B in bits 0-7, G in bits 8-15, R in bits 16-23.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/Fill/*'/>
        public unsafe void Fill( Color clr )
        {
            m_ppOverlayBitmap->GetPtr()->fill( (uint)convert(clr));
        }

        /// <summary>
        /// Measn that the origin of the overlay is located in the lower left instead of the upper left.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/FlipVertical/*'/>
        public unsafe bool FlipVertical
        {
            get
            {
                return m_ppOverlayBitmap->GetPtr()->getFlipVertical();
            }

            set
            {
                m_ppOverlayBitmap->GetPtr()->setFlipVertical(value);
            }
        }

        /// <summary>
        /// The background color value used when fonts are drawn.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/FontBackColor/*'/>
        public unsafe System.Drawing.Color FontBackColor
        {
            set
            {
                m_ppOverlayBitmap->GetPtr()->setFontBackColor((uint)convert(value));
            }
            get
            {
                int ii = (int)m_ppOverlayBitmap->GetPtr()->getFontBackColor();
                return Color.FromArgb(ii & 0xff, (ii >> 8) & 0xff, (ii >> 16) & 0xff);
            }
        }

        /// <summary>
        /// Enables/disables the font transparent attribute. True means that the background of the Graphics object will be drawn transparent,
        /// false opaque.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/FontTransparent/*'/>
        public unsafe bool FontTransparent
        {
            get
            {
                return m_ppOverlayBitmap->GetPtr()->getFontTransparent();
            }

            set
            {
                m_ppOverlayBitmap->GetPtr()->setFontTransparent(value);
            }
        }

        /// <summary>
        /// Attaches a device context and returns a graphics object that can be used for GDI/GDI+ operations.
        /// </summary>
        /// <returns>Graphics object or null.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/GetGraphics/*'/>
        /// <remarks>WARNING: There has to be carefully considered  when GetGraphics and DrawLine will be used alternatively.</remarks>
        public unsafe Graphics GetGraphics()
        {
            m_ppOverlayBitmap->GetPtr()->lockbits();
            HDC__* pHDC = m_ppOverlayBitmap->GetPtr()->getHDC();
            if( pHDC != null )
                return Graphics.FromHdc((System.IntPtr)pHDC);

            return null;
        }

        /// <summary>
        /// Detaches an attached device context.
        /// </summary>
        /// <param name="gr">The Graphics object returned by GetGraphics.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/ReleaseGraphics/*'/>
        /// <remarks>WARNING: There has to be carefully considered  when GetGraphics and DrawLine will be used alternatively.</remarks>
        public unsafe void ReleaseGraphics( Graphics gr )
        {
            m_ppOverlayBitmap->GetPtr()->unlockbits();
            if( gr != null )
                gr.Dispose();
        }

        /// <summary>
        /// Returns the path position of this overlay bitmap - Foreground or Background.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/PathPosition/*'/>
        public unsafe PathPositions PathPosition
        {
            get
            {
                return (PathPositions)m_ppOverlayBitmap->GetPtr()->getPathPosition();
            }
        }

        /// <summary>
        /// Sets/returns the current overlay color mode. Currently GDI methods do not support 24 bit overlay bitmaps.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/ColorMode/*'/>
        /// <remarks>Changing the overlay color mode while the device is in live mode may lead to undefined behavior.</remarks>
        /// <exception cref="ICException">If the device is in live mode. Changing the overlay color mode while the device is in live mode may lead to undefined behavior.</exception>
        public unsafe OverlayColorModes ColorMode
        {
            get
            {
                return (OverlayColorModes)m_ppOverlayBitmap->GetPtr()->getColorMode();
            }

            set
            {
                if( !m_ppOverlayBitmap->GetPtr()->setColorMode((DShowLib.OverlayBitmap.tOVBColorMode)value) )
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
            }
        }

        System.Drawing.Color convert(int clr)
        {
            return Color.FromArgb(clr & 0xff, (clr >> 8) & 0xff, (clr >> 16) & 0xff);
        }

        int convert(System.Drawing.Color clr)
        {
            return clr.R | (clr.G << 8) | (clr.B << 16);
        }

        #region Native
        unsafe OverlayHandle* m_ppOverlayBitmap = null;
        #endregion


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ppOverlayBitmap != null)
                {
                    m_ppOverlayBitmap->det();
                    m_ppOverlayBitmap->delete();
                }
                m_ppOverlayBitmap = null;
            }
            else
            {
                if (m_ppOverlayBitmap != null)
                {
                    m_ppOverlayBitmap->det();
                    m_ppOverlayBitmap->delete();
                }
                m_ppOverlayBitmap = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

#endif
        #region IDisposable Members
        ~OverlayBitmap()
        {
            this.Dispose(false);
        }

        #endregion
    }
    #endregion
}
