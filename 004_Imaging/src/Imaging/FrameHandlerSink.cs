using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This sink allows for handling of the frames delivered from the driver via a pointer.
    /// To get the current image, call SnapImage of this class.
    /// </summary>
    public partial class FrameHandlerSink : BaseSink
    {
#if LEGACY_V32
        unsafe void dispose_managed()
        {
            m_pFrameFilters = null;
            m_pFrameTypes = null;
            NativeCell16A* pp = m_ppSink;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.aie(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppSink = null;

        }

        unsafe void dispose_unmanaged()
        {
            NativeCell16A* pp = m_ppSink;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.aie(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppSink = null;
        }
#endif
    }
}
