/*
 * Releases the native absolute-value interface held by this partial class, with This_dtor
 * forwarding to This_free, which does the work.
 */
using System;

namespace BRARERIX.Imaging
{
	partial class VCDAbsoluteValuePropertyImpl : VCDPropertyInterfaceImpl, VCDAbsoluteValueProperty
	{
        #region VCDAbsoluteValueProperty Members
        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppItf != null)
            {
                Module1.DestroyAbsoluteValueInterface((AbsoluteValueInterfaceHandle*)m_ppItf);
                Module1.delete(m_ppItf);
            }

            // Clearing the pointer turns any later This_free call into a no-op.
            m_ppItf = null;
        }
        #endregion VCDAbsoluteValueProperty Members
	}
}
