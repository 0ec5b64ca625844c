using System;

namespace BRARERIX.Imaging{
    public abstract partial class BaseSink
    {
        /// <summary>
        /// Gets or sets whether the sink receives frames. Set it to false to pause the sink while the device stays live.
        /// The value is kept while the sink is not attached and applied when it is attached.
        /// </summary>
        public unsafe bool SinkModeRunning
        {
            get
            {
                return m_SinkModeRunning;
            }
            set
            {
                // Stored first, so the value survives while detached and PreAttach can apply it
                // later.
                m_SinkModeRunning = value;
                if( m_AttachedControl != null )
                {
                    // A native sink pointer is obtained for each call and released in the finally
                    // block, even when setting the mode throws.
                    SinkPtr sp = default(SinkPtr);
                    SinkPtr* p = getBasePtr( &sp );
                    try
                    {
                        DShowLib.cpp_bridge.setSinkModeRunning( p, value );
                    }
                    finally
                    {
                        DShowLib.cpp_bridge.releaseSinkPtr( &sp );
                    }
                }
            }
        }
    }
}
