namespace BRARERIX.Imaging
{
    using System;
    using DShowLib;
    using static DShowLib.cpp_bridge;

    public partial class FrameQueueSink
    {
        /// <summary>
        /// Constructs a FrameQueueSink with the given listener and a list of supported frame types.
        /// </summary>
        /// <param name="listener">Interface that provides the functions of the sink. The methods of the interface are called by
        /// the sink when there are notifications available.</param>
        /// <param name="frameTypes">List of supported frame types; null accepts every frame type.</param>
        public unsafe FrameQueueSink(IFrameQueueSinkListener listener, FrameTypes frameTypes)
        {
            // Only the listener is required; a null frameTypes is passed on and accepts every
            // frame type.
            if (listener == null)
            {
                throw new ArgumentNullException("listener");
            }
            net_listener_ = listener;
            // The forwarder must exist before the native sink, because the sink is created with
            // it. Dispose_sink removes them in reverse order.
            listener_fwd_ = FrameQueueSinkListener_new(listener, this);
            m_ppSink = FrameQueueSink_new(listener_fwd_, frameTypes);
        }

        internal override unsafe SinkPtr* getBasePtr(SinkPtr* sinkPtr)
        {
            return assignSinkPtr(sinkPtr, m_ppSink);
        }

        /// <summary>
        /// The sink is freed and deleted before the forwarder it calls into, so no callback can
        /// reach a deleted forwarder. Nulled fields make a repeated call do nothing.
        /// </summary>
        private unsafe void Dispose_sink()
        {
            FrameQueueSink_t* sink = m_ppSink;
            if (sink != null)
            {
                FrameQueueSink_Free(sink);
                FrameQueueSink_delete(sink);
            }
            m_ppSink = null;
            FrameQueueSinkListener* fwd = listener_fwd_;
            if (fwd != null)
            {
                FrameQueueSinkListener_delete(fwd);
            }
            listener_fwd_ = null;
        }

        /// <summary>
        /// Gets the frame type of the frames the sink delivers. It is set when the sink is connected.
        /// </summary>
        /// <exception cref="ICException">The sink is not connected.</exception>
        public unsafe FrameType OutputFrameType
        {
            get
            {
                // This is null until the sink is connected.
                FrameTypeInfo* type = FrameQueueSink_getOutputFrameType(m_ppSink);
                if (type == null)
                {
                    throw ICException.create(ICException.ErrorCodes.SinkNotConnected);
                }
                return new FrameType(type);
            }
        }

        /// <summary>
        /// Adds the buffer to the input queue of the sink.
        /// </summary>
        /// <param name="buffer">Buffer to queue. Its frame type must match <see cref="OutputFrameType"/>.</param>
        public unsafe void QueueBuffer(IFrameQueueBuffer buffer)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            // The type is only checked while the sink is connected; before that, any buffer is
            // accepted. The == operator compares subtype, width, height and buffer size.
            FrameTypeInfo* type = FrameQueueSink_getOutputFrameType(m_ppSink);
            if (type != null && buffer.FrameType != new FrameType(type))
            {
                throw ICException.create(ICException.ErrorCodes.SinkFrameTypeMismatch);
            }
            FrameQueueSink_queueBuffer(m_ppSink, buffer);
        }

        /// <summary>
        /// Adds the buffers to the input queue of the sink.
        /// </summary>
        /// <param name="buffers">Buffers to queue.</param>
        public void QueueBuffer(IFrameQueueBuffer[] buffers)
        {
            if (buffers == null)
            {
                throw new ArgumentNullException("buffers");
            }
            // Queuing stops at the first buffer that throws, and earlier buffers stay queued. A
            // null element throws ArgumentNullException.
            foreach (IFrameQueueBuffer buffer in buffers)
            {
                QueueBuffer(buffer);
            }
        }

        /// <summary>
        /// Removes the next filled buffer from the output queue.
        /// </summary>
        /// <returns>The buffer, or null when the output queue is empty.</returns>
        public unsafe IFrameQueueBuffer PopOutputQueueBuffer()
        {
            // FramesQueued in the simple listener relies on null meaning that the output queue is
            // empty.
            return FrameQueueSink_popOutputBuffer(m_ppSink);
        }
    }
}
