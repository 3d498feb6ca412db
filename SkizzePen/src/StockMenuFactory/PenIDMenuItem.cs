using System;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// A pen's entry, named by its address; its submenu holds the pen's items, so its own click
    /// does nothing.
    /// </summary>
    public class PenIDMenuItem : SkizzeMenuItem
    {
        /// <param name="windowVisible">Whether the home window was open when the menu was built.</param>
        public PenIDMenuItem(bool windowVisible)
        {
        }

        protected override void Click(object sender, EventArgs e)
        {
        }
    }
}
