/*
 * Builds the tray context menu on the one strip passed to the constructor. Update clears the strip
 * and adds an entry for each connected pen. On systems passing CheckSystemVersion with BLE
 * enabled, it then adds gray entries for bound pens that are not connected. Finally it calls
 * Initialize to append the fixed Universal, InkPage, snapshot and Exit entries. The static
 * SkizzeMenuItem.UpdateMenu event triggers the same rebuild, reusing the callback stored by the
 * last Update call.
 */
using System;
using System.Windows.Forms;
using SkizzePen.Properties;
using System.IO;
using Gardenor.Skizze.CommonComponent;
using System.Drawing;

namespace SkizzePen.StockMenuFactory
{
    public sealed class StockMenuStripManager
    {

        public StockMenuStripManager(ContextMenuStrip stockMenu)
        {
            contextMenuStrip = stockMenu;
            // Any SkizzeMenuItem raising the static UpdateMenu event now rebuilds this manager's
            // strip.
            SkizzeMenuItem.UpdateMenu += MenuItem_UpdateMenu;
        }

        /// <summary>
        /// Event-driven rebuilds always pass false for visible and reuse the stored callback.
        /// </summary>
        private void MenuItem_UpdateMenu(object sender, EventArgs e)
        {
            Update(false, this.updateUI);
        }


        /// <summary>
        /// Reassigned before every Create call; only the returned ToolStripMenuItem is placed in
        /// the menu.
        /// </summary>
        private SkizzeMenuItem menuItem;

        /// <summary>
        /// The constructor overwrites this field, so the strip passed in is the one filled and
        /// returned.
        /// </summary>
        readonly ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        private Action<Gardenor.Skizze.SkizzePen> updateUI;


        /// <summary>
        /// Appends without clearing, after whatever Update has added, so every call adds a complete
        /// new set of stock entries.
        /// </summary>
        public ContextMenuStrip Initialize()
        {

            menuItem = new UniversalMenuItem();
            ToolStripMenuItem Universal = menuItem.Create("Universal", Resource.Universal);

            menuItem = new EnableBleMenuItem();
            ToolStripMenuItem itemEnableBle = new ToolStripMenuItem();

            // The BLE item and its separator are added only when CheckSystemVersion passes. Its
            // text is Resource.DisableBle while BLE is enabled and Resource.EnableBle otherwise.
            if (CheckedSystem.CheckSystemVersion())
            {
                if(SKizzePenSDKInvoke.ConfigurationMansger.EnabledBLE)
                {
                    itemEnableBle = menuItem.Create("EnableBLE", Resource.DisableBle);
                }
                else
                {
                    itemEnableBle = menuItem.Create("EnableBLE", Resource.EnableBle);
                }

                Universal.DropDownItems.Add(itemEnableBle);
                Universal.DropDownItems.Add(new ToolStripSeparator());
            }
        
            menuItem = new WizardMenuItem();
            ToolStripMenuItem itemWizard = menuItem.Create("Wizard", Resource.FunctionWizard);

            menuItem = new MutilScreenMenuItem();
            ToolStripMenuItem itemMultiScreen = menuItem.Create("Extend", Resource.ExtendScreen);

            menuItem = new AboutMenuItem();
            ToolStripMenuItem itemAbout = menuItem.Create("About", Resource.About);

            menuItem = new ExitMenuItem();

            ToolStripMenuItem itemExit = menuItem.Create("Exit", Resource.Exit);


            // Separates pen entries from the stock entries; skipped when no pen is connected, even
            // if gray BLE entries exist.
            if (SKizzePenSDKInvoke.SkizzePenDictonary.Count > 0)
            {
                contextMenuStrip.Items.Add(new ToolStripSeparator());
            }

            Universal.DropDownItems.Add(itemWizard);
            Universal.DropDownItems.Add(new ToolStripSeparator());
            Universal.DropDownItems.Add(itemMultiScreen);
            Universal.DropDownItems.Add(new ToolStripSeparator());
            Universal.DropDownItems.Add(itemAbout);


            contextMenuStrip.Items.Add(Universal);
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            menuItem = new IngPageMenuItem();
            ToolStripMenuItem itemInkPage = menuItem.Create("InkPage", Resource.SketchBoard, Properties.Resources.inkpage);

            contextMenuStrip.Items.Add(itemInkPage);
            contextMenuStrip.Items.Add(new ToolStripSeparator());

            menuItem = new ScreenshotMenuItem();
            ToolStripMenuItem itemSnapshot = menuItem.Create("SnapShotScreen", Resource.ScreenShot, Properties.Resources.SnapShot);

            contextMenuStrip.Items.Add(itemSnapshot);
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(itemExit);

            return contextMenuStrip;
        }

