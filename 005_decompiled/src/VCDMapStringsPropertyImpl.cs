using System;

namespace BRARERIX.Imaging
{
	partial class VCDMapStringsPropertyImpl : VCDRangePropertyImpl, VCDMapStringsProperty
	{
        #region VCDMapStringsProperty Members
        unsafe protected MapStringsInterfaceHandle* m_ppItf;

        unsafe protected MapStringsInterfaceHandle* get_()
        {
            return (MapStringsInterfaceHandle*)m_ppItf;
        }

        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppItf != null)
            {
                unsafe_ICImagingControl.axf((MapStringsInterfaceHandle*)m_ppItf);
                unsafe_ICImagingControl.delete(m_ppItf);
            }

            m_ppItf = null;
        }
        #endregion VCDMapStringsProperty Members




        #region IDisposable Member
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    This_dtor();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    This_dtor();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion IDisposable Member
	}
}
