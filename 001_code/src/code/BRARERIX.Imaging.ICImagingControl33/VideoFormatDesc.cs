using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Defines a video format that is supported by either the capture device or 
	///the driver.</summary>
	public partial class VideoFormatDesc : IDisposable
	{
#if LEGACY_V33
		///<summary>Returns the size of the binning.</summary>
		public unsafe int BinningFactor
		{
			get
			{
				return m_pObjRef->getVideoFormatPtr()->getBinning();
			}
		}

		///<summary>Returns <c>true</c> if the current format supports a region of interest else 
		///<c>false</c>.</summary>
		public unsafe bool IsROIFormat
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_pObjRef->getVideoFormatPtr()->getIsRoiFormat();
			}
		}

		private unsafe void cleanup()
		{
			if ( m_pObjRef != null )
			{
				m_pObjRef->Destruct();
				NativeHeap.Delete( m_pObjRef );
			}
			m_pObjRef = (VideoFormatDescItem*)0;
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{	
			if ( disposing )
			{
				if ( m_pObjRef != null )
				{
					m_pObjRef->Destruct();
					NativeHeap.Delete( m_pObjRef );
				}
				m_pObjRef = (VideoFormatDescItem*)0;
			}
			else
			{
				cleanup();
			}
		}
#endif
		
#if LEGACY_V33
		private unsafe VideoFormatDescItem* m_pObjRef;
#endif
	}	
}
