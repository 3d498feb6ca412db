/*
 * A top-most window cut to a circle and coloured as the laser dot, which a 10 ms timer keeps
 * centred on the mouse pointer. Initilize loads the pen's laser setting, fills in missing values
 * and starts the following. ChangeFormSize steps the size level, and CloseForm stops the timer and
 * writes the level back into the user preference before hiding.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SKizzePenSDKInvoke;

namespace SkizzePen.SkyMouseForm
{
    /// <summary>
    /// 激光笔窗口：跟随鼠标的圆点
    /// </summary>
    public class LaserRedDotForm : SkyMouseParentForm
    {
        //激光笔设置
        private LaserPenSetting laserPenSetting;

        //激光点直径
        private int laserDiameter;

        //激光点大小级别(1~10)
        private int laserLevel;

        /// <summary>
        /// 窗口构造函数
        /// </summary>
        public LaserRedDotForm()
        {
            InitializeComponent();
            // The timer stays off until Initilize has computed a diameter.
            timerMove.Stop();
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="address">蓝牙MAC地址</param>
        public override void Initilize(UInt64 address)
        {
            bluetoothAddress = address;
            userPreference = SkizzePenFactory.GetUserPreference(address);
            laserPenSetting = userPreference.MotionKeySetting.LaserPenSetting;

            // The size is a level from 1 to 10, as on the settings panel; an unset level starts
            // at 5, and each level is one percent of the screen height.
            if (laserPenSetting.Size < 1 || laserPenSetting.Size > 10)
            {
                laserPenSetting.Size = 5;
            }
            laserLevel = laserPenSetting.Size;
            // Example: level 5 on a 1080-pixel-high screen gives a 54-pixel dot.
            laserDiameter = (int)(laserLevel * screenHeight * 0.01F);

            //激光颜色默认为红色
            if (laserPenSetting.R == 0 && laserPenSetting.G == 0 && laserPenSetting.B == 0)
            {
                laserPenSetting.R = 255;
                laserPenSetting.Reserve = 255;
            }
            // The circular region leaves only BackColor visible, so this sets the dot's colour.
            BackColor = Color.FromArgb(laserPenSetting.R, laserPenSetting.G, laserPenSetting.B);

            DrawLaser();
            timerMove.Start();
        }

        /// <summary>
        /// 关闭窗体，保存激光点大小
        /// </summary>
        public override void CloseForm()
        {
            timerMove.Stop();
            // A form that was never shown or is already hidden saves nothing.
            if (!Visible)
            {
                return;
            }
            // The preference is read again so that only its laser setting is replaced.
            userPreference = SkizzePenFactory.GetUserPreference(bluetoothAddress);
            // Only the level is stored; the diameter is recomputed from it on the next Initilize.
            laserPenSetting.Size = (byte)laserLevel;
            userPreference.MotionKeySetting.LaserPenSetting = laserPenSetting;
            SkizzePenFactory.SetUserPreference(bluetoothAddress, userPreference);
            Hide();
        }

        /// <summary>
        /// 改变激光点大小
        /// </summary>
        /// <param name="value">每级的像素</param>
        /// <param name="isAdd">增加</param>
        public override void ChangeFormSize(int value, bool isAdd)
        {
            // The diameter moves by value pixels per step within levels 1 to 10. At a limit
            // nothing changes, but the dot is still redrawn.
            if (isAdd && laserLevel < 10)
            {
                laserDiameter += value;
                laserLevel++;
            }
            else if (!isAdd && laserLevel > 1)
            {
                laserDiameter -= value;
                laserLevel--;
            }
            DrawLaser();
        }

        private void TimerMove_Tick(object sender, EventArgs e)
        {
            // Subtracting half the diameter puts the circle's centre at the pointer.
            Location = new Point(MousePosition.X - laserDiameter / 2, MousePosition.Y - laserDiameter / 2);
        }

        /// <summary>
        /// 按直径绘制圆点
        /// </summary>
        private void DrawLaser()
        {
            // The size is set before the region so the ellipse matches it. The location is
            // recomputed because a new size moves the centre.
            Size = new Size(laserDiameter, laserDiameter);
            Location = new Point(MousePosition.X - laserDiameter / 2, MousePosition.Y - laserDiameter / 2);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, laserDiameter, laserDiameter);
                Region = new Region(path);
            }
        }

        #region 窗体设计代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 定时跟随鼠标
        /// </summary>
        private System.Windows.Forms.Timer timerMove;

        /// <summary>
        /// components owns timerMove, so disposing it also disposes the timer.
        /// </summary>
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
            this.timerMove = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerMove
            // 
            this.timerMove.Interval = 10;
            this.timerMove.Tick += new System.EventHandler(this.TimerMove_Tick);
            // 
            // LaserRedDotForm
            // 
            this.BackColor = System.Drawing.Color.Red;
            this.Name = "LaserRedDotForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LaserRedDotForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
