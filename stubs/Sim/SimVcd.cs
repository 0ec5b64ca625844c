// Stand-in for the camera's property set (VCD) behind the native VCD interfaces: the simulated camera's property tree
// (items -> elements -> interfaces, the category map), its values, auto and one-push rules, the device-state XML part
// and the property page (a plain WinForms dialog over the tree).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BRARERIX.Imaging;

/// <summary>The VCD property values of one simulated device, read by the frame generator.</summary>
internal sealed class SimVcdTree
{
    public int Brightness = 128;
    public string TestPattern = "Off";
    public bool TriggerEnable;
    public double Gain;                  // dB
    public bool GainAuto;
    public double Exposure = RefExposure; // seconds
    public bool ExposureAuto;
    public bool WhiteBalanceAuto;
    public int WhiteBalanceRed = NeutralWhiteBalance, WhiteBalanceBlue = NeutralWhiteBalance;

    public static readonly string[] TestPatterns = { "Off", "Gray Ramp" };

    /// <summary>Exposure at which the simulated scene gives a mid-gray picture at 0 dB gain (the auto rules aim at it).</summary>
    private const double RefExposure = 1.0 / 30;
    /// <summary>Red/blue gain of a balanced picture: the simulated scene has equal channel means, so green's gain.</summary>
    private const int NeutralWhiteBalance = 64;

    /// <summary>Raised by the software-trigger button; the grabber then produces one frame while in trigger mode.</summary>
    public event Action SoftwareTrigger;

    internal void PushSoftwareTrigger() => SoftwareTrigger?.Invoke();

    /// <summary>The property tree of the device the grabber has open (null without one).</summary>
    internal static unsafe SimVcdTree For(DShowLib.Grabber* g) => NativeCell.Get<SimGrabber>(g)?.Vcd;

    /// <summary>The property items (each a node of element nodes holding interfaces).</summary>
    public readonly List<SimVcdNode> Items = new List<SimVcdNode>();
    /// <summary>Category name -> items of the category.</summary>
    public readonly Dictionary<string, SimVcdNode[]> Categories = new Dictionary<string, SimVcdNode[]>();

    public SimVcdTree()
    {
        SimVcdNode brightness = Item(VCDGUIDs.VCDID_Brightness, "Brightness",
            Element(VCDGUIDs.VCDElement_Value, "Value",
                Range(0, 255, 128, () => Brightness, v => Brightness = (int)v)));
        SimVcdNode gain = Item(VCDGUIDs.VCDID_Gain, "Gain",
            Element(VCDGUIDs.VCDElement_Value, "Value",
                Range(0, 48, 0, () => Math.Round(Gain), v => Gain = v, () => GainAuto),
                Absolute(0, 48, 0, "dB", AbsDimFunction.eAbsDimFunc_Linear, () => Gain, v => Gain = v, () => GainAuto)),
            Element(VCDGUIDs.VCDElement_Auto, "Auto", Switch(() => GainAuto, v => GainAuto = v)));
        SimVcdNode exposure = Item(VCDGUIDs.VCDID_Exposure, "Exposure",
            Element(VCDGUIDs.VCDElement_Value, "Value",
                Absolute(0.0001, 30, RefExposure, "s", AbsDimFunction.eAbsDimFunc_Log, () => Exposure, v => Exposure = v, () => ExposureAuto)),
            Element(VCDGUIDs.VCDElement_Auto, "Auto", Switch(() => ExposureAuto, v => ExposureAuto = v)));
        SimVcdNode whiteBalance = Item(VCDGUIDs.VCDID_WhiteBalance, "WhiteBalance",
            Element(VCDGUIDs.VCDElement_Auto, "Auto", Switch(() => WhiteBalanceAuto, v => WhiteBalanceAuto = v)),
            Element(VCDGUIDs.VCDElement_OnePush, "One Push", Button(BalanceWhite)),
            Element(VCDGUIDs.VCDElement_WhiteBalanceRed, "White Balance Red",
                Range(0, 255, NeutralWhiteBalance, () => WhiteBalanceRed, v => WhiteBalanceRed = (int)v, () => WhiteBalanceAuto)),
            Element(VCDGUIDs.VCDElement_WhiteBalanceBlue, "White Balance Blue",
                Range(0, 255, NeutralWhiteBalance, () => WhiteBalanceBlue, v => WhiteBalanceBlue = (int)v, () => WhiteBalanceAuto)));
        SimVcdNode trigger = Item(VCDGUIDs.VCDID_TriggerMode, "Trigger",
            Element(VCDGUIDs.VCDElement_Value, "Enable", Switch(() => TriggerEnable, v => TriggerEnable = v)),
            Element(VCDGUIDs.VCDElement_SoftwareTrigger, "Software Trigger", Button(PushSoftwareTrigger)));
        SimVcdNode testPattern = Item(VCDGUIDs.VCDID_TestPattern, "Test Pattern",
            Element(VCDGUIDs.VCDElement_Value, "Value", new SimVcdInterface(VCDGUIDs.VCDInterface_MapStrings)
            {
                Max = TestPatterns.Length - 1, Strings = TestPatterns,
                Get = () => Array.IndexOf(TestPatterns, TestPattern), SetValue = v => TestPattern = TestPatterns[(int)v],
            }));

        Categories.Add("Image", new[] { brightness, testPattern });
        Categories.Add("Exposure", new[] { gain, exposure });
        Categories.Add("Color", new[] { whiteBalance });
        Categories.Add("Special", new[] { trigger });
    }

