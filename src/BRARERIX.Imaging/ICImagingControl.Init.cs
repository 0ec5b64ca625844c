using System;
using System.Drawing;

namespace BRARERIX.Imaging
{
    public unsafe partial class ICImagingControl
    {
        #region initGrabber

        /// <summary>
        /// Creates the native grabber, the listener, the frame filter collections, the overlay bitmaps and the
        /// default sink (a <see cref="FrameHandlerSink"/> in snap mode with 5 RGB24 buffers, as the [DefaultValue]s say).
        /// </summary>
        private void initGrabber()
        {
            m_pGrabber = GrabberFunctions.gNew();

            m_pListener = new ListenerProxy(this);
            // Registered for all callbacks at creation; LiveStart later sets the flags to
            // ECallbackFlags_PREPARE_CLOSE.
            GrabberFunctions.gAddListener(m_pGrabber, m_pListener.getListener(), ECallbackFlags.ECallbackFlags_ALL);

            m_pDeviceFrameFilters = new FrameFilters();
            m_pDisplayFrameFilters = new FrameFilters();

            // index 0/1/2 = PathPositions.Device/Sink/Display, see this[PathPositions]
            overlay_bitmaps_ = new OverlayBitmap[3];
            overlay_bitmaps_[0] = create_overlay(PathPositions.Device);
            overlay_bitmaps_[1] = create_overlay(PathPositions.Sink);
            overlay_bitmaps_[2] = create_overlay(PathPositions.Display);

            // "default" live display size
            m_LiveDisplaySize = new Size(-1, -1);

            Sink = new FrameHandlerSink(new FrameType(MediaSubtypes.RGB24));
        }

        private OverlayBitmap create_overlay(PathPositions pos)
        {
            // The temporary smart pointer is destroyed and freed in finally even if the
            // OverlayBitmap constructor throws, so it never outlives this call.
            OverlayBitmapSmartPtr* ptr = (OverlayBitmapSmartPtr*)Module1.@new(8u);
            try
            {
                return new OverlayBitmap(GrabberFunctions.gGetOverlay(m_pGrabber, ptr, pos));
            }
            finally
            {
                Module1.OverlayBitmapSmartPtr_destroy(ptr);
                Module1.delete(ptr, 8u);
            }
        }

        #endregion

        #region Window handle

        protected override void OnHandleCreated(EventArgs e)
        {
            // Registration happens after the base class has created the handle.
            base.OnHandleCreated(e);
            if (m_pGrabber != null)
                registerWindowToLib(true);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unregistration happens before the base class destroys the handle.
            if (m_pGrabber != null)
                registerWindowToLib(false);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Called (through BeginInvoke) by the library with a copy of the frame the live display shows.
        /// The control owns the bitmap from now on.
        /// </summary>
        internal void PresentLiveFrame(Bitmap bmp)
        {
            // The bitmap is owned here, so it is disposed when the control is already gone.
            if (m_pGrabber == null || IsDisposed)
            {
                bmp.Dispose();
                return;
            }
            // The swap happens under the lock, and the previous bitmap is disposed before it is
            // replaced.
            lock (current_display_mtx_)
            {
                if (current_display_bitmap_ != null)
                    current_display_bitmap_.Dispose();
                current_display_bitmap_ = bmp;
                // The native buffer pointer is cleared whenever a bitmap takes its place.
                m_pCurrentDisplayBuffer = null;
            }
            Invalidate();
        }

        #endregion

        #region InvokeDeviceLost

        internal void InvokeDeviceLost()
        {
            // Late notifications after the grabber is gone are ignored.
            if (m_pGrabber == null)
                return;

            raise_DeviceLost(this, new DeviceLostEventArgs(DeviceCurrent));
            Invalidate();
        }

        #endregion
    }
}
