using SKizzePenSDKInvoke;
using System;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Binds the pen that owns this item, or removes its binding.
    /// </summary>
    public class BindingMenuItem : SkizzeMenuItem
    {
        protected override void Click(object sender, EventArgs e)
        {
            ulong address = OwnerAddress(sender);
            if (SkizzePenBoundDictonary.IsExist(address))
            {
                SkizzePenFactory.UnbindPen(address);
            }
            else
            {
                SkizzePenFactory.BindPen(address);
            }
            OnUpdateMenu();
        }
    }
}
