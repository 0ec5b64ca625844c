// Stand-in for the native DShowLib::Grabber and DShowLib::GrabberListener: the state of one grabber of the simulated
// camera (device, format, frame rate, flips, sink, listeners) and its frame loop, which runs on the camera's own thread.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using BRARERIX.Imaging;
using DShowLib;

/// <summary>The native listener: the four callbacks of ListenerProxy and the callback flags set for it.</summary>
internal sealed class SimListener
{
    public readonly DeviceLostDelegate DeviceLost;
    public readonly ImageAvailableDelegate ImageAvailable;
    public readonly OverlayUpdateDelegate OverlayUpdate;
    public readonly DeviceListChangedDelegate DeviceListChanged;
    public ECallbackFlags Flags;
    /// <summary>Number of callbacks running (ECallbackFlags_EVENT_SET).</summary>
    public int Running;

    public SimListener(DeviceLostDelegate lost, ImageAvailableDelegate image, OverlayUpdateDelegate overlay, DeviceListChangedDelegate list)
    {
        DeviceLost = lost;
        ImageAvailable = image;
        OverlayUpdate = overlay;
        DeviceListChanged = list;
    }
}

/// <summary>
/// One grabber. Frame loop (<see cref="ProduceFrame"/>): generate the device frame, (a) device frame filters, (b) the
/// Device overlay, convert to the sink's type, the Sink overlay, (c) hand it to the sink, (d) the display branch.
/// Filters and overlays are the partial methods below, implemented in other files when they exist.
/// </summary>
internal sealed unsafe partial class SimGrabber : IDisposable
{
    public SimDeviceInfo Dev;
    public bool DevLost;
    public SimVideoFormat Format;
    public double Fps;
    public bool FlipH, FlipV;
    public int NormIndex, ChannelIndex;
    public bool LiveDisplayDefault = true;
    public Size DisplaySize;
    public Point DisplayPosition;
    public uint OverlayPathPositions = (uint)PathPositions.Device;
    public int LastError;
    public long Delivered, Dropped;

    /// <summary>The overlay objects of the Device, Sink and Display paths (made by the overlay part, if any).</summary>
    public readonly object[] Overlays = new object[3];
    public List<object> DeviceFilters = new List<object>(), DisplayFilters = new List<object>();
    public SimSink Sink;

    readonly List<SimListener> m_listeners = new List<SimListener>();
    ICImagingControl m_control;
    IntPtr m_hwnd;

    // live state
    bool m_prepared, m_live, m_display;
    volatile bool m_paused, m_stop;
    Thread m_worker;
    readonly AutoResetEvent m_wake = new AutoResetEvent(false);
    volatile bool m_triggered;
    SimFrame m_devFrame, m_sinkFrame, m_dispFrame;
    int m_displayPending;
    readonly Stopwatch m_clock = Stopwatch.StartNew();
    long m_frameNo;

    public SimGrabber()
    {
        CreateOverlays();
        SimLibrary.Register(this);
    }

    public static SimGrabber Of(DShowLib.Grabber* g) => NativeCell.Get<SimGrabber>(g);

    /// <summary>The VCD properties of the open device.</summary>
    public SimVcdTree Vcd => Dev?.Vcd;

    public bool IsOpen => Dev != null && !DevLost;
    public bool IsLive => m_live;
    public bool IsPrepared => m_prepared;
    public bool IsPaused { get => m_paused; set => m_paused = value; }
    public bool IsWorkerThread => Thread.CurrentThread == m_worker;
    /// <summary>Size of the video data: the device frame filters' output while prepared, else the video format's size.</summary>
    public Size VideoSize => Format == null ? Size.Empty : m_prepared ? m_outSize : Format.Size;
    Size m_outSize;

    bool Fail(int err)
    {
        LastError = err;
        return false;
    }

    // ---- device ----

    public bool OpenDev(string name)
    {
        SimDeviceInfo d = SimLibrary.Find(name);
        if (d == null)
            return Fail(5);
        CloseDev();
        Dev = d;
        DevLost = false;
        Format = d.Formats[0];
        Fps = Array.FindLast(d.FrameRates, f => f <= 30) ;
        FlipH = FlipV = false;
        NormIndex = ChannelIndex = 0;
        d.Vcd.SoftwareTrigger += OnSoftwareTrigger;
        return true;
    }

    public bool CloseDev()
    {
        Stop();
        if (Dev != null)
            Dev.Vcd.SoftwareTrigger -= OnSoftwareTrigger;
        Dev = null;
        DevLost = false;
        Format = null;
        return true;
    }