    /// <summary>The auto rules, run after every change: auto exposure and auto gain aim at Exposure * gain factor = RefExposure
    /// (exposure first, at the gain it has when that is not automatic, else 0 dB); auto white balance balances like one push.</summary>
    internal void Settle()
    {
        if (ExposureAuto)
            Exposure = Clamp(RefExposure / Math.Pow(10, (GainAuto ? 0 : Gain) / 20), 0.0001, 30);
        if (GainAuto)
            Gain = Clamp(20 * Math.Log10(RefExposure / Exposure), 0, 48);
        if (WhiteBalanceAuto)
            BalanceWhite();
    }

    private void BalanceWhite() => WhiteBalanceRed = WhiteBalanceBlue = NeutralWhiteBalance;

    private static double Clamp(double v, double min, double max) => Math.Max(min, Math.Min(max, v));

    private SimVcdNode Item(Guid id, string name, params SimVcdNode[] elements)
    {
        var item = new SimVcdNode(id, name, elements);
        Items.Add(item);
        foreach (SimVcdNode e in elements)
            foreach (SimVcdInterface i in e.Children)
                i.Tree = this;
        return item;
    }

    private static SimVcdNode Element(Guid id, string name, params SimVcdInterface[] interfaces) => new SimVcdNode(id, name, interfaces);

    private static SimVcdInterface Range(int min, int max, int def, Func<double> get, Action<double> set, Func<bool> auto = null)
        => new SimVcdInterface(VCDGUIDs.VCDInterface_Range) { Min = min, Max = max, Default = def, Get = get, SetValue = set, IsReadOnly = auto };

    private static SimVcdInterface Absolute(double min, double max, double def, string dim, AbsDimFunction fn, Func<double> get, Action<double> set, Func<bool> auto)
        => new SimVcdInterface(VCDGUIDs.VCDInterface_AbsoluteValue) { Min = min, Max = max, Default = def, DimType = dim, DimFunction = fn, Get = get, SetValue = set, IsReadOnly = auto };

    private static SimVcdInterface Switch(Func<bool> get, Action<bool> set)
        => new SimVcdInterface(VCDGUIDs.VCDInterface_Switch) { Max = 1, Get = () => get() ? 1 : 0, SetValue = v => set(v != 0) };

    private static SimVcdInterface Button(Action push)
        => new SimVcdInterface(VCDGUIDs.VCDInterface_Button) { Get = () => 0, SetValue = v => push() };

    /// <summary>All interfaces with the item and element they belong to.</summary>
    private IEnumerable<(SimVcdNode item, SimVcdNode element, SimVcdInterface itf)> All()
        => from item in Items from SimVcdNode e in item.Children from SimVcdInterface i in e.Children select (item, e, i);

    /// <summary>Write the property values into &lt;vcdpropertyitems&gt; under <paramref name="parent"/> (buttons have no value).</summary>
    public void Save(XmlElement parent)
    {
        XmlElement items = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement("vcdpropertyitems"));
        foreach (var (item, element, itf) in All().Where(x => x.itf.Id != VCDGUIDs.VCDInterface_Button))
        {
            XmlElement x = (XmlElement)items.AppendChild(parent.OwnerDocument.CreateElement("itf"));
            x.SetAttribute("item", item.Id.ToString("B"));
            x.SetAttribute("element", element.Id.ToString("B"));
            x.SetAttribute("interface", itf.Id.ToString("B"));
            x.SetAttribute("name", item.Name + "." + element.Name);
            x.SetAttribute("value", XmlConvert.ToString(itf.Get()));
        }
    }

    /// <summary>Read back the values written by <see cref="Save"/>; unknown or out-of-range entries are ignored.</summary>
    public void Load(XmlElement parent)
    {
        if (!(parent["vcdpropertyitems"] is XmlElement items))
            return;
        foreach (XmlElement x in items.GetElementsByTagName("itf"))
        {
            var match = All().FirstOrDefault(a => a.item.Id == new Guid(x.GetAttribute("item"))
                && a.element.Id == new Guid(x.GetAttribute("element")) && a.itf.Id == new Guid(x.GetAttribute("interface")));
            double v = XmlConvert.ToDouble(x.GetAttribute("value"));
            if (match.itf != null && v >= match.itf.Min && v <= match.itf.Max)
                match.itf.SetValue(v);
        }
        Settle();
    }
}

