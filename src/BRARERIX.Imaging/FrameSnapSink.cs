namespace BRARERIX.Imaging
{
    using System;
    using DShowLib;

    using static DShowLib.cpp_bridge;

    /// <summary>
    /// Frame snap sink. Used for getting single frames and frame sequences.
    ///
    /// After attaching the sink to the grabber with Grabber.AddSink, this is ready to deliver images 
    /// after the grabber is in live mode. To put the grabber into the live mode, call Grabber.StartLive().
    /// Then a single image can be snapped by calling SnapSingle() or a sequence by calling SnapSequence().
    /// </summary>
    public partial class FrameSnapSink : BaseSink
    {
        private unsafe FrameSnapSink_t* m_ppSink;

        /// <summary>
        /// Constructs a FrameSnapSink for the given frame type.
        /// </summary>
        /// <param name="frameType">Sink is configured for this frame type.</param>
        public FrameSnapSink(FrameType frameType)
        : this(new FrameTypes(frameType))
        {
        }

        /// <summary>
        /// Constructs a FrameSnapSink for the given media subtype.
        /// </summary>
        /// <param name="mediaSubType">Sink is configured for this frame type.</param>
        public FrameSnapSink(Guid mediaSubType)
        : this(new FrameTypes(mediaSubType))
        {
        }

        /// <summary>
        /// Constructs a FrameSnapSink with an empty frame types list.
        /// </summary>
        public FrameSnapSink()
        : this(new FrameTypes())
        {
        }

        private void Dispose_unmanaged()
        {
            Dispose_sink();
        }

        /// <summary>
        /// Can be called more than once. After the first call the pointer is null and both native
        /// calls are skipped. Both Dispose branches rely on this.
        /// </summary>
        private unsafe void Dispose_sink()
        {
            FrameSnapSink_t* sink = m_ppSink;
            if (sink != null)
            {
                // Free runs first, while the native object still exists. Delete comes last because
                // the pointer must not be used after it.
                FrameSnapSink_Free(sink);
                FrameSnapSink_delete(sink);
            }
            // Cleared so that a later Dispose or finalizer call finds null and does nothing.
            m_ppSink = null;
        }

        /// <summary>
        /// Snap a single frame. The grabber has to be in live mode.
        /// </summary>
        /// <param name="timeout">Timeout, when no new frame is delivered. After timeout, the function returns.</param>
        public IFrameQueueBuffer SnapSingle(TimeSpan timeout)
        {
            // Each call allocates a new buffer in the current OutputFrameType.
            return SnapSingle(FrameQueueBuffer.Create(OutputFrameType), timeout);
        }
        /// <summary>
        /// Snap a sequence of frames. The grabber has to be in live mode.
        /// </summary>
        /// <param name="count">Number of frames to snap</param>
        /// <param name="timeout">Timeout, when no new frame is delivered. After timeout, the function returns.</param>
        public IFrameQueueBuffer[] SnapSequence(int count, TimeSpan timeout)
        {
            // All count buffers are created before snapping starts. With count 5, five buffers of
            // the current OutputFrameType are handed to the overload.
            IFrameQueueBuffer[] hFrames = FrameQueueBuffer.Create(OutputFrameType, count);
            return SnapSequence(hFrames, timeout);
        }

        /// <summary>
        /// Returns the sink type.
        /// </summary>
        public override BaseSinkTypes SinkType
        {
            get { return BaseSinkTypes.FrameSnapSink; }
        }

        /// <summary>
        /// Implementation of the IDisposable::Dispose method. To clean up the unmanaged resources
        /// of the FrameSnapSink, the parameter disposing has to be set to true, to
        /// avoid accessing finalized managed resources.
        /// </summary>
        /// <param name="disposing">
        /// Specify true in order to clean up all unmanaged and managed resources.
        /// Specify false when called by the finalizer.
        /// </param>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the native sink the same way, since no managed field is
            // cleared here. Only the flag given to the base class differs.
            if (disposing)
            {
                try
                {
                    Dispose_sink();
                }
                finally
                {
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
