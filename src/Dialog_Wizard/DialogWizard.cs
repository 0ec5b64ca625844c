/*
 * Shows a WizardForm seeded with the template's $lang$ and $safeprojectname$ values while a
 * project is created from the template, then merges the form's parameters into the replacement
 * dictionary that the template engine substitutes. Cancelling aborts creation; the other hooks do
 * nothing.
 */
namespace Dialog_Wizard
{
    public class DialogWizard: Microsoft.VisualStudio.TemplateWizard.IWizard
    {
        #region IWizard Members

        public void BeforeOpeningFile(EnvDTE.ProjectItem projectItem)
        {
        }

        public void ProjectFinishedGenerating(EnvDTE.Project project)
        {
        }

        public void ProjectItemFinishedGenerating(EnvDTE.ProjectItem projectItem)
        {
        }

        public void RunFinished()
        {
        }

        public void RunStarted(object automationObject, System.Collections.Generic.Dictionary<string, string> replacementsDictionary, Microsoft.VisualStudio.TemplateWizard.WizardRunKind runKind, object[] customParams)
        {
            using WizardForm wizardForm = new WizardForm(replacementsDictionary["$lang$"], replacementsDictionary["$safeprojectname$"]);
            // ShowDialog blocks until the form closes.
            wizardForm.ShowDialog();
            if (wizardForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, string> parameter in wizardForm.Parameters)
                {
                    // Existing keys, including template-supplied ones, are overwritten by a form
                    // parameter of the same name.
                    if (!replacementsDictionary.ContainsKey(parameter.Key))
                    {
                        replacementsDictionary.Add(parameter.Key, parameter.Value);
                    }
                    else
                    {
                        replacementsDictionary[parameter.Key] = parameter.Value;
                    }
                }
            }
            else if (wizardForm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                // This aborts project creation; any other result besides OK falls through, leaving
                // the dictionary unchanged.
                throw new Microsoft.VisualStudio.TemplateWizard.WizardCancelledException("The wizard has been cancelled by the user.");
            }
        }

        public bool ShouldAddProjectItem(string filePath)
        {
            // Every template item is kept.
            return true;
        }

        #endregion IWizard Members
    }
}
