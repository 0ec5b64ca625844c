using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Encapsulates a video norm object for analog frame grabbers.</summary>
	public partial class VideoNorm : IDisposable
	{
#if LEGACY_V33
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
#endif
	}
}
