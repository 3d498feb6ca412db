/*
 * Copies the primary screen into a bitmap of the same size and saves it as a PNG, named by the
 * click time, in the desktop folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Saves a picture of the screen on the desktop.
    /// </summary>
    public class ScreenshotMenuItem : SkizzeMenuItem
    {
        protected override void Click(object sender, EventArgs e)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Makes sure the folder exists before Save writes into it.
            Directory.CreateDirectory(desktop);
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                // Millisecond precision keeps clicks within one second from overwriting each
                // other's files.
                bitmap.Save(Path.Combine(desktop, "Screenshot_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png"), ImageFormat.Png);
            }
        }
    }
}
