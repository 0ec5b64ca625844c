// Stand-in for the native DShowLib::Grabber C++ class (no DirectShow here): one static function per Grabber member that the
// managed ICImagingControl calls. The grabber is a cell (DShowLib.Grabber) holding a GCHandle to the managed grabber;
// the functions forward to the simulated camera's grabber (stubs/Sim/SimGrabber.cs).
using System;
using System.Drawing;
using BRARERIX.Imaging;
using DShowLib;

internal static unsafe class GrabberFunctions
{
    public static void gDestruct(DShowLib.Grabber* g) { SimGrabber sg = SimGrabber.Of(g); if (sg != null) sg.Dispose(); NativeCell.Release(g); }
    public static void gDelete(DShowLib.Grabber* g) { NativeCell.Free(g); }
    public static bool gIsLive(DShowLib.Grabber* g) => G(g).IsLive;
    public static bool gIsPrepared(DShowLib.Grabber* g) => G(g).IsPrepared;
    public static double gGetFPS(DShowLib.Grabber* g) => G(g).Fps;
    public static bool gSetFPS(DShowLib.Grabber* g, double fps) => G(g).SetFps(fps);
    public static bool gInputChannelAvailable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.Channels.Length > 0;
    public static bool gVideoNormAvailable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.Norms.Length > 0;
    public static bool gTriggerAvailable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.CanTrigger;
    public static bool gGetTriggerEnable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Vcd.TriggerEnable;
    public static bool gSetTriggerEnable(DShowLib.Grabber* g, bool enable) { if (!gTriggerAvailable(g)) return false; G(g).Vcd.TriggerEnable = enable; return true; }
    public static bool gFlipHAvailable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.CanFlip;
    public static bool gGetFlipH(DShowLib.Grabber* g) => G(g).FlipH;
    public static bool gSetFlipH(DShowLib.Grabber* g, bool flip) { if (!gFlipHAvailable(g)) return false; G(g).FlipH = flip; return true; }
    public static bool gFlipVAvailable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.CanFlip;
    public static bool gGetFlipV(DShowLib.Grabber* g) => G(g).FlipV;
    public static bool gSetFlipV(DShowLib.Grabber* g, bool flip) { if (!gFlipVAvailable(g)) return false; G(g).FlipV = flip; return true; }
    public static bool gIsDevValid(DShowLib.Grabber* g) => G(g).Dev != null;
    public static bool gIsDevOpen(DShowLib.Grabber* g) => G(g).IsOpen;
    public static bool gIsLiveSuspended(DShowLib.Grabber* g) => G(g).IsPaused;
    public static void gSuspendLive(DShowLib.Grabber* g, bool suspend) { G(g).IsPaused = suspend; }
    /// <summary>
    /// Both signal queries give false for every grabber and device in this stub, whereas the native
    /// grabber reports whether the open device actually detects a video signal.
    /// </summary>
    public static bool gSignalSignaled(DShowLib.Grabber* g) => false;
    public static bool gGetSignalDetected(DShowLib.Grabber* g) => false;
    public static int gGetNumberOfFramesDropped(DShowLib.Grabber* g) => (int)G(g).Dropped;
    public static int gGetNumberOfFramesNotDropped(DShowLib.Grabber* g) => (int)G(g).Delivered;
    public static bool gGetLiveDisplayDefault(DShowLib.Grabber* g) => G(g).LiveDisplayDefault;
    public static void gSetLiveDisplayDefault(DShowLib.Grabber* g, bool useDefault) { G(g).LiveDisplayDefault = useDefault; }
    public static void gSetLiveDisplaySize(DShowLib.Grabber* g, int width, int height) { G(g).DisplaySize = new Size(width, height); G(g).LiveDisplayDefault = false; }
    public static void gSetLiveDisplayPosition(DShowLib.Grabber* g, int x, int y) { G(g).DisplayPosition = new Point(x, y); }
    public static uint gGetOverlayBitmapPathPosition(DShowLib.Grabber* g) => G(g).OverlayPathPositions;
    public static void gSetOverlayBitmapPathPosition(DShowLib.Grabber* g, uint pathPositions) { G(g).OverlayPathPositions = pathPositions; }
    /// <summary>
    /// I2C access is reported as unavailable for every device in this stub, whereas the native
    /// grabber answers from the capabilities of the open device.
    /// </summary>
    public static bool gIsI2CAvailable(DShowLib.Grabber* g) => false;
    public static void gSetParent(DShowLib.Grabber* g, HWND__* hwnd) { G(g).SetParent((IntPtr)hwnd); }
    public static void gSetBayerColorEnhImpGuid(DShowLib.Grabber* g, IntPtr guid) { }
    public static void gSetSrcPreBayerConvFrameFilter(DShowLib.Grabber* g, IntPtr filter) { }
    public static void gSetListenerCallbackFlags(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) { G(g).AddListener(L(l), flags); }
    public static void gResetListenerCallbackFlags(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) { L(l).Flags &= ~(flags & ECallbackFlags.ECallbackFlags_ALL); }
    public static bool gIsListenerCallbackFlagSet(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) => (flags & ECallbackFlags.ECallbackFlags_EVENT_SET) != 0 ? G(g).IsListenerRunning(L(l)) : (L(l).Flags & flags) != 0;

