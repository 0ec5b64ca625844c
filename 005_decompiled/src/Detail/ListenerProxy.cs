using System;

#if LEGACY_V34
namespace BRARERIX.Imaging.Detail
{
    unsafe class ListenerProxy : MarshalByRefObject, IDisposable
    {
        ICImagingControlWindowless m_pParent;
        ListenerFwd* m_pListener;


        public ListenerProxy(ICImagingControlWindowless parent)
        {
            m_pParent = parent;
            m_pListener = Listener.create(new DeviceLostDelegate(DeviceLost),
                                          new ImageAvailableDelegate(ImageAvailable),
                                          new OverlayUpdateDelegate(OverlayUpdate), new DeviceListChangedDelegate(DeviceListChanged));
        }

        #region Dispose - Disposable pattern from MSDN Docs
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseListener();
            }
            else
            {
                DestroyListener();
            }
        }
        #endregion

        #region Operating on the native fwd class
        void ReleaseListener()
        {
            DestroyListener();
        }

        void DestroyListener()
        {
            Listener.destroy(m_pListener);
        }
        #endregion
        public DShowLib.GrabberListener* getListener() { return ((DShowLib.GrabberListener*)m_pListener); }


        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public void DeviceLost()
        {
            m_pParent.InvokeDeviceLost();
        }

        public void ImageAvailable(int index, int frmNumber)
        {
            m_pParent.InvokeImageAvailable(index, frmNumber);
        }

        public void OverlayUpdate(int pos, double sampleStartTime, double sampleEndTime)
        {
            m_pParent.InvokeOverlayUpdate(pos, sampleStartTime, sampleEndTime);
        }

        public void DeviceListChanged()
        {
            m_pParent.InvokeDeviceListChanged();
        }
    }
}
#endif
