/*
 * Menu item with an empty Click handler, used as the parent of the Universal submenu.
 */
using System;

namespace SkizzePen.StockMenuFactory
{
    public class UniversalMenuItem : SkizzeMenuItem
    {
        protected override void Click(object sender, EventArgs e)
        {
        }

    }
}
