using System;

namespace BRARERIX.Imaging
{
    partial class ListenerProxy
    {
        /// <summary>
        /// Frees the native listener forwarding object.
        /// </summary>
        unsafe void This_free()
        {
            if (m_pListener != null)
            {
                GrabberFunctions.gDeleteListener((DShowLib.GrabberListener*)m_pListener);
                m_pListener = (ListenerFwd*)0;
            }
        }
    }
}
