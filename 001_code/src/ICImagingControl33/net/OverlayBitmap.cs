using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class OverlayBitmap : IDisposable
	{
#if LEGACY_V33
		internal unsafe OverlayBitmap(DShowLib__OverlayBitmap* pOverlay)
		{
			DShowLib__OverlayBitmap* ptr = (DShowLib__OverlayBitmap*)EX_New(4u);
			bool flag = false;
			try
			{
				DShowLib__OverlayBitmap* ptr2;
				if (ptr != null)
				{
					ptr2 = CLR_createGenOverlayBitmap(ptr, pOverlay);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
				m_ppOverlayBitmap = ptr2;
			}
			finally
			{
				if (!flag)
				{
					EX_Delete(ptr);
				}
			}
		}

		private unsafe void callDispose()
		{
			DShowLib__OverlayBitmap* ppOverlayBitmap = m_ppOverlayBitmap;
			if (ppOverlayBitmap != null)
			{
				CLR_DeleteOverlayBitmap(ppOverlayBitmap);
				EX_Delete(ppOverlayBitmap);
			}
			m_ppOverlayBitmap = null;
		}

		private unsafe void callUnsafeDispose()
		{
			DShowLib__OverlayBitmap* ppOverlayBitmap = m_ppOverlayBitmap;
			if (ppOverlayBitmap != null)
			{
				CLR_DeleteOverlayBitmap(ppOverlayBitmap);
				EX_Delete(ppOverlayBitmap);
			}
			m_ppOverlayBitmap = null;
		}
#endif
	}
}
