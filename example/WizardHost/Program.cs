// Does Visual Studio's part for the template wizard: starts it for a new project, then prints the replacements.
using System;
using System.Collections.Generic;

static class Program
{
    [STAThread]
    static void Main()
    {
        var replacements = new Dictionary<string, string> { { "$lang$", "CSharp" }, { "$safeprojectname$", "CameraApp" } };
        new Dialog_Wizard.DialogWizard().RunStarted(null, replacements, Microsoft.VisualStudio.TemplateWizard.WizardRunKind.AsNewProject, new object[0]);
        foreach (var pair in replacements)
            Console.WriteLine(pair.Key + " = " + pair.Value);
    }
}
