// Stand-in for Microsoft.VisualStudio.TemplateWizardInterface.dll (Visual Studio's project-template wizard interface),
// whose package is not served here: only the members that 002_part/src/DialogWizard.cs uses. Visual Studio is the host
// that loads an IWizard from a .vstemplate; it cannot run here.
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public interface IWizard
    {
        void BeforeOpeningFile(EnvDTE.ProjectItem projectItem);
        void ProjectFinishedGenerating(EnvDTE.Project project);
        void ProjectItemFinishedGenerating(EnvDTE.ProjectItem projectItem);
        void RunFinished();
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        bool ShouldAddProjectItem(string filePath);
    }

    public enum WizardRunKind
    {
        AsNewItem = 1,
        AsNewProject = 2,
        AsMultiProject = 3
    }

    public class WizardCancelledException : Exception
    {
        public WizardCancelledException(string message) : base(message)
        {
        }
    }
}