        /// <summary>
        /// Clears the strip first; the finally block still appends the stock entries and stores
        /// updateUI when pen enumeration fails.
        /// </summary>
        public ContextMenuStrip Update(bool visible, Action<Gardenor.Skizze.SkizzePen> updateUI)
        {
            contextMenuStrip.Items.Clear();

            try
            {
                foreach (var id in SKizzePenSDKInvoke.SkizzePenDictonary.Keys)
                {
                    Gardenor.Skizze.SkizzePen skizzePen = SKizzePenSDKInvoke.SkizzePenDictonary.GetSkizzePen(id);

                    // Keys whose pen lookup returns null get no entry.
                    if (skizzePen == null) continue;

                    Gardenor.Skizze.RawDataTypes type = skizzePen.PenConnectionType;

                    menuItem = new PenIDMenuItem(visible);
                    // The item name is the key; its text is the pen ID plus its connection type,
                    // e.g. ID P1 over HIDDevice reads "P1(HIDDevice)".
                    ToolStripMenuItem itemPenID = menuItem.Create($"{id}", skizzePen.ID + "(" + type + ")");


                    menuItem = new SettingMenuItem(updateUI);
                    ToolStripMenuItem itemSetting = menuItem.Create("Setting", Resource.Setting);

                    _ = itemPenID.DropDownItems.Add(itemSetting);

                    // Only HID pens get a Binding item, showing Resource.RemoveBinding if the key
                    // is already bound and Resource.Binding otherwise.
                    if (type == Gardenor.Skizze.RawDataTypes.HIDDevice)
                    {

                        menuItem = new BindingMenuItem();
                        ToolStripMenuItem itemBinding = new ToolStripMenuItem();

                        if (SKizzePenSDKInvoke.SkizzePenBoundDictonary.IsExist(id))
                        {
                            itemBinding = menuItem.Create("Binding", Resource.RemoveBinding);
                        }
                        else
                        {
                            itemBinding = menuItem.Create("Binding", Resource.Binding);
                        }

                        _ = itemPenID.DropDownItems.Add(new ToolStripSeparator());
                        _ = itemPenID.DropDownItems.Add(itemBinding);
                    }


                    contextMenuStrip.Items.Add(itemPenID);

                }

                //去除已经连接上的设备，剩下的全是BLE设备
                if (CheckedSystem.CheckSystemVersion())
                {
                    if (SKizzePenSDKInvoke.ConfigurationMansger.EnabledBLE)
                    {
                        foreach (var id in SKizzePenSDKInvoke.SkizzePenBoundDictonary.Keys)
                        {
                            // Connected pens were listed above, so each remaining bound ID gets
                            // one gray entry whose only item is remove-binding.
                            if (SKizzePenSDKInvoke.SkizzePenDictonary.IsExistSkizzePen(id)) continue;

                            menuItem = new BindingMenuItem();
                            ToolStripMenuItem itemBinding = menuItem.Create("Binding", Resource.RemoveBinding);


                            menuItem = new PenIDMenuItem(visible);
                            // The text is the bound user ID followed by "(BLE) ", including its
                            // trailing space.
                            ToolStripMenuItem itemPenID = menuItem.Create($"{id}", SKizzePenSDKInvoke.SkizzePenBoundDictonary.GetUserID(id) + "(BLE) ");
                            itemPenID.ForeColor = Color.Gray;


                            itemPenID.DropDownItems.Add(itemBinding);

                            contextMenuStrip.Items.Add(itemPenID);
                        }
                    }
                }

            }
            catch (InvalidOperationException)
            {

            }
            finally
            {
                // The empty catch swallows InvalidOperationException, so entries added before it
                // stay and the stock entries follow them. The callback is stored afterwards for
                // later UpdateMenu rebuilds.
                Initialize();
                this.updateUI = updateUI;
            }
            return contextMenuStrip;
        }

    }
}
