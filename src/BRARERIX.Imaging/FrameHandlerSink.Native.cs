using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace BRARERIX.Imaging;
public partial class FrameHandlerSink
{
	private unsafe DShowLib.MemBufferCollection* m_pImageBuffersCollection;

	internal override bool PreAttach(ICImagingControl ctrl)
	{
		base.PreAttach(ctrl);
		// Locks both collections before getBasePtr hands them to the native sink, so they stay
		// fixed until PostDetach.
		m_pFrameFilters.m_bReadOnly = true;
		m_pFrameTypes.m_bReadOnly = true;
		return true;
	}

	internal override unsafe SinkPtr* getBasePtr(SinkPtr* sinkPtr)
	{
		// The native sink is created only once, taking the frame types, buffer count and snap mode
		// current at that moment.
		if (!Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0))
		{
			Module1.FrameHandlerSink_create(m_ppSink, m_pFrameTypes, m_BufferCountToCreate, m_bSnapMode);
		}
		// Runs on every attach, so the buffer count and filter list are pushed again each time.
		Module1.FrameHandlerSink_setup(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink), m_BufferCountToCreate, m_pFrameFilters);
		return DShowLib.cpp_bridge.assignSinkPtr(sinkPtr, m_ppSink);
	}

	/// <summary>
	/// The image buffers of the ring buffer. The buffers are created when the device is prepared for live mode;
	/// null when there are none.
	/// </summary>
	public unsafe ImageBuffer[] ImageBuffers
	{
		get
		{
			if (!Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0))
			{
				return null;
			}
			DShowLib.MemBufferCollection* coll = Module1.FrameHandlerSink_getMemBufferCollection(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink));
			if (coll == null)
			{
				return null;
			}
			// The array is rebuilt only when the native collection pointer changes, so repeated
			// reads return the same ImageBuffer objects.
			if (m_pImageBuffersCache == null || coll != m_pImageBuffersCollection)
			{
				int count = Module1.MemBufferCollection_getBufferCount(coll);
				ImageBuffer[] buffers = new ImageBuffer[count];
				for (int i = 0; i < count; i++)
				{
					// This 8-byte slot holds a native smart pointer. It is freed here only when no
					// ImageBuffer was constructed; otherwise the ImageBuffer keeps it.
					MemBufferSmartPtr* ppBuffer = (MemBufferSmartPtr*)Module1.@new(8u);
					bool created = false;
					try
					{
						buffers[i] = new ImageBuffer(Module1.MemBufferCollection_getBuffer(coll, i, ppBuffer));
						created = true;
					}
					finally
					{
						if (!created)
						{
							Module1.delete(ppBuffer, 8u);
						}
					}
				}
				m_pImageBuffersCache = buffers;
				m_pImageBuffersCollection = coll;
			}
			return m_pImageBuffersCache;
		}
	}

	/// <summary>
	/// The image buffer that received the last frame; null when no frame has been received.
	/// </summary>
	public unsafe ImageBuffer LastAcquiredBuffer
	{
		get
		{
			ImageBuffer[] buffers = ImageBuffers;
			if (buffers == null)
			{
				return null;
			}
			int index = Module1.FrameHandlerSink_getLastAcqIndex(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink));
			// Any index outside 0..Length-1 gives null instead of throwing; with 5 buffers, valid
			// indices are 0 to 4.
			if (index < 0 || index >= buffers.Length)
			{
				return null;
			}
			return buffers[index];
		}
	}

	/// <summary>
	/// Delivers a sequence of frames into the image buffers and waits until they are all copied.
	/// </summary>
	/// <param name="count">Number of frames to deliver.</param>
	/// <param name="timeout">Number of milliseconds to wait; -1 for infinite waiting.</param>
	/// <exception cref="ICException">The sink is not attached to a live device, is not in snap mode,
	/// is called on the UI thread in ImageAvailableExecutionMode Invoke, or the timeout has elapsed.</exception>
	public unsafe void SnapImageSequence(int count, int timeout)
	{
		ICImagingControl ctrl = m_AttachedControl;
		if (ctrl == null || !Module1.FrameHandlerSinkSmartPtr_notEqual(m_ppSink, 0))
		{
			throw ICException.create(ICException.ErrorCodes.OptionNotAvailableOutsideLiveMode);
		}
		if (!SnapMode)
		{
			throw ICException.create(ICException.ErrorCodes.NotAvailableOutsideSnapMode);
		}
		// In Invoke mode, waiting on the UI thread would block the very thread the frame handlers
		// are invoked on.
		if (ctrl.ImageAvailableExecutionMode == EventExecutionMode.Invoke && ctrl.IsHandleCreated && !ctrl.InvokeRequired)
		{
			throw ICException.create(ICException.ErrorCodes.NotAvailableInImageAvailableExecutionModeInvoke);
		}
		// A false result means the count frames were not all copied before the timeout ran out.
		if (!Module1.FrameHandlerSink_snapImages(Module1.FrameHandlerSinkSmartPtr_get(m_ppSink), count, timeout))
		{
			throw ICException.create(ICException.ErrorCodes.TimeoutElapsed);
		}
	}
}
