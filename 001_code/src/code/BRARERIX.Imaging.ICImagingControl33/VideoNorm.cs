using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Encapsulates a video norm object for analog frame grabbers.</summary>
	public class VideoNorm : IDisposable
	{
		~VideoNorm()
		{
			Dispose(false);
		}

		private unsafe void cleanup()
		{
			if ( m_ObjRef != null )
			{
				m_ObjRef->Destruct();
				NativeHeap.Delete( m_ObjRef );
			}
			m_ObjRef = (VideoNormItem*)0;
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
				m_ObjRef = (VideoNormItem*)0;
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
		
		private unsafe VideoNormItem* m_ObjRef;
	}
}
