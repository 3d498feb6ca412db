/*
 * Menu item whose click starts SkizzePenWizard.exe from the application domain's base directory
 * through Process.Start.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace SkizzePen.StockMenuFactory
{
    public class WizardMenuItem : SkizzeMenuItem
    {

        protected override void Click(object sender, EventArgs e)
        {
            string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SkizzePenWizard.exe");

            Process.Start(exePath);
        }
    }
}
