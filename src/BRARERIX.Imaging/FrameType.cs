using System;

namespace BRARERIX.Imaging{
    /// <summary>
    /// This class represents a specific video frame format. It can also be used to specify which formats are allowed by the device or the frame filters.
    /// </summary>
    /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/*'/>
    public partial class FrameType : IDisposable
    {
        /// <summary>
        /// This native block is owned by this object and freed by destruct. Every property reads
        /// through this pointer.
        /// </summary>
        private unsafe DShowLib.FrameTypeInfo* m_pInfo;

        /// <summary>
        /// This constructor allows to set not only the media subtype, but also the size of the frame type.
        /// </summary>
        public FrameType(Guid subtype, int width, int height) : this( subtype, width, height,0 )
		{ }
        /// <summary>
        /// Constructs a FrameType object
        /// </summary>
        /// <param name="subtype">Specifies to media subtype <see cref="MediaSubtypes"/></param>
        public FrameType(Guid subtype) : this( subtype, 0,0,0 )
		{ }
        /// <summary>
        /// Constructs an empty FrameType object.
        /// </summary>
        public unsafe FrameType()
        {
            // This follows the same allocate-then-construct pattern: the finally block frees the
            // block only if construction throws.
            var newInfo = (DShowLib.FrameTypeInfo*)Native.@new(28u);
            bool constructed = false;
            try
            {
                m_pInfo = newInfo == null ? null : Native.constructFrameTypeInfo(newInfo);
                constructed = true;
            }
            finally 
            {
                if(!constructed)
                    Native.delete(newInfo, 28u);
            }
        }
        internal unsafe DShowLib.FrameTypeInfo* getImpl()
        {
            return m_pInfo;
        }

        private void destruct()
        {
            destruct(true);
        }

        /// <summary>
        /// Both paths behave the same and disposing is ignored. Nulling the pointer keeps a second
        /// call from deleting the same block again.
        /// </summary>
        private unsafe void destruct(bool disposing)
        {
            Native.delete(m_pInfo, 28u);
            m_pInfo = null;
        }

        /// <summary>
        /// The FourCC code (a special abbreviation) of the frame format
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/FourCC/*'/>
        public unsafe string FourCC
        {
            get
            {
                // The subtype GUID sits at the start of the info block. The RGB subtypes get fixed
                // names, and every other subtype returns the first four bytes read as characters.
                if( Native.cs2net( (_GUID*)m_pInfo ) == MediaSubtypes.RGB32 )
                    return "RGB32";
                else if( Native.cs2net( (_GUID*)m_pInfo ) == MediaSubtypes.RGB24 )
                    return "RGB24";
                else if( Native.cs2net( (_GUID*)m_pInfo ) == MediaSubtypes.RGB8 )
                    return "RGB8";
                else if( Native.cs2net( (_GUID*)m_pInfo ) == MediaSubtypes.RGB565 )
                    return "RGB565";
                else if( Native.cs2net( (_GUID*)m_pInfo ) == MediaSubtypes.RGB555 )
                    return "RGB555";
                else
                {
                    return new string((sbyte*)m_pInfo, 0, 4 );
                }
            }
            
        }
        /// <summary>
        /// The size of the buffer which is necessary to store the data of the frame. If no value is supplied it is calculated from the width, height and the bpp depth.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/BufferSize/*'/>
        public unsafe int BufferSize
        {
            get
            {
                // A buffer size of 0 means none was given. The size is then computed once and
                // cached, so this getter writes to the native block, and == can trigger that
                // write.
                if( m_pInfo->bufferSize == 0 )
                {
                    // calculate
                    m_pInfo->bufferSize = (int)Native.getStreamInfoSize( m_pInfo );
                }
                return m_pInfo->bufferSize;
            }
            set
            {
                // Setting 0 makes the next read recompute the size. Other values are stored
                // without checking them against width, height or format.
                m_pInfo->bufferSize = value; // note, when changed just change the internal value
            }
        }
        /// <summary>
        /// The width of the frame in pixels
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Width/*'/>

        public unsafe int Width
        {
            get
            {
                return m_pInfo->width;
            }
            set
            {
                m_pInfo->width = value;
            }
        }
        /// <summary>
        /// The height of the frame in pixels
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Height/*'/>
        public unsafe int Height
        {
            get
            {
                return m_pInfo->height;
            }
            set
            {
                m_pInfo->height = value;
            }
        }
        /// <summary>
        /// returns the width and height of this frame as a <see cref="System.Drawing.Size"/> object
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Size/*'/>
        public unsafe System.Drawing.Size Size
        {
            get
            {
                return new System.Drawing.Size(m_pInfo->width, m_pInfo->height);
            }
            set
            {
                // Both dimensions are written, and the buffer size is not recomputed.
                m_pInfo->height = value.Height;
                m_pInfo->width = value.Width;
            }
        }
        /// <summary>
        /// The media sub type of this frame. See also <see cref="MediaSubtypes"/>.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/Subtype/*'/>
        public unsafe Guid Subtype
        {
            get
            {
                return Native.cs2net((_GUID*)m_pInfo);
            }
        }
        /// <summary>
        /// The number of bytes per line.
        /// </summary>
        public unsafe int BytesPerLine
        {
            get
            {
                // No line padding is added and the division truncates: width 641 at 12 bits per
                // pixel gives 7692 / 8 = 961.
                int bbp = (int)Native.getBitsPerPixel(m_pInfo);
                return m_pInfo->width * bbp / 8;
            }
        }
        /// <summary>
        /// The bits per pixel of this frame
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/BitsPerPixel/*'/>
        public unsafe int BitsPerPixel
        {
            get
            {
                return (int)Native.getBitsPerPixel(m_pInfo);
            }
        }
        /// <summary>
        /// Indicates whether the frame is bottom up.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/IsBottomUp/*'/>
        public unsafe bool IsBottomUp
        {
            get
            {
                return Native.getBottomUp( m_pInfo );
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
                return Native.getPixelFormat( Native.cs2net( (_GUID*)m_pInfo ) );
            }
        }

        /// <summary>
        /// Support for the == operator
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/op_Equality/*'/>
        public static unsafe bool operator==(FrameType left, FrameType right)
        {
            // The same reference, including both being null, is equal. Exactly one null is
            // unequal.
            if(object.ReferenceEquals( left, right ))
                return true;
            if( object.ReferenceEquals( left, null) )
                return false;
            if (object.ReferenceEquals(right, null))
                return false;

            Guid gr = Native.cs2net( (_GUID*)right.m_pInfo );

            if (Native.cs2net((_GUID*)left.m_pInfo) == gr)
            {
                var lpi = left.m_pInfo;
                var rpi = right.m_pInfo;
                // BufferSize is used instead of the raw field, so a 0 on either side is computed
                // first. An unspecified size therefore matches an explicit size equal to the
                // computed one.
                if (lpi->width == rpi->width && lpi->height == rpi->height && left.BufferSize == right.BufferSize)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Support for the != operator.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameType/op_Inequality/*'/>
        public static bool operator != (FrameType left, FrameType right)
        {
            return !( left == right );
        }

        /// <summary>
        /// The finalizer frees the native block if Dispose was never called.
        /// </summary>
        ~FrameType()
		{
			Dispose( false );
		}

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches reach the same delete-and-null code.
            if (disposing)
                destruct();
            else
                destruct(disposing);
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The block is already freed and the pointer nulled, so the finalizer is no longer
            // needed.
            GC.SuppressFinalize(this);
        }
    }
}
