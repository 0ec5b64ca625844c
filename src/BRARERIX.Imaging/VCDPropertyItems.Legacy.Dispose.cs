#if LEGACY_V32 // v3.2 copy of VCDPropertyItems (Dispose part), superseded by the v3.4 class (VCDPropertyItems.cs); not compiled
using System;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
    partial class VCDPropertyItems 
    {
        /// <summary>
        /// Implementation of the IDisposable interface. This function clears up
        /// everything that is up to the developer to clear up manually.
        /// </summary>
        /// <param name="disposing">True if called by user code, 
        /// false if called by the garbage collector.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {                
                // Free any other managed objects here.
                perform_dispose(disposing);
            }
            else
            {
                
                // Free any unmanaged objects here.
                perform_pure_dispose(disposing);
            }
        }

        /// <summary>
        /// Implementation of the IDisposable interface. This function
        /// calls perform_dispose() if called by user code (disposing=true)
        /// else by the garbage collector (disposing=false).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
#endif
