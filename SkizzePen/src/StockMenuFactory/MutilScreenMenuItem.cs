/*
 * On click, launches DisplaySwitch.exe /extend without waiting for it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Extends the desktop to the second screen.
    /// </summary>
    public class MutilScreenMenuItem : SkizzeMenuItem
    {
        protected override void Click(object sender, EventArgs e)
        {
            // Swallows the Win32Exception that Process.Start throws when the program cannot start,
            // so the click just does nothing.
            try
            {
                Process.Start("DisplaySwitch.exe", "/extend");
            }
            catch (Win32Exception)
            {
            }
        }
    }
}
