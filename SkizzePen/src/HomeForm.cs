/*
 * Runs a borderless form that lives in the system tray and mirrors the state of a connected pen:
 * the constructor hooks static pen events from PenEventNotifyManager, builds the pen manager over
 * panelParent and the menu manager over stockMenu, then starts the SDK watchers. Pen event
 * handlers filter by pen address and form visibility, then use Invoke to run label, battery and
 * dispatch work on the form's thread. While the form is hidden, shortcut keys launch or signal a
 * separate InkPage program instead. ShowStock hides the form behind the tray icon, and UpdateUI,
 * handed to the menu manager as a callback, fills the header and shows the form again.
 * SettingAddress and SkizzePenManager.CurrentBluetoothAddress are the shared state that ties these
 * steps together.
 */
using Gardenor.Skizze;
using Gardenor.Skizze.CommonComponent;
using SkizzePen.Properties;
using SkizzePen.StockMenuFactory;
using SkizzePenAutoUpdate;
using SKizzePenSDKInvoke;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SkizzePen
{
    public class HomeForm : Form
    {
        /// <summary>
        /// One SDK instance shared for the whole process; AppStart uses it to start and stop the
        /// Bluetooth watchers.
        /// </summary>
        public static readonly SDKManager SDKManager = new SDKManager();
        /// <summary>
        /// Address of the pen the header is showing: battery and user-id events from other pens are
        /// ignored, and UpdateUI copies it into SkizzePenManager.CurrentBluetoothAddress.
        /// </summary>
        public static ulong SettingAddress { get; set; }
        public static bool IsInkPageShown { get; set; }
 

        private SkizzePenManager penFactor = null;

        private StockMenuStripManager stockMenuFactory;
        private Action action;
       
        /// <summary>
        /// Kept between clicks so one dialog instance is reused, and so a disconnect handler can
        /// close it when its pen goes away.
        /// </summary>
        private ModifyUserIDForm chengeUserNameForm;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.NotifyIcon skizzePenIcon;
        private System.Windows.Forms.ContextMenuStrip stockMenu;
        private System.Windows.Forms.PictureBox picRSSI;
        private System.Windows.Forms.Button backBattery;
        private System.Windows.Forms.Label picBattery;
        private System.Windows.Forms.PictureBox btnUser;
        private System.Windows.Forms.Button lUser;
        private IndexParentControl indexParentControl1;
        private System.Windows.Forms.PictureBox picDisconnect;
        private System.Windows.Forms.Panel panelParent;
        private System.Windows.Forms.Label lBattery;
        private System.ComponentModel.IContainer components = null;

        public HomeForm()
        {
            // Must run first, because panelParent and stockMenu, handed to the managers below, are
            // created here.
            InitializeComponent();

            PenEventNotifyManager.PenConnectionStatusChanged += SkizzePenNotifyEvent_PenConnectionStatusEvent;
            PenEventNotifyManager.PenButton += SkizzePenNotifyEvent_PenButtonEvent;
            PenEventNotifyManager.PenMotionKey += SkizzePenNotifyEvent_PenMotionEvent;
            PenEventNotifyManager.PenButtonContainKeysEvent += SkizzePenNotifyEvent_PenButtonContainKeysEvent;
            PenEventNotifyManager.BatteryChanged += PenEventNotifyManager_BatteryChanged;
            PenEventNotifyManager.PenUpright += PenEventNotifyManager_PenUpright;

            PenEventNotifyManager.UserIdChanged += PenEventNotifyManager_UserIdChanged;

            EnableBleMenuItem.EnabledBLE += EnableBleMenuItem_EnabledBLE;

            penFactor = new SkizzePenManager(panelParent);
            stockMenuFactory = new StockMenuStripManager(stockMenu);

            // Handlers and the managers they use are set up before the SDK starts watching, so
            // events raised right after start reach this form.
            AppStart(ConfigurationMansger.EnabledBLE);
        }

        private void PenEventNotifyManager_UserIdChanged(Gardenor.Skizze.SkizzePen skizzePen, UserIdChangedEvnetArgs args)
        {
            // Only the pen shown in the header, and only while the form is visible; the Visible
            // test runs on the thread that raised the event, before Invoke.
            if (skizzePen.Address == SettingAddress && Visible)
            {
                Invoke(action = new Action(() =>
                {
                    lUser.Text = args.UserId;
                    // Update returns the menu that replaces stockMenu, and it gets UpdateUI as the
                    // callback that fills the header for a chosen pen.
                    stockMenu = stockMenuFactory.Update(Visible, UpdateUI);
                }));
            }
        }

        private void PenEventNotifyManager_PenUpright(Gardenor.Skizze.SkizzePen skizzePen, PenUprightEventArgs args)
        {
            Invoke(action = new Action(() =>
            {
                // Only a double click is handled; every other operation type raised by this event
                // does nothing.
                if (args.KeyOperationTypes == KeyOperationTypes.DoubleClick)
                {
                    penFactor.MotionDoubleClickAndTipUp(Visible, skizzePen.Address);
                }
            }));
        }

        private void PenEventNotifyManager_BatteryChanged(Gardenor.Skizze.SkizzePen skizzePen, BatteryChangedEventArgs args)
        {
            if (skizzePen.Address == SettingAddress && Visible)
            {
                Invoke(action = new Action(() =>
                {
                    lBattery.Text = skizzePen.Battery + "%";
                    // The fill bar is 70% of the battery frame at most, scaled by charge: 80% on a
                    // 45 px frame gives 0.8 × 45 × 0.7 = 25.2, truncated to 25 px.
                    picBattery.Width = (int)(skizzePen.Battery / 100f * backBattery.Width * 0.7f);
                }));
            }
        }

        private void SkizzePenNotifyEvent_PenButtonContainKeysEvent(Gardenor.Skizze.SkizzePen skizzePen, PenButtonContainKeysEventArgs args)
        {
            // Acts only while the form is hidden. Single and double clicks both pass the key pair
            // to StartupInkPage, other ShortcutKey values are ignored, and no Invoke is used here.
            if (Visible)
                return;
            FunctionKey functionKey = args.FunctionKeyStatus;

            if (functionKey.ShortcutKey == KeyOperationTypes.SingleClick)
            {
                StartupInkPage(args.Keys);
            }
            else if (functionKey.ShortcutKey == KeyOperationTypes.DoubleClick)
            {
                StartupInkPage(args.Keys);
            }
        }

        private void SkizzePenNotifyEvent_PenMotionEvent(Gardenor.Skizze.SkizzePen skizzePen, PenMotionEventArgs args)
        {
            // Events from any pen other than the current one are dropped before anything is
            // marshalled to the form's thread.
            if (!penFactor.CheckEqualCurrentPen(skizzePen.Address))
                return;

            Invoke(action = new Action(() =>
            {
                SkyMouseTypes motion = args.SkyMouseTypes;
                Console.WriteLine(args.KeyOperationTypes);
                // Only single click and the two long-press phases are dispatched; other operation
                // types fall through with no effect.
                switch (args.KeyOperationTypes)
                {
                    case KeyOperationTypes.SingleClick:
                        penFactor.MotionSingleClick(Visible, skizzePen, motion);
                        break;

                    case KeyOperationTypes.LongPressDown:
                        penFactor.MotionLongPressDown(Visible, skizzePen, motion);
                        break;

                    case KeyOperationTypes.LongPressUp:
                        penFactor.MotionLongPressUp(Visible, skizzePen, motion);
                        break;
                }
            }));
        }

        private void SkizzePenNotifyEvent_PenButtonEvent(Gardenor.Skizze.SkizzePen skizzePen, PenButtonEventArgs args)
        {
            ulong address = skizzePen.Address;
            if (!penFactor.CheckEqualCurrentPen(address))
                return;


            FunctionKey functionKey = args.FunctionKey;

            Invoke(action = new Action(() =>
            {
                // First match wins, in the order ShortcutKey, PageDownKey, PageUpKey: if the
                // shortcut key and page-down both report SingleClick, only ShortcutKeySingleClick
                // runs. Page-down and page-up single clicks also post messages 0x0403 and 0x0404
                // through SendMessageToWindow.
                if (functionKey.ShortcutKey == KeyOperationTypes.SingleClick)
                {
                    penFactor.ShortcutKeySingleClick(Visible, address);
                }
                else if (functionKey.ShortcutKey == KeyOperationTypes.DoubleClick)
                {
                    penFactor.ShortcutKeyDoubleClick(Visible, address);
                }
                else if (functionKey.PageDownKey == KeyOperationTypes.SingleClick)
                {
                    penFactor.PageDownKeySingleClick(Visible, address);
                    SendMessageToWindow.PostMessage(0x0403);
                }
                else if (functionKey.PageDownKey == KeyOperationTypes.LongPressDown)
                {
                    penFactor.PageDownKeyLongPress(Visible, address);
                }
                else if (functionKey.PageDownKey == KeyOperationTypes.LongPressUp)
                {
                    penFactor.PageDownKeyLongUp();
                }
                else if (functionKey.PageUpKey == KeyOperationTypes.SingleClick)
                {
                    penFactor.PageUpKeySingleClick(Visible, address);
                    SendMessageToWindow.PostMessage(0x0404);
                }
                else if (functionKey.PageUpKey == KeyOperationTypes.LongPressDown)
                {
                    penFactor.PageUpKeyLongPress(Visible, address);
                }
                else if (functionKey.PageUpKey == KeyOperationTypes.LongPressUp)
                {
                    penFactor.PageUpKeyLongUp();
                }
            }));
        }

        private void SkizzePenNotifyEvent_PenConnectionStatusEvent(object sender, PenConnectionStatusChangedEventArgs args)
        {
            Invoke(action = new Action(() =>
            {
                PenInformation penInformation = args.PenInformation;

                if (penInformation.PenStatus == PenStatus.Connected)
                {
                    // A zero current address skips the header refresh. If the dictionary has no
                    // pen for a nonzero address, the whole delegate returns, so the menu is not
                    // rebuilt either.
                    if (SkizzePenManager.CurrentBluetoothAddress != 0L)
                    {
                        Gardenor.Skizze.SkizzePen skizzePen = SkizzePenDictonary.GetSkizzePen(SkizzePenManager.CurrentBluetoothAddress);
                        if (skizzePen == null)
                        {
                            return;
                        }
                        lUser.Text = skizzePen.ID;
                        lBattery.Text = skizzePen.Battery + "%";
                        picBattery.Width = (int)(skizzePen.Battery / 100f * backBattery.Width * 0.7f);
                    }
                }
                else if (penInformation.PenStatus == PenStatus.Disconnected)
                {
                    // ShowStock is passed so the pen manager can send the form back to the tray.
                    penFactor.Disconnect(Visible, penInformation.BluetoothAddress, ShowStock);

                    // The rename dialog closes only when it was opened for the pen that
                    // disconnected.
                    if (chengeUserNameForm != null && chengeUserNameForm.BluetoothAddress == penInformation.BluetoothAddress)
                    {
                        chengeUserNameForm.Close();
                    }
                }
                // Rebuilds the tray menu after each connect or disconnect, so its pen list follows
                // the connection state.
                stockMenu = stockMenuFactory.Update(Visible, UpdateUI);
            }));
        }

        private void EnableBleMenuItem_EnabledBLE(bool isEnabled)
        {
            // Toggling BLE from the menu reruns the watcher setup with the new choice.
            AppStart(isEnabled);
        }

        private void HomeForm_Load(object sender, EventArgs e)
        {
            // CheckIsNewestVersion is async void, so loading carries on without waiting for the
            // version check.
            if (Gardenor.Skizze.CommonComponent.Internet.IsConnected())
            {
                CheckIsNewestVersion();
            }

            float currentDPI = 0;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                currentDPI = g.DpiX;
            }
            // Scales the menu icons from a 96 DPI baseline using the horizontal DPI for both
            // sides: 16 px at 144 DPI gives 16 × 1.5 = 24 px.
            int size = (int)(stockMenu.ImageScalingSize.Width * (currentDPI / 96f));
            stockMenu.ImageScalingSize = new System.Drawing.Size(size, size);

            skizzePenIcon.Text = ConfigurationFactory.ProgramName;
            // The form starts hidden behind the tray icon, so the following Update receives
            // Visible as false.
            ShowStock();
            stockMenu = stockMenuFactory.Update(Visible, UpdateUI);
            string inkPageFile = RegistryManager.InkPagePath;
            // Starts InkPage with the argument "a" only when its path exists and no process of
            // that name is running.
            if (System.IO.File.Exists(inkPageFile) && !ProcessManager.IsStartedProcess("Gardenor.Skizze.InkPage"))
            {
                Process.Start(inkPageFile, "a");
            }
        }

        #region

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Ignores the click unless the form is shown in its normal state.
            if (Visible == false || WindowState != FormWindowState.Normal)
                return;

            ShowStock();
            // Requires panelParent to hold at least one control, with a VirtualParentControl
            // first. The order matters: close that control, write the current pen's button
            // settings, close the manager's forms, and only then clear the panel.
            VirtualParentControl parentControl = (VirtualParentControl)panelParent.Controls[0];
            parentControl.CloseControl();
            SkizzePenManager.SetButtonSetting(SkizzePenManager.CurrentBluetoothAddress);
            penFactor.AllFormClose();
            panelParent.Controls.Clear();
        }

        private void MyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // The menu is placed so that its right edge sits at the cursor: X minus the menu
                // width.
                Win32.SetForegroundWindow(stockMenu.Handle);
                stockMenu.Show(MousePosition.X - stockMenu.Width, MousePosition.Y);

            }
        }

        private void BtnUser_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A new dialog is made when none exists or the old one was disposed; otherwise the
                // existing one gets the current address and name. ShowDialog blocks until the
                // dialog closes.
                if (chengeUserNameForm == null || chengeUserNameForm.IsDisposed)
                {
                    chengeUserNameForm = new ModifyUserIDForm(SkizzePenManager.CurrentBluetoothAddress, lUser.Text);
                }
                else
                {
                    chengeUserNameForm.BluetoothAddress = SkizzePenManager.CurrentBluetoothAddress;
                    chengeUserNameForm.UserId = lUser.Text;
                }
                chengeUserNameForm.ShowDialog();
            }
        }

        private void PicDisconnect_Click(object sender, EventArgs e)
        {
            DialogResult messageBoxResult = MessageBox.Show(Resource.Disconnect, Resource.Hint, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (messageBoxResult == DialogResult.Yes)
            {
                // Yes puts the current pen to sleep; No leaves it connected.
                SkizzePenFactory.SetSleep(SkizzePenManager.CurrentBluetoothAddress);
            }
        }

        #endregion

        /// <summary>
        /// Maps signal strength to an icon: -30 and above is strong, -31 to -60 better, -61 to -100
        /// middle, -101 to -127 weak, and anything below -127 keeps NoneRssi. For example, -75
        /// shows MiddleRssi.
        /// </summary>
        private void ShowRSSIImage(short penRSSI, PictureBox picture)
        {
            Bitmap bitmap = Resources.NoneRssi;
            if (!(penRSSI < -30))
            {
                bitmap = Resources.StrongRssi;
            }
            else if (penRSSI < -30 && !(penRSSI < -60))
            {
                bitmap = Resources.BetterRssi;
            }
            else if (penRSSI < -60 && !(penRSSI < -100))
            {
                bitmap = Resources.MiddleRssi;
            }
            else if (penRSSI < -100 && !(penRSSI < -127))
            {
                bitmap = Resources.WeakRssi;
            }
            picture.Image = bitmap;
        }

        private void ShowStock()
        {
            skizzePenIcon.Visible = true;
            Visible = false;
        }

        /// <summary>
        /// An update prompt appears only when CompareVersion returns exactly 0.
        /// </summary>
        private async void CheckIsNewestVersion()
        {
            UpdateFactory updateFactor = new UpdateFactory();
            if (await updateFactor.CompareVersion(ConfigurationFactory.Version) == 0)
            {
                DialogResult messageBoxResult = MessageBox.Show(Resource.UpdateNotice, Resource.Hint, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (messageBoxResult == DialogResult.Yes)
                {
                    // Files are backed up before the updater starts. If the updater cannot be
                    // launched, the user is told why.
                    updateFactor.BackupsFile();
                    try
                    {
                        // Only a Win32Exception from starting the updater is caught and shown; any
                        // other exception is not handled here.
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(FilePath.TemporaryPath, "SkizzePenAutoUpdate.exe"));
                    }
                    catch (Win32Exception e)
                    {
                        MessageBox.Show(e.Message, Resource.Hint, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Invoked by the menu manager for a chosen pen. The disconnect icon appears only for
        /// non-BLE connections. The current address is then set from SettingAddress, not from
        /// skizzePen.Address, before the index control is shown.
        /// </summary>
        private void UpdateUI(Gardenor.Skizze.SkizzePen skizzePen)
        {
            lUser.Text = skizzePen.ID;
            picBattery.Width = (int)(skizzePen.Battery / 100f * backBattery.Width * 0.7f);
            lBattery.Text = skizzePen.Battery + "%";
            ShowRSSIImage(skizzePen.RSSI, picRSSI);
            if (skizzePen.PenConnectionType == RawDataTypes.BLE)
            {
                picDisconnect.Visible = false;
            }
            else
            {
                picDisconnect.Visible = true;
            }
            Visible = true;
            WindowState = FormWindowState.Normal;
            // penFactor is set in the constructor, so this only guards against calls made before
            // then.
            if (penFactor != null)
            {
                SkizzePenManager.CurrentBluetoothAddress = SettingAddress;
                penFactor.ShowIndexControl();
            }
        }

        /// <summary>
        /// With BLE on, GATT and HID watchers start together; with BLE off, the GATT watcher is
        /// stopped first and only HID is started. The constructor and the BLE menu toggle both call
        /// this.
        /// </summary>
        private void AppStart(bool isEnabledBLE)
        {
            WatcherTypes watcherTypes = 0;
            if (isEnabledBLE)
            {
                watcherTypes = WatcherTypes.GattClient | WatcherTypes.HID;
            }
            else
            {
                SDKManager.AppStop(WatcherTypes.GattClient);
                watcherTypes = WatcherTypes.HID;
            }
            SDKManager.AppStart(watcherTypes);
        }

        private void StartupInkPage(HIDKeys[] keys)
        {
            string inkPageFile = RegistryManager.InkPagePath;
            // With an empty or missing InkPage path, key presses do nothing.
            if (inkPageFile == "" || !System.IO.File.Exists(inkPageFile))
            {
                return;
            }
            else
            {
                IntPtr windowHanlde = CustomMessage.FindWindow(null, "Gardenor.InkPage");
                // When InkPage is neither found by window title nor running, it is launched and
                // the key pair is not forwarded; otherwise the pair decides which message is
                // posted.
                if (windowHanlde == IntPtr.Zero && !ProcessManager.IsStartedProcess("Gardenor.Skizze.InkPage"))
                {
                    Process.Start(inkPageFile);
                }
                else
                {
                    // Reads keys[0] and keys[1], so the array needs at least two entries.
                    // Alt+PageDown posts 0x402, Alt+PageUp posts 0x401, the GUI key with Equal
                    // posts 0x047F, and any other pair posts nothing.
                    if (keys[0] == HIDKeys.KEY_LEFT_ALT && keys[1] == HIDKeys.KEY_PAGE_DOWN)
                    {
                        CustomMessage.PostMessage(windowHanlde, 0x402, IntPtr.Zero, IntPtr.Zero);
                    }
                    else if (keys[0] == HIDKeys.KEY_LEFT_ALT && keys[1] == HIDKeys.KEY_PAGE_UP)
                    {
                        CustomMessage.PostMessage(windowHanlde, 0x401, IntPtr.Zero, IntPtr.Zero);
                    }
                    else if (keys[0] == HIDKeys.KEY_LEFT_GUI && keys[1] == HIDKeys.KEY_EQUAL)
                    {
                        CustomMessage.PostMessage(windowHanlde, 0x047F, IntPtr.Zero, IntPtr.Zero);
                    }

                }  
            }
        }

        #region

        /// <summary>
        /// The form starts minimized, borderless and off the taskbar. The tray icon uses stockMenu
        /// as its context menu and also opens it on a left click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeForm));
            this.skizzePenIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.stockMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.picBattery = new System.Windows.Forms.Label();
            this.lUser = new System.Windows.Forms.Button();
            this.panelParent = new System.Windows.Forms.Panel();
            this.picDisconnect = new System.Windows.Forms.PictureBox();
            this.picRSSI = new System.Windows.Forms.PictureBox();
            this.btnUser = new System.Windows.Forms.PictureBox();
            this.backBattery = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lBattery = new System.Windows.Forms.Label();
            this.indexParentControl1 = new IndexParentControl();
            ((System.ComponentModel.ISupportInitialize)(this.picDisconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRSSI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUser)).BeginInit();
            this.SuspendLayout();
            // 
            // skizzePenIcon
            // 
            this.skizzePenIcon.ContextMenuStrip = this.stockMenu;
            resources.ApplyResources(this.skizzePenIcon, "skizzePenIcon");
            this.skizzePenIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyIcon_MouseClick);
            // 
            // stockMenu
            // 
            this.stockMenu.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.stockMenu, "stockMenu");
            this.stockMenu.DropShadowEnabled = false;
            this.stockMenu.Name = "stockMenu";
            // 
            // picBattery
            // 
            this.picBattery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.picBattery, "picBattery");
            this.picBattery.Name = "picBattery";
            // 
            // lUser
            // 
            this.lUser.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.lUser.FlatAppearance.BorderSize = 0;
            this.lUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.lUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lUser, "lUser");
            this.lUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lUser.Name = "lUser";
            this.lUser.UseVisualStyleBackColor = true;
            // 
            // panelParent
            // 
            this.panelParent.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelParent, "panelParent");
            this.panelParent.Name = "panelParent";
            // 
            // picDisconnect
            // 
            this.picDisconnect.Image = global::SkizzePen.Properties.Resources.PowerOff;
            resources.ApplyResources(this.picDisconnect, "picDisconnect");
            this.picDisconnect.Name = "picDisconnect";
            this.picDisconnect.TabStop = false;
            this.picDisconnect.Click += new System.EventHandler(this.PicDisconnect_Click);
            // 
            // picRSSI
            // 
            resources.ApplyResources(this.picRSSI, "picRSSI");
            this.picRSSI.Name = "picRSSI";
            this.picRSSI.TabStop = false;
            // 
            // btnUser
            // 
            this.btnUser.Image = global::SkizzePen.Properties.Resources.UserId;
            resources.ApplyResources(this.btnUser, "btnUser");
            this.btnUser.Name = "btnUser";
            this.btnUser.TabStop = false;
            this.btnUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnUser_MouseClick);
            // 
            // backBattery
            // 
            this.backBattery.BackColor = System.Drawing.Color.White;
            this.backBattery.BackgroundImage = global::SkizzePen.Properties.Resources.Battery;
            resources.ApplyResources(this.backBattery, "backBattery");
            this.backBattery.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.backBattery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.backBattery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.backBattery.Name = "backBattery";
            this.backBattery.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::SkizzePen.Properties.Resources.Exit;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lBattery
            // 
            resources.ApplyResources(this.lBattery, "lBattery");
            this.lBattery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lBattery.Name = "lBattery";
            // 
            // indexParentControl1
            // 
            this.indexParentControl1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.indexParentControl1, "indexParentControl1");
            this.indexParentControl1.Name = "indexParentControl1";
            // 
            // HomeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lBattery);
            this.Controls.Add(this.picDisconnect);
            this.Controls.Add(this.picRSSI);
            this.Controls.Add(this.lUser);
            this.Controls.Add(this.btnUser);
            this.Controls.Add(this.picBattery);
            this.Controls.Add(this.backBattery);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelParent);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HomeForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.HomeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picDisconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRSSI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUser)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// components owns the tray icon and the menu, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The tray icon is hidden first: under Mono an icon still shown is removed again by
                // its finalizer, which fails once the display is closed.
                skizzePenIcon.Visible = false;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
