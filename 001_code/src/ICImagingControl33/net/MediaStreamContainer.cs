using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class MediaStreamContainer : IDisposable
	{
#if LEGACY_V33
		public enum StandardContainer
		{
			AviContainer = 0,
			OGMContainer = 1,
			MatroskaContainer = 2
		}
#endif

#if LEGACY_V33
		private unsafe DShowLib__MediaStreamContainer* m_ppContainer;

		public unsafe bool IsCustomCodecSupported
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return CLR_MediaStreamContainer_IsCustomCodecSupported(CLR_MediaStreamContainer_get(m_ppContainer));
			}
		}

		internal unsafe DShowLib__MediaStreamContainer* getPtr()
		{
			return m_ppContainer;
		}

		private unsafe void callDispose()
		{
			DShowLib__MediaStreamContainer* ppContainer = m_ppContainer;
			if (ppContainer != null)
			{
				CLR_DeleteMediaStreamContainer(ppContainer);
				EX_Delete(ppContainer);
			}
			m_ppContainer = null;
		}

		private unsafe void callUnsafeDispose()
		{
			DShowLib__MediaStreamContainer* ppContainer = m_ppContainer;
			if (ppContainer != null)
			{
				CLR_DeleteMediaStreamContainer(ppContainer);
				EX_Delete(ppContainer);
			}
			m_ppContainer = null;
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
