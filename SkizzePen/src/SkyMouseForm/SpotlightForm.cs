/*
 * A top-most cover that darkens a still screenshot everywhere except a clear circle around the
 * mouse pointer. Initilize normalises the pen's spotlight setting, captures the screen into
 * originBitmap and starts a 10 ms timer. Each tick repaints only when the pointer has moved, and
 * OnPaint redraws the screenshot, the darkening and the hole from lastPoint. ChangeFormSize steps
 * the circle's size level, and CloseForm writes that level back to the user preference and hides.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SKizzePenSDKInvoke;

namespace SkizzePen.SkyMouseForm
{
    /// <summary>
    /// 聚光灯窗口：暗色遮罩，鼠标位置为透明圆
    /// </summary>
    public class SpotlightForm : SkyMouseParentForm
    {
        //聚光灯设置
        private SpotLightSetting spotLightSetting;

        //聚光灯直径
        private int spotlightDiameter;

        //聚光灯大小占比
        private int spotlightSizePercent;

        //遮罩透明度(0~255)
        private int coverAlpha;

        //上次绘制时的鼠标位置
        private Point lastPoint;

        //屏幕截图
        private Bitmap originBitmap;

        /// <summary>
        /// 窗口构造函数
        /// </summary>
        public SpotlightForm()
        {
            InitializeComponent();
            timerMove.Stop();
            Size = FormSize;
            Location = FormLocation;
            // Created once at the window's size and reused by every capture.
            originBitmap = new Bitmap(Width, Height);
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="address">蓝牙MAC地址</param>
        public override void Initilize(UInt64 address)
        {
            bluetoothAddress = address;
            userPreference = SkizzePenFactory.GetUserPreference(address);
            spotLightSetting = userPreference.MotionKeySetting.SpotLightSetting;

            // Alpha and size are levels from 30 to 70, as on the settings panel; an unset or
            // out-of-range level starts at 50.
            spotLightSetting.Alpha = InRange(spotLightSetting.Alpha);
            // Both the setting and the field get the normalised level.
            spotlightSizePercent = spotLightSetting.Size = InRange(spotLightSetting.Size);
            // Example: level 50 on a 1080-pixel-high screen gives a 540-pixel circle.
            spotlightDiameter = (int)(spotlightSizePercent / 100.0f * screenHeight);

            // The level is a percent of full darkness, as on the settings panel's preview.
            coverAlpha = (int)(spotLightSetting.Alpha * 2.55f);
            // A level of 50 gives a cover alpha of 127. Size and location are reset before the
            // capture, which copies the screen starting at Location.
            Size = FormSize;
            Location = FormLocation;

            // Like the magnifier, the cover draws a still picture of the screen taken before it is
            // shown.
            using (Graphics g = Graphics.FromImage(originBitmap))
            {
                g.CopyFromScreen(Location.X, Location.Y, 0, 0, originBitmap.Size, CopyPixelOperation.SourceCopy);
            }
            // The pointer is kept in client coordinates, the ones OnPaint draws in.
            lastPoint = PointToClient(MousePosition);
            // Forces a first paint even if the pointer never moves.
            Invalidate();
            timerMove.Start();
        }

        /// <summary>
        /// 关闭窗体，保存聚光灯大小
        /// </summary>
        public override void CloseForm()
        {
            timerMove.Stop();
            // A hidden form saves nothing.
            if (!Visible)
            {
                return;
            }
            // The preference is read again so that only its spotlight setting is replaced; Alpha
            // goes back as it was normalised in Initilize.
            userPreference = SkizzePenFactory.GetUserPreference(bluetoothAddress);
            // The percent level is saved, not the pixel diameter.
            spotLightSetting.Size = (byte)spotlightSizePercent;
            userPreference.MotionKeySetting.SpotLightSetting = spotLightSetting;
            SkizzePenFactory.SetUserPreference(bluetoothAddress, userPreference);
            Hide();
        }

        /// <summary>
        /// 改变聚光灯大小
        /// </summary>
        /// <param name="value">每级的像素</param>
        /// <param name="isAdd">增加</param>
        public override void ChangeFormSize(int value, bool isAdd)
        {
            // Steps the level within 30 to 70 and the diameter by value pixels per step; at a
            // limit only a repaint happens.
            if (isAdd && spotlightSizePercent < 70)
            {
                spotlightDiameter += value;
                spotlightSizePercent++;
            }
            else if (!isAdd && spotlightSizePercent > 30)
            {
                spotlightDiameter -= value;
                spotlightSizePercent--;
            }
            Invalidate();
        }

        private static byte InRange(byte level)
        {
            // Example: 20 or 80 becomes 50, while 30 and 70 are kept.
            return level < 30 || level > 70 ? (byte)50 : level;
        }

        private void TimerMove_Tick(object sender, EventArgs e)
        {
            Point pt = PointToClient(MousePosition);
            // Repaints only when the pointer has moved since the last paint.
            if (pt != lastPoint)
            {
                lastPoint = pt;
                Invalidate();
            }
        }

        /// <summary>
        /// 绘制暗色遮罩，以鼠标为圆心留出透明圆
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(originBitmap, 0, 0);
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new SolidBrush(Color.FromArgb(coverAlpha, Color.Black)))
            {
                path.AddEllipse(lastPoint.X - spotlightDiameter / 2, lastPoint.Y - spotlightDiameter / 2, spotlightDiameter, spotlightDiameter);
                // Excluding the circle from the clip leaves the screenshot undarkened there, while
                // the rest of the client area is filled with translucent black.
                e.Graphics.SetClip(path, CombineMode.Exclude);
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        #region 窗体设计代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 定时跟随鼠标
        /// </summary>
        private System.Windows.Forms.Timer timerMove;

        /// <summary>
        /// components owns timerMove; the screenshot bitmap is disposed separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            originBitmap?.Dispose();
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
            // SpotlightForm
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "SpotlightForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SpotlightForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
