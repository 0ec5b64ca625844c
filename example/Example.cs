// The library's example: a Form with an ICImagingControl that opens a device, shows live video and saves a snapped image.
// Usage: Example.exe ["device name"]   (default: the first device)
using System;
using System.Windows.Forms;
using BRARERIX.Imaging;

namespace BRARERIX.Imaging.Example
{
    /// <summary>
    /// A window showing live video from one device, filling the client area above a button that
    /// snaps a frame and saves it as snap.bmp.
    /// </summary>
    internal sealed class MainForm : Form
    {
        private readonly ICImagingControl m_ic = new ICImagingControl();

        public MainForm(string device)
        {
            Text = "BRARERIX.Imaging example";
            ClientSize = new System.Drawing.Size(660, 530);

            // WinForms treats a single & as a mnemonic marker, so && is needed to show a literal
            // ampersand ("Snap & save BMP").
            var snap = new Button { Text = "Snap && save BMP", Dock = DockStyle.Bottom, Height = 30 };
            snap.Click += (s, e) => SnapAndSave();
            m_ic.Dock = DockStyle.Fill;
            // The Fill control is added before the Bottom-docked button, so it ends up first in
            // the collection and is docked last, taking only the space the button leaves.
            Controls.Add(m_ic);
            Controls.Add(snap);

            // A null device (no command-line argument) falls back to the name of the first entry
            // in Devices.
            m_ic.Device = device ?? m_ic.Devices[0].Name;
            Text += " - " + m_ic.Device;
            // Live video starts once the form loads and stops when it starts closing.
            Load += (s, e) => m_ic.LiveStart();
            FormClosing += (s, e) => m_ic.LiveStop();
        }

        private void SnapAndSave()
        {
            // The relative name resolves against the current working directory, so each snap
            // overwrites the same file, and the title shows the full path.
            string file = System.IO.Path.GetFullPath("snap.bmp");
            // The cast throws InvalidCastException if the control's sink is not a
            // FrameHandlerSink; SnapImage must run before LastAcquiredBuffer is read, so that the
            // saved buffer is the snapped frame.
            var sink = (FrameHandlerSink)m_ic.Sink;
            sink.SnapImage();
            sink.LastAcquiredBuffer.SaveAsBitmap(file);
            Text = "Saved " + file;
        }

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The first command-line argument, if given, is the device name; otherwise null
            // selects the default device.
            Application.Run(new MainForm(args.Length > 0 ? args[0] : null));
        }
    }
}
