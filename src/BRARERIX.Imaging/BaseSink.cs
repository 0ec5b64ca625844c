using System;
using BRARERIX.Imaging;


namespace BRARERIX.Imaging{
    /// <summary>
    /// The BaseSink class is the base class for all sink types.
    /// 
    /// 
    /// 
    /// Instead of using this base class directly, one of the subcalsses
    /// should be used instead
    /// 
    /// 
    /// 
    /// See Also: FrameHandlerSink,GrabberListener,BufferCollection,SinkTypes
    /// </summary>
    public abstract partial class BaseSink : IDisposable
    {
        internal ICImagingControl m_AttachedControl;
        internal abstract unsafe SinkPtr* getBasePtr(SinkPtr* sinkPtr);
        private bool m_SinkModeRunning = true;
	
        /// <summary>
        /// Retrieves the sink type of the sink, as identified by the <see cref="BaseSinkTypes"/> enumeration.
        /// 
        /// Derivatives of the BaseSink must override/implement this method.
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/BaseSink/SinkType/*'/>
        public abstract BaseSinkTypes SinkType
        {
            get;
        }
	
        internal BaseSink()
		{
		}
		
        internal virtual bool PreAttach(ICImagingControl ctrl)
		{
		// Make sure we do not use the same sink in two different IC Imaging Control Class objects!
		if(m_AttachedControl != null)
			{
			throw new System.InvalidOperationException("The FrameHandlerSink is already in use.");
			}
		// Assigned before SinkModeRunning is set, so the setter sees an attached control and
		// pushes the stored value to the native sink.
		m_AttachedControl = ctrl;
		// set sink running if it was done before
		SinkModeRunning = m_SinkModeRunning;
		// Always true; a second attach is reported by the exception above instead.
		return true;
		}
	
        ///<summary> Not directly accessible. NULL's out this.m_AttachedControl  </summary>
        internal virtual void PostDetach()
		{
		// Clearing the control allows the same sink to be attached to another control.
		m_AttachedControl = null;
		}
	
		internal bool IsAttached
        {
            get
            {
                return m_AttachedControl != null;
            }
        }

        protected virtual void Dispose(bool disposing)
            {
            // With disposing false nothing is done here.
            if( disposing )
                destruct();
            }
		
        private void destruct()
			{
			m_AttachedControl = null;
			}
		public void Dispose()
			{
			Dispose( true );
			// Nothing is left to release, so finalization is skipped.
			GC.SuppressFinalize( this );
			}
	}
}