    void OnSoftwareTrigger()
    {
        m_triggered = true;
        m_wake.Set();
    }

    /// <summary>Sets "COLOR (WxH)": a listed format, or a region of interest of a listed colour format (width a multiple of 4).</summary>
    public bool SetVideoFormat(string name)
    {
        if (!IsOpen) return Fail(13);
        if (m_prepared) return Fail(19);
        SimVideoFormat f = Dev.FindFormat(name) ?? ParseRoi(name);
        if (f == null) return Fail(5);
        Format = f;
        return true;
    }

    SimVideoFormat ParseRoi(string name)
    {
        var m = System.Text.RegularExpressions.Regex.Match(name ?? "", @"^(\w+) \((\d+)x(\d+)\)$");
        if (!m.Success) return null;
        int w = int.Parse(m.Groups[2].Value), h = int.Parse(m.Groups[3].Value);
        foreach (SimVideoFormat f in Dev.Formats)
            if (f.ColorName == m.Groups[1].Value && w > 0 && h > 0 && w % 4 == 0 && w <= f.Size.Width && h <= f.Size.Height)
                return new SimVideoFormat(f.ColorName, f.Subtype, w, h);
        return null;
    }

    /// <summary>One format description per colour format: its largest format.</summary>
    public SimVideoFormat[] FormatDescs()
    {
        var l = new List<SimVideoFormat>();
        foreach (SimVideoFormat f in Dev.Formats)
            if (!l.Exists(x => x.ColorName == f.ColorName)) l.Add(f);
        return l.ToArray();
    }

    public bool SetFps(double fps)
    {
        if (!IsOpen) return Fail(13);
        if (m_live) return Fail(19);
        foreach (double f in Dev.FrameRates)
            if (Math.Abs(f - fps) < 0.01) { Fps = f; return true; }
        return Fail(5);
    }

    // ---- listeners ----

    public void AddListener(SimListener l, ECallbackFlags flags)
    {
        lock (m_listeners)
        {
            if (!m_listeners.Contains(l)) m_listeners.Add(l);
            l.Flags |= flags & ECallbackFlags.ECallbackFlags_ALL;
        }
    }

    public void RemoveListener(SimListener l)
    {
        lock (m_listeners) m_listeners.Remove(l);
    }

    void Fire(ECallbackFlags flag, Action<SimListener> call)
    {
        SimListener[] ls;
        lock (m_listeners) ls = m_listeners.ToArray();
        foreach (SimListener l in ls)
        {
            if ((l.Flags & flag) == 0) continue;
            Interlocked.Increment(ref l.Running);
            try { call(l); }
            catch (Exception e) { Trace.WriteLine("SimCam: exception in a listener callback: " + e); }
            finally { Interlocked.Decrement(ref l.Running); }
        }
    }

    public void FireImageAvailable(int index, int frameNumber) => Fire(ECallbackFlags.ECallbackFlags_FRAME_READY, l => l.ImageAvailable(index, frameNumber));

    public void FireOverlayUpdate(PathPositions pos, double t0, double t1) => Fire(ECallbackFlags.ECallbackFlags_OVERLAY_UPDATE, l => l.OverlayUpdate((int)pos, t0, t1));

    internal void OnDeviceListChanged() => Fire(ECallbackFlags.ECallbackFlags_DEVICE_LIST_CHANGED, l => l.DeviceListChanged());

    internal void OnDeviceUnplugged(SimDeviceInfo d)
    {
        if (Dev != d || DevLost) return;
        StopWorker();
        bool wasPrepared = m_prepared;
        if (wasPrepared) LiveStopped();
        m_prepared = m_live = false;
        DevLost = true;
        Fire(ECallbackFlags.ECallbackFlags_DEVICE_LOST, l => l.DeviceLost());
        if (wasPrepared && Sink != null) Sink.Disconnected();
    }

    // ---- window ----

    public void SetParent(IntPtr hwnd)
    {
        m_hwnd = hwnd;
        m_control = hwnd == IntPtr.Zero ? null : Control.FromHandle(hwnd) as ICImagingControl;
    }

    // ---- live ----

