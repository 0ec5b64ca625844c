using System;
using System.Threading;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Proxy class forwarding calls to an instance of this control component back to it.
    /// </summary>    
    internal partial class ListenerProxy : System.MarshalByRefObject, IDisposable
    {
#if LEGACY_V32
        public unsafe ListenerProxy(ICImagingControl parent)
        {
            m_pParent = parent;
            m_pCancelWait = new ManualResetEvent(false);

            // Create the listener forwarding object.
            ListenerFwd* pPtr = (ListenerFwd*)Module1.AllocateMemory(64UL);
            try
            {
                m_pListener = pPtr != null ? Module1.pl(pPtr, new DeviceLostDelegate(this.DeviceLost),
                    new ImageAvailableDelegate(this.ImageAvailable), new OverlayUpdateDelegate(this.OverlayUpdate)) : null;
            }
            catch
            {
                Module1.delete(pPtr);
                throw;
            }
        }

        /// <summary>
        /// Internal helper function to reset the internal references.
        /// </summary>
        private unsafe void perform_dispose(bool disposing)
        {
            m_pCancelWait = null;
            m_pParent = null;
            perform_pure_dispose(disposing);
        }
#endif
        #region private methods

#if LEGACY_V32
        public void DeviceLost()
        {
            m_pParent.cleanup_prepared_stuff();

            if (m_pParent.DeviceLostExecutionMode == EventExecutionMode.MultiThreaded)
            {
                m_pParent.InvokeDeviceLost();
            }
            else
            {
                ICImagingControl.InvokeDeviceLostDelegate asyncDeviceLostDelegate = new ICImagingControl.InvokeDeviceLostDelegate(m_pParent.InvokeDeviceLost);
                m_pParent.BeginInvoke(asyncDeviceLostDelegate);
            }
        }
        public void ImageAvailable(int index, int frmNumber)
        {
            if (m_pParent.ImageAvailableExecutionMode == EventExecutionMode.MultiThreaded)
            {
                m_pParent.InvokeImageAvailable(index, frmNumber);
            }
            else
            {
                ICImagingControl.InvokeImageAvailableDelegate asyncImageAvailableDelegate = new ICImagingControl.InvokeImageAvailableDelegate(m_pParent.InvokeImageAvailable);
                IAsyncResult result = m_pParent.BeginInvoke(asyncImageAvailableDelegate, new object[] { index, frmNumber });

                if ((m_pParent.ImageAvailableExecutionMode == EventExecutionMode.Invoke) && (WaitOrCancel(result.AsyncWaitHandle) != 0))
                {
                    m_pParent.EndInvoke(result);
                }
            }
        }
        private int WaitOrCancel(WaitHandle AsyncWaitHandle)
        {
            WaitHandle[] waitHandles = { AsyncWaitHandle, m_pCancelWait };
            return WaitHandle.WaitAny(waitHandles) == 0 ? 1 : 0;
        }
#endif
        #endregion

    }
}
