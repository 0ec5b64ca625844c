using System;
using System.Drawing;
using System.Threading;

namespace BRARERIX.Imaging
{
    public unsafe partial class ICImagingControl
    {
        #region LiveStart

        /// <summary>
        /// Starts the live video: attaches the sink and the frame filters, prepares the graph (raising
        /// <see cref="LivePrepared"/>) and starts streaming. A suspended graph (<see cref="LiveSuspend"/>) is resumed.
        /// </summary>
        public void LiveStart()
        {
            if (checkDevice() == false)
                return;

            DShowLib.Grabber* g = get_grabber();
            // Calling this while already live does nothing.
            if (GrabberFunctions.gIsLive(g))
                return;

            // Cleared here because LiveStop and LiveSuspend set it; otherwise waits in the new
            // live session would be cancelled at once.
            m_pListener.resetCancelWaitEvent();

            // A suspended graph stays prepared, so the sink and filter setup is skipped and only
            // streaming resumes.
            bool wasPrepared = GrabberFunctions.gIsPrepared(g);
            if (!wasPrepared)
            {
                BaseSink sink = m_pBaseSinkPtr;
                if (sink != null)
                    sink.PreAttach(this);

                SinkPtr* sp = null;
                try
                {
                    if (sink != null)
                    {
                        sp = (SinkPtr*)Native.@new(8u);
                        sink.getBasePtr(sp);
                    }

                    // Each filter collection is locked against changes before it is handed to the
                    // grabber.
                    m_pDeviceFrameFilters.m_bReadOnly = true;
                    GrabberFunctions.gSetDeviceFrameFilters(g, frame_filter_ptrs(m_pDeviceFrameFilters));
                    m_pDisplayFrameFilters.m_bReadOnly = true;
                    GrabberFunctions.gSetDisplayFrameFilters(g, frame_filter_ptrs(m_pDisplayFrameFilters));

                    // the grabber takes over the sink reference held in *sp
                    if (!GrabberFunctions.gSetSink(g, sp))
                        throw_last_error(g);

                    GrabberFunctions.gSetListenerCallbackFlags(g, m_pListener.getListener(), ECallbackFlags.ECallbackFlags_PREPARE_CLOSE);

                    if (!GrabberFunctions.gPrepareLive(g, m_bShowLiveDisplay))
                        throw_last_error(g);
                }
                catch (Exception)
                {
                    // Any failure during preparation undoes the partial setup, then rethrows the
                    // exception unchanged.
                    cleanup_prepared_stuff();
                    throw;
                }
                finally
                {
                    // The local sink holder is released and freed on every path, success or
                    // failure.
                    if (sp != null)
                    {
                        DShowLib.cpp_bridge.releaseSinkPtr(sp);
                        Native.delete(sp, 8u);
                    }
                }

                // Raised only when this call did the preparing, not on a resume.
                InvokeLivePrepared();
            }

            if (!GrabberFunctions.gStartLive(g, m_bShowLiveDisplay))
            {
                // The error is read before the cleanup calls, which could replace the grabber's
                // last error.
                ICException.ErrorCodes err = Module1.DShowErrorToErrorCode(GrabberFunctions.gGetLastError(g));
                // Preparation is undone only if this call did it; a suspended graph stays prepared
                // after a failed resume.
                if (!wasPrepared)
                {
                    GrabberFunctions.gStopLive(g);
                    cleanup_prepared_stuff();
                }
                throw ICException.create(err);
            }

            flush_current_display_buffer();
            UpdateAutoScrollMargins();
            Invalidate();
        }

        #endregion

        #region LiveStop

