/*
 * Holds a native element handle and a parent element for one property interface and gives both a
 * managed face: InterfaceID formats the interface GUID as a string, and Dispose releases the
 * native handle through This_dtor and This_free. Static helpers build the ICException objects that
 * property reads and writes throw on failure.
 */
using System;



namespace BRARERIX.Imaging
{
    partial class VCDPropertyInterfaceImpl : VCDPropertyInterface
    {
        #region VCDPropertyInterface Members
        /// <summary>
        /// Native handle; null once released, so later frees do nothing.
        /// </summary>
        unsafe private ElementHandle* m_ppElement;

        private VCDPropertyElement m_pParent;

        private void This_dtor()
        {
            This_free();
        }

        unsafe private void This_free()
        {
            if (m_ppElement != null)
            {
                // The interface is destroyed before the memory holding its handle is deleted.
                Module1.DestroyPropertyInterface(m_ppElement);
                Module1.delete(m_ppElement);
            }

            m_ppElement = null;
        }

        public virtual string InterfaceID
        {
            get
            {
                return Util.GUIDStringFromSystemGuid(this.InterfaceGUID);
            }
        }

        public virtual VCDPropertyElement Parent
        {
            get
            {
                return this.m_pParent;
            }
        }
        #endregion VCDPropertyInterface Members



        public static System.Exception createGetException()
        {
            return ICException.create(ICException.ErrorCodes.VCDPropertyGetFailed);
        }

        public static System.Exception createSetException()
        {
            return ICException.create(ICException.ErrorCodes.VCDPropertySetFailed);
        }
        public static System.Exception createGeneralException()
        {
            return ICException.create(ICException.ErrorCodes.VCDPropertyGetFailed);
        }



        #region IDisposable Member
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            // Both branches run the same teardown, so a call with disposing false also frees the
            // native handle.
            if (disposing)
            {
                This_dtor();
            }
            else
            {
                This_dtor();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Member
    }
}
