/*
 * Menu item that, when clicked, looks for a window titled "Gardenor.InkPage". If none is found, it
 * starts the executable at RegistryManager.InkPagePath, and only when that file exists. If the
 * window is found, it posts message 1025 to it with zero parameters.
 */
using Gardenor.Skizze.CommonComponent;
using System;
using System.Diagnostics;
using System.IO;

namespace SkizzePen.StockMenuFactory
{
    public class IngPageMenuItem : SkizzeMenuItem
    {

        protected override void Click(object sender, EventArgs e)
        {
            IntPtr hwd = CustomMessage.FindWindow(null, "Gardenor.InkPage");

            if (hwd == IntPtr.Zero)
            {
                string registryPath = RegistryManager.InkPagePath;

                if (File.Exists(registryPath))
                {
                    Process.Start(registryPath);
                }
            }
            else
            {
                CustomMessage.PostMessage(hwd, 1025u, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
