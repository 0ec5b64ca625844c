namespace BRARERIX.Imaging
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using DShowLib;
    using static DShowLib.cpp_bridge;

    /// <summary>
    /// Class that represents the FrameQueueSink.
    ///
    /// Attach the sink to the grabber with Grabber.AddSink(). Call Grabber.Sink.AllocAndQueueBuffers(int).
    /// The parameter specifies the number of image buffer to create. This then fills the internal buffer queue.
    /// Filled images can then be retrieved by the call to the FramesQueued callback.
    /// </summary>
    public partial class FrameQueueSink: BaseSink
    {
        /// <summary>
        /// The queue properties pass this pointer straight to native calls, so their results only
        /// mean something while the sink is alive.
        /// </summary>
        private unsafe FrameQueueSink_t* m_ppSink;
        /// <summary>
        /// Cleared on explicit disposal and left as is when the finalizer runs.
        /// </summary>
        private IFrameQueueSinkListener net_listener_;

        private unsafe FrameQueueSinkListener* listener_fwd_;

        /// <summary>
        /// Constructs a FrameQueueSink with the given callback function, supported frame types and start count.
        /// </summary>
        /// <param name="frameQueued">Delegate that is called when frames are in the output queue of the sink.</param>
        /// <param name="frameTypeList">List of supported frame types.</param>
        /// <param name="initialBufferCount">Initial number of buffers to alloc on connection of the sink.</param>
        public FrameQueueSink(Func<IFrameQueueBuffer, FrameQueuedResult> frameQueued, FrameTypes frameTypeList,
                              int initialBufferCount)
        : this(new FrameQueueSinkSimpleListener(frameQueued, initialBufferCount), frameTypeList)
        {
        }

        /// <summary>
        /// Constructs a FrameQueueSink with the given callback function and start count.
        /// </summary>
        /// <param name="frameQueued">Delegate that is called when frames are in the output queue of the sink.</param>
        /// <param name="initialBufferCount">Initial number of buffers to alloc on connection of the sink.</param>
        public FrameQueueSink(Func<IFrameQueueBuffer, FrameQueuedResult> frameQueued, int initialBufferCount)
        : this(new FrameQueueSinkSimpleListener(frameQueued, initialBufferCount), (FrameTypes)null)
        {
        }

        /// <summary>
        /// Constructs a FrameQueueSink with the given listener and frame type.
        /// </summary>
        /// <param name="listener">Interface that provides the functions of the sink. The methods of the interface are called by
        /// the sink when there are notifications available.</param>
        /// <param name="frameType">Frame type to receive</param>
        public FrameQueueSink(IFrameQueueSinkListener listener, FrameType frameType)
        : this(listener, new FrameTypes(frameType))
        {
        }
        /// <summary>
        /// Constructs a FrameQueueSink with the given listener and media subtype.
        /// </summary>
        /// <param name="listener">Interface that provides the functions of the sink. The methods of the interface are called by
        /// the sink when there are notifications available.</param>
        /// <param name="mediaSubType">Frame type to receive</param>
        public FrameQueueSink(IFrameQueueSinkListener listener, Guid mediaSubType)
        : this(listener, new FrameTypes(mediaSubType))
        {
        }

        /// <summary>
        /// Constructs a FrameQueueSink with the given listener.
        /// </summary>
        /// <param name="listener">Interface that provides the functions of the sink. The methods of the interface are called by
        /// the sink when there are notifications available.</param>
        public FrameQueueSink(IFrameQueueSinkListener listener)
        : this(listener, (FrameTypes)null)
        {
        }

        /// <summary>
        /// Clears the managed listener before releasing the native sink. It is only called from the
        /// disposing path because it touches a managed field.
        /// </summary>
        private void Dispose_unmanaged()
        {
            net_listener_ = null;
            Dispose_sink();
        }

        /// <summary>
        /// Alloc the specified number of queue buffers and add them into the queue.
        /// </summary>
        /// <param name="count">Number of buffers to allocate</param>
        public void AllocAndQueueBuffers(int count)
        {
            // Buffers take the current OutputFrameType, so they match only the format in effect
            // when this is called. With count 4, four buffers are created and then queued together
            // in one call.
            IFrameQueueBuffer[] buffers = FrameQueueBuffer.Create(OutputFrameType, count);
            QueueBuffer(buffers);
        }

        /// <summary>
        /// Gets a value indicating whether this sink is in cancel request state.
        /// </summary>
        public unsafe bool IsCancelRequested
        {
            // Declares the return as a one-byte boolean.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return FrameQueueSink_isCancelRequested(m_ppSink); }
        }

        /// <summary>
        /// Gets the queue size, this is the count of buffer in the input queue
        /// </summary>
        public unsafe int InputQueueSize
        {
            // Read from the native input queue on every access and not cached here. The result is
            // cast to int.
            get { return (int)FrameQueueSink_pInputQueue_getSize(m_ppSink); }
        }
        /// <summary>
        /// Gets the current count of items in the output queue.
        /// </summary>
        public unsafe int OutputQueueSize
        {
            // Read from the native output queue on every access and not cached here.
            get { return (int)FrameQueueSink_pOutputQueue_getSize(m_ppSink); }
        }
        /// <summary>
        /// Returns the sink type.
        /// </summary>
        public override BaseSinkTypes SinkType
        {
            get { return BaseSinkTypes.FrameQueueSink; }
        }

        /// <summary>
        /// Implementation of the IDisposable::Dispose method. To clean up the unmanaged resources
        /// of the FrameQueueSink, the parameter disposing has to be set to true, to
        /// avoid accessing finalized managed resources.
        /// </summary>
        /// <param name="disposing">
        /// Specify true in order to clean up all unmanaged and managed resources.
        /// Specify false when called by the finalizer.
        /// </param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal also drops the listener. The finalizer path releases only the
            // native sink, since managed objects may already be finalized.
            if (disposing)
            {
                try
                {
                    Dispose_unmanaged();
                }
                finally
                {
                    // The finally block makes sure base disposal still happens if releasing the
                    // native sink throws.
                    base.Dispose(true);
                }
            }
            else // called by the GC finalizer
            {
                try
                {
                    Dispose_sink();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