    public bool Prepare(bool display)
    {
        if (Dev == null) return Fail(10);
        if (DevLost) return Fail(13);
        if (m_prepared) return true;

        Guid st = Format.Subtype;
        int w = Format.Size.Width, h = Format.Size.Height;
        GetDeviceFilterOutputType(ref st, ref w, ref h);
        m_outSize = new Size(w, h);
        m_devFrame = new SimFrame(Format.Subtype, Format.Size.Width, Format.Size.Height, 0);
        m_sinkFrame = null;
        if (Sink != null)
        {
            Guid sst;
            if (!Negotiate(Sink.FrameTypes, st, w, h, out sst)) return Fail(28);
            m_sinkFrame = new SimFrame(sst, w, h, 0);
            Guid ost = sst;
            int ow = w, oh = h;
            PrepareSinkFilters(Sink, ref ost, ref ow, ref oh);
            Sink.Connected(this, ost == sst && ow == w && oh == h ? m_sinkFrame : new SimFrame(ost, ow, oh, 0));
        }
        m_dispFrame = new SimFrame(MediaSubtypes.RGB32, w, h, 0);
        m_display = display;
        Delivered = Dropped = 0;
        m_prepared = true;
        return true;
    }

    static readonly Guid[] s_convertible = { MediaSubtypes.RGB32, MediaSubtypes.RGB24, MediaSubtypes.RGB8, MediaSubtypes.Y800, MediaSubtypes.Y16 };

    static bool Negotiate(FrameTypes types, Guid st, int w, int h, out Guid result)
    {
        result = st;
        if (types == null || types.Count == 0)
            return true;
        foreach (FrameType t in types)
        {
            if (Array.IndexOf(s_convertible, t.Subtype) < 0 || Array.IndexOf(s_convertible, st) < 0) continue;
            if ((t.Width != 0 && t.Width != w) || (t.Height != 0 && t.Height != h)) continue;
            result = t.Subtype;
            return true;
        }
        return false;
    }

    public bool Start(bool display)
    {
        if (m_live) return true;
        if (!m_prepared && !Prepare(display)) return false;
        m_display = display;
        m_stop = false;
        m_paused = false;
        m_worker = new Thread(Run) { IsBackground = true, Name = "SimCam-" + Dev.Name };
        m_live = true;
        m_worker.Start();
        return true;
    }

    /// <summary>Stop streaming, keep the graph prepared.</summary>
    public bool SuspendKeepPrepared()
    {
        StopWorker();
        m_live = false;
        return true;
    }

    public bool Stop()
    {
        StopWorker();
        if (m_prepared) LiveStopped();
        bool wasPrepared = m_prepared;
        m_live = m_prepared = false;
        if (wasPrepared && Sink != null) Sink.Disconnected();
        return true;
    }

    void StopWorker()
    {
        Thread t = m_worker;
        m_stop = true;
        m_wake.Set();
        if (t != null && t != Thread.CurrentThread)
            t.Join();
        m_worker = null;
    }

    void Run()
    {
        long start = m_clock.ElapsedTicks;
        long produced = 0;
        while (!m_stop)
        {
            SimVcdTree vcd = Vcd;
            if (vcd != null && vcd.TriggerEnable)
            {
                m_wake.WaitOne(100);
                start = m_clock.ElapsedTicks;           // when the trigger mode ends, frames follow at the frame rate from then
                produced = 0;
                if (m_stop) break;
                if (!m_triggered) continue;
                m_triggered = false;
            }
            else
            {
                long due = start + (long)(produced * Stopwatch.Frequency / Fps);
                int ms = (int)((due - m_clock.ElapsedTicks) * 1000 / Stopwatch.Frequency);
                if (ms > 0 && m_wake.WaitOne(ms) && m_stop) break;
                m_triggered = false;
                produced++;
            }
            if (m_paused) continue;
            try
            {
                ProduceFrame();
            }
            catch (Exception e)
            {
                Trace.WriteLine("SimCam: frame loop: " + e);
            }
        }
    }