/// <summary>A property item or element: GUID, name and children (elements of an item, interfaces of an element).</summary>
internal sealed class SimVcdNode
{
    public readonly Guid Id;
    public readonly string Name;
    public readonly object[] Children;
    public SimVcdNode(Guid id, string name, object[] children)
    {
        Id = id;
        Name = name;
        Children = children;
    }
}

/// <summary>One VCD interface (Range, AbsoluteValue, Switch = 0/1, Button, MapStrings = index into Strings).</summary>
internal sealed class SimVcdInterface
{
    public readonly Guid Id;
    public double Min, Max, Default, Delta = 1;
    public string[] Strings;
    public string DimType;
    public AbsDimFunction DimFunction;
    public Func<double> Get;
    public Action<double> SetValue;
    public Func<bool> IsReadOnly;
    internal SimVcdTree Tree;

    public SimVcdInterface(Guid id) { Id = id; }

    /// <summary>An automatic value is read-only while its auto switch is on.</summary>
    public bool ReadOnly => IsReadOnly != null && IsReadOnly();

    /// <summary>Set a value inside the range of a writable interface, then run the auto rules.</summary>
    public bool Set(double v)
    {
        if (ReadOnly || v < Min || v > Max)
            return false;
        SetValue(v);
        Tree.Settle();
        return true;
    }
}

/// <summary>The property page of the simulated camera: one editor per VCD interface, applied at once.</summary>
internal sealed class SimVcdDialog : Form
{
    private readonly List<Action> m_load = new List<Action>();
    private bool m_loading;

    /// <summary>Show the page over <paramref name="tree"/> (owned by the window <paramref name="owner"/>); true when closed with OK.</summary>
    public static bool Show(SimVcdTree tree, IntPtr owner)
    {
        if (tree == null)
            return false;
        using (var page = new SimVcdDialog(tree))
            return page.ShowDialog(Control.FromHandle(owner)) == DialogResult.OK;
    }

    private SimVcdDialog(SimVcdTree tree)
    {
        Text = "Properties";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = MaximizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
        foreach (SimVcdNode item in tree.Items)
            foreach (SimVcdNode element in item.Children)
                foreach (SimVcdInterface itf in element.Children)
                {
                    table.Controls.Add(new Label { Text = item.Name + " " + element.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                    table.Controls.Add(Editor(itf, element.Name));
                }
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        table.Controls.Add(new Label());
        table.Controls.Add(ok);
        Controls.Add(table);
        AcceptButton = CancelButton = ok;
        Reload();
    }

    private Control Editor(SimVcdInterface itf, string name)
    {
        Control c;
        if (itf.Id == VCDGUIDs.VCDInterface_Switch)
        {
            var box = new CheckBox { AutoSize = true };
            box.CheckedChanged += (s, e) => Apply(itf, box.Checked ? 1 : 0);
            m_load.Add(() => box.Checked = itf.Get() != 0);
            c = box;
        }
        else if (itf.Id == VCDGUIDs.VCDInterface_Button)
        {
            var button = new Button { Text = name, AutoSize = true };
            button.Click += (s, e) => Apply(itf, 0);
            c = button;
        }
        else if (itf.Id == VCDGUIDs.VCDInterface_MapStrings)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(itf.Strings);
            combo.SelectedIndexChanged += (s, e) => Apply(itf, combo.SelectedIndex);
            m_load.Add(() => combo.SelectedIndex = (int)itf.Get());
            c = combo;
        }
        else
        {
            bool abs = itf.Id == VCDGUIDs.VCDInterface_AbsoluteValue;
            var number = new NumericUpDown { Minimum = (decimal)itf.Min, Maximum = (decimal)itf.Max, DecimalPlaces = abs ? 4 : 0, Increment = abs ? 0.001m : (decimal)itf.Delta };
            number.ValueChanged += (s, e) => Apply(itf, (double)number.Value);
            m_load.Add(() => number.Value = (decimal)itf.Get());
            c = number;
        }
        m_load.Add(() => c.Enabled = !itf.ReadOnly);
        return c;
    }

    /// <summary>Set a value from an editor, then show the values again (auto and one-push change others).</summary>
    private void Apply(SimVcdInterface itf, double value)
    {
        if (m_loading)
            return;
        itf.Set(value);
        Reload();
    }

    private void Reload()
    {
        m_loading = true;
        foreach (Action load in m_load)
            load();
        m_loading = false;
    }
}
