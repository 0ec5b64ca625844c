// Stand-in for the camera's property set (VCD) behind the native VCD interfaces: the simulated camera's property tree.
using System;
using System.Xml;

/// <summary>The VCD property values of one simulated device, read by the frame generator.</summary>
internal sealed class SimVcdTree
{
    public int Brightness = 128;
    public string TestPattern = "Off";
    public bool TriggerEnable;

    /// <summary>Raised by the software-trigger button; the grabber then produces one frame while in trigger mode.</summary>
    public event Action SoftwareTrigger;

    internal void PushSoftwareTrigger() => SoftwareTrigger?.Invoke();

    public void Save(XmlElement parent)
    {
    }

    public void Load(XmlElement parent)
    {
    }
}