    /// <summary>One frame through the pipeline; on the camera's thread.</summary>
    void ProduceFrame()
    {
        long n = m_frameNo++;
        SimVcdTree vcd = Vcd;
        SimFrame f = m_devFrame;
        f.Generate(n, vcd.Brightness, vcd.TestPattern, FlipH, FlipV);
        long period = (long)(10000000 / Fps);
        f.Meta->SampleStartTime = n * period;
        f.Meta->SampleEndTime = (n + 1) * period;
        f.Meta->DriverFrameNumber = (ulong)n;
        f.Meta->DeviceFrameNumber = (ulong)n;
        f.Meta->DeviceTimeStamp = (ulong)(m_clock.ElapsedTicks * 1000000 / Stopwatch.Frequency);

        RunDeviceFilters(ref f);                        // (a) device frame filters
        if (f == null) return;                          //     (null: a filter dropped the frame)
        ApplyOverlay(PathPositions.Device, f);          // (b) overlay of the Device path

        SimSink sink = Sink;
        if (sink != null && m_sinkFrame != null)
        {
            SimFrame s = m_sinkFrame;
            SimFrame.Convert(f, s);
            RunSinkFilters(ref s);                      // the sink's frame filters (FrameHandlerSink/MediaStreamSink.FrameFilters)
            if (s != null)                              //     (null: a filter dropped the frame)
                ApplyOverlay(PathPositions.Sink, s);
            if (s == null || !sink.Running || sink.Deliver(s))   // (c) hand the frame to the sink
                Interlocked.Increment(ref Delivered);
            else
                Interlocked.Increment(ref Dropped);
        }
        else
            Interlocked.Increment(ref Delivered);

        if (m_display)
            Display(f);                                 // (d) display branch
    }

    /// <summary>Display branch: display filters, Display overlay, then a GDI+-owned 32 bpp copy posted to the control.</summary>
    void Display(SimFrame f)
    {
        ICImagingControl ctl = m_control;
        if (ctl == null || Interlocked.CompareExchange(ref m_displayPending, 1, 0) != 0)
            return;
        RunDisplayFilters(ref f);
        if (f == null) { Interlocked.Exchange(ref m_displayPending, 0); return; }   // a filter dropped the frame
        SimFrame d = m_dispFrame;
        if (d.Width != f.Width || d.Height != f.Height)
            m_dispFrame = d = new SimFrame(MediaSubtypes.RGB32, f.Width, f.Height, 0);
        SimFrame.Convert(f, d);
        ApplyOverlay(PathPositions.Display, d);
        Bitmap bmp = new Bitmap(d.Width, d.Height, PixelFormat.Format32bppRgb);
        BitmapData bd = bmp.LockBits(new Rectangle(0, 0, d.Width, d.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
        for (int y = 0; y < d.Height; y++)
            Buffer.MemoryCopy(d.Row(y), (byte*)bd.Scan0 + y * bd.Stride, bd.Stride, d.Stride);
        bmp.UnlockBits(bd);
        Thread run = m_worker;                          // only a frame of the running live run is presented
        try
        {
            ctl.BeginInvoke((Action)(() =>
            {
                Interlocked.Exchange(ref m_displayPending, 0);
                if (m_worker == run) ctl.PresentLiveFrame(bmp); else bmp.Dispose();
            }));
        }
        catch (Exception)
        {
            bmp.Dispose();
            Interlocked.Exchange(ref m_displayPending, 0);
        }
    }

    // ---- the places where the other parts of the pipeline plug in (no-ops until implemented) ----

    /// <summary>Creates the objects of <see cref="Overlays"/> (index 0/1/2 = Device/Sink/Display).</summary>
    partial void CreateOverlays();
    /// <summary>The type the device frame filters produce from the video format.</summary>
    partial void GetDeviceFilterOutputType(ref Guid subtype, ref int width, ref int height);
    /// <summary>(a) Runs the device frame filters (<see cref="DeviceFilters"/>); may replace the frame.</summary>
    partial void RunDeviceFilters(ref SimFrame frame);
    /// <summary>(b) Raises OverlayUpdate and draws the overlay of <paramref name="pos"/> into the frame.</summary>
    partial void ApplyOverlay(PathPositions pos, SimFrame frame);
    /// <summary>The sink's frame filters (<see cref="SimSink.FrameFilters"/>) for frames of the type given; the type they make.</summary>
    partial void PrepareSinkFilters(SimSink sink, ref Guid subtype, ref int width, ref int height);
    /// <summary>Runs the sink's frame filters on the frame converted to the sink's type; may replace the frame.</summary>
    partial void RunSinkFilters(ref SimFrame frame);
    /// <summary>The graph was prepared and is now released (LiveStop, device lost): filters are told to stop.</summary>
    partial void LiveStopped();
    /// <summary>(d) Runs the display frame filters (<see cref="DisplayFilters"/>); may replace the frame.</summary>
    partial void RunDisplayFilters(ref SimFrame frame);

    public void Dispose()
    {
        CloseDev();
        lock (m_listeners) m_listeners.Clear();
    }

    public bool IsListenerRunning(SimListener l) => Volatile.Read(ref l.Running) > 0;
}
