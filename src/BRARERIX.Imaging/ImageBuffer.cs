using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace BRARERIX.Imaging;
public partial class ImageBuffer : IFrame, ISerializable, IDisposable
{
	private unsafe MemBufferSmartPtr* m_ppBuffer;

	private TISIFrame_from_DSNS_wrapper buffer_wrapper_;

	private int m_BytePerLine;

	private uint m_BytesInBuffer;

	private int m_Lines;

	private int m_PixelPerLine;

	private unsafe byte* m_Ptr;

	private Bitmap m_SerializedBmp;

	private int m_SerializedIndex;

	/// <summary>
	/// Deserialization restores only the bitmap and the index. No native buffer is attached, so
	/// Lines, PixelPerLine and BytesPerLine stay 0, and both indexers throw for every index.
	/// </summary>
	internal unsafe ImageBuffer(SerializationInfo info, StreamingContext context)
	{
		m_ppBuffer = null;
		m_BytePerLine = 0;
		m_BytesInBuffer = 0u;
		m_Lines = 0;
		m_PixelPerLine = 0;
		m_Ptr = null;
		m_SerializedBmp = null;
		// -1 means "no serialized index", so Index falls back to the native buffer. Any value of 0
		// or more read below takes precedence over it.
		m_SerializedIndex = -1;
		m_SerializedBmp = (Bitmap)info.GetValue("bitmap", typeof(Bitmap));
		m_SerializedIndex = (int)info.GetValue("index", typeof(int));
	}

	/// <summary>
	/// Always throws. lineIndexPresent only chooses the message: the per-line bound for the
	/// two-index indexer, the whole-buffer bound for the one-index indexer.
	/// </summary>
	private void throwArgumentErrorByteIndex(int byteIndex, [MarshalAs(UnmanagedType.U1)] bool lineIndexPresent)
	{
		if (lineIndexPresent)
		{
			throw new ArgumentOutOfRangeException("ByteIndex", byteIndex, "ByteIndex >= PixelPerLine * BytePerPixel");
		}
		throw new ArgumentOutOfRangeException("ByteIndex", byteIndex, "ByteIndex >= PixelPerLine * BytePerPixel * Lines");
	}

	private void throwArgumentErrorLineIndex(int lineIndex)
	{
		throw new ArgumentOutOfRangeException("LineIndex", lineIndex, "LineIndex >= Lines");
	}

	/// <summary>
	/// Populates a <see cref="SerializationInfo"/>
	/// with the data needed to serialize this image buffer.
	/// </summary>
	/// <param name="info">
	/// SerializationInfo to populate with data.</param>
	/// <param name="context">StreamingContext for this serialization.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/GetObjectData/*'/>
	[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
	public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		// Bitmap throws ArgumentException for formats it cannot wrap, so serializing such a buffer
		// fails here.
		info.AddValue("index", Index, typeof(int));
		info.AddValue("bitmap", Bitmap, typeof(Bitmap));
	}

	private void cleanupManaged()
	{
		// The wrapper reference is dropped before the native smart pointer is destroyed.
		buffer_wrapper_ = null;
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		// The pointer is destroyed first, and the 8-byte holder is deleted in finally so it is
		// freed even if destroy throws. Nulling the field afterwards makes a second call a no-op.
		MemBufferSmartPtr* ppBuffer = m_ppBuffer;
		if (ppBuffer != null)
		{
			try
			{
				Module1.MemBufferSmartPtr_destroy(ppBuffer);
			}
			finally
			{
				Module1.delete(ppBuffer, 8u);
			}
		}
		m_ppBuffer = null;
	}

	public void SaveImage(string filename)
	{
		FrameExtensions.SaveAsBitmap(this, filename);
	}

	public void SaveAsBitmap(string filename, ICImagingControlColorformats fmt)
	{
		FrameExtensions.SaveAsBitmap(this, filename, fmt);
	}

	/// <summary>
	/// Saves the image buffer as a bitmap. If the <see cref="ImageBuffer.Index"/>
	/// property is valid, a filename will be created from the filename specified
	/// and the index. The created file name is equal to "{Filename without extension}_index.{extension}".
	/// If index is invalid (-1), the data will be saved to the filename specified.
	/// </summary>
	/// <param name="filename">Path where to save the image.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/SaveAsBitmap/*'/>
	public void SaveAsBitmap(string filename)
	{
		FrameExtensions.SaveAsBitmap(this, filename);
	}

	public void SaveAsJpeg(string filename, int quality)
	{
		FrameExtensions.SaveAsJpeg(this, filename, quality);
	}

	public void SaveAsTiff(string filename)
	{
		FrameExtensions.SaveAsTiff(this, filename);
	}

