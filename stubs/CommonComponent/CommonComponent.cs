// Stand-in for the maker's common library (Gardenor.Skizze.CommonComponent): only the members
// the project calls, doing their work with what this host offers. Window messages are kept in a
// small file registry in the temp folder instead of the Windows message queue.
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace Gardenor.Skizze.CommonComponent
{
    /// <summary>
    /// 系统检查
    /// </summary>
    public static class CheckedSystem
    {
        /// <summary>
        /// The user interface language is Chinese.
        /// </summary>
        public static bool IsChineseSystem => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh";

        /// <summary>
        /// BLE watching is possible: Windows 10 or later, or the Unix host of the stand-in SDK.
        /// </summary>
        public static bool CheckSystemVersion()
        {
            OperatingSystem system = Environment.OSVersion;
            return system.Platform == PlatformID.Unix || system.Version.Major >= 10;
        }
    }

    /// <summary>
    /// 网络
    /// </summary>
    public static class Internet
    {
        public static bool IsConnected() => NetworkInterface.GetIsNetworkAvailable();
    }

    /// <summary>
    /// 注册表
    /// </summary>
    public static class RegistryManager
    {
        /// <summary>
        /// Key that holds the sketch board's path.
        /// </summary>
        public const string InkPageKey = @"Software\Gardenor\Skizze";

        /// <summary>
        /// The sketch board's path, or "" when none is registered.
        /// </summary>
        public static string InkPagePath
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(InkPageKey))
                {
                    return key?.GetValue("InkPagePath") as string ?? "";
                }
            }
        }
    }

    /// <summary>
    /// 进程
    /// </summary>
    public static class ProcessManager
    {
        /// <summary>
        /// A process of that name runs. Under Mono a managed program runs as "mono", so its
        /// command line is searched for the program file as well.
        /// </summary>
        public static bool IsStartedProcess(string name)
        {
            if (Process.GetProcessesByName(name).Length > 0)
            {
                return true;
            }

            if (!Directory.Exists("/proc"))
            {
                return false;
            }

            foreach (string directory in Directory.GetDirectories("/proc"))
            {
                try
                {
                    string[] arguments = File.ReadAllText(Path.Combine(directory, "cmdline")).Split('\0');
                    if (arguments.Take(3).Any(a => Path.GetFileNameWithoutExtension(a) == name))
                    {
                        return true;
                    }
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Window messages. A window registers its title as a file named by its process id in the
    /// temp folder; a posted message is appended to that window's message file.
    /// </summary>
    public static class CustomMessage
    {
        private static readonly string WindowFolder = Path.Combine(Path.GetTempPath(), "SkizzeWindows");

        /// <summary>
        /// Registers this process's window under the title and returns its handle.
        /// </summary>
        public static IntPtr RegisterWindow(string title)
        {
            Directory.CreateDirectory(WindowFolder);
            int id = Process.GetCurrentProcess().Id;
            File.Delete(MessageFile(new IntPtr(id)));
            File.WriteAllText(Path.Combine(WindowFolder, id.ToString()), title);
            return new IntPtr(id);
        }

        /// <summary>
        /// Removes the window from the registry.
        /// </summary>
        public static void UnregisterWindow(IntPtr hwnd)
        {
            File.Delete(Path.Combine(WindowFolder, hwnd.ToString()));
            File.Delete(MessageFile(hwnd));
        }

        /// <summary>
        /// The handle of a registered window with that title whose process still runs, else zero.
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            if (!Directory.Exists(WindowFolder))
            {
                return IntPtr.Zero;
            }

            foreach (string file in Directory.GetFiles(WindowFolder))
            {
                if (!int.TryParse(Path.GetFileName(file), out int id) || File.ReadAllText(file) != windowName)
                {
                    continue;
                }
                try
                {
                    if (!Process.GetProcessById(id).HasExited)
                    {
                        return new IntPtr(id);
                    }
                }
                catch (ArgumentException)
                {
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Hands the message to the window; false when no such window is registered.
        /// </summary>
        public static bool PostMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            if (hwnd == IntPtr.Zero || !File.Exists(Path.Combine(WindowFolder, hwnd.ToString())))
            {
                return false;
            }
            File.AppendAllText(MessageFile(hwnd), $"{msg} {wParam} {lParam}\n");
            return true;
        }

        /// <summary>
        /// The messages posted to the window so far, oldest first.
        /// </summary>
        public static List<uint> GetMessages(IntPtr hwnd)
        {
            string file = MessageFile(hwnd);
            if (!File.Exists(file))
            {
                return new List<uint>();
            }
            return File.ReadAllLines(file).Select(l => uint.Parse(l.Split(' ')[0])).ToList();
        }

        private static string MessageFile(IntPtr hwnd) => Path.Combine(WindowFolder, hwnd + ".messages");
    }
}
