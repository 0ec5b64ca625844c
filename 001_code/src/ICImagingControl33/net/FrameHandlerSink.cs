using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class FrameHandlerSink : BaseSink
	{
		private unsafe DShowLib__FrameHandlerSink* m_ppSink;

		private FrameTypes m_pFrameTypes;

		private FrameFilters m_pFrameFilters;

		private int m_BufferCountToCreate;

		private bool m_bSnapMode;

		private ImageBuffer[] m_pImageBuffersCache;

		public unsafe bool SnapMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (CLR_GenFrameHandlerSink_notEqual(m_ppSink, 0))
				{
					m_bSnapMode = CLR_GetExtFrameHandlerSink_getSnapMode(CLR_GetGenFrameHandlerSink_getExtension(m_ppSink));
				}
				return m_bSnapMode;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (CLR_GenFrameHandlerSink_notEqual(m_ppSink, 0))
				{
					CLR_GetExtFrameHandlerSink_setSnapMode(CLR_GetGenFrameHandlerSink_getExtension(m_ppSink), value);
				}
				m_bSnapMode = value;
			}
		}

		public int BufferCount
		{
			get
			{
				return m_BufferCountToCreate;
			}
			set
			{
				if (m_AttachedControl != null)
				{
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
				}
				m_BufferCountToCreate = value;
			}
		}

		public unsafe int FrameCount
		{
			get
			{
				if (CLR_GenFrameHandlerSink_notEqual(m_ppSink, 0))
				{
					return (int)CLR_GetExtFrameHandlerSink_getFrameCount(CLR_GetGenFrameHandlerSink_getExtension(m_ppSink));
				}
				return 0;
			}
		}

		public override BaseSinkTypes SinkType
		{
			get
			{
				return BaseSinkTypes.BASESINKTYPE_FRAMEHANDLERSINK;
			}
		}

		public FrameTypes FrameTypes => m_pFrameTypes;

		public unsafe FrameType FrameType
		{
			get
			{
				if (CLR_GenFrameHandlerSink_notEqual(m_ppSink, 0) && ImageBuffers != null && ImageBuffers.Length > 0)
				{
					return ImageBuffers[0].FrameType;
				}
				FrameTypes pFrameTypes = m_pFrameTypes;
				if (pFrameTypes != null && pFrameTypes.Count == 1)
				{
					return pFrameTypes[0];
				}
				return null;
			}
		}

		public unsafe bool ImageBuffersAvailable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (CLR_GenFrameHandlerSink_notEqual(m_ppSink, 0) && ImageBuffers != null && ImageBuffers.Length > 0)
				{
					return true;
				}
				return false;
			}
		}

		public FrameFilters FrameFilters => m_pFrameFilters;

		public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, int bufCount, FrameType frameType)
		{
			bool flag = false;
			try
			{
				init(bSnapMode, frameType, bufCount);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, FrameType frameType)
		{
			bool flag = false;
			try
			{
				init(bSnapMode, frameType, 5);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, int bufCount)
		{
			bool flag = false;
			try
			{
				init(bSnapMode, null, bufCount);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public FrameHandlerSink(FrameType frameType)
		{
			bool flag = false;
			try
			{
				init(bSnapMode: true, frameType, 5);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public FrameHandlerSink(int bufCount)
		{
			bool flag = false;
			try
			{
				init(bSnapMode: true, null, bufCount);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode)
		{
			bool flag = false;
			try
			{
				init(bSnapMode, null, 5);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public FrameHandlerSink()
		{
			bool flag = false;
			try
			{
				init(bSnapMode: true, null, 5);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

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

		public void SnapImage(int timeout)
		{
			SnapImageSequence(1, timeout);
		}

		public void SnapImage()
		{
			SnapImage(-1);
		}

		public void SnapImageSequence(int count)
		{
			SnapImageSequence(count, -1);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal override bool PostDetach()
		{
			m_AttachedControl = null;
			m_pFrameFilters.m_bReadOnly = false;
			m_pFrameTypes.m_bReadOnly = false;
			return true;
		}

		private unsafe void init([MarshalAs(UnmanagedType.U1)] bool bSnapMode, FrameType f, int bufCount)
		{
			m_pFrameTypes = new FrameTypes();
			DShowLib__FrameHandlerSink* ptr = (DShowLib__FrameHandlerSink*)EX_New(4u);
			bool flag = false;
			try
			{
				DShowLib__FrameHandlerSink* ptr2;
				if (ptr != null)
				{
					ptr2 = CLR_createGenFrameHandlerSink(ptr, 0);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
				m_ppSink = ptr2;
			}
			finally
			{
				if (!flag)
				{
					EX_Delete(ptr);
				}
			}
			m_pFrameFilters = new FrameFilters();
			m_BufferCountToCreate = bufCount;
			m_bSnapMode = bSnapMode;
			if (f != null)
			{
				m_pFrameTypes.Add(f);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					callDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					callUnsafeDispose();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
