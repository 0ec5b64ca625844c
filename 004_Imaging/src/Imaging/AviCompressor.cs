using System;
using System.Runtime;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This class represents an installed AVI codec.
    /// </summary>
    public partial class AviCompressor : IDisposable
    {
        internal unsafe NativeAviCompressor* m_ppObjRef;

        /// <summary>
        /// Converts the codec to its name.
        /// </summary>
        /// <param name="dev">AviCompressor object.</param>
        /// <returns>Name of the codec.</returns>
        public static implicit operator string(AviCompressor dev)
        {
            return dev.Name;
        }

        internal unsafe _GUID* m_pUncompressedID;
        internal string m_pUncompressedName;

        #region IDisposable Support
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

        public override string ToString()
        {
            return Name;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
