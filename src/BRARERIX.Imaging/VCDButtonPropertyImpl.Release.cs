/*
 * Releases the native button interface of this partial class: This_dtor forwards to This_free,
 * which destroys and deletes the handle.
 */
using System;

namespace BRARERIX.Imaging
{
	partial class VCDButtonPropertyImpl : VCDPropertyInterfaceImpl, VCDButtonProperty
	{
        #region VCDButtonProperty Members
        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppItf != null)
            {
                Module1.DestroyButtonInterface((ButtonInterfaceHandle*)m_ppItf);
                Module1.delete(m_ppItf);
            }

            // Nulled so a second free skips the native calls.
            m_ppItf = null;
        }
        #endregion VCDButtonProperty Members
	}
}
