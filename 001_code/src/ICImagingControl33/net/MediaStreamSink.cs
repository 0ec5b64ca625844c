using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class MediaStreamSink : BaseSink
	{
#if LEGACY_V33
		private unsafe DShowLib__MediaStreamSink* m_ppSink;
		public override BaseSinkTypes SinkType => BaseSinkTypes.BASESINKTYPE_MEDIASTREAMSINK;

		public string Filename
		{
			get
			{
				return m_pFilename;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				if (m_AttachedControl != null)
				{
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
				}
				m_pFilename = value;
			}
		}

		public MediaStreamContainer StreamContainer
		{
			get
			{
				return m_pContainer;
			}
			set
			{
				if (m_AttachedControl != null)
				{
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
				}
				m_pContainer = value;
			}
		}

		public AviCompressor Codec
		{
			get
			{
				return m_pCodec;
			}
			set
			{
				if (m_AttachedControl != null)
				{
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
				}
				m_pCodec = value;
			}
		}

		public bool FrameTimeCorrection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bFrameTimeCorrection;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_AttachedControl != null)
				{
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
				}
				m_bFrameTimeCorrection = value;
			}
		}

		public FrameFilters FrameFilters => m_pFrameFilters;

		public unsafe MediaStreamSink(AviCompressor codec, string filename)
		{
			bool flag = false;
			try
			{
				DShowLib__MediaStreamSink* ptr = (DShowLib__MediaStreamSink*)EX_New(4u);
				bool flag2 = false;
				DShowLib__MediaStreamSink* ptr2;
				try
				{
					if (ptr != null)
					{
						ptr2 = CLR_createGenSink(ptr, 0);
						flag2 = true;
					}
					else
					{
						ptr2 = null;
						flag2 = true;
					}
					m_ppSink = ptr2;
				}
				finally
				{
					if (!flag2)
					{
						EX_Delete(ptr);
					}
				}
				m_pFrameFilters = new FrameFilters();
				m_pFilename = filename;
				m_pContainer = new MediaStreamContainer(MediaStreamContainer.StandardContainer.AviContainer);
				m_pCodec = codec;
				m_bFrameTimeCorrection = true;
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

		public unsafe MediaStreamSink(MediaStreamContainer container, AviCompressor codec, string filename)
		{
			bool flag = false;
			try
			{
				DShowLib__MediaStreamSink* ptr = (DShowLib__MediaStreamSink*)EX_New(4u);
				bool flag2 = false;
				DShowLib__MediaStreamSink* ptr2;
				try
				{
					if (ptr != null)
					{
						ptr2 = CLR_createGenSink(ptr, 0);
						flag2 = true;
					}
					else
					{
						ptr2 = null;
						flag2 = true;
					}
					m_ppSink = ptr2;
				}
				finally
				{
					if (!flag2)
					{
						EX_Delete(ptr);
					}
				}
				m_pFrameFilters = new FrameFilters();
				m_pFilename = filename;
				m_pContainer = container;
				m_pCodec = codec;
				m_bFrameTimeCorrection = true;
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

		public unsafe MediaStreamSink(MediaStreamContainer container, string filename)
		{
			bool flag = false;
			try
			{
				DShowLib__MediaStreamSink* ptr = (DShowLib__MediaStreamSink*)EX_New(4u);
				bool flag2 = false;
				DShowLib__MediaStreamSink* ptr2;
				try
				{
					if (ptr != null)
					{
						ptr2 = CLR_createGenSink(ptr, 0);
						flag2 = true;
					}
					else
					{
						ptr2 = null;
						flag2 = true;
					}
					m_ppSink = ptr2;
				}
				finally
				{
					if (!flag2)
					{
						EX_Delete(ptr);
					}
				}
				m_pFrameFilters = new FrameFilters();
				m_pFilename = filename;
				m_pContainer = container;
				m_bFrameTimeCorrection = true;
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
			DShowLib__MediaStreamSink* ppSink = m_ppSink;
			if (ppSink != null)
			{
				CLR_DeleteMediaStreamSink(ppSink);
				EX_Delete(ppSink);
			}
			m_ppSink = null;
		}

		private unsafe void callUnsafeDispose()
		{
			DShowLib__MediaStreamSink* ppSink = m_ppSink;
			if (ppSink != null)
			{
				CLR_DeleteMediaStreamSink(ppSink);
				EX_Delete(ppSink);
			}
			m_ppSink = null;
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
#endif
	}
}
