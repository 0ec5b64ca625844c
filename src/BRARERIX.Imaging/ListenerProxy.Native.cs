using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Proxy class forwarding calls to an instance of this control component back to it.
    /// </summary>
    internal partial class ListenerProxy : System.MarshalByRefObject, IDisposable
    {
        #region private methods

        /// <summary>
        /// Frees the native listener forwarding object.
        /// </summary>
        unsafe void This_free()
        {
            // Both dispose paths reach this method. The null check and reset make repeated calls
            // harmless.
            if (m_pListener != null)
            {
                GrabberFunctions.gDeleteListener((DShowLib.GrabberListener*)m_pListener);
                m_pListener = (ListenerFwd*)0;
            }
        }

        #endregion

    }
}
