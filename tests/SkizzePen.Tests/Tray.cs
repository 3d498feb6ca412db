using Gardenor.Skizze.CommonComponent;
using Microsoft.Win32;
using SKizzePenSDKInvoke;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("SkizzePen.Tests.ExitLast", "SkizzePen.Tests")]

namespace SkizzePen.Tests
{
    /// <summary>
    /// Runs the test collections with "Exit" in their name last, as the program ends there.
    /// </summary>
    public class ExitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains("Exit"));
        }
    }

    /// <summary>
    /// Runs the tray program (Program.Main) on a thread of its own, answers its dialogs and starts
    /// the stand-in update server, as a user with the README's start command would.
    /// </summary>
    internal static class Tray
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static Thread thread;
        private static Process server;

        /// <summary>
        /// The texts of the message boxes shown, oldest first.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// The button that answers the next message boxes.
        /// </summary>
        public static string Answer = "No";

        /// <summary>
        /// Handles the dialogs that are not message boxes; true when it closed the dialog.
        /// </summary>
        public static Func<Form, bool> Dialog;

        public static HomeForm Home { get; private set; }

        /// <summary>
        /// The registered sketch board, not running before, was started at load.
        /// </summary>
        public static bool InkPageStartedAtLoad { get; private set; }

        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Starts the program once for all tests (the exit test runs last), with the stand-in
        /// sketch board registered and not running.
        /// </summary>
        public static HomeForm Start()
        {
            if (thread != null && thread.IsAlive)
            {
                return Home;
            }
            StartServer();
            RegisterInkPage();
            thread = new Thread(() =>
            {
                try
                {
                    typeof(Program).GetMethod("Main", Members).Invoke(null, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(e.InnerException);
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Until(() => (Home = Application.OpenForms.OfType<HomeForm>().FirstOrDefault()) != null && Home.IsHandleCreated);
            Ui(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) => AnswerDialogs();
                timer.Start();
            });
            Until(() => !Ui(() => Home.Visible));
            Until(() => ProcessManager.IsStartedProcess("Gardenor.Skizze.InkPage"));
            InkPageStartedAtLoad = true;
            StopInkPage();
            return Home;
        }

        /// <summary>
        /// Waits until the program ended.
        /// </summary>
        public static bool Ended() => thread.Join(5000);

        public static void Ui(Action action) => Home.Invoke(action);

        public static T Ui<T>(Func<T> func) => (T)Home.Invoke(func);

        /// <summary>
        /// A pen event line, as the stand-in SDK reads it from standard input.
        /// </summary>
        public static void Pen(string line) => SDKManager.Process(line);

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                {
                    return (T)field.GetValue(target is Type ? null : target);
                }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target.GetType();
            while (type.GetMethod(name, Members | BindingFlags.DeclaredOnly) == null)
            {
                type = type.BaseType;
            }
            return type.GetMethod(name, Members | BindingFlags.DeclaredOnly).Invoke(target, args);
        }

        /// <summary>
        /// The tray menu item with that text, searched through the submenus.
        /// </summary>
        public static ToolStripMenuItem Item(string text, ToolStripItemCollection items = null)
        {
            items = items ?? Ui(() => Home.ContextMenuStrip ?? Get<NotifyIcon>(Home, "skizzePenIcon").ContextMenuStrip).Items;
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                if (item.Text == text)
                {
                    return item;
                }
                ToolStripMenuItem found = Item(text, item.DropDownItems);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Clicks the item with that text under the pen entry (or the top level for null).
        /// </summary>
        public static void Click(string text, string penEntry = null)
        {
            ToolStripMenuItem item = penEntry == null ? Item(text) : Item(text, Item(penEntry).DropDownItems);
            Ui(() => item.PerformClick());
        }

        public static void Until(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
                Thread.Sleep(50);
            }
        }

        public static void StartServer()
        {
            if (server == null || server.HasExited)
            {
                server = Process.Start(new ProcessStartInfo("bash", "-c \"exec python3 -m http.server 8765 --bind 127.0.0.1 >/dev/null 2>&1\"")
                {
                    WorkingDirectory = Path.Combine(Folder, "UpdateServer"),
                    UseShellExecute = false
                });
                AppDomain.CurrentDomain.DomainUnload += (sender, e) => StopServer();
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => StopServer();
                Thread.Sleep(1000);
            }
        }

        public static void StopServer()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        /// <summary>
        /// Registers the stand-in sketch board, as its "--register" does, and ends any that runs.
        /// </summary>
        public static string RegisterInkPage()
        {
            string path = Path.Combine(Folder, "Gardenor.Skizze.InkPage.exe");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryManager.InkPageKey))
            {
                key.SetValue("InkPagePath", path);
            }
            StopInkPage();
            return path;
        }

        public static void StopInkPage()
        {
            IntPtr hwnd;
            while ((hwnd = CustomMessage.FindWindow(null, "Gardenor.InkPage")) != IntPtr.Zero && hwnd.ToInt32() != Process.GetCurrentProcess().Id)
            {
                Process.GetProcessById(hwnd.ToInt32()).Kill();
                Thread.Sleep(200);
            }
            foreach (var process in Process.GetProcessesByName("mono-sgen").Concat(Process.GetProcessesByName("mono")))
            {
                try
                {
                    if (File.ReadAllText($"/proc/{process.Id}/cmdline").Contains("Gardenor.Skizze.InkPage.exe"))
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                }
                catch (Exception e) when (e is IOException || e is InvalidOperationException)
                {
                }
            }
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    lock (Messages)
                    {
                        Messages.Add(Get<string>(form, "msgbox_text"));
                    }
                    Button[] buttons = Get<Button[]>(form, "buttons");
                    (buttons.FirstOrDefault(b => b != null && b.Text == Answer) ?? buttons.First(b => b != null)).PerformClick();
                }
                else if (form.Modal && Dialog != null && Dialog(form))
                {
                    Dialog = null;
                }
            }
        }
    }
}
