// Stand-in for the native device-state XML of DShowLib::Grabber (saveDeviceState/loadDeviceState) and for its device
// settings dialog: the XML holds the device, video format, frame rate, flips, norm, channel and the VCD property values.
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Stores and restores an open grabber's settings as device_state XML and offers a dialog for
/// changing them. Save writes the device names, video format, frame rate, flips, then the norm and
/// channel only when the device has any, then the VCD properties; a closed grabber gives error 13
/// and null. Load gives error 5 for unparsable XML or a wrong root, may first open the named
/// device, then applies each element present, failing on a rejected format or rate and skipping
/// flips, norms or channels the device lacks. The dialog refuses a live or prepared grabber with
/// error 19.
/// </summary>
internal static class SimDeviceState
{
    public static string Save(SimGrabber g)
    {
        if (!g.IsOpen)
        {
            g.LastError = 13;
            return null;
        }
        var doc = new XmlDocument();
        XmlElement root = doc.CreateElement("device_state");
        root.SetAttribute("libver", "3.5");
        root.SetAttribute("filemajor", "1");
        root.SetAttribute("fileminor", "0");
        doc.AppendChild(root);
        XmlElement dev = doc.CreateElement("device");
        dev.SetAttribute("name", g.Dev.Name);
        dev.SetAttribute("base_name", g.Dev.Name);
        dev.SetAttribute("unique_name", g.Dev.UniqueName);
        root.AppendChild(dev);
        Add(dev, "videoformat", g.Format.Name);
        Add(dev, "fps", g.Fps.ToString(CultureInfo.InvariantCulture));
        Add(dev, "fliph", g.FlipH ? "1" : "0");
        Add(dev, "flipv", g.FlipV ? "1" : "0");
        if (g.Dev.Norms.Length > 0) Add(dev, "videonorm", g.Dev.Norms[g.NormIndex]);
        if (g.Dev.Channels.Length > 0) Add(dev, "inputchannel", g.Dev.Channels[g.ChannelIndex]);
        g.Vcd.Save(dev);
        return doc.OuterXml;
    }

    static void Add(XmlElement parent, string name, string value)
    {
        XmlElement e = parent.OwnerDocument.CreateElement(name);
        e.InnerText = value;
        parent.AppendChild(e);
    }

    public static bool Load(SimGrabber g, string xml, bool openDevice)
    {
        XmlElement dev;
        try
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            dev = doc.DocumentElement?.Name == "device_state" ? doc.DocumentElement["device"] : null;
        }
        catch (XmlException)
        {
            dev = null;
        }
        if (dev == null)
        {
            g.LastError = 5;
            return false;
        }
        if (openDevice && (g.Dev == null || g.Dev.Name != dev.GetAttribute("name")) && !g.OpenDev(dev.GetAttribute("name")))
            return false;
        if (!g.IsOpen)
        {
            g.LastError = g.Dev == null ? 10 : 13;
            return false;
        }
        string v;
        if ((v = dev["videoformat"]?.InnerText) != null && !g.SetVideoFormat(v)) return false;
        if ((v = dev["fps"]?.InnerText) != null && !g.SetFps(double.Parse(v, CultureInfo.InvariantCulture))) return false;
        if ((v = dev["fliph"]?.InnerText) != null && g.Dev.CanFlip) g.FlipH = v == "1";
        if ((v = dev["flipv"]?.InnerText) != null && g.Dev.CanFlip) g.FlipV = v == "1";
        if ((v = dev["videonorm"]?.InnerText) != null && Array.IndexOf(g.Dev.Norms, v) >= 0) g.NormIndex = Array.IndexOf(g.Dev.Norms, v);
        if ((v = dev["inputchannel"]?.InnerText) != null && Array.IndexOf(g.Dev.Channels, v) >= 0) g.ChannelIndex = Array.IndexOf(g.Dev.Channels, v);
        g.Vcd.Load(dev);
        return true;
    }
}

/// <summary>The device settings dialog: device, video format and frame rate. OK applies the choice to the grabber.</summary>
internal sealed class SimDeviceDialog : Form
{
    readonly ComboBox m_dev = new ComboBox(), m_fmt = new ComboBox(), m_fps = new ComboBox();

    SimDeviceDialog(SimGrabber g)
    {
        Text = "Device Settings";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        ClientSize = new System.Drawing.Size(320, 150);
        int y = 10;
        foreach (var (label, box) in new[] { ("Device", m_dev), ("Video format", m_fmt), ("Frame rate", m_fps) })
        {
            Controls.Add(new Label { Text = label, Left = 10, Top = y + 3, Width = 90 });
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.SetBounds(100, y, 210, 21);
            Controls.Add(box);
            y += 30;
        }
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = y + 10 };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = y + 10 };
        Controls.Add(ok);
        Controls.Add(cancel);
        AcceptButton = ok;
        CancelButton = cancel;

        foreach (SimDeviceInfo d in SimLibrary.Devices) m_dev.Items.Add(d.Name);
        m_dev.SelectedIndexChanged += (s, e) => FillDevice(SimLibrary.Find((string)m_dev.SelectedItem), null);
        if (g.IsOpen) m_dev.SelectedItem = g.Dev.Name;
        else if (m_dev.Items.Count > 0) m_dev.SelectedIndex = 0;
        if (g.IsOpen) FillDevice(g.Dev, g);
    }

    void FillDevice(SimDeviceInfo d, SimGrabber g)
    {
        m_fmt.Items.Clear();
        m_fps.Items.Clear();
        if (d == null) return;
        foreach (SimVideoFormat f in d.Formats) m_fmt.Items.Add(f.Name);
        foreach (double f in d.FrameRates) m_fps.Items.Add(f.ToString(CultureInfo.InvariantCulture));
        m_fmt.SelectedItem = g != null ? g.Format.Name : d.Formats[0].Name;
        m_fps.SelectedItem = (g != null ? g.Fps : d.FrameRates[d.FrameRates.Length - 1]).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>Shows the dialog; true when the user chose OK and the choice was applied.</summary>
    public static bool Show(SimGrabber g, IntPtr owner)
    {
        if (g.IsLive || g.IsPrepared)
        {
            g.LastError = 19;
            return false;
        }
        using (var dlg = new SimDeviceDialog(g))
        {
            if (dlg.ShowDialog(owner == IntPtr.Zero ? null : NativeWindow.FromHandle(owner)) != DialogResult.OK || dlg.m_dev.SelectedItem == null)
                return false;
            string name = (string)dlg.m_dev.SelectedItem;
            if ((g.Dev == null || g.Dev.Name != name || !g.IsOpen) && !g.OpenDev(name))
                return false;
            if (dlg.m_fmt.SelectedItem != null) g.SetVideoFormat((string)dlg.m_fmt.SelectedItem);
            if (dlg.m_fps.SelectedItem != null) g.SetFps(double.Parse((string)dlg.m_fps.SelectedItem, CultureInfo.InvariantCulture));
            return true;
        }
    }
}
