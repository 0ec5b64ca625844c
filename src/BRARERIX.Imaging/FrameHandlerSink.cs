using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace BRARERIX.Imaging;
/// <summary>
/// This sink allows for handling of the frames delivered from the driver via a pointer.
/// To get the current image, call SnapImage of this class.
/// </summary>
public partial class FrameHandlerSink : BaseSink
{
	private unsafe FrameHandlerSinkSmartPtr* m_ppSink;

	private FrameTypes m_pFrameTypes;

	private FrameFilters m_pFrameFilters;

	private int m_BufferCountToCreate;

	private bool m_bSnapMode;

	private ImageBuffer[] m_pImageBuffersCache;

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
	/// <param name="bufCount">Number of image buffers to create.</param>
	/// <param name="frameType">Initial supported frame type.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, int bufCount, FrameType frameType)
	{
		// If init throws, the base is disposed before the exception leaves the constructor,
		// because the caller never receives an object to dispose.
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

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
	/// <param name="frameType">Initial supported frame type.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, FrameType frameType)
	{
		bool initialized = false;
		try
		{
			// The buffer count defaults to 5 when not given.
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

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
	/// <param name="bufCount">Number of image buffers to create.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
	public FrameHandlerSink([MarshalAs(UnmanagedType.U1)] bool bSnapMode, int bufCount)
	{
		bool initialized = false;
		try
		{
			// With no initial frame type, FrameTypes starts empty.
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

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <param name="frameType">Initial supported frame type.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
	public FrameHandlerSink(FrameType frameType)
	{
		bool initialized = false;
		try
		{
			// Snap mode defaults to true when not given.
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

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <param name="bufCount">Number of image buffers to create.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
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

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <param name="bSnapMode">Sets/retrieves the current snap mode.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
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

	/// <summary>
	/// Constructs a FrameHandlerSink. This sink type is used to add a frame
	/// filter to the device.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ctor/*'/>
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
		// Only the disposing path touches managed fields; the finalizer path frees native memory
		// alone.
		if (disposing)
		{
			try
			{
				cleanupManaged();
			}
			finally
			{
				// The base is disposed even when cleanup throws.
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
		FrameHandlerSinkSmartPtr* ppSink = m_ppSink;
		if (ppSink != null)
		{
			try
			{
				// The smart pointer's contents are destroyed before its 8-byte slot is freed, and
				// the free runs even if destroy throws.
				Module1.FrameHandlerSinkSmartPtr_destroy(ppSink);
			}
			finally
			{
				Module1.delete(ppSink, 8u);
			}
		}
		// Cleared so that a second call finds nothing to free.
		m_ppSink = null;
	}

	/// <summary>
	/// Sets or returns snap mode enabled flag.
	/// If SnapMode is false, all frames will be delivered to the Callback method.
	/// If true, no frames will be delivered until a SnapImage call.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapMode/*'/>
	public unsafe bool SnapMode
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			if (Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0))
			{
				// While the native sink exists, its state wins; the field caches the value for
				// when it does not.
				m_bSnapMode = Module1.FrameHandlerSink_getSnapMode(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink));
			}
			return m_bSnapMode;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0))
			{
				Module1.FrameHandlerSink_setSnapMode(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink), value);
			}
			// Stored even without a native sink, because create reads m_bSnapMode when the sink is
			// first built.
			m_bSnapMode = value;
		}
	}

	/// <summary>
	/// By calling this method a frame will be delivered to the event handler.
	/// </summary>
	/// <param name="timeout">Number of milliseconds to wait for new frame.
	/// -1 for infinite waiting.</param>
	/// <exception cref="BRARERIXSnapTimeoutException">The timeout has elapsed.</exception>
	/// <exception cref="BRARERIXSnapException">Another error occured.</exception>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapImage/*'/>
	public void SnapImage(int timeout)
	{
		SnapImageSequence(1, timeout);
	}

	/// <summary>
	/// By calling this method a frame will be delivered to the event handler.
	/// </summary>
	/// <exception cref="Exception"/>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapImage_1/*'/>
	public void SnapImage()
	{
		this.SnapImage(-1);
	}

	/// <summary>
	/// By calling this method, a sequence of frames will be delivered to the
	/// event handler.
	/// </summary>
	/// <param name="count">Number of frames to deliver.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SnapImageSequence_1/*'/>
	public void SnapImageSequence(int count)
	{
		SnapImageSequence(count, -1);
	}

	/// <summary>
	/// Sets/returns the number of ImageBuffers to use.
	/// WARNING: This method changes the behavior so that ICImagingControl will not automatically
	/// create the required image buffers for the current attached sink.
	/// The BufferCount value will no longer update when ICImagingControl changes
	/// a BufferCount.
	/// </summary>
	/// <exception cref="ICException">The devices is in live mode when this property is set.</exception>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/BufferCount/*'/>
	public int BufferCount
	{
		get
		{
			return m_BufferCountToCreate;
		}
		set
		{
			// Any attached control blocks the change, since the count reaches native code only on
			// create and setup in getBasePtr.
			if (m_AttachedControl != null)
			{
				throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
			}
			m_BufferCountToCreate = value;
		}
	}

	/// <summary>
	/// Returns the number of frames send to the event handler.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameCount/*'/>
	public unsafe int FrameCount
	{
		get
		{
			if (Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0))
			{
				return Module1.FrameHandlerSink_getFrameCount(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink));
			}
			// With no native sink, the count is 0.
			return 0;
		}
	}

	/// <summary>
	/// Returns the sink type of the sink.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/SinkType/*'/>
	public override BaseSinkTypes SinkType => BaseSinkTypes.BASESINKTYPE_FRAMEHANDLERSINK;

	/// <summary>
	/// The collection of frame types.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameTypes/*'/>
	public FrameTypes FrameTypes => m_pFrameTypes;

	/// <summary>
	/// Returns the current frame type. Not valid after device has been stopped.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameType/*'/>
	public FrameType FrameType
	{
		get
		{
			// While buffers exist, the type of buffer 0 is reported.
			if (ImageBuffersAvailable)
			{
				return ImageBuffers[0].FrameType;
			}
			FrameTypes pFrameTypes = m_pFrameTypes;
			// Otherwise only a single configured type is unambiguous; with none or several, the
			// result is null.
			if (pFrameTypes != null && pFrameTypes.Count == 1)
			{
				return m_pFrameTypes[0];
			}
			return null;
		}
	}

	/// <summary>
	/// Checks whether the device is in live mode, thus ImageBuffers is filled with elements.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/ImageBufferValid/*'/>
	public unsafe bool ImageBuffersAvailable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// ImageBuffers is read twice here; both reads hit the cache unless the native
			// collection changes in between.
			if (Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0) && ImageBuffers != null && ImageBuffers.Length != 0)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// The collection of all frame filters.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/FrameFilters/*'/>
	public FrameFilters FrameFilters => m_pFrameFilters;

	internal override void PostDetach()
	{
		base.PostDetach();
		// The collections are unlocked only after the base detach has finished, so they stay fixed
		// during detaching.
		m_pFrameFilters.m_bReadOnly = false;
		m_pFrameTypes.m_bReadOnly = false;
	}

	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameHandlerSink/init/*'/>
	private unsafe void init([MarshalAs(UnmanagedType.U1)] bool bSnapMode, FrameType frameType, int bufCount)
	{
		// Created first, so FrameTypes is never null, even when allocation below throws.
		m_pFrameTypes = new FrameTypes();
		FrameHandlerSinkSmartPtr* mem = (FrameHandlerSinkSmartPtr*)Module1.@new(8u);
		bool constructed = false;
		FrameHandlerSinkSmartPtr* ppSink;
		try
		{
			if (mem != null)
			{
				ppSink = Module1.FrameHandlerSinkSmartPtr_construct(mem, 0);
				constructed = true;
			}
			else
			{
				ppSink = null;
				constructed = true;
			}
		}
		finally
		{
			// The raw slot is freed only if construct threw; after success, the smart pointer owns
			// it until cleanupNative.
			if (!constructed)
			{
				Module1.delete(mem, 8u);
			}
		}
		m_ppSink = ppSink;
		m_pFrameFilters = new FrameFilters();
		m_BufferCountToCreate = bufCount;
		m_bSnapMode = bSnapMode;
		// A null frameType leaves FrameTypes empty.
		if (frameType != null)
		{
			m_pFrameTypes.Add(frameType);
		}
	}
}
