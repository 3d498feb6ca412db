using System;
using System.Windows.Forms;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Ends the program; closing the forms takes the tray icon away.
    /// </summary>
    public class ExitMenuItem : SkizzeMenuItem
    {
        protected override void Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
