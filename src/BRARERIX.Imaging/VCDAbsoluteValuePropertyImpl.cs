/*
 * Wraps a native absolute value property interface pointer held in m_ppItf and releases it on
 * either Dispose path. Destroy calls the type-specific native destroy function, frees the pointer
 * through NativeModule.delete and clears the field. Dispose runs Destroy before passing the same
 * flag on to VCDPropertyInterfaceImpl.Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace BRARERIX.Imaging
{
    internal partial class VCDAbsoluteValuePropertyImpl : VCDPropertyInterfaceImpl, VCDAbsoluteValueProperty
    {
        protected unsafe IVCDPtrptrVCDAbsoluteValueProperty_t* m_ppItf;

        /// <summary>
        /// The new modifier hides the base get_, so a call through this type returns the typed
        /// pointer.
        /// </summary>
        protected unsafe new IVCDPtrptrVCDAbsoluteValueProperty_t* get_()
        {
            return m_ppItf;
        }
        
        unsafe private void Destroy()
        {
            IVCDPtrptrVCDAbsoluteValueProperty_t* ppItf = m_ppItf;
            if (ppItf != null)
            {
                NativeModule.DestroyAbsoluteValuePropertyPtr(ppItf);
                NativeModule.delete(ppItf, 4u);
            }
            // Clearing the field turns a second Destroy into a no-op, so repeated Dispose calls do
            // not free the pointer twice.
            m_ppItf = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both branches call Destroy and then the base Dispose with the same flag. The finally
            // block runs the base even if Destroy throws, and the return only skips the second
            // branch.
            if (disposing)
            {
                try
                {
                    Destroy();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                Destroy();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
