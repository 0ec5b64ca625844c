// Stand-in for the native DShowLib::Grabber C++ class (no DirectShow here): one static function per Grabber member that the
// managed ICImagingControl calls. The grabber is a cell (DShowLib.Grabber) holding a GCHandle to the managed grabber;
// everything that needs a device throws NotImplementedException until the simulated camera is implemented.
using System;
using System.Drawing;
using BRARERIX.Imaging;
using DShowLib;

internal static unsafe class GrabberFunctions
{
    public static void gDestruct(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static void gDelete(DShowLib.Grabber* g) { NativeCell.Free(g); }
    public static bool gIsLive(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gIsPrepared(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static double gGetFPS(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetFPS(DShowLib.Grabber* g, double fps) => throw new NotImplementedException();
    public static bool gInputChannelAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gVideoNormAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gTriggerAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gGetTriggerEnable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetTriggerEnable(DShowLib.Grabber* g, bool enable) => throw new NotImplementedException();
    public static bool gFlipHAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gGetFlipH(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetFlipH(DShowLib.Grabber* g, bool flip) => throw new NotImplementedException();
    public static bool gFlipVAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gGetFlipV(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetFlipV(DShowLib.Grabber* g, bool flip) => throw new NotImplementedException();
    public static bool gIsDevValid(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gIsDevOpen(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gIsLiveSuspended(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static void gSuspendLive(DShowLib.Grabber* g, bool suspend) => throw new NotImplementedException();
    public static bool gSignalSignaled(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gGetSignalDetected(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static int gGetNumberOfFramesDropped(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static int gGetNumberOfFramesNotDropped(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gGetLiveDisplayDefault(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static void gSetLiveDisplayDefault(DShowLib.Grabber* g, bool useDefault) => throw new NotImplementedException();
    public static void gSetLiveDisplaySize(DShowLib.Grabber* g, int width, int height) => throw new NotImplementedException();
    public static void gSetLiveDisplayPosition(DShowLib.Grabber* g, int x, int y) => throw new NotImplementedException();
    public static uint gGetOverlayBitmapPathPosition(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static void gSetOverlayBitmapPathPosition(DShowLib.Grabber* g, uint pathPositions) => throw new NotImplementedException();
    public static bool gIsI2CAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static void gSetParent(DShowLib.Grabber* g, HWND__* hwnd) => throw new NotImplementedException();
    public static void gSetBayerColorEnhImpGuid(DShowLib.Grabber* g, IntPtr guid) => throw new NotImplementedException();
    public static void gSetSrcPreBayerConvFrameFilter(DShowLib.Grabber* g, IntPtr filter) => throw new NotImplementedException();
    public static void gSetListenerCallbackFlags(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) => throw new NotImplementedException();
    public static void gResetListenerCallbackFlags(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) => throw new NotImplementedException();
    public static bool gIsListenerCallbackFlagSet(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) => throw new NotImplementedException();

    // Functions the missing members of ICImagingControl need (006-analysis §3.10).
    public static DShowLib.Grabber* gNew() => throw new NotImplementedException();
    public static void gAddListener(DShowLib.Grabber* g, DShowLib.GrabberListener* l, ECallbackFlags flags) => throw new NotImplementedException();
    public static void gRemoveListener(DShowLib.Grabber* g, DShowLib.GrabberListener* l) => throw new NotImplementedException();
    public static DShowLib.GrabberListener* gNewListener(DeviceLostDelegate deviceLost, ImageAvailableDelegate imageAvailable, OverlayUpdateDelegate overlayUpdate, DeviceListChangedDelegate deviceListChanged) => throw new NotImplementedException();
    public static void gDeleteListener(DShowLib.GrabberListener* l) => throw new NotImplementedException();
    public static aj* gGetOverlay(DShowLib.Grabber* g, aj* overlay, PathPositions position) => throw new NotImplementedException();
    public static bool gOpenDev(DShowLib.Grabber* g, string name) => throw new NotImplementedException();
    public static bool gCloseDev(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static string gGetDevName(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static VideoCaptureDeviceItem* gGetDev(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static int gGetDeviceCount() => throw new NotImplementedException();
    public static VideoCaptureDeviceItem* gGetDeviceItem(int index) => throw new NotImplementedException();
    public static VideoFormatItem*[] gGetVideoFormats(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetVideoFormat(DShowLib.Grabber* g, string format) => throw new NotImplementedException();
    public static VideoFormatItem* gGetVideoFormat(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static VideoFormatDescPtr*[] gGetVideoFormatDescs(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static VideoNormItem*[] gGetVideoNorms(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetVideoNorm(DShowLib.Grabber* g, string norm) => throw new NotImplementedException();
    public static VideoNormItem* gGetVideoNorm(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static AnalogChannelItem*[] gGetInputChannels(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSetInputChannel(DShowLib.Grabber* g, string channel) => throw new NotImplementedException();
    public static AnalogChannelItem* gGetInputChannel(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gIsFrameRateListAvailable(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static float[] gGetFrameRates(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static Size gGetVideoDataDim(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static Size gGetLiveDisplayOutputSize(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static Point gGetLiveDisplayPosition(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static string gSaveDeviceState(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gLoadDeviceState(DShowLib.Grabber* g, string xml, bool openDevice) => throw new NotImplementedException();
    public static bool gSetSink(DShowLib.Grabber* g, SinkPtr* sink) => throw new NotImplementedException();
    public static bool gSetDeviceFrameFilters(DShowLib.Grabber* g, ak*[] filters) => throw new NotImplementedException();
    public static bool gSetDisplayFrameFilters(DShowLib.Grabber* g, ak*[] filters) => throw new NotImplementedException();
    public static bool gPrepareLive(DShowLib.Grabber* g, bool display) => throw new NotImplementedException();
    public static bool gStartLive(DShowLib.Grabber* g, bool display) => throw new NotImplementedException();
    public static bool gStopLive(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gSuspendLiveKeepPrepared(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static bool gShowDevicePage(DShowLib.Grabber* g, HWND__* hwnd) => throw new NotImplementedException();
    public static bool gShowVCDPropertyPage(DShowLib.Grabber* g, HWND__* hwnd) => throw new NotImplementedException();
    public static NativeItemsHandle* gGetVCDPropertyItems(DShowLib.Grabber* g) => throw new NotImplementedException();
    public static int gGetLastError(DShowLib.Grabber* g) => throw new NotImplementedException();
}
