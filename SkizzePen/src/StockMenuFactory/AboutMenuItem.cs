/*
 * On click, opens a modal information box whose text joins the configured program name and version
 * with one space, under the localized About caption.
 */
using SkizzePen.Properties;
using System;
using System.Windows.Forms;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutMenuItem : SkizzeMenuItem
    {
        protected override void Click(object sender, EventArgs e)
        {
            MessageBox.Show(ConfigurationFactory.ProgramName + " " + ConfigurationFactory.Version, Resource.About,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
