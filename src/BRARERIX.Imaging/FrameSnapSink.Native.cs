namespace BRARERIX.Imaging
{
    using System;
    using DShowLib;

    using static DShowLib.cpp_bridge;

    public partial class FrameSnapSink
    {
        /// <summary>
        /// Constructs a FrameSnapSink for the given list of frame types.
        /// </summary>
        /// <param name="frameTypes">Sink is configured for these frame types.</param>
        public unsafe FrameSnapSink(FrameTypes frameTypes)
        {
            // The frameTypes argument is passed to the native sink unchanged.
            m_ppSink = FrameSnapSink_new(frameTypes);
        }

        internal override unsafe SinkPtr* getBasePtr(SinkPtr* sinkPtr)
        {
            return assignSinkPtr(sinkPtr, m_ppSink);
        }

        /// <summary>
        /// Gets the frame type of the frames the sink delivers. It is set when the sink is connected.
        /// </summary>
        /// <exception cref="ICException">The sink is not connected.</exception>
        public unsafe FrameType OutputFrameType
        {
            get
            {
                FrameTypeInfo* type = FrameSnapSink_getOutputFrameType(m_ppSink);
                if (type == null)
                {
                    throw ICException.create(ICException.ErrorCodes.SinkNotConnected);
                }
                return new FrameType(type);
            }
        }

        /// <summary>
        /// Snap a single frame into the given buffer. The grabber has to be in live mode.
        /// </summary>
        /// <param name="buffer">Buffer that receives the frame.</param>
        /// <param name="timeout">Timeout, when no new frame is delivered. After timeout, the function returns.</param>
        public unsafe IFrameQueueBuffer SnapSingle(IFrameQueueBuffer buffer, TimeSpan timeout)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            // The connection is checked first so that an unconnected sink reports SinkNotConnected
            // instead of a timeout.
            checkConnected();
            // Every false result from the bridge is reported as TimeoutElapsed.
            if (!FrameSnapSink_snapSingle(m_ppSink, buffer, toMilliseconds(timeout)))
            {
                throw ICException.create(ICException.ErrorCodes.TimeoutElapsed);
            }
            // The same instance that was passed in is returned, now filled.
            return buffer;
        }

        /// <summary>
        /// Snap a sequence of frames into the given buffers. The grabber has to be in live mode.
        /// </summary>
        /// <param name="buffers">Buffers that receive the frames.</param>
        /// <param name="timeout">Timeout, when no new frame is delivered. After timeout, the function returns.</param>
        public unsafe IFrameQueueBuffer[] SnapSequence(IFrameQueueBuffer[] buffers, TimeSpan timeout)
        {
            if (buffers == null)
            {
                throw new ArgumentNullException("buffers");
            }
            checkConnected();
            if (!FrameSnapSink_snapSequence(m_ppSink, buffers, toMilliseconds(timeout)))
            {
                throw ICException.create(ICException.ErrorCodes.TimeoutElapsed);
            }
            // The same array is returned; its buffers were filled in place.
            return buffers;
        }

        private unsafe void checkConnected()
        {
            if (FrameSnapSink_getOutputFrameType(m_ppSink) == null)
            {
                throw ICException.create(ICException.ErrorCodes.SinkNotConnected);
            }
        }

        /// <summary>
        /// Negative timeouts and timeouts of int.MaxValue ms or more map to -1. Otherwise the value
        /// is truncated: 1.5 s gives 1500, and 0.9 ms gives 0.
        /// </summary>
        private static int toMilliseconds(TimeSpan timeout)
        {
            if (timeout < TimeSpan.Zero || timeout.TotalMilliseconds >= int.MaxValue)
            {
                return -1;
            }
            return (int)timeout.TotalMilliseconds;
        }
    }
}
