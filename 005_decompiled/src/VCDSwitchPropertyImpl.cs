using System;

namespace BRARERIX.Imaging
{
	partial class VCDSwitchPropertyImpl : VCDPropertyInterfaceImpl, VCDSwitchProperty
	{
        #region VCDSwitchProperty Members
        unsafe protected SwitchInterfaceHandle* m_ppItf;

        unsafe protected SwitchInterfaceHandle* get_()
        {
            return m_ppItf;
        }

        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppItf != null)
            {
                unsafe_ICImagingControl.awx((SwitchInterfaceHandle*)m_ppItf);
                unsafe_ICImagingControl.delete(m_ppItf);
            }

            m_ppItf = null;
        }
        #endregion VCDSwitchProperty Members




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
