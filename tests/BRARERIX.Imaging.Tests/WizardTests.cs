/*
 * Runs the project-template wizard and plays the user's part on its form. A WinForms timer ticks
 * every 10 ms on the test's own thread, and such a timer fires only while a message loop runs
 * there, so the user action takes place while RunStarted is showing the form. One test checks that
 * OK writes the chosen device state into the replacements, and the other that Cancel throws and
 * leaves the replacements untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dialog_Wizard;
using Microsoft.VisualStudio.TemplateWizard;
using Xunit;

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Issue 11: the project-template wizard, with the test doing the user's part on its form.</summary>
    [Collection("SimCam")]
    public class WizardTests
    {
        /// <summary>
        /// A fresh dictionary is built for each test. The "old" device state lets the Cancel test
        /// see that nothing was written.
        /// </summary>
        private static Dictionary<string, string> Replacements() =>
            new Dictionary<string, string> { { "$lang$", "CSharp" }, { "$safeprojectname$", "CameraApp" }, { "$devicestate$", "old" } };

        /// <summary>Runs the wizard; once its form is shown, <paramref name="user"/> acts on it.</summary>
        private static void RunWizard(Dictionary<string, string> replacements, Action<WizardForm> user)
        {
            var timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                WizardForm form = Application.OpenForms.OfType<WizardForm>().FirstOrDefault();
                // Ticks keep polling until the wizard form exists and is visible, and the timer is
                // stopped before the user action so that action runs only once.
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                user(form);
            };
            timer.Start();
            try
            {
                new DialogWizard().RunStarted(null, replacements, WizardRunKind.AsNewProject, new object[0]);
            }
            finally
            {
                // The timer is disposed even when RunStarted throws, as it does on Cancel.
                timer.Dispose();
            }
        }

        /// <summary>
        /// Presses the one button whose DialogResult matches. Single fails if the form has no such
        /// button or more than one.
        /// </summary>
        private static void Click(WizardForm form, DialogResult result) =>
            form.Controls.OfType<Button>().Single(b => b.DialogResult == result).PerformClick();

        [Fact]
        public void OkMergesTheChosenDeviceStateIntoTheReplacements()
        {
            var replacements = Replacements();
            RunWizard(replacements, form =>
            {
                // Picks the second simulated camera on the form's embedded imaging control before
                // pressing OK.
                form.Controls.OfType<ICImagingControl>().Single().Device = DeviceTests.Cam2;
                Click(form, DialogResult.OK);
            });

            Assert.Equal("CameraApp", replacements["$safeprojectname$"]);
            using (var ic = new ICImagingControl())
            {
                // Loading the stored device state into a new control must reopen the camera that
                // was chosen on the form.
                ic.DeviceState = replacements["$devicestate$"];
                Assert.Equal(DeviceTests.Cam2, ic.Device);
            }
        }

        [Fact]
        public void CancelThrowsWizardCancelledException()
        {
            var replacements = Replacements();
            Assert.Throws<WizardCancelledException>(() => RunWizard(replacements, form => Click(form, DialogResult.Cancel)));
            Assert.Equal("old", replacements["$devicestate$"]);
        }
    }
}
