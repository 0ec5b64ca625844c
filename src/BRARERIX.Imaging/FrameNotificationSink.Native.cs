namespace BRARERIX.Imaging
{
    using System;
    using DShowLib;
    using static DShowLib.cpp_bridge;

    public partial class FrameNotificationSink
    {
        /// <summary>
        /// Constructs a FrameNotificationSink with the given callback and a list of supported frame types.
        /// </summary>
        /// <param name="frameRecvFunc">Delegate that is called when a new frame was received by the grabber</param>
        /// <param name="frameTypes">List of supported frame types</param>
        public unsafe FrameNotificationSink(Action<IFrame> frameRecvFunc, FrameTypes frameTypes)
        {
            // The check comes before any native object is created, so a null argument leaves
            // nothing to free.
            if (frameRecvFunc == null)
            {
                throw new ArgumentNullException("frameRecvFunc");
            }
            frame_types_ = frameTypes;
            // The forwarder must exist first, because the native sink is built over it.
            listener_fwd_ = FrameNotificationSinkListener_new(frameRecvFunc);
            m_ppSink = FrameNotificationSink_new(listener_fwd_, frame_types_);
        }

        /// <summary>
        /// Constructs a FrameNotificationSink with the given listener and a list of supported frame types.
        /// </summary>
        /// <param name="listener">Interface with the callback methods that are called when a new frame was received by the grabber</param>
        /// <param name="frameTypes">List of supported frame types</param>
        public unsafe FrameNotificationSink(IFrameNotificationSinkListener listener, FrameTypes frameTypes)
        {
            if (listener == null)
            {
                throw new ArgumentNullException("listener");
            }
            frame_types_ = frameTypes;
            // This field keeps the managed listener reachable from this object as long as the sink
            // exists.
            net_listener_ = listener;
            listener_fwd_ = FrameNotificationSinkListener_new(listener);
            m_ppSink = FrameNotificationSink_new(listener_fwd_, frame_types_);
        }

        internal override unsafe SinkPtr* getBasePtr(SinkPtr* sinkPtr)
        {
            return assignSinkPtr(sinkPtr, m_ppSink);
        }

        private unsafe void Dispose_sink()
        {
            // The sink is torn down before the forwarder it was built over, which reverses the
            // order of construction.
            FrameNotificationSink_t* sink = m_ppSink;
            if (sink != null)
            {
                FrameNotificationSink_Free(sink);
                FrameNotificationSink_delete(sink);
            }
            // Both fields are nulled, so a second call does nothing.
            m_ppSink = null;
            FrameNotificationSinkListener* fwd = listener_fwd_;
            if (fwd != null)
            {
                FrameNotificationSinkListener_delete(fwd);
            }
            listener_fwd_ = null;
        }
    }
}
