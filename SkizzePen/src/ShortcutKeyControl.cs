/*
 * Edits a pen's single-click and double-click shortcut keys, where each key is a modifier byte and
 * a main-key byte. The preference is fetched once in the constructor and shared by every handler
 * through the inherited userPreference and bluetoothAddress fields. Picking a slot sets isClick
 * and calls InitRadioButton, which checks the radio button matching that slot's stored bytes. When
 * a check changes, that button's CheckedChanged handler passes its key pair to RadioButtonChecked,
 * which edits data and pushes the whole preference back through
 * SkizzePenFactory.SetUserPreference. CloseControl resets both slot types, writes once more and
 * disposes the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gardenor.Skizze;
using SKizzePenSDKInvoke;

namespace SkizzePen
{
    /// <summary>
    /// 快捷键设置控件
    /// </summary>
    public class ShortcutKeyControl : FunctionSetParentControl
    {
        private System.Windows.Forms.Label lTitle;
        /// <summary>
        /// These two buttons act as a tab pair. The one with the Silver back colour marks the slot
        /// the radio buttons currently edit.
        /// </summary>
        private System.Windows.Forms.Button btnDoubleClikc;
        private System.Windows.Forms.Button btnClick;
        /// <summary>
        /// panel2 holds all six radio buttons, so they form one group and checking one unchecks
        /// whichever was checked before.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbPrevious;
        private System.Windows.Forms.RadioButton rbScreenShot;
        private System.Windows.Forms.RadioButton rbBackDesktop;
        private System.Windows.Forms.RadioButton rbHome;
        private System.Windows.Forms.RadioButton rbExitForm;
        private System.Windows.Forms.RadioButton rbSketchBoard;

        /// <summary>
        /// 单击和双击的标记，便于交互
        /// </summary>
        bool isClick = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loads the pen's stored preference once. Every later change edits this same object and
        /// writes it back whole.
        /// </summary>
        public ShortcutKeyControl(ulong bluetooth)
        {
            // The base constructor has already created picLoop, so this InitializeComponent can
            // restyle it from this class's resources.
            InitializeComponent();
            userPreference = SkizzePenFactory.GetUserPreference(bluetooth);
            // Every later SetUserPreference call in this class writes under this address.
            bluetoothAddress = bluetooth;
        }
        /// <summary>
        /// Opens on the single-click slot, taking the same steps as ClickButton_Click.
        /// </summary>
        public override void InitControl()
        {
            btnClick.BackColor = Color.Silver;
            btnDoubleClikc.BackColor = Color.White;
            // isClick must be set before InitRadioButton. Checking a radio button fires its
            // handler, and the handler reads isClick to choose which slot to write.
            isClick = true;
            InitRadioButton(userPreference.ShortcutKeySingleClick.data);
        }
        /// <summary>
        /// Both slots get Type Default and the preference is written once more. The control then
        /// disposes itself, so callers must not use it afterwards.
        /// </summary>
        public override void CloseControl()
        {
            // Type is changed only here. The handlers edit data alone and write Type back as it
            // was loaded.
            userPreference.ShortcutKeySingleClick.Type = KeySettingTypes.Default;
            userPreference.ShortcutKeyDoubleClick.Type = KeySettingTypes.Default;
            SkizzePenFactory.SetUserPreference(bluetoothAddress, userPreference);
            this.Dispose();
        }
        private void ShortcutKeyControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching slots can check a different radio button, which fires its handler and writes
        /// the preference even though the user picked nothing.
        /// </summary>
        private void ClickButton_Click(object sender, EventArgs e)
        {
            btnClick.BackColor = Color.Silver;
            btnDoubleClikc.BackColor = Color.White;
            // Same order as in InitControl: set isClick first, then the radio buttons.
            isClick = true;
            // 通过单击还是双击状态来对应设置值
            InitRadioButton(userPreference.ShortcutKeySingleClick.data);
        }
        /// <summary>
        /// An unset double-click slot defaults to screenshot rather than sketch board.
        /// </summary>
        private void DoubleClickButton_Click(object sender, EventArgs e)
        {
            btnClick.BackColor = Color.White;
            btnDoubleClikc.BackColor = Color.Silver;
            // Same order as in InitControl: set isClick first, then the radio buttons.
            isClick = false;
            // 通过单击还是双击状态来对应设置值
            InitRadioButton(userPreference.ShortcutKeyDoubleClick.data);
        }
        /// <summary>
        /// Sketch board is also the default for an unset single-click slot and for any unrecognised
        /// stored pair.
        /// </summary>
        private void InkPageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Index 0 is the modifier and index 1 the main key. RadioButtonChecked stores them as
            // bytes in data[0] and data[1].
            HIDKeys[] hIDKeys = new HIDKeys[2];
            hIDKeys[0] = HIDKeys.KEY_LEFT_GUI;
            hIDKeys[1] = HIDKeys.KEY_F20;
            RadioButtonChecked(rbSketchBoard, isClick, hIDKeys);
        }
        private void ScreenShotRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HIDKeys[] hIDKeys = new HIDKeys[2];
            hIDKeys[0] = HIDKeys.KEY_LEFT_GUI;
            hIDKeys[1] = HIDKeys.KEY_F19;
            RadioButtonChecked(rbScreenShot, isClick, hIDKeys);
        }
        private void BackDesktopRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HIDKeys[] hIDKeys = new HIDKeys[2];
            hIDKeys[0] = HIDKeys.KEY_LEFT_GUI;
            hIDKeys[1] = HIDKeys.KEY_D;
            RadioButtonChecked(rbBackDesktop, isClick, hIDKeys);
        }
        /// <summary>
        /// Each handler differs only in its button and key pair. A new option needs its own
        /// handler, a pair and a matching branch in InitRadioButton.
        /// </summary>
        private void ExitFormRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HIDKeys[] hIDKeys = new HIDKeys[2];
            hIDKeys[0] = HIDKeys.KEY_LEFT_ALT;
            hIDKeys[1] = HIDKeys.KEY_F4;
            RadioButtonChecked(rbExitForm, isClick, hIDKeys);
        }
        private void HomeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HIDKeys[] hIDKeys = new HIDKeys[2];
            hIDKeys[0] = HIDKeys.KEY_LEFT_ALT;
            hIDKeys[1] = HIDKeys.KEY_ESCAPE;
            RadioButtonChecked(rbHome, isClick, hIDKeys);
        }
        private void PreviesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HIDKeys[] hIDKeys = new HIDKeys[2];
            // Escape with no modifier.
            hIDKeys[0] = HIDKeys.KEY_NONE;
            hIDKeys[1] = HIDKeys.KEY_ESCAPE;
            RadioButtonChecked(rbPrevious, isClick , hIDKeys);
        }
        /// <summary>
        /// 传入所选的选项以及当前单击或双击状态，调用驱动dll设置快捷键
        /// </summary>
        /// <param name="radioButton">当前触发的选项</param>
        /// <param name="isClick">当前在单击或双击的设置框</param>
        /// <param name="hIDKeys">修饰键与主键</param>
        private void RadioButtonChecked( RadioButton radioButton, bool isClick,HIDKeys[] hIDKeys)
        {
            // CheckedChanged also fires on the button being unchecked. Only the checked one stores
            // its keys, but both reach the write below, so one switch writes the preference twice.
            if (radioButton.Checked)
            {
                // This parameter hides the field of the same name. Callers pass the field, so the
                // slot is the one selected when the event fires.
                if (isClick)
                {
                    // Example: on the single-click slot, checking rbExitForm leaves data[0] as
                    // (byte)KEY_LEFT_ALT and data[1] as (byte)KEY_F4. Bytes after index 1 are left
                    // untouched.
                    userPreference.ShortcutKeySingleClick.data[0] = (byte)hIDKeys[0];
                    userPreference.ShortcutKeySingleClick.data[1] = (byte)hIDKeys[1];
                }
                else
                {
                    userPreference.ShortcutKeyDoubleClick.data[0] = (byte)hIDKeys[0];
                    userPreference.ShortcutKeyDoubleClick.data[1] = (byte)hIDKeys[1];
                }
            }
            // 把快捷键设置存储到驱动中
            SkizzePenFactory.SetUserPreference(bluetoothAddress, userPreference);
        }
        /// <summary>
        /// 根据驱动中保存的快捷键数据，显示与当前单击还是双击相符的选项
        /// </summary>
        /// <param name="data">修饰键与主键的数据</param>
        private void InitRadioButton(byte[] data)
        {
            // data must hold at least two bytes; a shorter array throws here.
            if (data == null)
                return;
            if (data[0] == 0 && data[1] == 0)
            {
                // 若状态为都是0，说明还没设置，那么就将整个界面都初始化为1设置的默认值
                if (isClick)
                {
                    // Setting Checked to true fires the handler, and so writes to the pen, only if
                    // the button was unchecked. If it was already checked, no event fires, so the
                    // defaults are also stored straight into data.
                    rbSketchBoard.Checked = true;
                    // These writes only change the object in memory. If no event fired above, they
                    // reach the pen at the next SetUserPreference call, at the latest in
                    // CloseControl. Once stored, this pair matches the first else-branch, so the
                    // slot no longer counts as unset.
                    userPreference.ShortcutKeySingleClick.data[0] = (byte)HIDKeys.KEY_LEFT_GUI;
                    userPreference.ShortcutKeySingleClick.data[1] = (byte)HIDKeys.KEY_F20;
                }
                else
                {
                    // Stores the same pair that the screenshot handler writes, so display and data
                    // agree whether or not an event fired.
                    rbScreenShot.Checked = true;
                    userPreference.ShortcutKeyDoubleClick.data[0] = (byte)HIDKeys.KEY_LEFT_GUI;
                    userPreference.ShortcutKeyDoubleClick.data[1] = (byte)HIDKeys.KEY_F19;
                }
            }
            else
            {
                // Each byte pair here has to stay in step with the HIDKeys pair its button's
                // handler writes. Any unlisted pair shows as sketch board without changing the
                // stored data.
                if (data[0] == (byte)HIDKeys.KEY_LEFT_GUI && data[1] == (byte)HIDKeys.KEY_F20)
                {
                    // If the matching button is already checked, no event fires, so reopening a
                    // slot unchanged causes no write.
                    rbSketchBoard.Checked = true;
                }
                else if (data[0] == (byte)HIDKeys.KEY_LEFT_GUI && data[1] == (byte)HIDKeys.KEY_F19)
                {
                    rbScreenShot.Checked = true;
                }
                else if (data[0] == (byte)HIDKeys.KEY_LEFT_GUI && data[1] == (byte)HIDKeys.KEY_D)
                {
                    rbBackDesktop.Checked = true;
                }
                else if (data[0] == (byte)HIDKeys.KEY_LEFT_ALT && data[1] == (byte)HIDKeys.KEY_F4)
                {
                    rbExitForm.Checked = true;
                }
                else if (data[0] == (byte)HIDKeys.KEY_LEFT_ALT && data[1] == (byte)HIDKeys.KEY_ESCAPE)
                {
                    rbHome.Checked = true;
                }
                else if (data[0] == (byte)HIDKeys.KEY_NONE && data[1] == (byte)HIDKeys.KEY_ESCAPE)
                {
                    rbPrevious.Checked = true;
                }
                else
                {
                    // If rbSketchBoard was not already checked, this fires its handler, which does
                    // overwrite the unknown pair with KEY_LEFT_GUI and KEY_F20 and writes the
                    // preference.
                    rbSketchBoard.Checked = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the base class's own component container, which holds
            // the frame timer.
            base.Dispose(disposing);
        }
        /// <summary>
        /// SetChildIndex to 0 puts each control at the front in turn. The four added here end in
        /// front of the base panel1, with panel2 on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutKeyControl));
            this.lTitle = new System.Windows.Forms.Label();
            this.btnDoubleClikc = new System.Windows.Forms.Button();
            this.btnClick = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbPrevious = new System.Windows.Forms.RadioButton();
            this.rbScreenShot = new System.Windows.Forms.RadioButton();
            this.rbBackDesktop = new System.Windows.Forms.RadioButton();
            this.rbHome = new System.Windows.Forms.RadioButton();
            this.rbExitForm = new System.Windows.Forms.RadioButton();
            this.rbSketchBoard = new System.Windows.Forms.RadioButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLoop
            // 
            resources.ApplyResources(this.picLoop, "picLoop");
            this.picLoop.FlatAppearance.BorderSize = 0;
            this.picLoop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.picLoop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lTitle
            // 
            resources.ApplyResources(this.lTitle, "lTitle");
            this.lTitle.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lTitle.Name = "lTitle";
            // 
            // btnDoubleClikc
            // 
            resources.ApplyResources(this.btnDoubleClikc, "btnDoubleClikc");
            this.btnDoubleClikc.FlatAppearance.BorderSize = 0;
            this.btnDoubleClikc.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btnDoubleClikc.Name = "btnDoubleClikc";
            this.btnDoubleClikc.UseVisualStyleBackColor = true;
            this.btnDoubleClikc.Click += new System.EventHandler(this.DoubleClickButton_Click);
            // 
            // btnClick
            // 
            resources.ApplyResources(this.btnClick, "btnClick");
            this.btnClick.FlatAppearance.BorderSize = 0;
            this.btnClick.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btnClick.Name = "btnClick";
            this.btnClick.UseVisualStyleBackColor = true;
            this.btnClick.Click += new System.EventHandler(this.ClickButton_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.rbPrevious);
            this.panel2.Controls.Add(this.rbScreenShot);
            this.panel2.Controls.Add(this.rbBackDesktop);
            this.panel2.Controls.Add(this.rbHome);
            this.panel2.Controls.Add(this.rbExitForm);
            this.panel2.Controls.Add(this.rbSketchBoard);
            this.panel2.Name = "panel2";
            // 
            // rbPrevious
            // 
            resources.ApplyResources(this.rbPrevious, "rbPrevious");
            this.rbPrevious.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.rbPrevious.Name = "rbPrevious";
            this.rbPrevious.TabStop = true;
            this.rbPrevious.UseVisualStyleBackColor = true;
            this.rbPrevious.CheckedChanged += new System.EventHandler(this.PreviesRadioButton_CheckedChanged);
            // 
            // rbScreenShot
            // 
            resources.ApplyResources(this.rbScreenShot, "rbScreenShot");
            this.rbScreenShot.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.rbScreenShot.Name = "rbScreenShot";
            this.rbScreenShot.TabStop = true;
            this.rbScreenShot.UseVisualStyleBackColor = true;
            this.rbScreenShot.CheckedChanged += new System.EventHandler(this.ScreenShotRadioButton_CheckedChanged);
            // 
            // rbBackDesktop
            // 
            resources.ApplyResources(this.rbBackDesktop, "rbBackDesktop");
            this.rbBackDesktop.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.rbBackDesktop.Name = "rbBackDesktop";
            this.rbBackDesktop.TabStop = true;
            this.rbBackDesktop.UseVisualStyleBackColor = true;
            this.rbBackDesktop.CheckedChanged += new System.EventHandler(this.BackDesktopRadioButton_CheckedChanged);
            // 
            // rbHome
            // 
            resources.ApplyResources(this.rbHome, "rbHome");
            this.rbHome.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.rbHome.Name = "rbHome";
            this.rbHome.TabStop = true;
            this.rbHome.UseVisualStyleBackColor = true;
            this.rbHome.CheckedChanged += new System.EventHandler(this.HomeRadioButton_CheckedChanged);
            // 
            // rbExitForm
            // 
            resources.ApplyResources(this.rbExitForm, "rbExitForm");
            this.rbExitForm.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.rbExitForm.Name = "rbExitForm";
            this.rbExitForm.TabStop = true;
            this.rbExitForm.UseVisualStyleBackColor = true;
            this.rbExitForm.CheckedChanged += new System.EventHandler(this.ExitFormRadioButton_CheckedChanged);
            // 
            // rbSketchBoard
            // 
            resources.ApplyResources(this.rbSketchBoard, "rbSketchBoard");
            this.rbSketchBoard.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.rbSketchBoard.Name = "rbSketchBoard";
            this.rbSketchBoard.TabStop = true;
            this.rbSketchBoard.UseVisualStyleBackColor = true;
            this.rbSketchBoard.CheckedChanged += new System.EventHandler(this.InkPageRadioButton_CheckedChanged);
            // 
            // ShortcutKeyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnDoubleClikc);
            this.Controls.Add(this.btnClick);
            this.Controls.Add(this.lTitle);
            this.Name = "ShortcutKeyControl";
            this.Load += new System.EventHandler(this.ShortcutKeyControl_Load);
            this.Controls.SetChildIndex(this.lTitle, 0);
            this.Controls.SetChildIndex(this.btnClick, 0);
            this.Controls.SetChildIndex(this.btnDoubleClikc, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
