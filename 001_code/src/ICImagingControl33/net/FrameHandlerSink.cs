using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class FrameHandlerSink : BaseSink
	{
#if LEGACY_V33
		private unsafe void callDispose()
		{
			m_pFrameFilters = null;
			m_pFrameTypes = null;
			DShowLib__FrameHandlerSink* ppSink = m_ppSink;
			if (ppSink != null)
			{
				CLR_DeleteGenFrameHandlerSink(ppSink);
				EX_Delete(ppSink);
			}
			m_ppSink = null;
		}

		private unsafe void callUnsafeDispose()
		{
			DShowLib__FrameHandlerSink* ppSink = m_ppSink;
			if (ppSink != null)
			{
				CLR_DeleteGenFrameHandlerSink(ppSink);
				EX_Delete(ppSink);
			}
			m_ppSink = null;
		}
#endif
	}
}