	/// <summary>
	/// Locks this image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Lock/*'/>
	public unsafe void Lock()
	{
		Module1.MemBuffer_lock(Module1.MemBufferSmartPtr_get(m_ppBuffer));
	}

	/// <summary>
	/// Unlocks this image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Unlock/*'/>
	public unsafe void Unlock()
	{
		Module1.MemBuffer_unlock(Module1.MemBufferSmartPtr_get(m_ppBuffer));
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
		Module1.MemBuffer_forceUnlock(Module1.MemBufferSmartPtr_get(m_ppBuffer));
	}

	/// <summary>
	/// Returns the lock state of this image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Locked/*'/>
	public unsafe bool Locked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.MemBuffer_isLocked(Module1.MemBufferSmartPtr_get(m_ppBuffer));
		}
	}

	/// <summary>
	/// Returns whether the image buffer was locked at least one time.
	/// Set after Lock have been called.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/WasLockedFlag/*'/>
	public unsafe bool WasLockedFlag
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.MemBuffer_wasLocked(Module1.MemBufferSmartPtr_get(m_ppBuffer));
		}
	}

	/// <summary>
	/// Treats the metadata value as 100-nanosecond units. For example, 25,000,000 becomes 2.5
	/// seconds.
	/// </summary>
	public virtual double SampleStartTime => buffer_wrapper_.FrameMetadata.SampleStartTimeValue / 10000000.0;

	public virtual double SampleEndTime => buffer_wrapper_.FrameMetadata.SampleEndTimeValue / 10000000.0;

	/// <summary>
	/// Creates a System.Drawing.Bitmap image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Bitmap/*'/>
	public Bitmap Bitmap
	{
		get
		{
			// A deserialized buffer has no wrapper, so the serialized bitmap must be returned
			// before buffer_wrapper_ is touched.
			Bitmap bitmap = m_SerializedBmp;
			if (bitmap != null)
			{
				return bitmap;
			}
			Bitmap wrapped = FrameExtensions.CreateBitmapWrap(buffer_wrapper_);
			if (wrapped != null)
			{
				return wrapped;
			}
			throw new ArgumentException("This type of image buffer cannot be converted into a System.Drawing.Bitmap.");
		}
	}

	/// <summary>
	/// Number of lines in the image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Lines/*'/>
	public int Lines => m_Lines;

	/// <summary>
	/// Number of pixel in one line in the image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/PixelPerLine/*'/>
	public int PixelPerLine => m_PixelPerLine;

	/// <summary>
	/// Returns the number of bytes of one line in the image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/BytesPerLine/*'/>
	public int BytesPerLine => m_BytePerLine;

	public Size Size => new Size(m_PixelPerLine, m_Lines);

	/// <summary>
	/// Bits per pixel of the image buffer.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/BitsPerPixel/*'/>
	public int BitsPerPixel => FrameType.BitsPerPixel;

	/// <summary>
	/// Returns the index in the sequence of frames, that were saved the last time.
	/// Required to sync the image timestamps with other data.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Index/*'/>
	public unsafe int Index
	{
		get
		{
			int serializedIndex = m_SerializedIndex;
			// 0 is a valid serialized index, hence the check is > -1 rather than > 0.
			if (serializedIndex > -1)
			{
				return serializedIndex;
			}
			return Module1.MemBuffer_getIndex(Module1.MemBufferSmartPtr_get(m_ppBuffer));
		}
	}

	/// <summary>
	/// Returns a pointer to the raw image data. Only for users, that are very
	/// familiar with unsafe code and pointers.
	/// </summary>
	/// <returns>Pointer to the image data.</returns>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/GetImageData/*'/>
	[Obsolete("Use ImageBuffer.Ptr")]
	public unsafe byte* GetImageData()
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
	[Obsolete("Use ImageBuffer.GetIntPtr()")]
	public unsafe IntPtr GetImageDataPtr()
	{
		return (IntPtr)m_Ptr;
	}

	/// <summary>
	/// Accesses the image data directly using a pointer.
	/// </summary>
	/// <param name="ByteIndex">Index of a byte in a line.
	/// For an RGB-32 data stream (which is the same as ARGB), the first element
	/// would contain blue, the second green, the third red and the fourth unused.</param>
	/// <param name="LineIndex">Index of a line.</param>
	/// <returns>Value of a byte.</returns>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/ImageBuffer/Item/*'/>
	public unsafe byte this[int ByteIndex, int LineIndex]
	{
		get
		{
			// The bound is BytesPerLine, which includes any line padding. The offset is
			// BytesPerLine * LineIndex + ByteIndex; for example, 2560 * 3 + 10 = 7690.
			if (ByteIndex >= m_BytePerLine || ByteIndex < 0)
			{
				this.throwArgumentErrorByteIndex(ByteIndex, lineIndexPresent: true);
			}
			if (LineIndex >= m_Lines || LineIndex < 0)
			{
				throw new ArgumentOutOfRangeException("LineIndex", LineIndex, "LineIndex >= Lines");
			}
			return m_Ptr[m_BytePerLine * LineIndex + ByteIndex];
		}
		set
		{
			if (ByteIndex >= m_BytePerLine || ByteIndex < 0)
			{
				this.throwArgumentErrorByteIndex(ByteIndex, lineIndexPresent: true);
			}
			if (LineIndex >= m_Lines || LineIndex < 0)
			{
				throw new ArgumentOutOfRangeException("LineIndex", LineIndex, "LineIndex >= Lines");
			}
			m_Ptr[m_BytePerLine * LineIndex + ByteIndex] = value;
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
	public unsafe byte this[int ByteIndex]
	{
		get
		{
			// The bound is the total byte count of the buffer, not one line.
			if (ByteIndex >= (int)m_BytesInBuffer || ByteIndex < 0)
			{
				this.throwArgumentErrorByteIndex(ByteIndex, lineIndexPresent: false);
			}
			return m_Ptr[ByteIndex];
		}
		set
		{
			if (ByteIndex >= (int)m_BytesInBuffer || ByteIndex < 0)
			{
				this.throwArgumentErrorByteIndex(ByteIndex, lineIndexPresent: false);
			}
			m_Ptr[ByteIndex] = value;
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
	public unsafe byte GetByteData(int ByteIndex, int LineIndex)
	{
		// Unlike the indexer, there is no bounds check. Callers must keep both indexes inside the
		// buffer.
		return m_Ptr[m_BytePerLine * LineIndex + ByteIndex];
	}

	/// <summary>
	/// Accesses the image data directly.
	/// </summary>
	/// <param name="ByteIndex">Index of a byte in a line.
	/// For an RGB-32 data stream (which is the same as ARGB), the first element
	/// would contain blue, the second green, the third red and the fourth unused.</param>
	/// <returns>Value of a byte.</returns>
	/// <seealso cref="ImageBuffer.this[int]"/>
	public unsafe byte GetByteData(int ByteIndex)
	{
		// No bounds check. ByteIndex must be below the buffer's total byte count.
		return m_Ptr[ByteIndex];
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
	public unsafe void SetByteData(int ByteIndex, int LineIndex, byte value)
	{
		// No bounds check. The offset uses the same formula as the indexer.
		m_Ptr[m_BytePerLine * LineIndex + ByteIndex] = value;
	}

	/// <summary>
	/// Accesses the image data directly.
	/// </summary>
	/// <param name="ByteIndex">Index of a byte in a line.
	/// For an RGB-32 data stream (which is the same as ARGB), the first element
	/// would contain blue, the second green, the third red and the fourth unused.</param>
	/// <param name="value">value to set</param>
	/// <seealso cref="ImageBuffer.this[int]"/>
	public unsafe void SetByteData(int ByteIndex, byte value)
	{
		m_Ptr[ByteIndex] = value;
	}

	public virtual FrameType FrameType => buffer_wrapper_.FrameType;

	///<summary> Returns the buffer as an unsafe byte array pointer</summary>
	public virtual unsafe byte* Ptr => m_Ptr;

	///<summary> Returns the buffer as an IntPtr type</summary>
	public virtual unsafe IntPtr GetIntPtr()
	{
		return new IntPtr(m_Ptr);
	}

	public virtual void CopyFrom(IFrame Src)
	{
		buffer_wrapper_.CopyFrom(Src);
	}

	public virtual byte[] AdditionalFrameDataBlob => buffer_wrapper_.AdditionalFrameDataBlob;

	public virtual FrameMetadata FrameMetadata => buffer_wrapper_.FrameMetadata;

	public virtual int ActualDataSize
	{
		get
		{
			return buffer_wrapper_.ActualDataSize;
		}
		set
		{
			buffer_wrapper_.ActualDataSize = value;
		}
	}

	public virtual unsafe DShowLib.FrameMetaDataContainer* getFrameMetadataContainer()
	{
		return buffer_wrapper_.getFrameMetadataContainer();
	}

	/// <summary>
	/// The disposing path also releases the native buffer through cleanupManaged. The other path
	/// only touches the native pointer and leaves managed references alone.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Disposal has already released the native buffer, so finalization is suppressed.
		GC.SuppressFinalize(this);
	}
}
