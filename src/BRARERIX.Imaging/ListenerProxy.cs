using System;

using SWF = System.Windows.Forms;
using System.Threading;

namespace BRARERIX.Imaging
{
    partial class ListenerProxy : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="parent">Parent instance.</param>
        unsafe public ListenerProxy(ICImagingControl parent)
        {
            m_pParent = parent;
            m_pCancelWait = new ManualResetEvent(false);

#if LEGACY_V34
            ListenerFwd* pMem = (ListenerFwd*)Module1.@new(40u);
            try{
                if (pMem != null)
                {
                    this.m_pListener = Module1.ConstructListenerFwd(pMem,
                        this.DeviceLost,
                        this.ImageAvailable,
                        this.OverlayUpdate,
                        this.DeviceListChanged
                    );
                }
                else{
                    this.m_pListener = (ListenerFwd*)0;
                }
            }catch{
                Module1.delete(pMem);
                throw;
            }
#else
            // Create the listener forwarding object.
            this.m_pListener = (ListenerFwd*)GrabberFunctions.gNewListener(this.DeviceLost,
                this.ImageAvailable,
                this.OverlayUpdate,
                this.DeviceListChanged
            );
#endif
        }

        void This_dtor()
        {
            m_pCancelWait.Dispose();
            m_pCancelWait = null;

            m_pParent = null;
            This_free();
        }

        /// <summary>
        /// Signal the cancel wait event.
        /// </summary>
        public void setCancelWaitEvent()
        {
            m_pCancelWait.Set();
        }

        /// <summary>
        /// Reset the cancel wait event.
        /// </summary>
        public void resetCancelWaitEvent()
        {
            m_pCancelWait.Reset();
        }

        /// <summary>
        /// Returns the listener instance.
        /// </summary>
        unsafe public DShowLib.GrabberListener* getListener()
        {
            return (DShowLib.GrabberListener*)m_pListener;
        }

        private ManualResetEvent m_pCancelWait;

        #region Callbacks
        /// <summary>
        /// Function called when the capture device is lost.
        /// </summary>
        public void DeviceLost() 
        {
            m_pParent.cleanup_prepared_stuff();

            if ((m_pParent.DeviceLostExecutionMode != EventExecutionMode.MultiThreaded) && m_pParent.Created)
            {
                ICImagingControl.InvokeDeviceLostDelegate del = m_pParent.InvokeDeviceLost;
                m_pParent.BeginInvoke(del);
            }
            else
            {
                m_pParent.InvokeDeviceLost();
            }
        }

        /// <summary>
        /// Function called when a frame has been captured.
        /// </summary>
        public void ImageAvailable(int index, int frmNumber)
        {
            if ((m_pParent.ImageAvailableExecutionMode != EventExecutionMode.MultiThreaded) && m_pParent.Created)
            {
                ICImagingControl.InvokeImageAvailableDelegate del = m_pParent.InvokeImageAvailable;
                object[] args = new object[2];
                args[0] = index;
                args[1] = frmNumber;
                IAsyncResult res = m_pParent.BeginInvoke(del, args);

                if (m_pParent.ImageAvailableExecutionMode == EventExecutionMode.Invoke)
                {
                    if (WaitOrCancel(res.AsyncWaitHandle) != 0)
                        m_pParent.EndInvoke(res);
                }
            }
            else
            {
                m_pParent.BlockStopLiveFromManagedThread(System.Threading.Thread.CurrentThread.ManagedThreadId);
                m_pParent.InvokeImageAvailable(index, frmNumber);
                m_pParent.BlockStopLiveFromManagedThread(0);
            }
        }

        /// <summary>
        /// Function called when one of the overlay bitmaps has been updated.
        /// </summary>
        public void OverlayUpdate(int pos, double sampleStartTime, double sampleEndTime)
        {
            m_pParent.InvokeOverlayUpdate(pos, sampleStartTime, sampleEndTime);
        }

        public void DeviceListChanged()
        {
            if ((m_pParent.DeviceListChangedExecutionMode != EventExecutionMode.MultiThreaded) && m_pParent.Created)
            {
                ICImagingControl.InvokeDeviceListChangedDelegate del = m_pParent.InvokeDeviceListChanged;
                IAsyncResult res = m_pParent.BeginInvoke(del);

                if (m_pParent.DeviceListChangedExecutionMode == EventExecutionMode.Invoke)
                {
                    if (WaitOrCancel(res.AsyncWaitHandle) != 0)
                        m_pParent.EndInvoke(res);
                }
            }
            else
            {
                m_pParent.InvokeDeviceListChanged();
            }
        }

        /// <summary>
        /// Wait for the given wait handle or cancel.
        /// </summary>
        /// <param name="AsyncWaitHandle">Handle to wait for.</param>        
        /// <returns>1 if the wait handle was signaled, else 0 if the wait was canceled.</returns>
        private int WaitOrCancel(WaitHandle AsyncWaitHandle)
        {
            WaitHandle[] handles = new WaitHandle[2];
            handles[0] = AsyncWaitHandle;
            handles[1] = m_pCancelWait;
            return WaitHandle.WaitAny(handles) == 0 ? 1 : 0;
        }
        #endregion

        private ICImagingControl m_pParent;
        unsafe private ListenerFwd* m_pListener;

        #region IDisposable Member
        /// <summary>
        /// Implementation of the IDisposable interface. This function clears up
        /// everything that is up to the developer to clear up manually.
        /// </summary>
        /// <param name="disposing">True if called by user code, 
        /// false if called by the garbage collector.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                // Free any other managed objects here.
                This_dtor();
            }
            else
            {
                // Free any unmanaged objects here.
                This_free();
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
            System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Member
    }
}
