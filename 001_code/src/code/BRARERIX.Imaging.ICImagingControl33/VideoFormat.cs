using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Encapsulates a video format.</summary>
	public partial class VideoFormat : IDisposable
	{
#if LEGACY_V33
		///<summary>Returns the number of bits in a single pixel.</summary>
		public unsafe int BitsPerPixel
		{
			get
			{
				return (int)m_ObjRef->getBitsPerPixel();
			}
		}

		///<summary>Returns the size of the binning.</summary>
		public unsafe int BinningFactor
		{
			get
			{
				return m_ObjRef->getBinning();
			}
		}

		private unsafe void cleanup()
		{
			if ( m_ObjRef != null )
			{
				m_ObjRef->Destruct();
				NativeHeap.Delete( m_ObjRef );
			}
			m_ObjRef = (VideoFormatItem*)0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ( disposing )
			{
				if ( m_ObjRef != null )
				{
					m_ObjRef->Destruct();
					NativeHeap.Delete( m_ObjRef );
				}
				m_ObjRef = (VideoFormatItem*)0;
			}
			else
			{
				cleanup();
			}
		}
#endif
	}
}
