// Stand-in for the video capture devices of the system (DirectShow device enumeration): the registry of the simulated
// cameras, the device-list-changed notification and the test hooks that unplug, replug, add and remove a camera.
using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>One simulated camera: names, serial number, video formats, frame rates and capabilities.</summary>
internal sealed class SimDeviceInfo
{
    public readonly string Name;
    public readonly ulong Serial;
    public readonly SimVideoFormat[] Formats;
    public readonly double[] FrameRates;
    public readonly bool CanFlip;
    public readonly bool CanTrigger;
    public string[] Norms = new string[0], Channels = new string[0];
    /// <summary>The camera's property values (VCD).</summary>
    public readonly SimVcdTree Vcd = new SimVcdTree();
    /// <summary>False while the camera is unplugged.</summary>
    public volatile bool Present = true;

    public SimDeviceInfo(string name, ulong serial, double[] fps, bool canFlip, bool canTrigger, params SimVideoFormat[] formats)
    {
        Name = name;
        Serial = serial;
        FrameRates = fps;
        CanFlip = canFlip;
        CanTrigger = canTrigger;
        Formats = formats;
    }

    public string UniqueName => Name + " " + Serial.ToString("X8");

    public SimVideoFormat FindFormat(string name) => Array.Find(Formats, f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
}

/// <summary>A video format of a simulated camera ("RGB24 (640x480)"); also used for the format descriptions.</summary>
internal sealed class SimVideoFormat
{
    public readonly string ColorName;
    public readonly Guid Subtype;
    public readonly Size Size;

    public SimVideoFormat(string colorName, Guid subtype, int width, int height)
    {
        ColorName = colorName;
        Subtype = subtype;
        Size = new Size(width, height);
    }

    public string Name => ColorName + " (" + Size.Width + "x" + Size.Height + ")";
    public uint BitsPerPixel => Native.BitsPerPixelOf(Subtype);
    public static SimVideoFormat Parse(SimDeviceInfo dev, string name) => dev.FindFormat(name);
}

/// <summary>An item handed out to the managed wrappers (Device, VideoFormat, VideoNorm, InputChannel): a name and the object behind it.</summary>
internal sealed class SimItem
{
    public readonly string Name;
    public readonly object Value;
    public SimItem(string name, object value) { Name = name; Value = value; }
}

/// <summary>The simulated system: its cameras and its grabbers.</summary>
internal static class SimLibrary
{
    static readonly Guid RGB24 = BRARERIX.Imaging.MediaSubtypes.RGB24, RGB32 = BRARERIX.Imaging.MediaSubtypes.RGB32,
        Y800 = BRARERIX.Imaging.MediaSubtypes.Y800, Y16 = BRARERIX.Imaging.MediaSubtypes.Y16;

    static readonly List<SimDeviceInfo> s_devices = new List<SimDeviceInfo>
    {
        new SimDeviceInfo("DFK SimCam 1", 0x1234ABCD, new[] { 7.5, 15.0, 30.0 }, true, true,
            new SimVideoFormat("RGB24", RGB24, 640, 480), new SimVideoFormat("RGB32", RGB32, 640, 480),
            new SimVideoFormat("Y800", Y800, 640, 480), new SimVideoFormat("RGB24", RGB24, 320, 240)),
        new SimDeviceInfo("DMK SimCam 2", 0x5678EF01, new[] { 15.0, 60.0 }, true, true,
            new SimVideoFormat("Y800", Y800, 744, 480), new SimVideoFormat("Y16", Y16, 744, 480),
            new SimVideoFormat("Y800", Y800, 372, 240)) { Norms = new[] { "NTSC_M", "PAL_B" }, Channels = new[] { "Composite", "S-Video" } },
    };

    static readonly List<WeakReference<SimGrabber>> s_grabbers = new List<WeakReference<SimGrabber>>();

    internal static object Sync => s_devices;

    /// <summary>The cameras that are plugged in.</summary>
    public static SimDeviceInfo[] Devices
    {
        get { lock (Sync) return s_devices.FindAll(d => d.Present).ToArray(); }
    }

    public static SimDeviceInfo Find(string name)
    {
        lock (Sync)
            return s_devices.Find(d => d.Present && (d.Name == name || d.UniqueName == name));
    }

    internal static void Register(SimGrabber g)
    {
        lock (Sync)
        {
            s_grabbers.RemoveAll(w => !w.TryGetTarget(out _));
            s_grabbers.Add(new WeakReference<SimGrabber>(g));
        }
    }

    static SimGrabber[] Grabbers()
    {
        lock (Sync)
        {
            var l = new List<SimGrabber>();
            foreach (var w in s_grabbers)
                if (w.TryGetTarget(out var g)) l.Add(g);
            return l.ToArray();
        }
    }

    // ---- test hooks ----

    /// <summary>Unplug a camera: grabbers that have it open lose it, and the device list changes.</summary>
    internal static void Unplug(string name)
    {
        SimDeviceInfo d = Find(name);
        if (d == null) return;
        d.Present = false;
        foreach (SimGrabber g in Grabbers()) g.OnDeviceUnplugged(d);
        foreach (SimGrabber g in Grabbers()) g.OnDeviceListChanged();
    }

    /// <summary>Plug an unplugged camera in again.</summary>
    internal static void Replug(string name)
    {
        lock (Sync)
        {
            SimDeviceInfo d = s_devices.Find(x => x.Name == name);
            if (d == null || d.Present) return;
            d.Present = true;
        }
        foreach (SimGrabber g in Grabbers()) g.OnDeviceListChanged();
    }

    /// <summary>Add a camera to the system.</summary>
    internal static void AddDevice(SimDeviceInfo d)
    {
        lock (Sync) s_devices.Add(d);
        foreach (SimGrabber g in Grabbers()) g.OnDeviceListChanged();
    }

    /// <summary>Remove a camera from the system (as if unplugged for good).</summary>
    internal static void RemoveDevice(string name)
    {
        Unplug(name);
        lock (Sync) s_devices.RemoveAll(x => x.Name == name);
    }

    /// <summary>Push the software trigger of every grabber that has the camera open.</summary>
    internal static void Trigger(string name)
    {
        foreach (SimGrabber g in Grabbers())
            if (g.Dev != null && g.Dev.Name == name) g.Vcd.PushSoftwareTrigger();
    }
}
