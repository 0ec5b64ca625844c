/*
 * Lets native capture frames be used through the managed IFrame interface by holding a pointer to
 * a DShowLib frame. The reset overloads point one wrapper at successive frames or detach it, and
 * once the pointer is null, get_ref throws instead of handing it out.
 */
using System;
using System.Drawing.Imaging;

namespace BRARERIX.Imaging{
        internal partial class TISIFrame_from_DSNS_wrapper : IFrame
        {
            private unsafe DShowLib.IFrame *m_pFrame;
            internal unsafe TISIFrame_from_DSNS_wrapper(DShowLib.IFrame *frame)
                {
                m_pFrame = frame;
                }
            internal unsafe TISIFrame_from_DSNS_wrapper()
                {
                m_pFrame = null;
                }
		
            unsafe private void destruct()
                {
                m_pFrame = null;
                }
		
            /// <summary>
            /// Swaps in a new frame without allocating a new wrapper; the previous pointer is
            /// simply dropped.
            /// </summary>
            internal unsafe void reset(DShowLib.IFrame *frame)
                {
                m_pFrame = frame;
                }
		
            internal unsafe void reset()
                {
                m_pFrame = null;
                }

            /// <summary>
            /// The raw value is cast to signed and divided by 10,000,000, so 15,000,000 gives 1.5
            /// seconds.
            /// </summary>
            public double SampleStartTime => ((Int64)this.FrameMetadata.SampleStartTimeValue) / 1E7;

            public double SampleEndTime => ((Int64)FrameMetadata.SampleEndTimeValue) / 1E7;

            /// <summary>
            /// Compatibility only, do not use
            /// </summary>
            public unsafe nint GetIntPtr()
            {
                return new IntPtr( Ptr );
            }

            public void CopyFrom(IFrame src)
            {
                Native.copyFrame( this, src );
            }

            private unsafe DShowLib.IFrame* get_ref()
            {
                checkValid();
                return m_pFrame;
            }
            private unsafe void checkValid()
            {
                if (m_pFrame == null)
                    throw new InvalidOperationException("IFrame no longer valid.");
            }

            /// <summary>
            /// Clearing the pointer only detaches the wrapper; the native frame is not freed here.
            /// </summary>
            protected virtual unsafe void Dispose( bool disposing )
                {
                if( disposing )
                        {
                        m_pFrame = null;
                        }
                }
		
            public void Dispose()
                {
                Dispose( true );
                GC.SuppressFinalize( this );
                }
	    }
}
