using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BRARERIX.Imaging
{
    [ToolboxBitmap(typeof(ICImagingControl))]
    public unsafe partial class ICImagingControl : UserControl, ISupportInitialize
    {
        #region Fields

        private DShowLib.Grabber* m_pGrabber;
        private bool m_bShowLiveDisplay;
        private bool m_bCaptureLastImage;
        private bool m_bShowLastBuffer;
        private BaseSink m_pBaseSinkPtr;
        private FrameHandlerSink m_pFHSStub;
        private ListenerProxy m_pListener;
        private FrameFilters m_pDeviceFrameFilters;
        private FrameFilters m_pDisplayFrameFilters;
        private BaseSink m_pAviCaptureTemp;
        private IFrame m_pCurrentDisplayBuffer;
        private Bitmap current_display_bitmap_;
        private object current_display_mtx_;
        private bool m_bIntialising;
        private Size m_LiveDisplaySize;
        private float m_ZoomFactor;
        private EventExecutionMode m_ImageAvailableExecutionMode;
        private EventExecutionMode m_DeviceLostExecutionMode;
        private EventExecutionMode m_DeviceListChangedExecutionMode;
        private int m_blockStopLiveFromManagedThread;
        private OverlayBitmap[] overlay_bitmaps_;

        #endregion

        public class OverlayGetter
        {
            private ICImagingControl m_Ctrl;

            internal OverlayGetter(ICImagingControl ctrl)
            {
                m_Ctrl = ctrl;
            }


            public OverlayBitmap this[PathPositions pos]
            {
                get
                {
                    return m_Ctrl[pos];
                }
            }
        }

        #region Constructor/Init/Dispose

        [Obsolete]
        public ICImagingControl(string licenseKey)
        {
            m_bShowLiveDisplay = true;
            m_bCaptureLastImage = true;
            m_bShowLastBuffer = true;
            current_display_mtx_ = new object();
            m_bIntialising = false;
            m_ZoomFactor = 1.0f;
            m_blockStopLiveFromManagedThread = -1;


            bool success = false;

            try
            {

                ControlSetup.InitLibrary(licenseKey);

                SetStyle(ControlStyles.Selectable, false);

                BackColor = Color.White;

                InitializeComponent();

                initGrabber();

                success = true;
            }
            finally
            {
                if (success == false)
                {
                    base.Dispose(true);
                }
            }
        }

        public ICImagingControl()
        {
            m_bShowLiveDisplay = true;
            m_bCaptureLastImage = true;
            m_bShowLastBuffer = true;
            current_display_mtx_ = new object();
            m_bIntialising = false;
            m_ZoomFactor = 1.0f;
            m_blockStopLiveFromManagedThread = -1;


            bool success = false;

            try
            {

                ControlSetup.InitLibrary();

                SetStyle(ControlStyles.Selectable, false);

                BackColor = Color.White;

                InitializeComponent();

                initGrabber();

                success = true;
            }
            finally
            {
                if (success == false)
                {
                    base.Dispose(true);
                }
            }
        }


        private void dispose_impl()
        {
            if (m_pListener != null)
            {
                if (m_pGrabber != null)
                {
                    GrabberFunctions.gResetListenerCallbackFlags(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_ALL);

                    if (GrabberFunctions.gIsListenerCallbackFlagSet(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_EVENT_SET))
                    {
                        while (GrabberFunctions.gIsListenerCallbackFlagSet(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_EVENT_SET))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            GrabberFunctions.gResetListenerCallbackFlags(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_ALL);
                        }
                    }

                }
                m_pListener.setCancelWaitEvent();
                m_pListener.Dispose();
                m_pListener = null;
            }

            components = null;

            m_pCurrentDisplayBuffer = null;

            m_pAviCaptureTemp = null;
            m_pDisplayFrameFilters = null;
            m_pDeviceFrameFilters = null;
            m_pFHSStub = null;
            m_pBaseSinkPtr = null;

            m_pListener = null;

            if (overlay_bitmaps_ != null)
            {
                foreach (OverlayBitmap p in overlay_bitmaps_)
                {
                    if (p != null)
                    {
                        p.Dispose();

                    }
                }
                overlay_bitmaps_ = null;
            }

            cleanup_resources();
        }

        private void cleanup_resources()
        {
            if (m_pGrabber != null)
            {
                GrabberFunctions.gDestruct(m_pGrabber);
                GrabberFunctions.gDelete(m_pGrabber);
            }
            m_pGrabber = null;
        }
        #endregion

        #region static methods

        [Obsolete]
        public static void InitLibrary(string licenseKey)
        {
            ControlSetup.InitLibrary(licenseKey);
        }
        #region SetLibraryLogLevel
        public static void SetLibraryLogLevel(int level)
        {
            LibFunctions.IC_SetLibraryLogLevel((uint)level);
        }
        #endregion

        #endregion
        #region Extern Grabber


        public virtual void BeginInit()
        {
            m_bIntialising = true;
        }

        public virtual void EndInit()
        {
            m_bIntialising = false;
        }


        public IntPtr GetUnderlyingObject2()
        {
            return new System.IntPtr(m_pGrabber);
        }

        #endregion

        #region New Properties

        #region DeviceState

        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(ICNetControl_UIEditor), typeof(UITypeEditor))]
        [Category("Device")]
        [Browsable(true)]
        [DefaultValue("")]
        public string DeviceState
        {
            get
            {
                try
                {
                    return SaveDeviceState();
                }
                catch (ICException ice)
                {
                    if (DesignMode || m_bIntialising)
                        return "";
                    throw ice;
                }
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    // set empty state just means close the device
                    this.Device = "";
                    return;
                }

                try
                {
                    LoadDeviceState(value, true);
                }
                catch (ICException ice)
                {
                    if (DesignMode || m_bIntialising)
                        return;
                    throw ice;
                }
                catch (Exception ex)
                {
                    if (DesignMode)
                        throw new InvalidOperationException("Please do not edit this property manually.");
                    if (m_bIntialising)
                        return;
                    throw ex;
                }
            }
        }

        #endregion

        #region Execution Modes

        /// <summary>
        /// Defines how the <see cref="ImageAvailable" /> event callback is executed internally.
        /// </summary>
        public EventExecutionMode ImageAvailableExecutionMode
        {
            get { return this.m_ImageAvailableExecutionMode; }
            set
            {
                if (this.LiveVideoRunning)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

                this.m_ImageAvailableExecutionMode = value;
            }
        }

        /// <summary>
        /// Defines how the <see cref="DeviceLost"/> event callback is executed internally.
        /// </summary>
        public EventExecutionMode DeviceLostExecutionMode
        {
            get { return m_DeviceLostExecutionMode; }
            set
            {
                if (this.LiveVideoRunning)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

                m_DeviceLostExecutionMode = value;
            }
        }

        /// <summary>
        /// Defines how the <see cref="DeviceListChanged"/> event callback is executed internally.
        /// </summary>
        public EventExecutionMode DeviceListChangedExecutionMode
        {
            get { return m_DeviceListChangedExecutionMode; }
            set
            {
                if (this.LiveVideoRunning)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

                m_DeviceListChangedExecutionMode = value;
            }
        }

        #endregion

        #region LiveVideoRunning
        /// <summary>
        /// Read only. Equal to LiveStart() and LiveStop().
        /// </summary>
        [Browsable(false)]
        public bool LiveVideoRunning
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return GrabberFunctions.gIsLive(get_grabber());
            }
        }
        #endregion

        #region IsLivePrepared

        [Browsable(false)]
        public bool IsLivePrepared
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return GrabberFunctions.gIsPrepared(get_grabber()); }
        }

        #endregion

        #region DeviceFrameRate
        public float DeviceFrameRate
        {
            get
            {
                if (checkDevice() == false)
                    return 0; // No more exception 

                return (float)GrabberFunctions.gGetFPS(get_grabber());
            }
            set
            {
                if (checkDevice())
                {
                    if (!DeviceFrameRateAvailable)
                    {
                        if (m_bIntialising == false)
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                        return;
                    }

                    if (LiveVideoRunning)
                        throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode));

                    // Select the wanted frame rate.
                    if (!GrabberFunctions.gSetFPS(get_grabber(), value))
                    {
                        if (m_bIntialising == false)
                        {
                            if (GrabberFunctions.gIsLive(get_grabber()))
                                throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode));
                            if (DeviceFrameRateAvailable)
                                throw new System.ArgumentException("Value not valid", "fps");
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                        }
                    }
                }
            }
        }
        #endregion

        #region InputChannelAvailable

        /// <summary>
        /// Read only. Gets if a input channel (aka source) is available and if it possible to change it.
        /// If changeable, call <see cref="InputChannelList"/> to enumerate.
        /// </summary>
        [Browsable(false)]
        public bool InputChannelAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return GrabberFunctions.gInputChannelAvailable(get_grabber());
            }
        }

        #endregion

        #region VideoNormAvailable

        /// <summary>
        /// Read only. Gets if a video norm is available and if it possible to change it.
        /// If changeable, call <see cref="VideoNormList"/> to enumerate.
        /// </summary>
        [Browsable(false)]
        public bool VideoNormAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return GrabberFunctions.gVideoNormAvailable(get_grabber());
            }
        }

        #endregion

        #region LiveDisplay

        /// <summary>
        /// Gets or sets, if during live mode drawing on the screen occurs.
        /// </summary>

        [DefaultValue(true)]
        [Category("Control Properties")]
        [Browsable(true)]
        public bool LiveDisplay
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_bShowLiveDisplay; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bShowLiveDisplay = value; }
        }

        #endregion

        #region LiveCaptureLastImage

        /// <summary>
        /// Gets or sets, if the last image of live mode is captured (see Sink property for more details)
        /// </summary>
        [Category("Video Control Properties")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool LiveCaptureLastImage
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_bCaptureLastImage; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bCaptureLastImage = value; }
        }

        #endregion

        #region DeviceTriggerAvailable

        /// <summary>
        /// Read only. Gets if a hardware trigger is available and if it possible to change it.
        /// If changeable, call <see cref="DeviceTrigger"/> to do so.
        /// </summary>
        [Browsable(false)]
        public bool DeviceTriggerAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return GrabberFunctions.gTriggerAvailable(get_grabber());
            }
        }

        #endregion

        #region DeviceTrigger
        /// <summary>
        /// Gets or sets if a hardware trigger is enabled.
        /// </summary>
        [Category("Device")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        public bool DeviceTrigger
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (checkDevice() == false)
                    return false; // No more exception

                if (!DeviceTriggerAvailable)
                {
                    if (DesignMode)
                        return false;

                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                }
                return GrabberFunctions.gGetTriggerEnable(get_grabber());
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (checkDevice())
                {
                    if (!DeviceTriggerAvailable)
                    {
                        if (m_bIntialising == false)
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                    }
                    else
                    {
                        if (!GrabberFunctions.gSetTriggerEnable(get_grabber(), value))
                        {
                            throw (ICException.create(ICException.ErrorCodes.OptionNotAvailable));
                        }
                    }
                }
            }
        }
        #endregion
        #region DeviceFlipHorizontalAvailable

        /// <summary>
        /// Read only. Gets if a device flip horizontal is available and if it possible to change it.
        /// If changeable, call <see cref="DeviceFlipHorizontal"/> to do so.
        /// </summary>
        [Browsable(false)]
        public bool DeviceFlipHorizontalAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return GrabberFunctions.gFlipHAvailable(get_grabber());
            }
        }

        #endregion

        #region DeviceFlipHorizontal

        /// <summary>
        /// Gets or sets if the frame data from the device is flipped horizontally
        /// </summary>
        [Browsable(false)]
        public bool DeviceFlipHorizontal
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (checkDevice() == false)
                    return false; // No more exception

                if (!DeviceFlipHorizontalAvailable)
                {
                    if (DesignMode)
                        return false;
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                }

                return GrabberFunctions.gGetFlipH(get_grabber());
            }

            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (checkDevice())
                {
                    if (!DeviceFlipHorizontalAvailable)
                    {
                        if (m_bIntialising == false)
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                    }
                    else
                    {
                        if (LiveVideoRunning)
                            throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode));

                        if (!GrabberFunctions.gSetFlipH(get_grabber(), value))
                        {
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                        }
                    }
                }
            }
        }
        #endregion

        #region DeviceFlipVerticalAvailable

        /// <summary>
        /// Read only. Gets if a device flip vertical is available and if it possible to change it.
        /// If changeable, call <see cref="DeviceFlipVertical"/> to do so.
        /// </summary>
        [Browsable(false)]
        public bool DeviceFlipVerticalAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return GrabberFunctions.gFlipVAvailable(get_grabber());
            }
        }

        #endregion

        #region DeviceFlipVertical

        /// <summary>
        /// Gets or sets if the frame data from the device is flipped vertically
        /// </summary>
        [Browsable(false)]
        public bool DeviceFlipVertical
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (checkDevice() == false)
                    return false; // No more exception
                if (!DeviceFlipVerticalAvailable)
                {
                    if (DesignMode)
                        return false;
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                }


                return GrabberFunctions.gGetFlipV(get_grabber());
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (checkDevice())
                {
                    if (!DeviceFlipVerticalAvailable)
                    {
                        if (m_bIntialising == false)
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                    }
                    else
                    {
                        if (LiveVideoRunning)
                            throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode));
                        if (!GrabberFunctions.gSetFlipV(get_grabber(), value))
                        {
                            throw (ICException.create(ICException.ErrorCodes.OptionNotAvailable));
                        }
                    }
                }
            }
        }
        #endregion
        #region DeviceValid
        /// <summary>
        /// Gets/checks if the device is ok and a devive is opened.
        /// True if the device is open and can be used.
        /// False if the <see cref="DisplayDataTypes.VideoCaptureDevice"/> is lost or no device is open.
        /// </summary>
        [Browsable(false)]
        public bool DeviceValid
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (GrabberFunctions.gIsDevValid(get_grabber()) && GrabberFunctions.gIsDevOpen(get_grabber()))
                    return true;
                return false;
            }
        }
        #endregion

        #region LivePause

        /// <summary>
        /// Suspends/ Resumes the live mode.
        /// </summary>
        /// <returns>True, when live mode is paused, false when running</returns>
        [DefaultValue(false)]
        [Category("Video Control Properties")]
        [Browsable(true)]
        public bool LivePause
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return GrabberFunctions.gIsLiveSuspended(get_grabber());
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                GrabberFunctions.gSuspendLive(get_grabber(), value);
            }
        }
        #endregion
        #region SignalDetectedAvailable
        /// <summary>
        /// True, when ICImagingControl.SignalDetected can be called.
        /// </summary>
        /// <remarks></remarks>
        [Browsable(false)]
        public bool SignalDetectedAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return GrabberFunctions.gSignalSignaled(get_grabber());
            }
        }
        #endregion

        #region SignalDetected

        /// <summary>
        /// Property function to query if a signal is available in the current input channel. If the input channel 
        /// type applies the mechanism (esp. frame grabbers) a signal 'trigger' state is returned. If the input 
        /// channel does not support the mechanism, true or false will be returned. True, when the signal detection 
        /// is not working (eg with web cams), false when the signal detection is working but no signal is detected.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Browsable(false)]
        public bool SignalDetected
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                if (!SignalDetectedAvailable)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);

                return GrabberFunctions.gGetSignalDetected(get_grabber());
            }
        }
        #endregion

        #region deviceCountOfFramesDropped
        [Browsable(false)]
        public int DeviceCountOfFramesDropped
        {
            get
            {
                checkDevice();
                return GrabberFunctions.gGetNumberOfFramesDropped(get_grabber());
            }
        }
        #endregion

        #region deviceCountOfFramesNotDropped
        [Browsable(false)]
        public int DeviceCountOfFramesNotDropped
        {
            get
            {
                checkDevice();
                return GrabberFunctions.gGetNumberOfFramesNotDropped(get_grabber());
            }
        }


        #endregion

        #region ShowPropertyDialog

        public void ShowPropertyDialog(IWin32Window owner)
        {
            IntPtr hwnd;

            if (owner != null)
                hwnd = owner.Handle;
            else
                hwnd = IntPtr.Zero;

            ShowPropertyDialog(hwnd);
        }

        public void ShowPropertyDialog()
        {
            ShowPropertyDialog(Handle);
        }

        #endregion

        #region ShowDeviceSettingsDialog

        /// <summary>
        /// Shows the device settings dialog.
        /// </summary>
        /// <remarks></remarks>
        public DialogResult ShowDeviceSettingsDialog(IWin32Window owner)
        {
            IntPtr hwnd;

            if (owner != null)
                hwnd = owner.Handle;
            else
                hwnd = IntPtr.Zero;

            return ShowDeviceSettingsDialog(hwnd);
        }

        public DialogResult ShowDeviceSettingsDialog()
        {
            return ShowDeviceSettingsDialog(Handle);
        }

        #endregion

        #region Display

        /// <summary>
        /// Displays the last captured frame. Only applicable in non-live mode.
        /// In order to access the image data etc., the sink type must be set in <see cref="ICImagingControl.Sink"/>.
        /// The parameterless <see cref="ICImagingControl.Sink"/> handles the image data internally and performs no
        /// exposure to the user application. A <see cref="FrameHandlerSink"/> exposes an image ring buffer.
        /// </summary>
        public void Display()
        {
            // The last capture takes the place of a frame shown by DisplayImageBuffer or of the last live picture
            if (m_pFHSStub != null && m_pFHSStub.LastAcquiredBuffer != null)
                flush_current_display_buffer();
            if (m_pFHSStub != null)
                m_pCurrentDisplayBuffer = m_pFHSStub.LastAcquiredBuffer;
            else
                m_pCurrentDisplayBuffer = null;
            Invalidate();
        }

        #endregion

        #region DisplayImageBuffer

        public void DisplayImageBuffer(IFrame frame)
        {
            m_pCurrentDisplayBuffer = null;

            lock (current_display_mtx_)
            {
                if (current_display_bitmap_ != null)
                {
                    if ((current_display_bitmap_.PixelFormat != frame.FrameType.PixelFormat) || (current_display_bitmap_.Size != frame.FrameType.Size))
                    {
                        current_display_bitmap_.Dispose();

                        current_display_bitmap_ = frame.CreateBitmapCopy();
                    }
                    else if (frame.FrameType.PixelFormat != PixelFormat.Format8bppIndexed)
                    {
                        using (Graphics g = Graphics.FromImage(current_display_bitmap_))
                        using (Bitmap wrap = frame.CreateBitmapWrap())
                        {
                            g.DrawImageUnscaled(wrap, 0, 0);
                        }
                    }
                    else
                    {
                        current_display_bitmap_.Dispose();

                        current_display_bitmap_ = frame.CreateBitmapCopy();
                    }
                }
                else
                    current_display_bitmap_ = frame.CreateBitmapCopy();
                Invalidate();
            }
        }

        public void DisplayImageBuffer(ImageBuffer pBuf)
        {
            flush_current_display_buffer();
            m_pCurrentDisplayBuffer = pBuf;
            Invalidate();
        }

        public void DisplayImageBufferClear()
        {
            flush_current_display_buffer();
            Invalidate();
        }
        #endregion

        #region AVI capture

        [Obsolete("Use AviCompressor.AviCompressors")]
        public AviCompressor[] AviCompressors
        {
            get { return AviCompressor.AviCompressors; }
        }

        #endregion

        #region MemorySnapImage(s)
        /// <summary>
        /// Captures a number of image and adds it to the image ring buffer.
        /// </summary>
        [Obsolete("Use the methods on the actual sink")]
        public void MemorySnapImage(int timeoutInMs)
        {
            MemorySnapImageSequence(1, timeoutInMs);
        }

        /// <summary>
        /// Captures a number of image and adds it to the image ring buffer.
        /// </summary>
        [Obsolete("Use the methods on the actual sink")]
        public void MemorySnapImage()
        {
            MemorySnapImageSequence(1);
        }

        /// <summary>
        /// Captures a number of image and adds it to the image ring buffer.
        /// </summary>
        /// <param name="count"></param>
        /// <param name="timeoutInMs"></param>
        [Obsolete("Use the methods on the actual sink")]
        public void MemorySnapImageSequence(int count, int timeoutInMs)
        {
            checkDevice();

            if (m_pFHSStub == null)
                throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink));

            bool restoreState, bWasPrepared;

            if (LiveVideoRunning)
            {
                m_pFHSStub.SnapImageSequence(count, timeoutInMs);
            }
            else
            {

                bWasPrepared = IsLivePrepared;

                LiveStart();

                try
                {
                    m_pFHSStub.SnapImageSequence(count, timeoutInMs);
                }
                finally
                {

                    if (bWasPrepared)
                    {
                        LiveSuspend();
                    }
                    else
                    {
                        restoreState = m_bCaptureLastImage;

                        try
                        {
                            m_bCaptureLastImage = false;
                            LiveStop();
                        }
                        catch (ICException)
                        {
                        }

                        m_bCaptureLastImage = restoreState;

                    }
                }
            }
        }

        /// <summary>
        /// Captures a number of image and adds it to the image ring buffer.
        /// </summary>
        /// <param name="count"></param>
        [Obsolete("Use the methods on the actual sink")]
        public void MemorySnapImageSequence(int count)
        {
            MemorySnapImageSequence(count, -1);
        }
        #endregion

        #region ImageBuffers
        /// <summary>
        /// Returns a array of all image buffers in ring buffer.
        /// </summary>
        /// <returns></returns>
        [Browsable(false)]
        [Obsolete("Use the methods on the actual sink")]
        public ImageBuffer[] ImageBuffers
        {
            get
            {
                FrameHandlerSink h = m_pFHSStub;
                if (h == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                return h.ImageBuffers;
            }
        }
        #endregion

        #region ImageWidth
        /// <summary>
        /// Returns the width of the current media type.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Use the methods on the actual sink")]
        public int ImageWidth
        {
            get { return ImageSize.Width; }
        }
        #endregion

        #region ImageHeight

        [Browsable(false)]
        [Obsolete("Use the methods on the actual sink")]
        public int ImageHeight
        {
            get { return ImageSize.Height; }
        }
        #endregion

        #region ImageBitsPerPixel
        /// <summary>
        /// Returns the bits per pixel of the current media type.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Use the methods on the actual sink")]
        public int ImageBitsPerPixel
        {
            get
            {
                var h = m_pFHSStub;
                if (h == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                FrameType ft = h.FrameType;
                if (ft == null)
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailable));

                return ft.BitsPerPixel;
            }
        }
        #endregion

        #region ImageRingBufferSize

        /// <summary>
        /// Gets/sets the size of image buffer ring.
        /// </summary>
        [DefaultValue(5)]
        [Browsable(true)]
        [Category("Video Control Properties")]
        [Obsolete("Use the methods on the actual sink")]
        public int ImageRingBufferSize
        {
            get
            {
                FrameHandlerSink h = m_pFHSStub;
                if (h == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                return h.BufferCount;
            }

            set
            {
                var h = m_pFHSStub;
                if (h == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                h.BufferCount = value;
            }
        }

        #endregion



        #region ImageActiveBuffer
        /// <summary>
        /// Returns the current image buffer of the ring buffer.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Use the methods on the actual sink")]
        public ImageBuffer ImageActiveBuffer
        {
            get
            {
                FrameHandlerSink h = m_pFHSStub;
                if (h == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                return h.LastAcquiredBuffer;
            }
        }

        #endregion

        #region MemorySaveImage
        /// <summary>
        /// Saves the current image buffer to given file.
        /// </summary>
        /// <param name="filename">Absolute path to file. Please specify an image file, eg. Snap.bmp</param>
        [Obsolete("Use the methods on the actual sink")]
        public void MemorySaveImage(string filename)
        {
            if (filename == null)
            {

                throw new ArgumentNullException("filename");
            }


            ImageBuffer buffer = ImageActiveBuffer;
            if (buffer != null)
            {
                buffer.SaveAsBitmap(filename);
            }
            else
            {
                throw (ICException.create(ICException.ErrorCodes.NoImageBufferAvailable));
            }
        }
        #endregion

        #region LiveCaptureContinuous

        /// <summary>
        /// Header
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        [Category("Video Control Properties")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Obsolete("Use the methods on the actual sink")]
        public bool LiveCaptureContinuous
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                FrameHandlerSink f = m_pFHSStub;
                if (f == null)
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink));

                return (!f.SnapMode);
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                FrameHandlerSink f = m_pFHSStub;
                if (f == null)
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink));

                f.SnapMode = !value;
            }
        }
        #endregion
        #region LiveCapturePause

        /// <summary>
        /// Header
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        [DefaultValue(false)]
        [Browsable(true)]
        [Category("Video Control Properties")]
        [Obsolete("Use the methods on the actual sink")]
        public bool LiveCapturePause
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var sink = m_pBaseSinkPtr;
                if (sink == null)
                    return false;

                return (!sink.SinkModeRunning);
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                var sink = m_pBaseSinkPtr;
                if (sink == null)
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailable));
                sink.SinkModeRunning = !value;
            }
        }

        #endregion

        #region AviStartCapture

        /// <summary>
        /// Starts an avi capture.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="AviCompressorName"></param>
        [Obsolete("Use the MediaStreamSink")]
        public void AviStartCapture(string filename, string AviCompressorName)
        {
            if (AviCompressorName == null)
            {
                throw new ArgumentNullException("AviCompressorName");
            }


            if (filename == null)
            {

                throw new ArgumentNullException("filename");
            }


            foreach (AviCompressor comp in AviCompressors)
            {

                if (comp.Name.Equals(AviCompressorName))
                {
                    AviStartCapture(filename, comp);
                    return;
                }
            }

            throw new ArgumentException("Codec name not found.", "AviCompressorName");
        }

        [Obsolete("Use the MediaStreamSink")]
        public void AviStartCapture(string filename, AviCompressor aviComp)
        {
            if (aviComp == null)
            {
                throw new ArgumentNullException("aviComp");
            }


            if (filename == null)
            {

                throw new ArgumentNullException("filename");
            }

            if (GrabberFunctions.gIsLive(get_grabber()))
                LiveStop();

            m_pAviCaptureTemp = Sink;

            MediaStreamSink aviCapt = new MediaStreamSink(aviComp, filename);
            if (m_pAviCaptureTemp != null)
                aviCapt.SinkModeRunning = m_pAviCaptureTemp.SinkModeRunning;

            Sink = aviCapt;

            try
            {
                LiveStart();
            }
            catch (ICException ex)
            {
                Sink = m_pAviCaptureTemp;
                throw ex;
            }
        }
        #endregion

        #region AviStopCapture

        /// <summary>
        /// Stops an avi capture.
        /// </summary>
        [Obsolete("Use the MediaStreamSink")]
        public void AviStopCapture()
        {
            if (m_pAviCaptureTemp != null && GrabberFunctions.gIsLive(get_grabber()))
            {
                try
                {
                    LiveStop();
                }
                catch (ICException ex)
                {
                    Sink = m_pAviCaptureTemp;
                    m_pAviCaptureTemp = null;
                    throw ex;
                }

                Sink = m_pAviCaptureTemp;
                m_pAviCaptureTemp = null;
            }
        }

        #endregion
        #region ScrollbarsEnabled

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Control Properties")]
        public bool ScrollbarsEnabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return base.AutoScroll; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { this.AutoScroll = value; }
        }

        #endregion

        #region LiveDisplayZoomFactor

        /// <summary>
        /// Gets or sets the zoom factor for live display.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Category("Control Properties")]
        [DefaultValue(1.0f)]
        [Browsable(true)]
        public float LiveDisplayZoomFactor
        {
            get
            {
                return m_ZoomFactor;
            }
            set
            {
                if (LiveDisplayDefault == true)
                {
                    if (m_bIntialising == false && DesignMode == false)
                        throw ICException.create(ICException.ErrorCodes.OptionNotAvailable_LiveDisplayDefault);
                    else
                        m_ZoomFactor = value;
                }
                else
                {
                    m_ZoomFactor = value;
                    UpdateZoomFactor();
                }
            }
        }
        #endregion

        #region LiveDisplayDefault

        /// <summary>
        /// Gets or sets if using the default live display size (input format of the device) or the user specific.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Control Properties")]
        public bool LiveDisplayDefault
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return GrabberFunctions.gGetLiveDisplayDefault(get_grabber()); }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.AutoScrollPosition = Point.Empty;
                GrabberFunctions.gSetLiveDisplayDefault(get_grabber(), value);
                if (value == true)
                {
                    // Reset to auto size.
                    m_LiveDisplaySize.Width = -1;
                    m_LiveDisplaySize.Height = -1;
                    m_ZoomFactor = 1.0f;
                }
                UpdateAutoScrollMargins();
            }
        }

        #endregion

        #region LiveDisplaySize
        /// <summary>
        /// Sets/gets the size of the live display (only when <b>LiveDisplyaDefault</b> is false).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Size LiveDisplaySize
        {
            get
            {
                if (LiveDisplayDefault)
                {
                    if (DesignMode)
                        return new Size(0, 0);
                    return getCurrentVideoDataDim();
                }

                if (m_LiveDisplaySize.Width == -1)
                    return getCurrentVideoDataDim();

                return m_LiveDisplaySize;
            }
            set
            {
                if (LiveDisplayDefault)
                {
                    if (m_bIntialising == false)
                    {
                        throw ICException.create(ICException.ErrorCodes.OptionNotAvailable_LiveDisplayDefault);
                    }
                }
                else
                {
                    m_LiveDisplaySize = value;

                    // Reset the scroll position to top-left, to prevent unnecessary scrolling/control movement.
                    Point lastPos = this.AutoScrollPosition;
                    this.AutoScrollPosition = new Point(0, 0);

                    GrabberFunctions.gSetLiveDisplaySize(get_grabber(), value.Width, value.Height);
                    UpdateAutoScrollMargins();

                    Invalidate();

                    int top = -lastPos.Y;
                    int left = -lastPos.X;

                    Point pt = new Point(left, top);
                    this.AutoScrollPosition = pt;
                }
            }
        }

        #endregion

        #region LiveDisplayPosition

        [Category("Control Properties")]
        [Browsable(true)]
        public Point LiveDisplayPosition
        {
            get { return GrabberFunctions.gGetLiveDisplayPosition(get_grabber()); }
            set
            {
                GrabberFunctions.gSetLiveDisplayPosition(get_grabber(), value.X, value.Y);
                UpdateAutoScrollMargins();
                Invalidate();
            }
        }

        #endregion

        #region LiveDisplayTop

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int LiveDisplayTop
        {
            get { return LiveDisplayPosition.Y; }
            set
            {
                Point p = LiveDisplayPosition;
                p.Y = value;
                LiveDisplayPosition = p;
            }
        }

        #endregion

        #region LiveDisplayLeft

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LiveDisplayLeft
        {
            get { return LiveDisplayPosition.X; }
            set
            {
                Point p = LiveDisplayPosition;
                p.X = value;
                LiveDisplayPosition = p;
            }
        }

        #endregion

        #region LiveDisplayHeight

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int LiveDisplayHeight
        {
            get { return LiveDisplaySize.Height; }
            set
            {
                Size sz = LiveDisplaySize;
                sz.Height = value;
                LiveDisplaySize = sz;
            }
        }

        #endregion

        #region LiveDisplayWidth

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LiveDisplayWidth
        {
            get { return LiveDisplaySize.Width; }
            set
            {
                Size sz = LiveDisplaySize;
                sz.Width = value;
                LiveDisplaySize = sz;
            }
        }

        #endregion

        #region ExternalTransportAvailable
        [Browsable(false)]
        [Obsolete]
        public bool ExternalTransportAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                checkDevice();
                return false;
            }
        }
        #endregion
        #region ExternalTransportMode
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Obsolete]
        public ExternalTransportModes ExternalTransportMode
        {
            get
            {
                checkDevice();

                throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
            }

            set
            {
                checkDevice();

                throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
            }
        }

        #endregion

        #region MemoryCurrentGrabberColorformat

        /// <summary>
        /// Gets or sets the video format of the frames the the sink should receive. Use <see cref="FrameHandlerSink.FrameTypes"/> instead.
        /// </summary>
        [DefaultValue(ICImagingControlColorformats.ICRGB24)]
        [Browsable(true)]
        [Category("Video Control Properties")]
        [Obsolete("Use the Sink to query for FrameTypes of the frames received")]
        public ICImagingControlColorformats MemoryCurrentGrabberColorformat
        {
            get
            {
                FrameHandlerSink f = m_pFHSStub;
                if (f == null)
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink));

                FrameType ft = f.FrameType;
                if (ft == null)
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailable));

                ICImagingControlColorformats ret = ColorSpaceUtilities.ColorformatFromMediaSubType(ft.Subtype);
                if (ret == ICImagingControlColorformats.IncompatibleColorformat)
                {
                    throw (ICException.create(ICException.ErrorCodes.OptionNotAvailable));
                }

                return ret;
            }

            set
            {
                FrameHandlerSink f = m_pFHSStub;
                if (f == null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink);

                if (GrabberFunctions.gIsLive(get_grabber()))
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

                var fts = f.FrameTypes;
                fts.Clear();
                fts.Add(new FrameType(ColorSpaceUtilities.MediaSubTypeFromColorformat(value)));
            }
        }
        #endregion

        #region MemoryPixelFormat

        /// <summary>
        /// Gets or sets the video format of the frames the the sink should receive. Use <see cref="FrameHandlerSink.FrameTypes"/> instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Obsolete("Use the Sink to query for FrameTypes of the frames received")]
        public PixelFormat MemoryPixelFormat
        {
            get
            {
                return ColorSpaceUtilities.ColorformatToPixelFormat(MemoryCurrentGrabberColorformat);
            }
            set
            {
                MemoryCurrentGrabberColorformat = ColorSpaceUtilities.PixelFormatToColorformat(value);
            }
        }
        #endregion



        #region OverlayUpdateEventEnable

        [Category("Video Control Properties")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool OverlayUpdateEventEnable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return GrabberFunctions.gIsListenerCallbackFlagSet(get_grabber(),
                    m_pListener.getListener(),
                    ECallbackFlags.ECallbackFlags_OVERLAY_UPDATE);
            }

            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (value == true)
                {
                    if (!GrabberFunctions.gIsListenerCallbackFlagSet(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_OVERLAY_UPDATE))
                        GrabberFunctions.gSetListenerCallbackFlags(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_OVERLAY_UPDATE);
                }
                else
                    GrabberFunctions.gResetListenerCallbackFlags(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_OVERLAY_UPDATE);
            }
        }

        #endregion

        #region OverlayBitmap

        [Browsable(false)]
        [Obsolete("Use OverlayBitmap[PathPositions.Device]")]
        public OverlayBitmap this[PathPositions pos]
        {
            get
            {
                switch (pos)
                {
                    case PathPositions.Device:
                        {
                            return overlay_bitmaps_[0];
                        }

                    case PathPositions.Sink:
                        {
                            return overlay_bitmaps_[1];
                        }
                    case PathPositions.Display:
                        {
                            return overlay_bitmaps_[2];
                        }

                    default:
                        {
                            throw new ArgumentException("pos");
                        }
                }
            }
        }

        [Obsolete("Use OverlayBitmap[PathPositions.Device]")]
        [Browsable(false)]
        public OverlayBitmap OverlayBitmap
        {
            get { return overlay_bitmaps_[0]; }
        }

        #endregion

        #region OverlayBitmapPosition
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PathPositions OverlayBitmapPosition
        {
            get
            {
                return (PathPositions)GrabberFunctions.gGetOverlayBitmapPathPosition(get_grabber());
            }
            set
            {
                if (!GrabberFunctions.gIsLive(get_grabber()) && !GrabberFunctions.gIsPrepared(get_grabber()))
                    GrabberFunctions.gSetOverlayBitmapPathPosition(get_grabber(), (uint)value);
                else
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
            }
        }
        #endregion
        #region OverlayBitmapAtPath

        [Browsable(false)]
        public OverlayGetter OverlayBitmapAtPath
        {
            get
            {
                return new OverlayGetter(this);
            }
        }

        #endregion

        #region I2CAvailable
        [Browsable(false)]
        public bool I2CAvailable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (checkDevice() == false)
                    return false;
                return GrabberFunctions.gIsI2CAvailable(get_grabber());
            }
        }
        #endregion

        #endregion

        #region Events

        #region DeviceLost


        public sealed class DeviceLostEventArgs : EventArgs
        {
            public Device Device;

            internal DeviceLostEventArgs(Device device)
            {
                Device = device;
            }
        }


        public event EventHandler<DeviceLostEventArgs> DeviceLost;


        protected void raise_DeviceLost(object sender, DeviceLostEventArgs e)
        {
            DeviceLost?.Invoke(sender, e);
        }
        #endregion

        #region ImageAvailable

        public sealed class ImageAvailableEventArgs : EventArgs
        {
            public int bufferIndex;

            public int frameNumber;

            public ImageBuffer ImageBuffer;

            internal ImageAvailableEventArgs(int bufIdx, ImageBuffer buf, int frmNumber)
            {
                bufferIndex = bufIdx;
                frameNumber = frmNumber;
                ImageBuffer = buf;
            }
        }

        public event EventHandler<ImageAvailableEventArgs> ImageAvailable;

        protected void raise_ImageAvailable(object sender, ImageAvailableEventArgs e)
        {
            ImageAvailable?.Invoke(sender, e);
        }
        #endregion

        #region OverlayUpdate

        public sealed class OverlayUpdateEventArgs : EventArgs
        {
            public OverlayBitmap overlay;

            public double sampleStartTime;

            public double sampleEndTime;

            internal OverlayUpdateEventArgs(OverlayBitmap ovp, double SampleStart, double SampleEnd)
            {
                overlay = ovp;
                sampleStartTime = SampleStart;
                sampleEndTime = SampleEnd;
            }
        }

        public event EventHandler<OverlayUpdateEventArgs> OverlayUpdate;

        protected void raise_OverlayUpdate(object sender, OverlayUpdateEventArgs e)
        {
            OverlayUpdate?.Invoke(sender, e);
        }
        #endregion

        #region DeviceListChanged

        public event EventHandler DeviceListChanged;

        protected void raise_DeviceListChanged(object sender, EventArgs e)
        {
            DeviceListChanged?.Invoke(sender, e);
        }

        #endregion

        #region LivePrepared

        public event EventHandler LivePrepared;

        protected void raise_LivePrepared(object sender, EventArgs e)
        {
            LivePrepared?.Invoke(sender, e);
        }

        #endregion

        #endregion

        #region FrameFilters

        #region FrameFilterInfos

        [Browsable(false)]
        public FrameFilterInfo[] FrameFilterInfos
        {
            get { return FrameFilterInfo.FrameFilterInfos; }
        }

        #endregion

        #region FrameFilterCreate

        public FrameFilter FrameFilterCreate(FrameFilterImpl filter)
        {
            return FrameFilter.Create(filter);
        }

        public FrameFilter FrameFilterCreate(FrameFilterInfo info)
        {
            return FrameFilter.Create(info);
        }

        public FrameFilter FrameFilterCreate(string name, string module)
        {
            return FrameFilter.Create(name, module);
        }

        public FrameFilter FrameFilterCreate(string name)
        {
            return FrameFilter.Create(name, null);
        }

        #endregion

        #region DeviceFrameFilters

        [Browsable(false)]
        public FrameFilters DeviceFrameFilters
        {
            get { return m_pDeviceFrameFilters; }
        }

        #endregion

        #region DisplayFrameFilters

        [Browsable(false)]
        public FrameFilters DisplayFrameFilters
        {
            get { return m_pDisplayFrameFilters; }
        }

        #endregion

        #endregion

        #region LiveDisplayOutputWidth
        [Browsable(false)]
        public int LiveDisplayOutputWidth
        {
            get { return LiveDisplayOutputSize.Width; }
        }
        #endregion

        #region LiveDisplayOutputHeight

        [Browsable(false)]
        public int LiveDisplayOutputHeight
        {
            get { return LiveDisplayOutputSize.Height; }
        }
        #endregion

        #region Sink

        [Browsable(false)]
        public BaseSink Sink
        {
            get
            {
                return m_pBaseSinkPtr;
            }
            set
            {
                if (GrabberFunctions.gIsLive(get_grabber()))
                {
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                }

                m_pFHSStub = null;
                m_pBaseSinkPtr = value;
                if (value != null && value.SinkType == BaseSinkTypes.FrameHandlerSink)
                {
                    m_pFHSStub = value as FrameHandlerSink;
                }
            }
        }

        #endregion

        #region MediaStreamContainers

        /// <summary>
        /// Returns all installed media stream containers.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Use MediaStreamContainer.MediaStreamContainers")]
        public MediaStreamContainer[] MediaStreamContainers
        {
            get
            {
                return MediaStreamContainer.MediaStreamContainers;
            }
        }

        #endregion

        #region LiveShowLastBuffer

        /// <summary>
        /// Show or hide the last image after live mode stopped.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        [DefaultValue(true)]
        [Category("Control Properties")]
        [Browsable(true)]
        public bool LiveShowLastBuffer
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_bShowLastBuffer; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bShowLastBuffer = value; }
        }

        #endregion

        #region AutoScroll

        [Browsable(true)]
        public override bool AutoScroll
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return base.AutoScroll;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                base.AutoScroll = value;
                if (value == true)
                {
                    UpdateAutoScrollMargins();
                }
            }
        }

        #endregion

        #region Events/Methods to call events

        internal delegate void InvokeDeviceListChangedDelegate();

        internal void InvokeDeviceListChanged()
        {
            raise_DeviceListChanged(this, EventArgs.Empty);
        }

        internal delegate void InvokeDeviceLostDelegate();

        internal delegate void InvokeImageAvailableDelegate(int index, int frmNumber);

        internal void InvokeLivePrepared()
        {
            raise_LivePrepared(this, new EventArgs());
        }

        internal void InvokeImageAvailable(int index, int frmNumber)
        {
            if (m_pFHSStub != null)
            {
                ImageAvailableEventArgs e = null;

                var buffers = m_pFHSStub.ImageBuffers;
                if (buffers != null)
                {
                    e = new ImageAvailableEventArgs(index, buffers[index], frmNumber);
                }

                if (ImageAvailableExecutionMode == EventExecutionMode.MultiThreaded)
                {
                    this.raise_ImageAvailable(this, e);
                }
                else
                {
                    try
                    {
                        this.raise_ImageAvailable(this, e);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Caught exception from ImageAvailable event handler:");
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                    }
                }
            }
        }

        internal void InvokeOverlayUpdate(int pos, double sampleStartTime, double sampleEndTime)
        {
            OverlayBitmap bp = this[(PathPositions)pos];
            if (bp != null)
                raise_OverlayUpdate(this, new OverlayUpdateEventArgs(bp, sampleStartTime, sampleEndTime));
        }
        #endregion

        #region Protected Overrides

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x20:
                    {
                        // WM_SETCURSOR
                        Cursor.Current = this.Cursor;
                        m.Result = new System.IntPtr(1);
                        break;
                    }


                case 0x203: // WM_LBUTTONDBLCLK
                    {
                        OnMouseDown(new MouseEventArgs(MouseButtons.Left, 2, (int)(ushort)m.LParam.ToInt32(),
                                    (int)(ushort)(m.LParam.ToInt32() >> 16), 0));
                        _dblClickState |= MouseButtons.Left;

                        break;
                    }


                case 0x206: // WM_RBUTTONDBLCLK
                    {
                        OnMouseDown(new MouseEventArgs(MouseButtons.Right, 2, (int)(ushort)m.LParam.ToInt32(),
                                    (int)(ushort)(m.LParam.ToInt32() >> 16), 0));
                        _dblClickState |= MouseButtons.Right;

                        break;
                    }


                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (current_display_mtx_)
            {
                Bitmap display_bitmap = current_display_bitmap_;

                if (display_bitmap == null)
                {
                    IFrame display_buffer;
                    if (m_bShowLiveDisplay == false)
                    {
                        display_buffer = m_pCurrentDisplayBuffer;
                    }
                    else
                    {
                        display_buffer = null;
                        if (GrabberFunctions.gIsLive(get_grabber()) == false)
                        {
                            var fh = m_pFHSStub;
                            if (fh != null)
                            {
                                display_buffer = fh.LastAcquiredBuffer;
                            }
                        }
                    }

                    if (display_buffer != null)
                    {
                        try
                        {
                            display_bitmap = display_buffer.CreateBitmapWrap();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (display_bitmap == null)
                    {
                        m_pCurrentDisplayBuffer = null; // Release display image if previous attempt to display caused exception.

                        base.OnPaint(e);

                        return;
                    }
                }

                try
                {
                    var where = LiveDisplayPosition;
                    Point pos = where;

                    // Correct the display position when AutoScroll is enabled
                    if (this.AutoScroll)
                    {
                        pos = where + new Size(this.AutoScrollPosition);
                    }

                    Graphics g = e.Graphics;

                    if (m_LiveDisplaySize.Width != -1 && m_LiveDisplaySize.Height != -1)
                    {
                        var rect = new Rectangle(pos, m_LiveDisplaySize);
                        g.DrawImage(display_bitmap, rect);
                    }
                    else
                    {
                        g.DrawImage(display_bitmap, pos);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (display_bitmap != current_display_bitmap_)
                        display_bitmap.Dispose();
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Point lpos = LiveDisplayPosition;

            if (AutoScroll)
            {
                lpos = lpos + new Size(AutoScrollPosition);
            }

            var where = new Rectangle();

            if (m_LiveDisplaySize.Width != -1 && m_LiveDisplaySize.Height != -1)
            {
                where.Size = m_LiveDisplaySize;
            }
            else if (LiveDisplay && LiveVideoRunning)
            {
                // check if live video and use size from grabber
                where.Size = getCurrentVideoDataDim();
            }
            else
            {
                ValueType buf_dim = get_current_display_buffer_dim();
                if (buf_dim != null)
                {
                    where.Size = (Size)buf_dim;
                }
                else
                {
                    // default: background only
                    base.OnPaintBackground(pevent);
                    return;
                }
            }

            where.Offset(lpos);

            Rectangle area = pevent.ClipRectangle;
            var clipped = Rectangle.Intersect(where, area);

            // exclude the intersection of the image area and the clipping rectangle, then render the rest.
            // This prevents flickering, also makes it faster

            Region orig = pevent.Graphics.Clip;
            var clip = orig.Clone();

            clip.Exclude(clipped);

            pevent.Graphics.Clip = clip;

            base.OnPaintBackground(pevent);

            pevent.Graphics.Clip = orig;
            clip.Dispose();
            orig.Dispose();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the device.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool checkDevice()
        {
            if (m_pGrabber == null)
                throw new ObjectDisposedException("ICImagingControl");


            if (GrabberFunctions.gIsDevValid(get_grabber()) == false)
            {
                if (!(DesignMode || m_bIntialising))
                {
                    throw ICException.create(ICException.ErrorCodes.NoDeviceOpen);
                }
                return false;
            }
            if (GrabberFunctions.gIsDevOpen(get_grabber()) == false)
            {
                if (!(DesignMode || m_bIntialising))
                {
                    throw ICException.create(ICException.ErrorCodes.DeviceLost);
                }
                return false;
            }

            return true;
        }

        protected unsafe void registerWindowToLib([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      bool register)
        {
            if (register)
            {
                GrabberFunctions.gSetParent(get_grabber(), (HWND__*)Handle.ToPointer());
            }
            else
            {
                GrabberFunctions.gSetParent(get_grabber(), (HWND__*)IntPtr.Zero.ToPointer());
            }
        }

        #region ShouldSerialize

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeDevice()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeVideoNorm()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeVideoFormat()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeInputChannel()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeDeviceFrameRate()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeDeviceFlipHorizontal()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeDeviceFlipVertical()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeDeviceTrigger()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeExternalTransportMode()
        {
            return false;
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool ShouldSerializeSink()
        {
            return false;
        }

        #endregion

        private DShowLib.Grabber* get_grabber()
        {
            DShowLib.Grabber* ret = m_pGrabber;
            if (ret == null)
                throw new ObjectDisposedException("ICImagingControl");

            return ret;
        }

        private ValueType get_current_display_buffer_dim()
        {

            lock (current_display_mtx_)
            {
                Bitmap b;
                if ((b = this.current_display_bitmap_) != null)
                    return b.Size;

                IFrame fr;
                if ((fr = m_pCurrentDisplayBuffer) != null)
                    return fr.FrameType.Size;
                return null;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool has_current_display_buffer()
        {
            return m_pCurrentDisplayBuffer != null || current_display_bitmap_ != null;
        }

        private void flush_current_display_buffer()
        {
            lock (current_display_mtx_)
            {
                m_pCurrentDisplayBuffer = null;
                if (current_display_bitmap_ != null)
                {
                    current_display_bitmap_.Dispose();
                    current_display_bitmap_ = null;
                }
            }
        }

        // This method updates the AutoScrollMinSize of the control
        // when the display size has changed (for instance a property like LiveDisplaySize has been modified).
        private void UpdateAutoScrollMargins()
        {
            if (AutoScroll)
            {
                Size sz = default;

                try
                {
                    if (LiveDisplayDefault == false)
                    {
                        sz = LiveDisplaySize;
                    }
                    else if ((GrabberFunctions.gIsLive(get_grabber()) || GrabberFunctions.gIsPrepared(get_grabber())) && LiveDisplay)
                    {
                        // check for live or a prepared pipeline with live display enabled
                        sz = LiveDisplayOutputSize;
                    }
                    else
                    {
                        ValueType buf_dim = get_current_display_buffer_dim();

                        if (buf_dim != null)
                        {
                            sz = (Size)buf_dim;
                        }
                        else
                        {
                            sz = Size;
                        }
                    }
                }
                catch (ICException)
                {
                    // Live display size cannot be determined because no device is opened!?
                    sz = new Size(320, 240);
                }

                // Add the live display position, which is normally (0,0) but maybe negative.
                // Otherwise parts of the control will not be displayed.
                Point p = LiveDisplayPosition;
                sz = sz + new Size(p);

                // Update the AutoScrollMinSize
                this.AutoScrollMinSize = sz;
            }
        }

        // This method updates the zoom factor and hence the LiveDisplaySize property.
        private void UpdateZoomFactor()
        {
            if (LiveDisplayDefault == false)
            {
                Size siz;

                Size dataSz;
                dataSz = getCurrentVideoDataDim();

                if (dataSz.IsEmpty == false)
                {
                    siz = new Size
                    {
                        Width = (int)(m_ZoomFactor * (double)dataSz.Width),
                        Height = (int)(m_ZoomFactor * (double)dataSz.Height)
                    };

                    if (m_LiveDisplaySize != siz)
                        LiveDisplaySize = siz;
                }
            }
        }

        internal void cleanup_prepared_stuff()
        {
            GrabberFunctions.gResetListenerCallbackFlags(get_grabber(), m_pListener.getListener(), ECallbackFlags.ECallbackFlags_PREPARE_CLOSE);

            BaseSink sink;
            if ((sink = this.m_pBaseSinkPtr) != null)
            {
                if (sink.m_AttachedControl != null)
                {
                    sink.PostDetach();
                }
            }

            GrabberFunctions.gSetBayerColorEnhImpGuid(get_grabber(), IntPtr.Zero);

            m_pDeviceFrameFilters.m_bReadOnly = false;
            GrabberFunctions.gSetSrcPreBayerConvFrameFilter(get_grabber(), IntPtr.Zero);


            m_pDisplayFrameFilters.m_bReadOnly = false;
        }
        #endregion

        #region Implementation of UserControl

        private System.ComponentModel.Container components = null;

        private MouseButtons _dblClickState;

        #region InitializeComponent

        private void InitializeComponent()
        {
        }
        #endregion

        #region MouseUp/Down/Move etc...

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Point pt = Control.MousePosition;
            pt = PointToClient(pt);
            if (AutoScroll)
            {
                var asp = AutoScrollPosition;
                // Necessary because if scrolling occurs the mouse position registerd within the app
                // must be corrected (shifted)
                pt.X = pt.X - asp.X;
                pt.Y = pt.Y - asp.Y;
            }

            var cloned = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
            base.OnMouseDown(cloned);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            var pt = PointToClient(Control.MousePosition);

            Point ptmod = pt;

            if (AutoScroll)
            {
                var asp = AutoScrollPosition;
                // Necessary because if scrolling occurs the mouse position registerd within the app
                // must be corrected (shifted)
                ptmod.X = ptmod.X - asp.X;
                ptmod.Y = ptmod.Y - asp.Y;
            }

            var cloned = new MouseEventArgs(e.Button, e.Clicks, ptmod.X, ptmod.Y, e.Delta);

            // the button was pressed in a different control => do not raise click event
            bool ok = pt.X >= 0 && pt.Y >= 0 && pt.X < Width && pt.Y < Height;

            if (ok)
            {
                if ((e.Button & _dblClickState) == 0)
                {
                    base.OnMouseClick(cloned);
                }
                else
                {
                    base.OnMouseDoubleClick(cloned);
                }
            }

            base.OnMouseUp(cloned);
            _dblClickState = MouseButtons.None;
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point pt = Control.MousePosition;
            pt = PointToClient(pt);
            if (AutoScroll)
            {
                var asp = AutoScrollPosition;

                // Necessary because if scrolling occurs the mouse position registerd within the app
                // must be corrected (shifted)
                pt.X = pt.X - asp.X;
                pt.Y = pt.Y - asp.Y;
            }

            var cloned = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
            base.OnMouseMove(cloned);
        }

        #endregion

        #region Disposable

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]
      bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose_impl();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    cleanup_resources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #endregion

        #region "NEW CODE"

        internal void BlockStopLiveFromManagedThread(int managedThreadId)
        {
            m_blockStopLiveFromManagedThread = managedThreadId;
        }
        #endregion
    }
}
