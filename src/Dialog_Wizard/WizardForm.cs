using System.Collections.Generic;
using System.Windows.Forms;
using BRARERIX.Imaging;

namespace Dialog_Wizard
{
    /// <summary>
    /// The wizard's page: shows the language and name of the new project and lets the user choose the camera's
    /// settings through the control's device settings dialog. <see cref="Parameters"/> holds them as <c>$devicestate$</c>.
    /// </summary>
    public class WizardForm : Form
    {
        /// <summary>
        /// This control is never shown. It exists only to host the device settings dialog and to
        /// hold the chosen device state.
        /// </summary>
        private readonly ICImagingControl icImagingControl = new ICImagingControl { Visible = false };

        public WizardForm(string lang, string safeProjectName)
        {
            Text = "New camera project";
            ClientSize = new System.Drawing.Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var info = new Label { Text = "Language: " + lang + "\nProject: " + safeProjectName, Location = new System.Drawing.Point(12, 12), AutoSize = true };
            var settings = new Button { Text = "Camera settings...", Location = new System.Drawing.Point(12, 52), Width = 140 };
            // The dialog edits the hidden control's device. Parameters reads that device's state
            // afterwards.
            settings.Click += (s, e) => icImagingControl.ShowDeviceSettingsDialog(this);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(152, 86) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(236, 86) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { icImagingControl, info, settings, ok, cancel });
        }

        public Dictionary<string, string> Parameters
        {
            // A new dictionary is built on each read. With no valid device, $devicestate$ is an
            // empty string, so the replacement key is still defined.
            get { return new Dictionary<string, string> { { "$devicestate$", icImagingControl.DeviceValid ? icImagingControl.DeviceState : "" } }; }
        }
    }
}
