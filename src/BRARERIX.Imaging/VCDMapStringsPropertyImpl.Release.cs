/*
 * Frees the native map-strings interface of this range-derived partial class: This_dtor calls
 * This_free, which destroys the handle, deletes it and clears the pointer.
 */
using System;

namespace BRARERIX.Imaging
{
	partial class VCDMapStringsPropertyImpl : VCDRangePropertyImpl, VCDMapStringsProperty
	{
        #region VCDMapStringsProperty Members
        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppItf != null)
            {
                // The stored pointer is cast to the map-strings handle type.
                Module1.DestroyMapStringsInterface((MapStringsInterfaceHandle*)m_ppItf);
                Module1.delete(m_ppItf);
            }

            m_ppItf = null;
        }
        #endregion VCDMapStringsProperty Members
	}
}
