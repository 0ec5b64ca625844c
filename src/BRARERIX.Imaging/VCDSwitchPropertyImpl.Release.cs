/*
 * Frees the native switch interface of this partial class: This_dtor forwards to This_free, which
 * destroys and deletes the handle.
 */
using System;

namespace BRARERIX.Imaging
{
	partial class VCDSwitchPropertyImpl : VCDPropertyInterfaceImpl, VCDSwitchProperty
	{
        #region VCDSwitchProperty Members
        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppItf != null)
            {
                Module1.DestroySwitchInterface((SwitchInterfaceHandle*)m_ppItf);
                Module1.delete(m_ppItf);
            }

            // Nulled so a repeat call skips the native release.
            m_ppItf = null;
        }
        #endregion VCDSwitchProperty Members
	}
}