    // Grabber and listener lifetime, overlays, devices and their formats, norms and channels, device state, sink, frame filters, live mode and dialogs.
    public static DShowLib.Grabber* gNew() => NativeCell.New<DShowLib.Grabber>(new SimGrabber());
    public static void gAddListener(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) { G(g).AddListener(L(l), flags); }
    public static DShowLib.GrabberListener* gNewListener(DeviceLostDelegate deviceLost, ImageAvailableDelegate imageAvailable, OverlayUpdateDelegate overlayUpdate, DeviceListChangedDelegate deviceListChanged) => NativeCell.New<DShowLib.GrabberListener>(new SimListener(deviceLost, imageAvailable, overlayUpdate, deviceListChanged));
    public static void gDeleteListener(DShowLib.GrabberListener* l) { NativeCell.Release(l); NativeCell.Free(l); }
    public static OverlayBitmapSmartPtr* gGetOverlay(DShowLib.Grabber* g, OverlayBitmapSmartPtr* overlay, PathPositions position) { NativeCell.Bind(overlay, G(g).Overlays[position == PathPositions.Device ? 0 : position == PathPositions.Sink ? 1 : 2]); return overlay; }
    public static bool gOpenDev(DShowLib.Grabber* g, string name) => G(g).OpenDev(name);
    public static bool gCloseDev(DShowLib.Grabber* g) => G(g).CloseDev();
    public static VideoCaptureDeviceItem* gGetDev(DShowLib.Grabber* g) => G(g).Dev == null ? null : NativeCell.New<VideoCaptureDeviceItem>(G(g).Dev);
    public static int gGetDeviceCount() => SimLibrary.Devices.Length;
    public static VideoCaptureDeviceItem* gGetDeviceItem(int index) { SimDeviceInfo[] d = SimLibrary.Devices; return index < d.Length ? NativeCell.New<VideoCaptureDeviceItem>(d[index]) : null; }
    public static VideoFormatItem*[] gGetVideoFormats(DShowLib.Grabber* g) => Items<VideoFormatItem>(G(g).IsOpen ? G(g).Dev.Formats : new SimVideoFormat[0]);
    public static bool gSetVideoFormat(DShowLib.Grabber* g, string format) => G(g).SetVideoFormat(format);
    public static VideoFormatItem* gGetVideoFormat(DShowLib.Grabber* g) => G(g).IsOpen ? NativeCell.New<VideoFormatItem>(G(g).Format) : null;
    public static VideoFormatDescPtr*[] gGetVideoFormatDescs(DShowLib.Grabber* g) => Items<VideoFormatDescPtr>(G(g).IsOpen ? G(g).FormatDescs() : new SimVideoFormat[0]);
    public static VideoNormItem*[] gGetVideoNorms(DShowLib.Grabber* g) => Items<VideoNormItem>(Named(G(g).Dev?.Norms));
    public static bool gSetVideoNorm(DShowLib.Grabber* g, string norm) => SetNamed(G(g).Dev?.Norms, norm, ref G(g).NormIndex);
    public static VideoNormItem* gGetVideoNorm(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.Norms.Length > 0 ? NativeCell.New<VideoNormItem>(Named(G(g).Dev.Norms)[G(g).NormIndex]) : null;
    public static AnalogChannelItem*[] gGetInputChannels(DShowLib.Grabber* g) => Items<AnalogChannelItem>(Named(G(g).Dev?.Channels));
    public static bool gSetInputChannel(DShowLib.Grabber* g, string channel) => SetNamed(G(g).Dev?.Channels, channel, ref G(g).ChannelIndex);
    public static AnalogChannelItem* gGetInputChannel(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.Channels.Length > 0 ? NativeCell.New<AnalogChannelItem>(Named(G(g).Dev.Channels)[G(g).ChannelIndex]) : null;
    public static bool gIsFrameRateListAvailable(DShowLib.Grabber* g) => G(g).IsOpen && G(g).Dev.FrameRates.Length > 0;
    public static Size gGetVideoDataDim(DShowLib.Grabber* g) => G(g).VideoSize;
    public static Point gGetLiveDisplayPosition(DShowLib.Grabber* g) => G(g).DisplayPosition;
    public static string gSaveDeviceState(DShowLib.Grabber* g) => SimDeviceState.Save(G(g));
    public static bool gLoadDeviceState(DShowLib.Grabber* g, string xml, bool openDevice) => SimDeviceState.Load(G(g), xml, openDevice);
    public static bool gSetSink(DShowLib.Grabber* g, SinkPtr* sink) { G(g).Sink = NativeCell.Get<SimSink>(sink); NativeCell.Release(sink); return true; }
    public static bool gSetDeviceFrameFilters(DShowLib.Grabber* g, FrameFilterSmartPtr*[] filters) { G(g).DeviceFilters = Filters(filters); return true; }
    public static bool gSetDisplayFrameFilters(DShowLib.Grabber* g, FrameFilterSmartPtr*[] filters) { G(g).DisplayFilters = Filters(filters); return true; }
    public static bool gPrepareLive(DShowLib.Grabber* g, bool display) => G(g).Prepare(display);
    public static bool gStartLive(DShowLib.Grabber* g, bool display) => G(g).Start(display);
    public static bool gStopLive(DShowLib.Grabber* g) => G(g).Stop();
    public static bool gSuspendLiveKeepPrepared(DShowLib.Grabber* g) => G(g).SuspendKeepPrepared();
    public static bool gShowDevicePage(DShowLib.Grabber* g, HWND__* hwnd) => SimDeviceDialog.Show(G(g), (IntPtr)hwnd);
    public static bool gShowVCDPropertyPage(DShowLib.Grabber* g, HWND__* hwnd) => SimVcdDialog.Show(SimVcdTree.For(g), (IntPtr)hwnd);
    public static NativeItemsHandle* gGetVCDPropertyItems(DShowLib.Grabber* g) => SimVcdTree.For(g) == null ? null : NativeCell.New<NativeItemsHandle>(SimVcdTree.For(g));
    public static int gGetLastError(DShowLib.Grabber* g) => G(g).LastError;

    static SimGrabber G(DShowLib.Grabber* g) => SimGrabber.Of(g);
    static SimListener L(DShowLib.GrabberListener* l) => NativeCell.Get<SimListener>(l);
    static T*[] Items<T>(object[] values) where T : unmanaged
    {
        T*[] r = new T*[values.Length];
        for (int i = 0; i < r.Length; i++)
            r[i] = NativeCell.New<T>(values[i]);
        return r;
    }
    static SimItem[] Named(string[] names) => names == null ? new SimItem[0] : Array.ConvertAll(names, n => new SimItem(n, Array.IndexOf(names, n)));
    static bool SetNamed(string[] names, string name, ref int index)
    {
        int i = names == null ? -1 : Array.IndexOf(names, name);
        if (i < 0)
            return false;
        index = i;
        return true;
    }
    static System.Collections.Generic.List<object> Filters(FrameFilterSmartPtr*[] filters)
    {
        var l = new System.Collections.Generic.List<object>();
        foreach (FrameFilterSmartPtr* f in filters)
            l.Add(NativeCell.Get<object>(f));
        return l;
    }
}
