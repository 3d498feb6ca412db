/*
 * On click, finds the connected pen whose address names the parent item, stores that address in
 * HomeForm.SettingAddress, then hands the pen to the constructor's callback.
 */
using SKizzePenSDKInvoke;
using System;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Opens the home window for the pen that owns this item.
    /// </summary>
    public class SettingMenuItem : SkizzeMenuItem
    {
        private readonly Action<Gardenor.Skizze.SkizzePen> updateUI;

        public SettingMenuItem(Action<Gardenor.Skizze.SkizzePen> updateUI)
        {
            this.updateUI = updateUI;
        }

        protected override void Click(object sender, EventArgs e)
        {
            ulong address = OwnerAddress(sender);
            Gardenor.Skizze.SkizzePen skizzePen = SkizzePenDictonary.GetSkizzePen(address);
            // Does nothing when no pen is found for the address or no callback was given.
            if (skizzePen == null || updateUI == null)
            {
                return;
            }
            HomeForm.SettingAddress = address;
            updateUI(skizzePen);
        }
    }
}
