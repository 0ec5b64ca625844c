using System;
using System.Runtime;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This class represents an installed AVI codec.
    /// </summary>
    public partial class AviCompressor : IDisposable
    {
#if LEGACY_V32
        internal unsafe NativeAviCompressor* m_ppObjRef;
#endif
        #region IDisposable Support
#if LEGACY_V32
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_managed();
            }
            else
            {
                dispose_unmanaged();
            }
        }

        void dispose_managed()
        {
            m_pUncompressedName = null;
            dispose_unmanaged();
        }

        unsafe void dispose_unmanaged()
        {
            NativeAviCompressor* pp = m_ppObjRef;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.tz((pp));
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppObjRef = null;
            BRARERIX.Imaging.Module1.delete(m_pUncompressedID);
            m_pUncompressedID = null;

        }
#endif
        #endregion
    }
}
