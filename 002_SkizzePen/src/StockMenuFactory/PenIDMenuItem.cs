using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// A pen's entry, named by its address; its submenu holds the pen's items. While the home
    /// window is open, the entry of the pen it shows is checked.
    /// </summary>
    public class PenIDMenuItem : SkizzeMenuItem
    {
        private readonly bool windowVisible;

        public PenIDMenuItem(bool windowVisible)
        {
            this.windowVisible = windowVisible;
        }

        public override ToolStripMenuItem Create(string name, string text, Image image = null)
        {
            ToolStripMenuItem item = base.Create(name, text, image);
            item.Checked = windowVisible && name == HomeForm.SettingAddress.ToString();
            return item;
        }

        protected override void Click(object sender, EventArgs e)
        {
        }
    }
}
