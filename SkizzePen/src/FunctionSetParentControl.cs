/*
 * Hosts the function-settings panel, whose pen image carries a small flat button, and animates
 * that button by swapping its background for a numbered PNG frame on each timer tick. The timer
 * starts enabled in InitializeComponent, so the animation runs from construction, and ticks while
 * the control is hidden change nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using SKizzePenSDKInvoke;

namespace SkizzePen
{
    /// <summary>
    /// 功能设置容器
    /// </summary>
    public class FunctionSetParentControl : VirtualParentControl
    {
        /// <summary>
        /// 圆圈闪动
        /// </summary>
        private int TimerCount = 0;

        /// <summary>
        /// 用户偏好
        /// </summary>
        protected UserPreference userPreference;

        /// <summary>
        /// 蓝牙地址
        /// </summary>
        protected ulong bluetoothAddress;
        /// <summary>
        /// Created inside the components container, so it is stopped and disposed along with it in
        /// Dispose.
        /// </summary>
        private System.Windows.Forms.Timer timerLoop;
        private System.Windows.Forms.Panel panel1;
        protected Button picLoop;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造
        /// </summary>
        public FunctionSetParentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 笔尖圆圈闪动循环计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerLoop_Tick(object sender, EventArgs e)
        {
            // Hidden controls skip the tick, so the counter keeps its place and the animation
            // resumes from the same frame when shown again.
            if(this.Visible)
            {
                // Incrementing before loading means frames 1 to 15 are shown: at 15 the file
                // 15.png loads, then the counter resets to 0 so the next tick loads 1.png.
                TimerCount++;
                // A missing frame file makes Image.FromFile throw inside the tick. The frame
                // replaced is disposed, so the ticks hold no images or files.
                Image frame = picLoop.BackgroundImage;
                picLoop.BackgroundImage = Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Images", "Red", TimerCount + ".png"));
                frame?.Dispose();
                if (TimerCount >= 15)
                    TimerCount = 0;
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
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerLoop = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.picLoop = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerLoop
            // 
            this.timerLoop.Enabled = true;
            this.timerLoop.Tick += new System.EventHandler(this.timerLoop_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::SkizzePen.Properties.Resources.FunctionSettingPen;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.picLoop);
            this.panel1.Location = new System.Drawing.Point(538, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(302, 468);
            this.panel1.TabIndex = 0;
            // 
            // picLoop
            // 
            this.picLoop.BackgroundImage = global::SkizzePen.Properties.Resources._1;
            this.picLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLoop.FlatAppearance.BorderSize = 0;
            this.picLoop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.picLoop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.picLoop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picLoop.Location = new System.Drawing.Point(59, 15);
            this.picLoop.Name = "picLoop";
            this.picLoop.Size = new System.Drawing.Size(42, 42);
            this.picLoop.TabIndex = 1;
            this.picLoop.UseVisualStyleBackColor = true;
            // 
            // FunctionSetParentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "FunctionSetParentControl";
            this.Size = new System.Drawing.Size(840, 500);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
