using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class AviCompressor : IDisposable
	{
#if LEGACY_V33
		internal unsafe DShowLib__AviCompressor* m_ppObjRef;

		internal unsafe _GUID* m_pUncompressedID;

		internal string m_pUncompressedName;

		public unsafe bool PropertyPageAvailable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				DShowLib__AviCompressor* ppObjRef = m_ppObjRef;
				if (ppObjRef == null)
				{
					return false;
				}
				return CLR_AviCompressor_PropertyPageAvailable(CLR_AviCompressor_get(ppObjRef));
			}
		}
		private void callDispose()
		{
			m_pUncompressedName = null;
			callUnsafeDispose();
		}

		private unsafe void callUnsafeDispose()
		{
			DShowLib__AviCompressor* ppObjRef = m_ppObjRef;
			if (ppObjRef != null)
			{
				CLR_DeleteAviCompressor(ppObjRef);
				EX_Delete(ppObjRef);
			}
			m_ppObjRef = null;
			EX_Delete(m_pUncompressedID);
			m_pUncompressedID = null;
		}

		public unsafe void ShowPropertyPage()
		{
			DShowLib__AviCompressor* ppObjRef = m_ppObjRef;
			if (ppObjRef == null)
			{
				throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
			}
			CLR_AviCompressor_ShowPropertyPage(CLR_AviCompressor_get(ppObjRef), 0);
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				callDispose();
				return;
			}
			callUnsafeDispose();
		}
#endif
	}
}
