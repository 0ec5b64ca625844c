namespace BRARERIX.Imaging
{
    using System;
    using System.Runtime.InteropServices;
    using DShowLib;
    using static DShowLib.cpp_bridge;

    /// <summary>
    /// Definition of a FrameNotificationSink. This sink provides the received frames via a notification callback.
    /// </summary>
    public partial class FrameNotificationSink : BaseSink
    {
        /// <summary>
        /// Released through Dispose_sink on both dispose paths.
        /// </summary>
        private unsafe FrameNotificationSink_t* m_ppSink;
        /// <summary>
        /// Cleared only on explicit disposal; the finalizer path leaves it as is.
        /// </summary>
        private FrameTypes frame_types_;
        /// <summary>
        /// Holding the listener here keeps it referenced for as long as the sink is reachable. It
        /// is cleared only on explicit disposal.
        /// </summary>
        private IFrameNotificationSinkListener net_listener_;

        private unsafe FrameNotificationSinkListener* listener_fwd_;

        /// <summary>
        /// Constructs a FrameNotificationSink with the given callback and frame type.
        /// </summary>
        /// <param name="frameRecvFunc">Delegate that is called when a new frame was received by the grabber</param>
        /// <param name="frameType">Frame type to receive</param>
        public FrameNotificationSink(Action<IFrame> frameRecvFunc, FrameType frameType)
            : this(frameRecvFunc, new FrameTypes(frameType))
        {
        }

        /// <summary>
        /// Constructs a FrameNotificationSink with the given callback and media subtype.
        /// </summary>
        /// <param name="frameRecvFunc">Delegate that is called when a new frame was received by the grabber</param>
        /// <param name="mediaSubType">Frame type to receive</param>
        public FrameNotificationSink(Action<IFrame> frameRecvFunc, Guid mediaSubType)
            : this(frameRecvFunc, new FrameTypes(mediaSubType))
        {
        }

        /// <summary>
        /// Constructs a FrameNotificationSink with the given callback and an empty list for the 
        /// supported frame types.
        /// </summary>
        /// <param name="frameRecvFunc">Delegate that is called when a new frame was received by the grabber</param>
        public FrameNotificationSink(Action<IFrame> frameRecvFunc)
            : this(frameRecvFunc, new FrameTypes())
        {
        }

        /// <summary>
        /// Constructs a FrameNotificationSink with the given listener and frame type.
        /// </summary>
        /// <param name="listener">Interface with the callback methods that are called when a new frame was received by the grabber</param>
        /// <param name="frameType">Frame type to receive</param>
        public FrameNotificationSink(IFrameNotificationSinkListener listener, FrameType frameType)
            : this(listener, new FrameTypes(frameType))
        {
        }

        /// <summary>
        /// Constructs a FrameNotificationSink with the given listener and media subtype.
        /// </summary>
        /// <param name="listener">Interface with the callback methods that are called when a new frame was received by the grabber</param>
        /// <param name="mediaSubType">Frame type to receive</param>
        public FrameNotificationSink(IFrameNotificationSinkListener listener, Guid mediaSubType)
            : this(listener, new FrameTypes(mediaSubType))
        {
        }

        /// <summary>
        /// Constructs a FrameNotificationSink with the given listener and an empty list for the 
        /// supported frame types.
        /// </summary>
        /// <param name="listener">Interface with the callback methods that are called when a new frame was received by the grabber</param>
        public FrameNotificationSink(IFrameNotificationSinkListener listener)
            : this(listener, new FrameTypes())
        {
        }

        /// <summary>
        /// Despite its name, this clears managed references as well as the native sink, so it is
        /// only called from the disposing path, where those objects are still valid.
        /// </summary>
        private void Dispose_unmanaged()
        {
            frame_types_ = null;
            net_listener_ = null;

            Dispose_sink();
        }

        /// <summary>
        /// Returns the sink type.
        /// </summary>
        public override BaseSinkTypes SinkType
        {
            // Constant for this class, so callers can switch on it instead of testing the runtime
            // type.
            get { return BaseSinkTypes.FrameNotificationSink; }
        }



        /// <summary>
        /// Implementation of the IDisposable::Dispose method. To clean up the unmanaged resources
        /// of the FrameNotificationSink, the parameter disposing has to be set to true, to
        /// avoid accessing finalized managed resources.
        /// </summary>
        /// <param name="disposing">
        /// Specify true in order to clean up all unmanaged and managed resources.
        /// Specify false when called by the finalizer.
        /// </param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only explicit disposal clears the managed fields. The finalizer path releases the
            // native sink alone, because other managed objects may already be finalized by then.
            if (disposing)
            {
                try
                {
                    Dispose_unmanaged();
                }
                finally
                {
                    // Runs even if releasing the sink throws, so the base class is always disposed
                    // with the same flag.
                    base.Dispose(true);
                }
            }
            else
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
