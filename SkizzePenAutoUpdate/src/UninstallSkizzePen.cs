/*
 * Removes the installed program by running the Windows Installer tool with /x and /quiet for a
 * product code, elevated through the runas verb, and waits for it to exit. A malformed code or a
 * declined elevation prompt returns false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 卸载画笔
    /// </summary>
    class UninstallSkizzePen
    {
        public string ProductCode { get; set; }

        public UninstallSkizzePen()
        {
            ProductCode = "2CD14A09-E507-406C-B54C-E6FADFFDAC85";
        }

        public UninstallSkizzePen(string productCode)
        {
            ProductCode = productCode;
        }

        /// <summary>
        /// 卸载旧程序
        /// </summary>
        /// <returns>已取消安装返回 false</returns>
        public bool Uninstall()
        {
            return Uninstall(ProductCode);
        }

        /// <summary>
        /// 卸载旧程序
        /// </summary>
        /// <returns>已取消安装返回 false</returns>
        public bool Uninstall(string productCode)
        {
            Guid guid;
            // TryParse accepts several GUID formats, but the argument below adds braces itself, so
            // the product code is expected without them.
            if (!Guid.TryParse(productCode, out guid))
            {
                return false;
            }

            try
            {
                Process.Start(new ProcessStartInfo
                {
                    UseShellExecute = true,
                    WorkingDirectory = @"C:\Windows\System32\",
                    FileName = @"msiexec.exe",
                    Arguments = @"/x {" + productCode + "} /quiet",
                    Verb = "runas"
                }).WaitForExit();

                // True once the installer process has exited, whatever its exit code.
                return true;
            }
            catch (Win32Exception e)
            {
                MessageBox.Show("安装已取消!", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
        }
    }
}
