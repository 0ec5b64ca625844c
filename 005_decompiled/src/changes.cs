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
            raw = (DShowLib.FrameTypeInfo*)NativeHeap.New( (uint)sizeof(DShowLib.FrameTypeInfo) );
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
	
    public class UserFrame : IFrame
    {
        unsafe private byte* m_pData;

        private FrameType m_pFrameType;
        private int actual_data_size_;

        /// <summary>
        /// Creates a new user frame.
        /// </summary>
        /// <param name="type">Type of the frame.</param>
        /// <param name="data">The image data. Must be of the size specified in type.</param>
        public unsafe UserFrame( FrameType type, IntPtr data, int actual_data_size )
        {
            m_pFrameType = type;
            m_pData = (byte*)data.ToPointer();
            actual_data_size_ = actual_data_size;
        }

        public unsafe UserFrame(FrameType type, byte *data, int actual_data_size)
        {
            m_pFrameType = type;
            m_pData = data;
            actual_data_size_ = actual_data_size;
        }

        /// <summary>
        /// Creates a new user frame.
        /// </summary>
        /// <param name="type">Type of the frame.</param>
        /// <param name="data">The image data. Must be of the size specified in type.</param>
        public unsafe UserFrame( FrameType type, IntPtr data )
        {
            m_pFrameType = type;
            m_pData = (byte*)data.ToPointer();
            actual_data_size_ = type.BufferSize;
        }

        public unsafe UserFrame(FrameType type, byte *data)
        {
            m_pFrameType = type;
            m_pData = data;
            actual_data_size_ = type.BufferSize;
        }

        #region IFrame Members

        public virtual unsafe byte* Ptr
        {
            get
            {
                return m_pData;
            }
        }

        public virtual FrameType FrameType
        {
            get
            {
                return m_pFrameType;
            }
        }

        public virtual double SampleStartTime
        {
            get
            {
                return 0.0;
            }
        }

        public virtual double SampleEndTime
        {
            get
            {
                return 0.0;
            }
        }

        public virtual int ActualDataSize
        {
            get
            {
                return actual_data_size_;
            }
        }

        #endregion


        #region IFrame Members


        public virtual unsafe IntPtr GetIntPtr()
        {
            IntPtr p = new IntPtr(Ptr);
            return p;
        }

        #endregion
        #region IFrame Members

        public virtual unsafe BRARERIX.Imaging.DShowLib.IFrame* _internal_get()
        {
            return null;
        }
       
        #endregion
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
        void throwArgumentErrorByteIndex( int byteIndex, bool lineIndexPresent )
        {
            if( lineIndexPresent )
                throw new ArgumentOutOfRangeException("ByteIndex", byteIndex, "ByteIndex >= PixelPerLine * BytePerPixel");
            else
                throw new ArgumentOutOfRangeException("ByteIndex", byteIndex, "ByteIndex >= PixelPerLine * BytePerPixel * Lines");
        }

        void throwArgumentErrorLineIndex( int lineIndex )
        {
            throw new ArgumentOutOfRangeException("LineIndex", lineIndex, "LineIndex >= Lines");
        }

        internal unsafe ImageBuffer( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            m_SerializedBmp   = (System.Drawing.Bitmap)info.GetValue("bitmap", typeof(System.Drawing.Bitmap));
            m_SerializedIndex = (System.Int32)info.GetValue("index", typeof(Int32));
        }

        internal unsafe DShowLib.MediaSampleInfoDataStore *get_msids()
        {
            if (m_pMSI == null)
            {
#pragma warning disable 429
                DShowLib.MediaSampleInfoDataStore* raw = (DShowLib.MediaSampleInfoDataStore*)NativeHeap.New( (uint)sizeof(DShowLib.MediaSampleInfoDataStore) );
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

            if (m_pMSI->assign_safe_from_unsafe((DShowLib.IFrame*)m_ppBuffer->getif_frame() )==false)
                return null;
            return m_pMSI;
        }
		
        #region ISerializable members

        /// <summary>
        /// Populates a <see cref="SerializationInfo"/> 
        /// with the data needed to serialize this image buffer.
        /// </summary>
        /// <param name="info">
        /// SerializationInfo to populate with data.</param>
        /// <param name="context">StreamingContext for this serialization.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/GetObjectData/*'/>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
        {
            info.AddValue( "bitmap", Bitmap, typeof(System.Drawing.Bitmap) );
            info.AddValue( "index", Index, typeof(System.Int32) );
        }

        #endregion

        /// <summary>
        /// Saves the image buffer as a bitmap. If the <see cref="ImageBuffer.Index"/>
        /// property is valid, a filename will be created from the filename specified
        /// and the index. The created file name is equal to "{Filename without extension}_index.{extension}".
        /// If index is invalid (-1), the data will be saved to the filename specified.
        /// </summary>
        /// <param name="filename">Path where to save the image.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/SaveAsBitmap/*'/>
        public void SaveAsBitmap( string filename )
        {
            SaveImage( filename );
        }		

        /// <summary>
        /// Locks this image buffer. 
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Lock/*'/>
        public unsafe void Lock()
        {
            m_ppBuffer->GetPtr()->Lock();
        }

		/// <summary>
		/// Unlocks this image buffer.
		/// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Unlock/*'/>
        public unsafe void Unlock()
		{
            m_ppBuffer->GetPtr()->Unlock();
		}

        /// <summary>
        /// Unlocks this image buffer. 
        /// <bf/>WARNING: Do not use unless you are absolutely sure that no other people try to use this image buffer.
        /// </summary>
        /// <remarks>
        /// If ForceUnlock is called at least one time for this image buffer, the locked state is not automatically
        /// removed when a new image is delivered from the capture device.
        /// </remarks>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/ForceUnlock/*'/>
        public unsafe void ForceUnlock()
		{
            m_ppBuffer->GetPtr()->ForceUnlock();
		}

		/// <summary>
		/// Returns the lock state of this image buffer.
		/// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Locked/*'/>
        public unsafe bool Locked
		{
			get
			{
				return m_ppBuffer->GetPtr()->IsLocked();
			}
		}
				
        /// <summary>
        /// Returns whether the image buffer was locked at least one time.
        /// Set after Lock have been called.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/WasLockedFlag/*'/>
        public unsafe bool WasLockedFlag
		{
            get
            {
                return m_ppBuffer->GetPtr()->WasLockedFlag();
            }
        }

        /// <summary>
        /// Creates a System.Drawing.Bitmap image buffer.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Bitmap/*'/>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                System.Drawing.Bitmap bm = (System.Drawing.Bitmap)CreateBitmap();
                if( bm == null )
                    throw new ArgumentException( "This type of image buffer cannot be converted into a System.Drawing.Bitmap." );
                return bm;
            }
        }

        /// <summary>
        /// Number of lines in the image buffer.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Lines/*'/>
        public int Lines
        {
            get
            {
                return m_Lines;
            }
        }

        /// <summary>
        /// Number of pixel in one line in the image buffer.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/PixelPerLine/*'/>
        public int PixelPerLine
        {
            get
            {
                return m_PixelPerLine;
            }
        }

        /// <summary>
        /// Returns the number of bytes of one line in the image buffer.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/BytesPerLine/*'/>
        public int BytesPerLine
        {
            get
            {
                return m_BytePerLine;
            }
        }

        /// <summary>
        /// Bits per pixel of the image buffer.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/BitsPerPixel/*'/>
        public unsafe int BitsPerPixel
        {
            get
            {
                return m_ppBuffer->GetPtr()->GetValidBitsPerPixel();
            }
        }

        /// <summary>
        /// Returns the index in the sequence of frames, that were saved the last time.
        /// Required to sync the image timestamps with other data.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Index/*'/>
        public unsafe int Index
        {
            get
            {
                int ii = m_SerializedIndex;
                if( ii > -1 )
                    return ii;

                return (int) m_ppBuffer->GetPtr()->getCaptureIndex();
            }
        }

        /// <summary>
        /// Returns a pointer to the raw image data. Only for users, that are very
        /// familiar with unsafe code and pointers.
        /// </summary>
        /// <returns>Pointer to the image data.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/GetImageData/*'/>
        unsafe public byte* GetImageData()
        {
            return m_Ptr;
        }

        /// <summary>
        /// Returns the pointer to image data as a System.IntPtr.
        /// Use this together with convenient functions.
        /// In order to access the memory, use the System.Runtime.InteropServices.Marshal class.
        /// </summary>
        /// <returns>IntPtr to the image data</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/GetImageDataPtr/*'/>
        unsafe public IntPtr GetImageDataPtr()
        {
            return (IntPtr)m_Ptr;
        }

        #region return data
        /// <summary>
        /// Accesses the image data directly using a pointer.
        /// </summary>
        /// <param name="ByteIndex">Index of a byte in a line. 
        /// For an RGB-32 data stream (which is the same as ARGB), the first element
        /// would contain blue, the second green, the third red and the fourth unused.</param>
        /// <param name="LineIndex">Index of a line.</param>
        /// <returns>Value of a byte.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Item/*'/>
        unsafe public byte this[ int ByteIndex, int LineIndex ]
        {
            get
            {
                if( ByteIndex >= m_BytePerLine || ByteIndex < 0 )
                    throwArgumentErrorByteIndex( ByteIndex, true );
                if (LineIndex >= Lines || LineIndex < 0)
                    throw new ArgumentOutOfRangeException("LineIndex", LineIndex, "LineIndex >= Lines");

                return *(byte*)(m_BytePerLine *LineIndex + m_Ptr + ByteIndex);
            }

            set
            {
                if (ByteIndex >= m_BytePerLine || ByteIndex < 0)
                    throwArgumentErrorByteIndex(ByteIndex, true);
                if (LineIndex >= Lines || LineIndex < 0)
                    throw new ArgumentOutOfRangeException("LineIndex", LineIndex, "LineIndex >= Lines");

                *(byte*)(m_BytePerLine * LineIndex + m_Ptr + ByteIndex) = value;
            }
 
        }

        /// <summary>
        /// Accesses the image data directly.
        /// </summary>
        /// <param name="ByteIndex">Index of a byte in a line. 
        /// For an RGB-32 data stream (which is the same as ARGB), the first element
        /// would contain blue, the second green, the third red and the fourth unused.</param>
        /// <returns>Value of a byte.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Item/*'/>
        unsafe public byte this[ int ByteIndex ]
        {
            get
            {
                if (ByteIndex >= m_BytesInBuffer || ByteIndex < 0)
                    throwArgumentErrorByteIndex(ByteIndex, false);

                return *(byte*)(m_Ptr + ByteIndex);
            }

            set
            {
                if (ByteIndex >= m_BytesInBuffer || ByteIndex < 0)
                    throwArgumentErrorByteIndex(ByteIndex, false);

                *(byte*)(m_Ptr + ByteIndex) = value;
            }
        }

        /// <summary>
        /// Accesses the image data directly.
        /// </summary>
        /// <param name="ByteIndex">Index of a byte in a line. 
        /// For an RGB-32 data stream (which is the same as ARGB), the first element
        /// would contain blue, the second green, the third red and the fourth unused.</param>
        /// <param name="LineIndex">Index of a line.</param>
        /// <returns>Value of a byte.</returns>
        /// <seealso cref="ImageBuffer.this[int, int]"/>
        unsafe public byte GetByteData(int ByteIndex, int LineIndex)
        {
            return *(byte*)(m_BytePerLine * LineIndex + m_Ptr + ByteIndex);
        }

        /// <summary>
        /// Accesses the image data directly.
        /// </summary>
        /// <param name="ByteIndex">Index of a byte in a line. 
        /// For an RGB-32 data stream (which is the same as ARGB), the first element
        /// would contain blue, the second green, the third red and the fourth unused.</param>
        /// <returns>Value of a byte.</returns>
        /// <seealso cref="ImageBuffer.this[int]"/>
        unsafe public byte GetByteData(int ByteIndex)
        {
            return *(byte*)(m_Ptr + ByteIndex);
        }

        /// <summary>
        /// Accesses the image data directly.
        /// </summary>
        /// <param name="ByteIndex">Index of a byte in a line. 
        /// For an RGB-32 data stream (which is the same as ARGB), the first element
        /// would contain blue, the second green, the third red and the fourth unused.</param>
        /// <param name="LineIndex">Index of a line.</param>
        /// <param name="value">value to set</param>
        /// <seealso cref="ImageBuffer.this[int, int]"/>
        unsafe public void SetByteData(int ByteIndex, int LineIndex, byte value)
        {
            *(byte*)(m_BytePerLine * LineIndex + m_Ptr + ByteIndex) = value;
        }

        /// <summary>
        /// Accesses the image data directly.
        /// </summary>
        /// <param name="ByteIndex">Index of a byte in a line. 
        /// For an RGB-32 data stream (which is the same as ARGB), the first element
        /// would contain blue, the second green, the third red and the fourth unused.</param>
        /// <param name="value">value to set</param>
        /// <seealso cref="ImageBuffer.this[int]"/>
        unsafe public void SetByteData(int ByteIndex, byte value)
        {
            *(byte*)(m_Ptr + ByteIndex) = value;
        }
        #endregion

        #region IFrame Members

        public virtual unsafe byte * Ptr
        {
            get { return m_Ptr; }
        }

        #endregion

        #region IFrame Members

        public virtual unsafe IntPtr GetIntPtr()
        {
            return (IntPtr)m_Ptr;
        }

        #endregion
		
		/// <summary>
		/// Returns the internal IFrame interface.
		/// </summary>
        public virtual unsafe DShowLib.IFrame* _internal_get()
		{
            return (DShowLib.IFrame*)m_ppBuffer->GetPtr();
		}
		
        unsafe DShowLib.MediaSampleInfoDataStore* m_pMSI = null;
        unsafe BufferHandle* m_ppBuffer;

        unsafe byte * m_Ptr;
        int m_BytesInBuffer;
        int m_Lines;
        int m_PixelPerLine;
        int m_BytePerLine;
        Bitmap m_SerializedBmp;
        int m_SerializedIndex;
		
        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ppBuffer != null)
                {
                    m_ppBuffer->det();
                    m_ppBuffer->delete();
                }
                m_ppBuffer = null;

                if (m_pMSI != null)
                {
                    m_pMSI->MediaSampleInfoDataStore_dtor();
                    m_pMSI->delete();
                }
                m_pMSI = null;
            }
            else
            {
                if (m_ppBuffer != null)
                {
                    m_ppBuffer->det();
                    m_ppBuffer->delete();
                }
                m_ppBuffer = null;

                if(m_pMSI!=null)
                {
                    m_pMSI->MediaSampleInfoDataStore_dtor();
                    m_pMSI->delete();
                }

                m_pMSI = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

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
    public class FrameTypes : System.Collections.CollectionBase
    {
        internal bool m_bReadOnly = false;		
		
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
		
        /// <summary>
        /// Element at specified index.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Item/*'/>
        public FrameType this[int index]
        {
            get 
            {
                return (FrameType) List[index];
            }
            set 
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Adds an object to the end of the FrameTypes.
        /// </summary>
        /// <param name="value">FrameType to be added to the end of the FrameTypes.</param>
        /// <returns>The FrameTypes index at which the value has been added.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Add/*'/>
        public int Add(FrameType value) 
        {
            return List.Add(value);
        }

        /// <summary>
        /// Returns the index of a FrameType in the FrameTypes.
        /// </summary>
        /// <param name="value">FrameType to search for.</param>
        /// <returns>index of a specified FrameType object in the FrameTypes.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/IndexOf/*'/>
        public int IndexOf(FrameType value) 
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Inserts an element into the FrameTypes at the specified index.
        /// </summary>
        /// <param name="index">The index at which the FrameType is to be inserted.</param>
        /// <param name="value">The FrameType to insert.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Insert/*'/>
        public void Insert(int index, FrameType value) 
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Removes the first occurrence of a specific FrameType from the FrameTypes.
        /// </summary>
        /// <param name="value">The FrameType to remove from the FrameTypes.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Remove/*'/>
        public void Remove(FrameType value) 
        {
            List.Remove(value);
        }

        /// <summary>
        /// Determines whether a specific FrameType value is in the FrameTypes.
        /// </summary>
        /// <param name="value">FrameType to search for.</param>
        /// <returns>true if value is found in the FrameTypes; otherwise, false.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Contains/*'/>
        public bool Contains(FrameType value) 
        {
            return List.Contains(value);
        }

        #region Overrides
        protected override void OnInsert(int index, object value)
        {
            if (m_bReadOnly)
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }

        protected override void OnRemove(int index, object value)
        {
            if (m_bReadOnly)
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }

        protected override void OnSet(int index, object oldValue, object newValue)
        {
            if (m_bReadOnly)
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }

        protected override void OnValidate(object value)
        {
            FrameType valid = (FrameType)value;
        }
        #endregion
    }
    #endregion


    public abstract class BaseSink : System.IDisposable
    {
        internal BaseSink()
        {
        }

        /// <summary>
        /// Returns the type of this FrameFilter.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/BaseSink/SinkType/*'/>
        public abstract BaseSinkTypes SinkType
        {
            get;
        }
		
        #region unsafe functions
        internal abstract unsafe SinkBaseHandle* getBasePtr(SinkBaseHandle* p0);
		
        internal virtual bool PostDetach()
        {
            m_AttachedControl = null;
            return true;
        }		
		
        internal bool IsAttached
        {
            get
            {
                return m_AttachedControl != null;
            }
        }
        #endregion
		
        internal ICImagingControl m_AttachedControl = null;

        private bool m_bSinkMode = true;
		
        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_AttachedControl = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~BaseSink()
        {
            this.Dispose(false);
        }
        #endregion
    };

    public partial class FrameHandlerSink : BaseSink
    {
        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
        /// <param name="bufCount">Number of image buffers to create.</param>
        /// <param name="frameType">Initial supported frame type.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink( bool bSnapMode, int bufCount, FrameType frameType )
        {
            try
            {
                init( bSnapMode, frameType, bufCount );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
        /// <param name="frameType">Initial supported frame type.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink( bool bSnapMode, FrameType frameType )
        {
            try
            {
                init( bSnapMode, frameType, 5 );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
        /// <param name="bufCount">Number of image buffers to create.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink( bool bSnapMode, int bufCount )
        {
            try
            {
                init( bSnapMode, null, bufCount );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <param name="frameType">Initial supported frame type.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink( FrameType frameType )
        {
            try
            {
                init( true, frameType, 5 );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <param name="bufCount">Number of image buffers to create.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink( int bufCount )
        {
            try
            {
                init( true, null, bufCount );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }
        
        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink( bool bSnapMode )
        {
            try
            {
                init( bSnapMode, null, 5 );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Constructs a FrameHandlerSink. This sink type is used to add a frame
        /// filter to the device.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
        public FrameHandlerSink()
        {
            try
            {
                init( true, null, 5 );
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }
        /// <summary>
        /// Sets or returns snap mode enabled flag.
        /// If SnapMode is false, all frames will be delivered to the Callback method.
        /// If true, no frames will be delivered until a SnapImage call.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapMode/*'/>
        public unsafe bool SnapMode
        {
            get
            {
                if (m_ppSink->is_valid())
                {
                    m_bSnapMode = m_ppSink->GetPtr()->getSnapMode();
                }

                return m_bSnapMode;
            }
            set
            {
                if (m_ppSink->is_valid())
                {
                    m_ppSink->GetPtr()->setSnapMode( value );
                }

                m_bSnapMode = value;
            }
        }

        /// <summary>
        /// By calling this method a frame will be delivered to the event handler.
        /// </summary>
        /// <param name="timeout">Number of milliseconds to wait for new frame.
        /// -1 for infinite waiting.</param>
        /// <exception cref="BRARERIXSnapTimeoutException">The timeout has elapsed.</exception>
        /// <exception cref="BRARERIXSnapException">Another error occured.</exception>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapImage/*'/>
        public void SnapImage( int timeout )
        {
            SnapImageSequence( 1, timeout );
        }

        /// <summary>
        /// By calling this method a frame will be delivered to the event handler.
        /// </summary>
        /// <exception cref="Exception"/>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapImage_1/*'/>
        public void SnapImage()
        {
            SnapImage( -1 );
        }

        /// <summary>
        /// By calling this method, a sequence of frames will be delivered to the 
        /// event handler.
        /// </summary>
        /// <param name="count">Number of frames to deliver.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapImageSequence_1/*'/>
        public void SnapImageSequence( int count )
        {
            SnapImageSequence( count, -1 );
        }



        /// <summary>
        /// Returns the number of frames send to the event handler.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameCount/*'/>
        public unsafe int FrameCount
        {
            get
            {
                if (m_ppSink->is_valid())
                    return (int)m_ppSink->GetPtr()->getFrameCount();
                else
                    return 0;
            }
        }

        /// <summary>
        /// Sets/returns the number of ImageBuffers to use.
        /// WARNING: This method changes the behavior so that ICImagingControl will not automatically
        /// create the required image buffers for the current attached sink.
        /// The BufferCount value will no longer update when ICImagingControl changes
        /// a BufferCount.
        /// </summary>
        /// <exception cref="ICException">The devices is in live mode when this property is set.</exception>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/BufferCount/*'/>
        public int BufferCount
        {
            get
            {
                return m_BufferCountToCreate;
            }

            set
            {
                if (m_AttachedControl != null)
                {
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                }

                m_BufferCountToCreate = value;
            }
        }

        /// <summary>
        /// Returns the sink type of the sink.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SinkType/*'/>
        public override BaseSinkTypes SinkType
        {
            get
            {
                return BaseSinkTypes.BASESINKTYPE_FRAMEHANDLERSINK;
            }
        }

        /// <summary>
        /// The collection of frame types.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameTypes/*'/>
        public FrameTypes FrameTypes
        {
            get 
            {
                return m_pFrameTypes;
            }
        }

        /// <summary>
        /// Returns the current frame type. Not valid after device has been stopped.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameType/*'/>
        public FrameType FrameType
        {
            get
            {
                if (ImageBuffersAvailable == true)
                    return ImageBuffers[0].FrameType;
                else if (m_pFrameTypes != null && m_pFrameTypes.Count == 1)
                    return m_pFrameTypes[0];
                return null;
            }
        }

        /// <summary>
        /// Checks whether the device is in live mode, thus ImageBuffers is filled with elements.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ImageBufferValid/*'/>
        public unsafe bool ImageBuffersAvailable
        {
            get
            {
                if (m_ppSink->is_valid())
                    if( ImageBuffers != null )
                        if( ImageBuffers.Length > 0 )
                            return true;
                return false;
            }
        }

        /// <summary>
        /// The collection of all frame filters.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameFilters/*'/>
        public FrameFilters FrameFilters
        {
            get
            {
                return m_pFrameFilters;
            }
        }		

        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            if (!disposing)
            {
                try
                {
                    if( m_ppSink != null )
                    {
                        m_ppSink->det();
                        m_ppSink->delete();
                    }
                    m_ppSink = null;
                }
                finally
                {
                    base.Dispose( false );
                }
            }
            else
            {
                try
                {
                    m_pFrameFilters = null;
                    m_pFrameTypes = null;
                    if (m_ppSink != null)
                    {
                        m_ppSink->det();
                        m_ppSink->delete();
                    }
                    m_ppSink = null;
                }
                finally
                {
                    base.Dispose( true );
                }
            }
        }
        #endregion

        internal override bool PostDetach()
        {
            m_AttachedControl = null;			
            m_pFrameFilters.m_bReadOnly = false;
            m_pFrameTypes.m_bReadOnly = false;		
            return true;
        }		

        #region Unsafe
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/init/*'/>
        unsafe void init( bool bSnapMode, FrameType f, int bufCount )
        {
            m_pFrameTypes = new FrameTypes();
            FrameSinkHandle *ptr = (FrameSinkHandle*)NativeHeap.New( (uint)sizeof(FrameSinkHandle) );

            try
            {
                m_ppSink = ptr->FrameHandlerSink_create( null );
            }
            catch
            {
                ptr->delete();
                throw;
            }

            m_pFrameFilters = new FrameFilters();
            m_BufferCountToCreate = bufCount;
            m_bSnapMode = bSnapMode;
            if( f != null )
                m_pFrameTypes.Add( f );
        }

        unsafe FrameSinkHandle* m_ppSink = null;
        #endregion
        FrameTypes m_pFrameTypes;
        FrameFilters m_pFrameFilters;
        int m_BufferCountToCreate;
        bool m_bSnapMode;

        ImageBuffer[] m_pImageBuffersCache;
    }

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
    public class OverlayBitmap : IDisposable
    {
        internal unsafe OverlayBitmap( OverlayHandle* pOverlay )
        {
            OverlayHandle* raw;
#pragma warning disable 429

            raw = (OverlayHandle*)NativeHeap.New( (uint)sizeof(OverlayHandle) );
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

        #region IDisposable Members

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

        ~OverlayBitmap()
        {
            this.Dispose(false);
        }

        #endregion
    }
    #endregion
}
