using SKizzePenSDKInvoke;
using System;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Turns BLE watching on or off.
    /// </summary>
    public class EnableBleMenuItem : SkizzeMenuItem
    {
        /// <summary>
        /// Raised with the new setting, so the watchers are restarted.
        /// </summary>
        public static event Action<bool> EnabledBLE;

        protected override void Click(object sender, EventArgs e)
        {
            ConfigurationMansger.EnabledBLE = !ConfigurationMansger.EnabledBLE;
            EnabledBLE?.Invoke(ConfigurationMansger.EnabledBLE);
            OnUpdateMenu();
        }
    }
}
