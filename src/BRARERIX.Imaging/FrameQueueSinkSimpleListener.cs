namespace BRARERIX.Imaging
{
    using System;
    
    /// <summary>
    /// Class that provides a simple listener callback for the frame queue sink. 
    /// 
    /// It provides:
    /// <list type="dashes">
    /// <item>A simple buffer allocation on connection of the sink.</item>
    /// <item>A buffer recycling. This means, a buffer callback re-adds the buffer to the sink's queue.</item>
    /// </list>
    /// </summary>
    class FrameQueueSinkSimpleListener : IFrameQueueSinkListener
    {
        int countToAllocateOnConnect_;
        Func<IFrameQueueBuffer, FrameQueuedResult> actualDelegate_;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler">User callback function</param>
        /// <param name="countToAllocateOnConnect">Number of frames to allocate on connection of the sink</param>
        public FrameQueueSinkSimpleListener(Func<IFrameQueueBuffer, FrameQueuedResult> handler, int countToAllocateOnConnect)
        {
            // Both fields are assigned before the null check. A null handler still makes the
            // constructor throw, so no listener is created.
            countToAllocateOnConnect_ = countToAllocateOnConnect;
            actualDelegate_ = handler;
            if (handler == null)
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Callback function that is called, when the sink is connected.
        /// 
        /// This alloc buffers and add them to the sinks queue.
        /// </summary>
        /// <param name="sink">Sink that has been connected</param>
        /// <param name="frameType">Resulting frame type</param>
        public virtual void SinkConnected(FrameQueueSink sink, FrameType frameType)
        {
            // This uses sink.OutputFrameType rather than the frameType argument, and it throws if
            // the sink is not connected. A count of 0 queues nothing, so no frames will arrive.
            IFrameQueueBuffer[] buffers = FrameQueueBuffer.Create(sink.OutputFrameType, countToAllocateOnConnect_);
            sink.QueueBuffer(buffers);
        }

        /// <summary>
        /// Callback function that is called, when the sink is disconnected.
        /// 
        /// Does nothing atm.
        /// </summary>
        /// <param name="sink">Sink that is disconnected</param>
        /// <param name="dequeuedBuffers">queued buffers </param>
        public virtual void SinkDisconnected(FrameQueueSink sink, IFrameQueueBuffer[] dequeuedBuffers)
        {
        }

        /// <summary>
        /// Callback of the frame queue sink, when the queue's content changes.
        /// This pops the frame and triggers a user callback to check whether the frame
        /// shall be re queued.
        /// </summary>
        /// <param name="sink">Sink that queued frames</param>
        public virtual void FramesQueued(FrameQueueSink sink)
        {
            // Cancellation is checked before the first pop and after each handled frame. A buffer
            // that was already popped is always passed to the handler first.
            if (!sink.IsCancelRequested)
            {
                do
                {
                    // An empty output queue returns null and ends the loop.
                    IFrameQueueBuffer b = sink.PopOutputQueueBuffer();
                    if (b == null)
                    {
                        break;
                    }
                    // Any result other than ReQueue leaves the buffer out of the sink, so the sink
                    // has one buffer fewer to fill.
                    if (actualDelegate_(b) == FrameQueuedResult.ReQueue)
                    {
                        sink.QueueBuffer(b);
                    }
                } while (!sink.IsCancelRequested);
            }
        }
    }
}
