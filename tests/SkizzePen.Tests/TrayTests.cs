/*
 * Exercises the tray program end to end: each TrayTests instance starts a HomeForm with
 * Tray.Start, feeds pen events to it as text commands through Tray.Pen, clicks tray menu items
 * through Tray.Click, and reads the form's private controls by name through Tray.Get. Handler
 * calls and visibility checks go through Tray.Ui, and private handlers are invoked by name with
 * Tray.Call. Each test uses its own pen addresses and disconnects them at the end, so the shared
 * pen dictionaries stay clear for later tests. The exit test sits in a separate class in the Exit
 * collection and starts its own HomeForm.
 */
using Gardenor.Skizze.CommonComponent;
using SkizzePen.Properties;
using SKizzePenSDKInvoke;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SkizzePen.Tests
{
    /// <summary>
    /// The tray program's start, tray menu and home window, driven through HomeForm as a user and
    /// the stand-in pen would.
    /// </summary>
    public class TrayTests
    {
        /// <summary>
        /// xUnit builds a new TrayTests for each test, so Tray.Start runs before every test, and
        /// the form it returns is the one all helpers inspect.
        /// </summary>
        private readonly HomeForm home = Tray.Start();

        /// <summary>
        /// Looks up a member of the home form by its name string, so the names used in the tests
        /// must match HomeForm's fields.
        /// </summary>
        private T Field<T>(string name) => Tray.Get<T>(home, name);

        /// <summary>
        /// Connects an HID pen and opens the home window for it from the tray menu.
        /// </summary>
        private void OpenWindow(ulong address, string id, string type = "HIDDevice")
        {
            // The command carries the address, the connection type, the user id and 50, which the
            // Setting test expects to see as the battery text 50%.
            Tray.Pen($"connect {address} {type} {id} 50 -45");
            // Setting sits in the dropdown of the pen's menu item, whose text is the id followed
            // by the type in parentheses, e.g. Set01(HIDDevice).
            Tray.Click(Resource.Setting, $"{id}({type})");
            // The window must be visible before any test reads its controls.
            Assert.True(Tray.Ui(() => home.Visible));
        }

        /// <summary>
        /// Runs the close button's handler directly on the UI thread, with a null sender, instead
        /// of clicking the button.
        /// </summary>
        private void CloseWindow() => Tray.Ui(() => Tray.Call(home, "BtnClose_Click", null, EventArgs.Empty));

        [Fact]
        public void Start_ShowsTheIconAsksForTheUpdateAndStartsTheSketchBoard()
        {
            NotifyIcon icon = Field<NotifyIcon>("skizzePenIcon");
            Assert.True(icon.Visible);
            Assert.Equal("SkizzePen", icon.Text);
            Assert.True(Tray.InkPageStartedAtLoad);
            // The first update check runs by itself at start; Until polls until the update notice
            // has been shown.
            Tray.Until(() => Tray.Messages.Contains(Resource.UpdateNotice));

            ConfigurationFactory.Version = "2.2.0.0";
            try
            {
                Tray.Ui(() => Tray.Call(home, "CheckIsNewestVersion"));
                // Gives any notice from the second check 1.5 s to arrive before the notices are
                // counted.
                Thread.Sleep(1500);
                Assert.Single(Tray.Messages, Resource.UpdateNotice);
            }
            finally
            {
                // Restores the version that the other tests expect, e.g. the About text SkizzePen
                // 2.1.0.0.
                ConfigurationFactory.Version = "2.1.0.0";
            }
        }

        [Fact]
        public void Menu_ListsThePensAndTheFixedItems()
        {
            // An HID pen and a BLE pen are connected so that their two submenus can be compared.
            Tray.Pen("connect 3001 HIDDevice Menu01 80 -45");
            Tray.Pen("connect 3002 BLE Menu02 80 -45");

            ToolStripMenuItem hid = Tray.Item("Menu01(HIDDevice)");
            // An HID pen's submenu holds Setting then Binding, in that order; the BLE pen gets
            // Setting alone.
            Assert.Equal(new[] { Resource.Setting, Resource.Binding }, hid.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
            Assert.Equal(new[] { Resource.Setting }, Tray.Item("Menu02(BLE)").DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
            // The Universal submenu lists these four items in this order, with the BLE entry
            // reading DisableBle while BLE is on.
            Assert.Equal(new[] { Resource.DisableBle, Resource.FunctionWizard, Resource.ExtendScreen, Resource.About },
                Tray.Item(Resource.Universal).DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
            Assert.NotNull(Tray.Item(Resource.SketchBoard));
            Assert.NotNull(Tray.Item(Resource.ScreenShot));
            Assert.NotNull(Tray.Item(Resource.Exit));

            Tray.Pen("disconnect 3001");
            Tray.Pen("disconnect 3002");
            // A disconnect removes the pen's menu item.
            Assert.Null(Tray.Item("Menu01(HIDDevice)"));
        }

        [Fact]
        public void Binding_ListsTheBoundPenInGrayWhileItIsAway()
        {
            Tray.Pen("connect 3011 HIDDevice Bind01 80 -45");

            // Binding stores the address in the bound dictionary, and the pen's submenu then
            // offers RemoveBinding.
            Tray.Click(Resource.Binding, "Bind01(HIDDevice)");
            Assert.True(SkizzePenBoundDictonary.IsExist(3011));
            Assert.NotNull(Tray.Item(Resource.RemoveBinding, Tray.Item("Bind01(HIDDevice)").DropDownItems));

            Tray.Pen("disconnect 3011");
            // After the disconnect the bound pen stays listed, under the text id(BLE) with a
            // trailing space, and is drawn gray.
            ToolStripMenuItem away = Tray.Item("Bind01(BLE) ");
            Assert.Equal(Color.Gray, away.ForeColor);

            // Removing the binding from the gray item deletes both the dictionary entry and the
            // item.
            Tray.Click(Resource.RemoveBinding, "Bind01(BLE) ");
            Assert.False(SkizzePenBoundDictonary.IsExist(3011));
            Assert.Null(Tray.Item("Bind01(BLE) "));
        }

        [Fact]
        public void Setting_OpensTheWindowForThatPen()
        {
            OpenWindow(3101, "Set01");
            try
            {
                Assert.Equal("Set01", Field<Button>("lUser").Text);
                Assert.Equal("50%", Field<Label>("lBattery").Text);
                // The bar's width is the level as a fraction of 70% of the backing button's width:
                // at 50 and a 200-pixel button, 0.5 × 200 × 0.7 = 70, truncated to int.
                Assert.Equal((int)(50 / 100f * Field<Button>("backBattery").Width * 0.7f), Field<Label>("picBattery").Width);
                // The disconnect picture shows for an HID pen; for the BLE pen below it must be
                // hidden.
                Assert.True(Field<PictureBox>("picDisconnect").Visible);
                // The panel's first child is the IndexParentControl placed there when the window
                // opens.
                Assert.IsType<IndexParentControl>(Field<Panel>("panelParent").Controls[0]);
            }
            finally
            {
                // Closing in finally keeps the window from staying open for the next OpenWindow if
                // an assertion fails.
                CloseWindow();
            }

            OpenWindow(3102, "Set02", "BLE");
            Assert.False(Field<PictureBox>("picDisconnect").Visible);
            CloseWindow();
            Tray.Pen("disconnect 3101");
            Tray.Pen("disconnect 3102");
        }

        [Fact]
        public void Rename_SendsTheNewIdToThePenAndShowsIt()
        {
            OpenWindow(3201, "Old01");
            string shown = null;
            // The handler receives the rename dialog, records the id it was given, enters New01
            // and presses OK.
            Tray.Dialog = form =>
            {
                var dialog = (ModifyUserIDForm)form;
                shown = dialog.UserId;
                dialog.UserId = "New01";
                Tray.Get<Button>(dialog, "btnOK").PerformClick();
                return true;
            };

            // Runs the rename handler on the UI thread with a left single click.
            Tray.Ui(() => Tray.Call(home, "BtnUser_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            Assert.Equal("Old01", shown);
            // The new id must reach the pen record, the window's user button and the tray item
            // text.
            Assert.Equal("New01", SkizzePenDictonary.GetSkizzePen(3201).ID);
            Assert.Equal("New01", Field<Button>("lUser").Text);
            Assert.NotNull(Tray.Item("New01(HIDDevice)"));
            CloseWindow();
            Tray.Pen("disconnect 3201");
        }

        [Fact]
        public void Disconnect_PutsThePenToSleepOnYes()
        {
            OpenWindow(3301, "Sleep01");
            // Yes confirms the disconnect prompt; finally restores No so that later prompts are
            // declined.
            Tray.Answer = "Yes";
            try
            {
                Tray.Ui(() => Tray.Call(home, "PicDisconnect_Click", null, EventArgs.Empty));
            }
            finally
            {
                Tray.Answer = "No";
            }

            Assert.Contains(Resource.Disconnect, Tray.Messages);
            // On Yes the pen leaves the dictionary and the window hides.
            Assert.False(SkizzePenDictonary.IsExistSkizzePen(3301));
            Assert.False(Tray.Ui(() => home.Visible));
        }

        [Fact]
        public void Close_StoresThePanelsSettingsAndGoesBackToTheTray()
        {
            OpenWindow(3401, "Close01");
            // Sends a button event for the pen before closing, so that the close has a panel
            // setting to store.
            Tray.Pen("button 3401 ShortcutKey SingleClick");

            CloseWindow();

            // Closing writes the panel's settings into the stored preference for address 3401; the
            // expected bytes are what this button event leaves there.
            Assert.Equal(new byte[] { 8, 111 }, SkizzePenFactory.GetStoredUserPreference(3401).ShortcutKeySingleClick.data);
            // Closing also empties panelParent.
            Assert.Empty(Field<Panel>("panelParent").Controls);
            Assert.False(Tray.Ui(() => home.Visible));
            Tray.Pen("disconnect 3401");
        }

        [Fact]
        public void PenEvents_UpdateTheOpenWindowAndADisconnectClosesIt()
        {
            OpenWindow(3501, "Event01");
            Tray.Pen("connect 3502 HIDDevice Other01 90 -45");
            // A battery event for the second pen must leave the window alone, since the window
            // shows only pen 3501.
            Tray.Pen("battery 3502 10");
            Tray.Pen("battery 3501 30");
            Assert.Equal("30%", Field<Label>("lBattery").Text);
            Tray.Pen("userid 3501 Event02");
            Assert.Equal("Event02", Field<Button>("lUser").Text);

            // While the rename dialog is open, the pen disconnects from another thread; the dialog
            // must then close so that the handler can return.
            Tray.Dialog = form =>
            {
                Task.Run(() => Tray.Pen("disconnect 3501"));
                return true;
            };
            // BeginInvoke queues the handler without waiting, so the test thread can wait on the
            // result with a timeout.
            IAsyncResult rename = home.BeginInvoke(new Action(() => Tray.Call(home, "BtnUser_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));

            // 10 s timeout; if the disconnect did not close the dialog, the handler would not
            // finish.
            Assert.True(rename.AsyncWaitHandle.WaitOne(10000), "the rename dialog stayed open");
            Assert.False(Tray.Ui(() => home.Visible));
            Tray.Pen("disconnect 3502");
        }

        [Fact]
        public void KeyPairs_StartTheSketchBoardOrPostToIt()
        {
            Tray.Pen("connect 3601 HIDDevice Keys01 80 -45");
            // With the sketch board stopped, the Alt+PageDown pair must start its process.
            Tray.StopInkPage();
            Tray.Pen("keys 3601 SingleClick KEY_LEFT_ALT KEY_PAGE_DOWN");
            Tray.Until(() => ProcessManager.IsStartedProcess("Gardenor.Skizze.InkPage"));
            Tray.StopInkPage();

            // A window registered under the sketch board's window name receives the messages that
            // the key pairs post, and GetMessages returns them in order.
            IntPtr window = CustomMessage.RegisterWindow("Gardenor.InkPage");
            try
            {
                Tray.Pen("keys 3601 SingleClick KEY_LEFT_ALT KEY_PAGE_DOWN");
                Tray.Pen("keys 3601 DoubleClick KEY_LEFT_ALT KEY_PAGE_UP");
                Tray.Pen("keys 3601 SingleClick KEY_LEFT_GUI KEY_EQUAL");
                Tray.Pen("keys 3601 SingleClick KEY_LEFT_GUI KEY_D");
                // Four key pairs yield three messages, so one of the pairs posts nothing to this
                // window.
                Assert.Equal(new uint[] { 0x402, 0x401, 0x47F }, CustomMessage.GetMessages(window));

                OpenWindow(3602, "Keys02");
                Tray.Pen("keys 3602 SingleClick KEY_LEFT_ALT KEY_PAGE_DOWN");
                // With the home window open, a key pair from the pen shown there adds no message.
                Assert.Equal(3, CustomMessage.GetMessages(window).Count);
                CloseWindow();
            }
            finally
            {
                CustomMessage.UnregisterWindow(window);
                Tray.Pen("disconnect 3601");
                Tray.Pen("disconnect 3602");
            }
        }

        [Fact]
        public void SketchBoardItem_StartsItOrPostsToIt()
        {
            Tray.StopInkPage();
            // With no sketch board window present, the item starts the program; Until waits for
            // its window to appear.
            Tray.Click(Resource.SketchBoard);
            Tray.Until(() => CustomMessage.FindWindow(null, "Gardenor.InkPage") != IntPtr.Zero);
            Tray.StopInkPage();

            IntPtr window = CustomMessage.RegisterWindow("Gardenor.InkPage");
            try
            {
                // With a window present, the item posts a single message to it.
                Tray.Click(Resource.SketchBoard);
                Assert.Equal(new uint[] { 1025 }, CustomMessage.GetMessages(window));
            }
            finally
            {
                CustomMessage.UnregisterWindow(window);
            }
        }

        [Fact]
        public void ScreenshotItem_SavesAPictureOfTheScreen()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Counts the existing screenshots first, so that exactly one new file is expected
            // after the click.
            int before = Directory.Exists(desktop) ? Directory.GetFiles(desktop, "Screenshot_*.png").Length : 0;

            Tray.Click(Resource.ScreenShot);

            string[] shots = Directory.GetFiles(desktop, "Screenshot_*.png");
            Assert.Equal(before + 1, shots.Length);
            // shots.Max picks the greatest file name, which the check treats as the newest shot.
            using (var picture = Image.FromFile(shots.Max()))
            {
                // The picture must match the size of the primary screen.
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, picture.Size);
            }
        }

        [Fact]
        public void WizardAndExtendScreenItems_StartTheirPrograms()
        {
            string log = Path.Combine(Tray.Folder, "stubs.log");
            File.Delete(log);
            // The programs these items start are found through PATH, with Tray.Folder put first,
            // and they record their command lines in the file named by SKIZZE_STUB_LOG.
            Environment.SetEnvironmentVariable("SKIZZE_STUB_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Tray.Folder + ":" + Environment.GetEnvironmentVariable("PATH"));

            Tray.Click(Resource.FunctionWizard);
            Tray.Click(Resource.ExtendScreen);

            // Waits until both launches have written their lines.
            Tray.Until(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
            Assert.Contains("DisplaySwitch.exe /extend", File.ReadAllLines(log));
            // Only the start of the wizard line is checked, so any arguments after the program
            // name are accepted.
            Assert.Contains(File.ReadAllLines(log), l => l.StartsWith("SkizzePenWizard.exe"));
        }

        [Fact]
        public void AboutItem_ShowsNameAndVersion()
        {
            Tray.Click(Resource.About);

            Assert.Equal("SkizzePen 2.1.0.0", Tray.Messages.Last());
        }

        [Fact]
        public void BleItem_RestartsTheWatchersAndFlipsItsLabel()
        {
            Tray.Pen("connect 3801 BLE Ble01 80 -45");
            try
            {
                // Turning BLE off drops the connected BLE pen from both the dictionary and the
                // menu.
                Tray.Click(Resource.DisableBle);
                Assert.False(ConfigurationMansger.EnabledBLE);
                Assert.False(SkizzePenDictonary.IsExistSkizzePen(3801));
                Assert.Null(Tray.Item("Ble01(BLE)"));

                // The item now reads EnableBle; turning BLE back on brings the pen back and
                // restores the DisableBle label.
                Tray.Click(Resource.EnableBle);
                Assert.True(ConfigurationMansger.EnabledBLE);
                Assert.NotNull(Tray.Item("Ble01(BLE)"));
                Assert.NotNull(Tray.Item(Resource.DisableBle));
            }
            finally
            {
                // Ensures BLE is on for later tests even if an assertion fails.
                ConfigurationMansger.EnabledBLE = true;
                Tray.Pen("disconnect 3801");
            }
        }
    }

    /// <summary>
    /// Starts its own HomeForm and ends the program, so it is kept in a separate Exit collection.
    /// </summary>
    [Collection("Exit")]
    public class TrayExitTests
    {
        [Fact]
        public void ExitItem_EndsTheProgramAndTakesTheIconAway()
        {
            HomeForm home = Tray.Start();
            NotifyIcon icon = Tray.Get<NotifyIcon>(home, "skizzePenIcon");

            Tray.Click(Resource.Exit);

            // Exit must end the program, dispose the form and hide the icon.
            Assert.True(Tray.Ended());
            Assert.True(home.IsDisposed);
            Assert.False(icon.Visible);
        }
    }
}
