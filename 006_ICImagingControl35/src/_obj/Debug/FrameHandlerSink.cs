using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace BRARERIX.Imaging;
public partial class FrameHandlerSink : BaseSink
{
	private unsafe ah* m_ppSink;

	private FrameTypes m_pFrameTypes;

	private FrameFilters m_pFrameFilters;

	private int m_BufferCountToCreate;

	private bool m_bSnapMode;

	private ImageBuffer[] m_pImageBuffersCache;

	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, int bufCount, FrameType frameType)
	{
		bool initialized = false;
		try
		{
			init(bSnapMode, frameType, bufCount);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, FrameType frameType)
	{
		bool initialized = false;
		try
		{
			init(bSnapMode, frameType, 5);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, int bufCount)
	{
		bool initialized = false;
		try
		{
			init(bSnapMode, null, bufCount);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	public FrameHandlerSink(FrameType frameType)
	{
		bool initialized = false;
		try
		{
			init(bSnapMode: true, frameType, 5);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	public FrameHandlerSink(int bufCount)
	{
		bool initialized = false;
		try
		{
			init(bSnapMode: true, null, bufCount);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode)
	{
		bool initialized = false;
		try
		{
			init(bSnapMode, null, 5);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	public FrameHandlerSink()
	{
		bool initialized = false;
		try
		{
			init(bSnapMode: true, null, 5);
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				cleanupManaged();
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
				cleanupNative();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	private void cleanupManaged()
	{
		m_pFrameFilters = null;
		m_pFrameTypes = null;
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		ah* ppSink = m_ppSink;
		if (ppSink != null)
		{
			try
			{
				Module1.bjt(ppSink);
			}
			finally
			{
				Module1.delete(ppSink, 8u);
			}
		}
		m_ppSink = null;
	}

	public unsafe bool SnapMode
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (Module1.bir(m_ppSink, 0))
			{
				m_bSnapMode = Module1.bjs(Module1.bit(m_ppSink));
			}
			return m_bSnapMode;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (Module1.bir(m_ppSink, 0))
			{
				Module1.bjr(Module1.bit(m_ppSink), value);
			}
			m_bSnapMode = value;
		}
	}

	public void SnapImage(int timeout)
	{
		SnapImageSequence(1, timeout);
	}

	public void SnapImage()
	{
		this.SnapImage(-1);
	}

	public void SnapImageSequence(int count)
	{
		SnapImageSequence(count, -1);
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
			if (Module1.bir(m_ppSink, 0))
			{
				return Module1.bjj(Module1.bit(m_ppSink));
			}
			return 0;
		}
	}

	public override BaseSinkTypes SinkType => BaseSinkTypes.BASESINKTYPE_FRAMEHANDLERSINK;

	public FrameTypes FrameTypes => m_pFrameTypes;

	public FrameType FrameType
	{
		get
		{
			if (ImageBuffersAvailable)
			{
				return ImageBuffers[0].FrameType;
			}
			FrameTypes pFrameTypes = m_pFrameTypes;
			if (pFrameTypes != null && pFrameTypes.Count == 1)
			{
				return m_pFrameTypes[0];
			}
			return null;
		}
	}

	public unsafe bool ImageBuffersAvailable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (Module1.bir(m_ppSink, 0) && ImageBuffers != null && ImageBuffers.Length != 0)
			{
				return true;
			}
			return false;
		}
	}

	public FrameFilters FrameFilters => m_pFrameFilters;

	internal override void PostDetach()
	{
		base.PostDetach();
		m_pFrameFilters.m_bReadOnly = false;
		m_pFrameTypes.m_bReadOnly = false;
	}

	private unsafe void init([MarshalAs(UnmanagedType.U1)] bool bSnapMode, FrameType f, int bufCount)
	{
		m_pFrameTypes = new FrameTypes();
		ah* ptr = (ah*)Module1.@new(8u);
		bool flag2 = false;
		ah* ptr3;
		try
		{
			if (ptr != null)
			{
				ptr3 = Module1.bjv(ptr, 0);
				flag2 = true;
			}
			else
			{
				ptr3 = null;
				flag2 = true;
			}
		}
		finally
		{
			if (!flag2)
			{
				Module1.delete(ptr, 8u);
			}
		}
		m_ppSink = ptr3;
		m_pFrameFilters = new FrameFilters();
		m_BufferCountToCreate = bufCount;
		m_bSnapMode = bSnapMode;
		if (f != null)
		{
			m_pFrameTypes.Add(f);
		}
	}
}
