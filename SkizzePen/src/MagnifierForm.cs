/*
 * Shows a circular 2x magnifier that follows the pointer over a still snapshot of the screen.
 * Initilize reads the magnifier size and colour for a device address, copies the screen under the
 * form into originBitmap as the form background, sizes the circle and starts the timer. On each
 * tick, UpdateMagnifier moves the circle to the pointer and draws a patch of the snapshot, half
 * the circle's size, into magnifierBitmap, which the stretched picture box doubles. ChangeFormSize
 * resizes the circle, and CloseForm saves the size percent and hides the form for reuse.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using SKizzePenSDKInvoke;
namespace SkizzePen
{
    /// <summary>
    /// 放大镜窗口 
    /// </summary>
    public class MagnifierForm : SkyMouseParentForm
    {       
        //放大镜设置 
        MagnifierSetting magnifierSettting;

        /// <summary>
        /// The picture box shows magnifierBitmap stretched over its whole area, so a bitmap half
        /// the box size gives the 2x view.
        /// </summary>
        private static readonly int ZoomRate = 2;
        private static readonly int MagnifierOuterSize = 4;

        //放大镜半径大小
        int magnifierRadius;
        //放大镜大小占比
        int magnifierSizePercent;

        //放大镜图片
        private Bitmap magnifierBitmap;
        private Bitmap originBitmap;

        /// <summary>
        /// 窗口构造函数
        /// </summary>
        public MagnifierForm()
        {
            InitializeComponent();
            // The designer enables the timer; it stays stopped until Initilize has read the
            // settings, taken the snapshot and sized the circle.
            timerMove.Stop();
            //设置窗口大小
            Size = FormSize;          
            //设置窗体位置
            Location = FormLocation;
            // Both bitmaps are first sized here from the form and the designer box size.
            originBitmap = new Bitmap(Width, Height);
            // DrawEllipseControl sizes this bitmap again to half the box whenever it resizes the box.
            magnifierBitmap = new Bitmap(picMagnifeir.Width / ZoomRate, picMagnifeir.Height / ZoomRate);
        }

        public MagnifierForm(UInt64 address):this()
        {
            Initilize(address);
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="address">蓝牙MAC地址</param>
        public override void Initilize(UInt64 address)
        {
            //MAC地址
            bluetoothAddress = address;
            //获取sdk参数设置
            userPreference = SkizzePenFactory.GetUserPreference(address);

            //放大镜设置参数
            magnifierSettting = userPreference.MotionKeySetting.MagnifierSetting;

            // Size is a percent of screenHeight, and below 30 it is replaced by 50. The result
            // sets the box's width and height in DrawEllipseControl: at 50% on a 1080-pixel screen
            // the circle is 540 pixels across.
            magnifierSizePercent = magnifierSettting.Size;//放大镜大小百分比
            //放大镜小于30%时取50%
            if (magnifierSizePercent < 30)
            {
                magnifierSizePercent = 50;
            }
            //确定放大镜半径大小
            magnifierRadius = (int)((magnifierSizePercent / 100.0f) * screenHeight);
            //放大镜颜色默认为黄色
            if (magnifierSettting.R == 0 && magnifierSettting.G == 0 && magnifierSettting.B == 0)
            {
                // All-zero RGB is read as no colour chosen and replaced by yellow; the change
                // stays in magnifierSettting and is saved with it by CloseForm.
                magnifierSettting.R = 255;
                magnifierSettting.G = 255;
                magnifierSettting.B = 0;
                magnifierSettting.Reserve = 255;
            }
            //RGB色彩
            picMagnifeir.BackColor = Color.FromArgb(magnifierSettting.R, magnifierSettting.G, magnifierSettting.B);

            //初始化放大背景图
            CopyFromScreen();
            //初始化放大镜圆
            DrawEllipseControl();

            //绘制放大图片
            UpdateMagnifier();

            //透明度不变化
            Opacity = 100;
            Size = FormSize;
            Location = FormLocation;
            timerMove.Start();
        }

        /// <summary>
        /// 关闭窗体 
        /// </summary>
        public override void CloseForm()
        {
            //写入文件
            userPreference = SkizzePenFactory.GetUserPreference(bluetoothAddress);
            // The preference is read again so that only the magnifier setting is replaced; the
            // percent came from this byte field or was set to 50, and resizing keeps it within
            // byte range.
            magnifierSettting.Size = (byte)magnifierSizePercent;
            userPreference.MotionKeySetting.MagnifierSetting = magnifierSettting;
            SkizzePenFactory.SetUserPreference(bluetoothAddress, userPreference);
            // The form is hidden, not closed, so Initilize can show it again with fresh settings
            // and a new snapshot.
            Hide();
            timerMove.Stop();
        }

        /// <summary>
        /// 改变放大镜大小
        /// </summary> 
        /// <param name="isAdd">增加</param>
        public override void ChangeFormSize(int value, bool isAdd)
        {
            //增加放大镜大小
            if (isAdd)
            {
                //1%范围控制
                if (magnifierSizePercent < 70)
                {
                    //放大镜增加大小
                    magnifierRadius += value;
                    // Percent and box size move together one step per call: growth stops once the
                    // percent reaches 70 and shrinking stops at 30, with value pixels added or
                    // removed at each step.
                    magnifierSizePercent++;
                }
            }
            else//减小放大镜大小
            {
                if (magnifierSizePercent > 30)
                {
                    //放大镜减小大小
                    magnifierRadius -= value;
                    magnifierSizePercent--;
                }
            }
            //重新绘制椭圆
            DrawEllipseControl();
        }
        #region Private Method

        /// <summary>
        /// 触发移动放大器事件 
        /// </summary>
        private void TimerMove_Tick(object sender, EventArgs e)
        {
            UpdateMagnifier();
        }

        /// <summary>
        /// 绘制放大镜轮廓 
        /// </summary>
        private void MagnifierPictureBox_Paint(object sender, PaintEventArgs e)
        {
            //选取画笔
            Pen pen = new Pen(picMagnifeir.BackColor, MagnifierOuterSize);

            // The outline is inset by half the pen width, 2 pixels, so the 4-pixel stroke lies
            // inside the box and its elliptical region.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            //绘制椭圆
            e.Graphics.DrawEllipse(pen, MagnifierOuterSize / 2, MagnifierOuterSize / 2, picMagnifeir.Width - MagnifierOuterSize, picMagnifeir.Height - MagnifierOuterSize);
            pen.Dispose();
        }

        /// <summary>
        /// 初始化放大背景图（保证屏幕上，鼠标图标不随着数据变化）
        /// </summary>
        private void CopyFromScreen()
        {
            try
            {
                using (Graphics g = Graphics.FromImage(originBitmap))
                {
                    // The screen is copied once per Initilize from the form's location at the size
                    // of originBitmap; the magnifier then enlarges this copy, not the live screen.
                    g.CopyFromScreen(Location.X, Location.Y, 0, 0, originBitmap.Size, CopyPixelOperation.SourceCopy);
                    BackgroundImage = originBitmap;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }

        }

        /// <summary>
        /// 随鼠标移动放大镜并绘制放大图像
        /// </summary>
        private void UpdateMagnifier()
        {
            // The box is centred on the pointer in client coordinates: a 540-pixel box with the
            // pointer at (600, 400) is placed at (330, 130).
            Point pt = PointToClient(Control.MousePosition);
            picMagnifeir.Location = new Point(pt.X - picMagnifeir.Width / 2, pt.Y - picMagnifeir.Height / 2);

            // For a 540-pixel box, magnifierBitmap is 270 by 270, and a pointer at (600, 400)
            // gives the source rectangle (465, 265, 270, 270), so the pointer sits at the centre
            // of what is enlarged.
            using (Graphics g = Graphics.FromImage(magnifierBitmap))
            {
                // The source rectangle starts a quarter box width left and up of the pointer,
                // which centres it for a 2x zoom.
                g.DrawImage(originBitmap, 0, 0,
                    new Rectangle(
                    pt.X - picMagnifeir.Width / 4,
                    pt.Y - picMagnifeir.Height / 4,
                    magnifierBitmap.Width, magnifierBitmap.Height), GraphicsUnit.Pixel);
            }
            picMagnifeir.BackgroundImage = magnifierBitmap;
        }

        /// <summary>
        /// 初始化放大镜圆
        /// </summary>
        private void DrawEllipseControl()
        {
            // The box is clipped to an ellipse of its own size so it shows as a circle; the
            // previous region is disposed only after the new one is set.
            picMagnifeir.Width = magnifierRadius;
            picMagnifeir.Height = magnifierRadius;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, picMagnifeir.Width, picMagnifeir.Height);
                Region region = picMagnifeir.Region;
                picMagnifeir.Region = new Region(path);
                region?.Dispose();
            }
            // The sampled area is half the box, so the view stays a 2x zoom at every size. The new
            // bitmap is drawn and shown before the old one is disposed.
            Bitmap bitmap = magnifierBitmap;
            magnifierBitmap = new Bitmap(picMagnifeir.Width / ZoomRate, picMagnifeir.Height / ZoomRate);
            UpdateMagnifier();
            bitmap.Dispose();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Both bitmaps are released along with the designer components before the base form
            // disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (originBitmap != null)
            {
                originBitmap.Dispose();
            }
            if (magnifierBitmap != null)
            {
                magnifierBitmap.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 定时刷新放大镜
        /// </summary>
        private System.Windows.Forms.Timer timerMove;

        /// <summary>
        /// 放大镜显示区域 
        /// </summary>
        private System.Windows.Forms.PictureBox picMagnifeir;

        /// <summary>
        /// 必需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerMove = new System.Windows.Forms.Timer(this.components);
            this.picMagnifeir = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picMagnifeir)).BeginInit();
            this.SuspendLayout();
            // 
            // timerMove
            // 
            this.timerMove.Enabled = true;
            this.timerMove.Interval = 10;
            this.timerMove.Tick += new System.EventHandler(this.TimerMove_Tick);
            // 
            // picMagnifeir
            // 
            this.picMagnifeir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMagnifeir.Location = new System.Drawing.Point(149, 154);
            this.picMagnifeir.Name = "picMagnifeir";
            this.picMagnifeir.Size = new System.Drawing.Size(263, 217);
            this.picMagnifeir.TabIndex = 0;
            this.picMagnifeir.TabStop = false;
            this.picMagnifeir.Paint += new System.Windows.Forms.PaintEventHandler(this.MagnifierPictureBox_Paint);
            // 
            // MagnifierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(534, 450);
            this.Controls.Add(this.picMagnifeir);
            this.Name = "MagnifierForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MagnifeirForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picMagnifeir)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
