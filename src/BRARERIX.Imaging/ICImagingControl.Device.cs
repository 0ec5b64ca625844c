/*
 * Lets the imaging control choose and describe its capture device: the device itself, video
 * format, video norm, input channel, frame-rate availability, saved state, setup dialogs and VCD
 * properties. Every member works through the native grabber from get_grabber and the
 * GrabberFunctions wrappers. Most first call checkDevice and answer with an empty string, empty
 * array, false or null when it fails. The format, norm and input channel setters ignore bad values
 * while m_bIntialising is set and throw otherwise. Changes that alter the picture (device, format,
 * loaded state, settings dialog) end by updating scroll margins, plus the zoom factor except for
 * Device, and repainting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRARERIX.Imaging
{
    public unsafe partial class ICImagingControl
    {
        #region Device

        /// <summary>
        /// Gets or sets the name of the current video capture device. An empty string closes the device.
        /// </summary>
        [Category("Device")]
        [Browsable(true)]
        [TypeConverter(typeof(DeviceConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string Device
        {
            get
            {
                // DeviceCurrent builds a new Device wrapper on each call; the using disposes it
                // once the name is read, and no open device yields an empty string.
                using (Device dev = DeviceCurrent)
                    return dev != null ? dev.Name : "";
            }
            // Changing the device first ends live or prepared mode through LiveStop, so the
            // grabber never switches device while streaming; null and empty both close the device.
            set
            {
                DShowLib.Grabber* g = get_grabber();
                if (GrabberFunctions.gIsLive(g) || GrabberFunctions.gIsPrepared(g))
                    LiveStop();

                if (string.IsNullOrEmpty(value))
                {
                    GrabberFunctions.gCloseDev(g);
                }
                else if (!GrabberFunctions.gOpenDev(g, value))
                {
                    // A name that cannot be opened is ignored during initialisation or in the
                    // designer, returning before the margin update and repaint below; at run time
                    // it throws DeviceNotFound.
                    if (m_bIntialising || DesignMode)
                        return;
                    throw ICException.create(ICException.ErrorCodes.DeviceNotFound);
                }
                else if (!LiveDisplayDefault && m_LiveDisplaySize.Width != -1)
                {
                    // After a successful open, the stored live display size is applied to the new
                    // device; this is skipped when LiveDisplayDefault is set or the stored width
                    // is -1.
                    GrabberFunctions.gSetLiveDisplaySize(g, m_LiveDisplaySize.Width, m_LiveDisplaySize.Height);
                }

                // Reached after both a close and a successful open, so the scroll area and picture
                // follow the new device or its absence.
                UpdateAutoScrollMargins();
                Invalidate();
            }
        }

        /// <summary>
        /// Read only. The current video capture device, null if no device is open.
        /// </summary>
        [Browsable(false)]
        public Device DeviceCurrent
        {
            get
            {
                // Null from the grabber means no device is open; otherwise each read returns a
                // fresh Device wrapper, which its reader disposes, as the Device getter does.
                DShowLib.VideoCaptureDeviceItem* item = GrabberFunctions.gGetDev(get_grabber());
                if (item == null)
                    return null;
                return new Device(item);
            }
        }

        /// <summary>
        /// Read only. All video capture devices that are available.
        /// </summary>
        [Browsable(false)]
        public Device[] Devices
        {
            get
            {
                // The array length comes from the device count, then each slot is filled by index;
                // with no devices the result is an empty array, not null.
                Device[] ret = new Device[GrabberFunctions.gGetDeviceCount()];
                for (int i = 0; i < ret.Length; ++i)
                    ret[i] = new Device(GrabberFunctions.gGetDeviceItem(i));
                return ret;
            }
        }

        #endregion

        #region VideoFormat

        /// <summary>
        /// Gets or sets the video format of the current device, e.g. "RGB24 (640x480)".
        /// </summary>
        [Category("Device")]
        [Browsable(true)]
        [TypeConverter(typeof(VideoFormatConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string VideoFormat
        {
            get
            {
                // No open device and no current format both read as an empty string rather than
                // null.
                if (checkDevice() == false)
                    return "";

                DShowLib.VideoFormatItem* item = GrabberFunctions.gGetVideoFormat(get_grabber());
                if (item == null)
                    return "";
                // The temporary wrapper only supplies the name and is disposed right after.
                using (VideoFormat vf = new VideoFormat(item))
                    return vf.Name;
            }
            set
            {
                // Without an open device the assignment is silently dropped.
                if (checkDevice())
                {
                    DShowLib.Grabber* g = get_grabber();
                    // Unlike Device, this setter does not stop live mode itself; the caller has to
                    // call LiveStop before changing the format.
                    if (GrabberFunctions.gIsLive(g) || GrabberFunctions.gIsPrepared(g))
                        throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

                    // A rejected format string throws ArgumentException, except while
                    // m_bIntialising is set, where it is skipped without any zoom or repaint
                    // update.
                    if (!GrabberFunctions.gSetVideoFormat(g, value))
                    {
                        if (m_bIntialising == false)
                            throw new System.ArgumentException("Value not valid", "VideoFormat");
                        return;
                    }

                    // A new format can change the image size, so zoom, scroll margins and display
                    // are recomputed.
                    UpdateZoomFactor();
                    UpdateAutoScrollMargins();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Read only. The video formats of the current device.
        /// </summary>
        [Browsable(false)]
        public VideoFormat[] VideoFormats
        {
            get
            {
                // An empty array, not null, signals no device, so callers can iterate without a
                // null check.
                if (checkDevice() == false)
                    return new VideoFormat[0];

                // Each native item pointer gets its own VideoFormat wrapper, kept in the grabber's
                // order.
                DShowLib.VideoFormatItem*[] items = GrabberFunctions.gGetVideoFormats(get_grabber());
                VideoFormat[] ret = new VideoFormat[items.Length];
                for (int i = 0; i < items.Length; ++i)
                    ret[i] = new VideoFormat(items[i]);
                return ret;
            }
        }

        /// <summary>
        /// Read only. The video format descriptions (also the ROI capable ones) of the current device.
        /// </summary>
        [Browsable(false)]
        public VideoFormatDesc[] VideoFormatDescs
        {
            get
            {
                // Same no-device rule and wrapping loop as VideoFormats, over VideoFormatDescPtr
                // items.
                if (checkDevice() == false)
                    return new VideoFormatDesc[0];

                VideoFormatDescPtr*[] items = GrabberFunctions.gGetVideoFormatDescs(get_grabber());
                VideoFormatDesc[] ret = new VideoFormatDesc[items.Length];
                for (int i = 0; i < items.Length; ++i)
                    ret[i] = new VideoFormatDesc(items[i]);
                return ret;
            }
        }

        #endregion

        #region VideoNorm

        /// <summary>
        /// Gets or sets the video norm of the current device (only if <see cref="VideoNormAvailable"/>).
        /// </summary>
        [Category("Device")]
        [Browsable(true)]
        [TypeConverter(typeof(VideoNormConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string VideoNorm
        {
            get
            {
                // A device without video norm support reads as an empty string, the same as no
                // device.
                if (checkDevice() == false || !VideoNormAvailable)
                    return "";

                DShowLib.VideoNormItem* item = GrabberFunctions.gGetVideoNorm(get_grabber());
                if (item == null)
                    return "";
                using (VideoNorm vn = new VideoNorm(item))
                    return vn.Name;
            }
            set
            {
                if (checkDevice())
                {
                    // Unavailable norms throw OptionNotAvailable at run time but are ignored
                    // during initialisation; this check runs before the live check, so a live
                    // device without norms reports OptionNotAvailable.
                    if (!VideoNormAvailable)
                    {
                        if (m_bIntialising == false)
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                        return;
                    }

                    DShowLib.Grabber* g = get_grabber();
                    if (GrabberFunctions.gIsLive(g) || GrabberFunctions.gIsPrepared(g))
                        throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

                    // Unlike the format setter, a successful norm change triggers no zoom, margin
                    // or repaint update.
                    if (!GrabberFunctions.gSetVideoNorm(g, value) && m_bIntialising == false)
                        throw new System.ArgumentException("Value not valid", "VideoNorm");
                }
            }
        }

        /// <summary>
        /// Read only. The video norms of the current device.
        /// </summary>
        [Browsable(false)]
        public VideoNorm[] VideoNorms
        {
            get
            {
                // Both no device and no norm support give an empty array.
                if (checkDevice() == false || !VideoNormAvailable)
                    return new VideoNorm[0];

                DShowLib.VideoNormItem*[] items = GrabberFunctions.gGetVideoNorms(get_grabber());
                VideoNorm[] ret = new VideoNorm[items.Length];
                for (int i = 0; i < items.Length; ++i)
                    ret[i] = new VideoNorm(items[i]);
                return ret;
            }
        }

        #endregion

        #region InputChannel

        /// <summary>
        /// Gets or sets the input channel of the current device (only if <see cref="InputChannelAvailable"/>).
        /// </summary>
        [Category("Device")]
        [Browsable(true)]
        [TypeConverter(typeof(InputChannelConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string InputChannel
        {
            get
            {
                // A device without input channels reads as an empty string, the same as no device.
                if (checkDevice() == false || !InputChannelAvailable)
                    return "";

                DShowLib.AnalogChannelItem* item = GrabberFunctions.gGetInputChannel(get_grabber());
                if (item == null)
                    return "";
                using (InputChannel ic = new InputChannel(item))
                    return ic.Name;
            }
            set
            {
                if (checkDevice())
                {
                    if (!InputChannelAvailable)
                    {
                        if (m_bIntialising == false)
                            throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
                        return;
                    }

                    // There is no live or prepared check here, so the value reaches the grabber in
                    // any mode; failures throw ArgumentException except during initialisation, and
                    // no repaint follows.
                    if (!GrabberFunctions.gSetInputChannel(get_grabber(), value) && m_bIntialising == false)
                        throw new System.ArgumentException("Value not valid", "InputChannel");
                }
            }
        }

        /// <summary>
        /// Read only. The input channels of the current device.
        /// </summary>
        [Browsable(false)]
        public InputChannel[] InputChannels
        {
            get
            {
                if (checkDevice() == false || !InputChannelAvailable)
                    return new InputChannel[0];

                DShowLib.AnalogChannelItem*[] items = GrabberFunctions.gGetInputChannels(get_grabber());
                InputChannel[] ret = new InputChannel[items.Length];
                for (int i = 0; i < items.Length; ++i)
                    ret[i] = new InputChannel(items[i]);
                return ret;
            }
        }

        #endregion

        #region DeviceFrameRateAvailable

        /// <summary>
        /// Read only. True, when the current device offers a list of frame rates (<see cref="DeviceFrameRate"/>).
        /// </summary>
        [Browsable(false)]
        public bool DeviceFrameRateAvailable
        {
            // The attribute marshals the return value as a one-byte boolean; with no device the
            // answer is false.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                if (checkDevice() == false)
                    return false;
                return GrabberFunctions.gIsFrameRateListAvailable(get_grabber());
            }
        }

        #endregion

        #region Device state

        /// <summary>
        /// Returns the device, its settings and properties as XML string.
        /// </summary>
        public string SaveDeviceState()
        {
            // Without a device the state is an empty string; a null result from the grabber is
            // passed to throw_last_error with that grabber.
            if (checkDevice() == false)
                return "";

            DShowLib.Grabber* g = get_grabber();
            string xml = GrabberFunctions.gSaveDeviceState(g);
            if (xml == null)
                throw_last_error(g);
            return xml;
        }

        /// <summary>
        /// Restores a device state saved by <see cref="SaveDeviceState"/>.
        /// </summary>
        /// <param name="xml">the device state</param>
        /// <param name="openDevice">true: open the device named in the state; false: apply the settings to the current device</param>
        public void LoadDeviceState(string xml, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool openDevice)
        {
            if (xml == null)
                throw new ArgumentNullException("xml");

            // Null xml is refused before the grabber is touched; like the format setter, loading
            // is refused in live or prepared mode rather than stopping it.
            DShowLib.Grabber* g = get_grabber();
            if (GrabberFunctions.gIsLive(g) || GrabberFunctions.gIsPrepared(g))
                throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);

            // On failure the grabber goes to throw_last_error; on success zoom, margins and
            // display are refreshed, because the load can open another device or change the
            // format.
            if (!GrabberFunctions.gLoadDeviceState(g, xml, openDevice))
                throw_last_error(g);

            UpdateZoomFactor();
            UpdateAutoScrollMargins();
            Invalidate();
        }

        #endregion

        #region Dialogs

        public void ShowPropertyDialog(IntPtr hwnd)
        {
            // With no open device the call returns without showing anything.
            if (checkDevice() == false)
                return;

            // The window handle is reinterpreted as a native HWND pointer and passed to the
            // grabber with the request.
            GrabberFunctions.gShowVCDPropertyPage(get_grabber(), (HWND__*)hwnd.ToPointer());
        }

        public DialogResult ShowDeviceSettingsDialog(IntPtr hwnd)
        {
            // There is no checkDevice here, so gShowDevicePage is called even with no device open.
            // A false result maps to Cancel and skips the refresh; otherwise the view is refreshed
            // and OK returned.
            if (!GrabberFunctions.gShowDevicePage(get_grabber(), (HWND__*)hwnd.ToPointer()))
                return DialogResult.Cancel;

            UpdateZoomFactor();
            UpdateAutoScrollMargins();
            Invalidate();
            return DialogResult.OK;
        }

        #endregion

        #region VCDPropertyItems

        /// <summary>
        /// Read only. The VCD properties (Brightness, Exposure, ...) of the current device.
        /// </summary>
        [Browsable(false)]
        public VCDPropertyItems VCDPropertyItems
        {
            get
            {
                // Null when no device is open; otherwise a new VCDPropertyItems bound to the
                // grabber is built on every read.
                if (checkDevice() == false)
                    return null;
                return new VCDPropertyItems(get_grabber());
            }
        }

        #endregion
    }
}
