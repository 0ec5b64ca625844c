using System;
using System.Drawing;
using System.Collections;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace BRARERIX.Imaging
{
	///<summary>Wrapper class for memory buffer objects.</summary>
	public partial class ImageBuffer : IFrame, ISerializable, IDisposable
	{
#if LEGACY_V33
		~ImageBuffer()
		{
			Dispose(false);
		}
		
		///<summary>Calls SaveImage with default settings.</summary>
		public void SaveAsBitmap(string filename)
		{
			this.SaveImage(filename);
		}

		///<summary>Locks this buffer against removal from the sink. Lock() must be balanced by a
		///call to Unlock().</summary>
		public unsafe void Lock()
		{
			m_ppBuffer[0x0].get()->Lock();
		}

		///<summary>Unlocks this buffer.</summary>
		public unsafe void Unlock()
		{
			m_ppBuffer[0x0].get()->Unlock();
		}

		///<summary>Forces an Unlock regardless of the lock count.</summary>
		public unsafe void ForceUnlock()
		{
			m_ppBuffer[0x0].get()->ForceUnlock();
		}

		///<summary>Return true if this object is currently locked.</summary>
		public unsafe bool Locked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_ppBuffer[0x0].get()->Locked;
			}
		}
		
		///<summary>True if this object is currently locked or it was locked in the process of
		///deletion.</summary>
		public unsafe bool WasLockedFlag
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_ppBuffer[0x0].get()->WasLockedFlag;
			}
		}

        ///<summary>Returns the size of the buffer in rows. </summary>
		public int Lines
		{
			get { return m_Lines; }
		}

        ///<summary>Returns the size of the buffer in columns</summary>
        public int PixelPerLine
		{
			get { return m_PixelPerLine; }
		}

        ///<summary>Returns the number of bytes in a single row</summary>
        public int BytesPerLine
		{
			get { return m_BytePerLine; }
		}

        ///<summary>Returns the number of bits in a single pixel</summary>
        public unsafe int BitsPerPixel
		{
			get { return m_ppBuffer[0x0].get()->BitsPerPixel; }
		}

        ///<summary>Returns buffer index in the sink</summary>
        public unsafe int Index
		{
			get 
			{ 
				// deserialized buffers don't have a sink reference
				if ( m_SerializedIndex > -1 )
					return m_SerializedIndex;
			
				return (int)m_ppBuffer[0x0].get()->Index; 
			}
		}

		///<summary> Returns the buffer as an unsafe byte array pointer</summary>
		public unsafe byte* GetImageData()
		{
			return m_Ptr;
		}

		///<summary> Returns the buffer as an intptr for marshalling to external functions</summary>
		public unsafe IntPtr GetImageDataPtr()
		{
			return new IntPtr(m_Ptr);
		}

        ///<summary> return byte at select position.</summary>
		public unsafe byte this[int ByteIndex, int LineIndex]
		{
			get
			{
				int bmpStride = m_BytePerLine;
				
				if ( (ByteIndex < bmpStride) && (ByteIndex >= 0 ) )
				{	
					if ( ( LineIndex < m_Lines) && ( LineIndex >= 0 ) )
					{
						return *(byte*)((long)m_Ptr + bmpStride*LineIndex + ByteIndex);
					}
					else 
						throwArgumentErrorLineIndex( LineIndex );
				}
				throw new ArgumentOutOfRangeException("ByteIndex", ByteIndex, "ByteIndex >= PixelPerLine * BytePerPixel");
				
			}
			set
			{
				int bmpStride = m_BytePerLine;
				
				if ( (ByteIndex < bmpStride) && (ByteIndex >= 0 ) )
				{	
					if ( ( LineIndex < m_Lines) && ( LineIndex >= 0 ) )
					{
						*(byte*)((long)m_Ptr + bmpStride*LineIndex + ByteIndex) = value;
					}
					else 
						throwArgumentErrorLineIndex( LineIndex );
				}
				else
					throw new ArgumentOutOfRangeException("ByteIndex", ByteIndex, "ByteIndex >= PixelPerLine * BytePerPixel");
				
			}

		}

        ///<summary> return byte at select position.</summary>
		public unsafe byte this[int ByteIndex]
		{
			get
			{
				if ( (ByteIndex < m_BytesInBuffer) && (ByteIndex >= 0 ) )	
				{	
					return *(byte*)((long)m_Ptr + ByteIndex);
				}
				else
					throw new ArgumentOutOfRangeException("ByteIndex", ByteIndex, "ByteIndex >= PixelPerLine * BytePerPixel * Lines");
				
			}
			set
			{
				if ( (ByteIndex < m_BytesInBuffer) && (ByteIndex >= 0 ) )	
					*(byte*)((long)m_Ptr + ByteIndex) = value;
				else
					throw new ArgumentOutOfRangeException("ByteIndex", ByteIndex, "ByteIndex >= PixelPerLine * BytePerPixel * Lines");
			}

		}

		///<summary>Return the byte (color) value at the given index.</summary>
		public unsafe byte GetByteData( int ByteIndex, int LineIndex )
		{
			return *(byte*)((long)m_Ptr + m_BytePerLine*LineIndex + ByteIndex);
		}

		///<summary>Return the byte (color) value at the given index.</summary>
		public unsafe byte GetByteData( int ByteIndex )
		{
			return *(byte*)((long)m_Ptr + ByteIndex);
		}

		///<summary>Sets the byte (color) value at the given index.</summary>
		public unsafe void SetByteData( int ByteIndex, int LineIndex, byte value )
		{
			*(byte*)((long)m_Ptr + m_BytePerLine*LineIndex + ByteIndex) = value;
		}

		///<summary>Sets the byte (color) value at the given index.</summary>
		public unsafe void SetByteData( int ByteIndex, byte value )
		{
			*(byte*)((long)m_Ptr + ByteIndex) = value;
		}

        ///<summary> Returns the buffer as an unsafe byte array pointer</summary>
		public virtual unsafe byte* Ptr
		{
			get
			{
				return m_Ptr;
			}
		}

        ///<summary> Returns the buffer as an IntPtr type</summary>
		public virtual unsafe IntPtr GetIntPtr()
		{
			return new IntPtr(m_Ptr);
		}		

		[SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("bitmap", this.Bitmap, typeof(System.Drawing.Bitmap));
			info.AddValue("index", this.Index, typeof(int));
		}
		internal ImageBuffer(SerializationInfo info, StreamingContext context)
		{
			m_SerializedBmp = (Bitmap)info.GetValue("bitmap", 
				typeof(Bitmap));
			
			m_SerializedIndex = (int)info.GetValue("index", 
				typeof(int));
		}

		private unsafe void cleanup()
		{
			if ( m_ppBuffer != null )
			{
				m_ppBuffer->Destruct();
				Module1.delete( m_ppBuffer );
			}
			m_ppBuffer = (DShowLib.MemBufferPtr*)0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ( disposing )
			{
				if ( m_ppBuffer != null )
				{
					m_ppBuffer->Destruct();
					Module1.delete( m_ppBuffer );
				}
				m_ppBuffer = (DShowLib.MemBufferPtr*)0;
			}
			else
			{
				cleanup();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private unsafe DShowLib.MemBufferPtr* m_ppBuffer;
		private int m_Lines;
		private int m_PixelPerLine;
		private int m_BytePerLine;
		private int m_BytesInBuffer;
		private unsafe byte* m_Ptr;
		
		private int m_SerializedIndex = -1;
		private Bitmap m_SerializedBmp	= null;

		private void throwArgumentErrorByteIndex( int byteIndex, [MarshalAs(UnmanagedType.U1)] bool lineIndexPresent ) 
		{
			if ( lineIndexPresent )
				throw new ArgumentOutOfRangeException("ByteIndex", byteIndex, "ByteIndex >= PixelPerLine * BytePerPixel");
			else
				throw new ArgumentOutOfRangeException("ByteIndex", byteIndex, "ByteIndex >= PixelPerLine * BytePerPixel * Lines");
		}

		private void throwArgumentErrorLineIndex( int lineIndex ) 
		{
			throw new ArgumentOutOfRangeException("LineIndex", lineIndex, "LineIndex >= Lines");
		}
#endif
	}


}