        /// <summary>
        /// Stops the live video and releases the graph. The images of a <see cref="FrameHandlerSink"/> stay readable.
        /// </summary>
        public void LiveStop()
        {
            // Throws when called from an ImageAvailable handler thread, before any state changes.
            check_stop_live_allowed();

            DShowLib.Grabber* g = get_grabber();
            bool wasLive = GrabberFunctions.gIsLive(g);
            // When neither live nor prepared, this returns without touching the display.
            if (!wasLive && !GrabberFunctions.gIsPrepared(g))
                return;

            // Capture the last image of the live mode into the ring buffer (LiveCaptureLastImage)
            FrameHandlerSink fhs = m_pFHSStub;
            // Failures of this last capture are swallowed, so the stop always goes ahead.
            if (wasLive && m_bCaptureLastImage && fhs != null && fhs.SnapMode && DeviceValid)
            {
                try
                {
                    fhs.SnapImageSequence(1, 1000);
                }
                catch (ICException)
                {
                }
            }

            // Set before gStopLive, and LiveStart clears it again.
            m_pListener.setCancelWaitEvent();

            // Cleanup and the display refresh run even if the stop failed; that error is thrown
            // only at the end.
            bool stopped = GrabberFunctions.gStopLive(g);
            cleanup_prepared_stuff();

            if (m_bShowLastBuffer)
                Display();
            else
                flush_current_display_buffer();

            UpdateAutoScrollMargins();
            Invalidate();

            if (!stopped)
                throw_last_error(g);
        }

        #endregion

        #region LiveSuspend

        /// <summary>
        /// Stops the streaming but keeps the graph prepared (<see cref="IsLivePrepared"/> stays true).
        /// The next <see cref="LiveStart"/> resumes it.
        /// </summary>
        public void LiveSuspend()
        {
            // This thread check runs before the device check, so it throws even without a device.
            check_stop_live_allowed();
            if (checkDevice() == false)
                return;

            DShowLib.Grabber* g = get_grabber();
            if (!GrabberFunctions.gIsLive(g))
                return;

            m_pListener.setCancelWaitEvent();

            // The graph stays prepared, so LiveStop is still needed to release it.
            if (!GrabberFunctions.gSuspendLiveKeepPrepared(g))
                throw_last_error(g);

            Invalidate();
        }

        #endregion

        #region Display sizes

        /// <summary>
        /// Size of the images in the FrameHandlerSink (the video format size when the sink does not define it).
        /// </summary>
        private Size ImageSize
        {
            get
            {
                FrameHandlerSink h = m_pFHSStub;
                if (h == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                FrameType ft = h.FrameType;
                // A frame type without a size falls back to the size of the device data.
                if (ft != null && !ft.Size.IsEmpty)
                    return ft.Size;

                return getCurrentVideoDataDim();
            }
        }

        /// <summary>
        /// Size of the video data delivered by the device, Size.Empty when no device is open.
        /// </summary>
        private Size getCurrentVideoDataDim()
        {
            DShowLib.Grabber* g = m_pGrabber;
            // Returns Size.Empty when there is no grabber or the device is invalid or not open.
            if (g == null || !GrabberFunctions.gIsDevValid(g) || !GrabberFunctions.gIsDevOpen(g))
                return Size.Empty;

            return GrabberFunctions.gGetVideoDataDim(g);
        }

        /// <summary>
        /// Size of the live display output.
        /// </summary>
        private Size LiveDisplayOutputSize
        {
            get
            {
                // A -1 in either dimension means the default size, which is the device data size.
                if (LiveDisplayDefault || m_LiveDisplaySize.Width == -1 || m_LiveDisplaySize.Height == -1)
                    return getCurrentVideoDataDim();

                return m_LiveDisplaySize;
            }
        }

        #endregion

        #region Live helpers

        // LiveStop/LiveSuspend from within an ImageAvailable handler running on the grabber thread would deadlock.
        private void check_stop_live_allowed()
        {
            // Holds the managed thread id of the thread that runs the handler in MultiThreaded
            // mode.
            if (m_blockStopLiveFromManagedThread == Thread.CurrentThread.ManagedThreadId)
                throw new InvalidOperationException("The live mode cannot be stopped from within the ImageAvailable event handler when ImageAvailableExecutionMode is MultiThreaded.");
        }

        private static FrameFilterSmartPtr*[] frame_filter_ptrs(FrameFilters filters)
        {
            // The pointers keep the order of the collection, so filter order is preserved.
            FrameFilterSmartPtr*[] ptrs = new FrameFilterSmartPtr*[filters.Count];
            for (int i = 0; i < ptrs.Length; ++i)
                ptrs[i] = filters[i].getPtr();
            return ptrs;
        }

        private static void throw_last_error(DShowLib.Grabber* g)
        {
            // Always throws, so callers never continue past a failed native call.
            throw ICException.create(Module1.DShowErrorToErrorCode(GrabberFunctions.gGetLastError(g)));
        }

        #endregion
    }
}
