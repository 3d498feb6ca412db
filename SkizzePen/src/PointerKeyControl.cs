/*
 * Builds the pointer settings panel for one pen: spotlight opacity and size, magnifier colour and
 * size, laser pen colour and size, and mouse speed. InitControl loads the saved values into the
 * information fields and knob positions, then draws the previews and applies the saved colours.
 * Each setting is a track, a blue fill label whose width is the chosen amount, and a knob centred
 * on the end of the fill. Click, drag and release handlers go through MouseMoveEvent,
 * MouseClickEvent or MouseMoveUpEvent, which turn the fill width into a level with
 * SetSkyMouseValue and pass it to a setter that updates the preview. CloseControl writes the
 * levels and colours back to the user preference and the pen's speed factor, then disposes the
 * control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gardenor.Skizze;
using SkizzePen.DefineControl;
using SkizzePen.Factor;
using SKizzePenSDKInvoke;
using static SKizzePenSDKInvoke.MouseButtonSetting;

namespace SkizzePen
{
    public partial class PointerKeyControl : FunctionSetParentControl
    {
        #region Properties

        private MagnifierControl mgControl;                        //用于显示的放大镜控件
        private MagnifierInformation magnifierInformation;         //放大镜信息
        private LaserPenInformation laserPenInformation;           //激光笔信息
        private SpotlightInformation spotlightInformation;         //聚光灯信息
        private MouseButtonSetting mouseButtonSetting;             //鼠标指针设置
        private int laserPenColorPointX;                           //激光笔小圆点的x坐标
        private int magnifierColorPointX;                          //放大镜小圆点的x坐标
        /// <summary>
        /// Holds the speed level, not a pixel position: 11 to 21 while the fill stays within the
        /// track, which CloseControl turns into a factor of 1.2 to 2.2.
        /// </summary>
        private int mouseSpeedCoefficient;                         //鼠标速度对应的小圆点的x坐标

        /// <summary>
        /// Used as 5 * 3 = 15 px, the fill width at or below which SetSkyMouseLevel snaps to zero,
        /// and as 5 * 4 = 20, the laser level that would fill the whole preview height.
        /// </summary>
        private const int SkyMouseLevel = 5;                       //鼠标设置级别数
        /// <summary>
        /// Bottom of the 30 to 70 scale shared by spotlight alpha, spotlight size and magnifier
        /// size; each quarter of a track adds LaserPenSizeLevel, giving 30, 40, 50, 60 or 70.
        /// </summary>
        private const int skyMousePrecent = 30;                    //级别起始值
        private const int mouseCofficientLevel = 11;               //鼠标移动速度对应的级别数
        /// <summary>
        /// Added to the speed track's step index, so an empty fill gives level 11 and a full one
        /// 21.
        /// </summary>
        private const int mouseCofficientValue = 11;               //鼠标移动速度对应的初始值
        /// <summary>
        /// Laser size runs from LaserPenSizeValue up to this level, 1 to 10; the same constant is
        /// the step of the 30 to 70 scales.
        /// </summary>
        private const int LaserPenSizeLevel = 10;                  //激光设置级别数
        private const int LaserPenSizeValue = 1;                   //激光大小的基础值

        #endregion

        /// <summary>
        /// mouseButtonSetting is taken from the preference here; CloseControl edits it and assigns
        /// it back to MotionKeySetting before saving.
        /// </summary>
        public PointerKeyControl(ulong address)
        {
            InitializeComponent();
            bluetoothAddress = address;
            userPreference = SkizzePenFactory.GetUserPreference(address);
            mouseButtonSetting = userPreference.MotionKeySetting;
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        public override void InitControl()
        {
            ColorFactory.CreateColorBar(MagColorBar);
            ColorFactory.CreateColorBar(LaserPenColorBar);
            // mgControl must exist before InitControlState and GetSkyMouseColor, which size, place
            // and colour it inside picMagnifier.
            mgControl = new MagnifierControl(picMagnifier);
            // Fills the information fields and knob positions; InitControlState draws the previews
            // from those fields, so it has to come after.
            GetSkyMouseData();
            InitControlState();
            GetSkyMouseColor();
        }

        /// <summary>
        /// 关闭窗体触发操作
        /// </summary>
        public override void CloseControl()
        {
            // With address 0 nothing is saved, but the control is still disposed below.
            if (bluetoothAddress != 0)
            {
                //保存配置信息

                this.mouseButtonSetting.SpotLightSetting.Alpha = (byte)spotlightInformation.Alpha;
                // Spotlight and magnifier levels come from the 30 to 70 scale and laser size from
                // 1 to 10, so the byte casts keep them whole.
                this.mouseButtonSetting.SpotLightSetting.Size = (byte)spotlightInformation.SpotlightSize;
                this.mouseButtonSetting.MagnifierSetting.Size = (byte)magnifierInformation.MagnifierSize;
                // Colours are read from each knob's BackgroundColor, which ColorChenged set; the
                // alpha byte is stored in Reserve.
                this.mouseButtonSetting.MagnifierSetting.B = MagColorSlider.BackgroundColor.B;
                this.mouseButtonSetting.MagnifierSetting.G = MagColorSlider.BackgroundColor.G;
                this.mouseButtonSetting.MagnifierSetting.R = MagColorSlider.BackgroundColor.R;
                this.mouseButtonSetting.MagnifierSetting.Reserve = MagColorSlider.BackgroundColor.A;
                this.mouseButtonSetting.LaserPenSetting.Size = (byte)laserPenInformation.LaserPenSize;
                this.mouseButtonSetting.LaserPenSetting.B = LaserPenColorSlider.BackgroundColor.B;
                this.mouseButtonSetting.LaserPenSetting.G = LaserPenColorSlider.BackgroundColor.G;
                this.mouseButtonSetting.LaserPenSetting.R = LaserPenColorSlider.BackgroundColor.R;
                this.mouseButtonSetting.LaserPenSetting.Reserve = LaserPenColorSlider.BackgroundColor.A;
                // The edited setting is assigned back to the preference before SetUserPreference
                // stores it for this address.
                userPreference.MotionKeySetting = this.mouseButtonSetting;
                SkizzePenFactory.SetUserPreference(bluetoothAddress, userPreference);

                //钢笔对象保存相关配置，用于在服务类直接调用
                Gardenor.Skizze.SkizzePen pen = SkizzePenDictonary.GetSkizzePen(bluetoothAddress);
                if (pen != null)
                {
                    // Level 16 gives (16 + 1) / 10 = 1.7; the 11 to 21 level range gives 1.2 to
                    // 2.2, which GetMouseMoveCoefficient accepts on the next open.
                    pen.MouseMoveCoefficient = (mouseSpeedCoefficient + 1) / 10.0f;
                }
            }
            // Runs whether or not the address is set.
            Dispose();
        }
        
        #region 聚光灯
        private void SpotlightAlphaBar_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the track is handled like a click on the fill label, using the clicked
            // control's own X coordinate.
            AlphaForwordLabel_MouseClick(sender, e);
        }

        private void AlphaSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left-button drag moves the knob; the level handed to SetSpotlightAlpha is
                // computed from the fill width.
                MouseMoveEvent(sender, spotlightAlphaBar, AlphaSlider, lAlphaForword, spotlightInformation.Alpha,
                    SetSpotlightAlpha);
            }
        }

        private void AlphaForwordLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseClickEvent(spotlightAlphaBar, AlphaSlider, lAlphaForword, e.X, spotlightInformation.Alpha,
                    SetSpotlightAlpha);
            }
        }

        private void AlphaSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // On release the fill is snapped to a quarter of the track and the knob recentred on
            // it, so the alpha ends on 30, 40, 50, 60 or 70.
            MouseMoveUpEvent(spotlightAlphaBar, AlphaSlider, lAlphaForword, spotlightInformation.Alpha,
                SetSpotlightAlpha);
        }

        #endregion

        #region 鼠标移动速度

        private void MouseSpeedBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The speed track is not snapped to quarters; the level is one of ten steps above
                // 11, see SetSkyMouseValue.
                MouseClickEvent(mouseSpeedBar, mouseSpeedSlider, lMouseSpeedForward, e.X, mouseSpeedCoefficient,
                    SetMouseMoveCoefficient);
            }
        }

        private void MouseSpeedForwardLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the fill label is treated as a click on the speed track.
            MouseSpeedBar_MouseClick(sender, e);
        }

        private void MouseSpeedSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseMoveEvent(sender, mouseSpeedBar, mouseSpeedSlider, lMouseSpeedForward, mouseSpeedCoefficient,
                    SetMouseMoveCoefficient);
            }
        }

        #endregion

        #region 聚光灯大小

        private void SpotlightForwordLabel_MouseClick(object sender, MouseEventArgs e)
        {
            SpotlightSizeBar_MouseClick(sender, e);
        }

        private void SpotlightSizeBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Spotlight size uses the same 30 to 70 quarter scale as the alpha.
                MouseClickEvent(spotlightSizeBar, spotlightSizeSlider, lSpotlightForword, e.X,
                    spotlightInformation.SpotlightSize, SetSpotlightSize);
            }
        }

        private void SpotlightSizeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseMoveEvent(sender, spotlightSizeBar, spotlightSizeSlider, lSpotlightForword,
                    spotlightInformation.SpotlightSize, SetSpotlightSize);
            }
        }

        private void SpotlightSizeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Release snaps the spotlight size to a quarter of the track and redraws the lit
            // circle.
            MouseMoveUpEvent(spotlightSizeBar, spotlightSizeSlider, lSpotlightForword,
                spotlightInformation.SpotlightSize, SetSpotlightSize);
        }

        #endregion

        #region 放大镜颜色及大小

        private void MagColorSlider_MouseMove(object sender, MouseEventArgs e)
        {
            // The ref argument lets a drag update magnifierColorPointX as well as the colour.
            ColorSliderMoveEvent(sender, e, MagColorSlider, MagColorBar, mgControl, ref magnifierColorPointX);
        }

        private void MagnifierColorBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.X is relative to the colour track, so it is the offset that ColorChenged turns
                // into a fraction of the track width.
                magnifierColorPointX = e.X;
                ColorChenged(magnifierColorPointX, MagColorSlider, MagColorBar, mgControl);
            }
        }

        private void MagForwordLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Magnifier size follows the same 30 to 70 quarter scale; SetMagnifierControl
                // resizes the preview lens.
                MouseClickEvent(magSizeSliderBar, MagSizeSlider, lMagForword, e.X,
                    magnifierInformation.MagnifierSize, SetMagnifierControl);
            }
        }

        private void MagSizeSliderBar_MouseClick(object sender, MouseEventArgs e)
        {
            MagForwordLabel_MouseClick(sender, e);
        }

        private void MagSizeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseMoveEvent(sender, magSizeSliderBar, MagSizeSlider, lMagForword, magnifierInformation.MagnifierSize,
                    SetMagnifierControl);
            }
        }

        private void MagSizeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Release snaps the magnifier size to a quarter of the track and recentres the knob.
            MouseMoveUpEvent(magSizeSliderBar, MagSizeSlider, lMagForword, magnifierInformation.MagnifierSize,
                SetMagnifierControl);
        }

        #endregion

        #region 激光笔颜色及大小

        private void LaserPenColorSlider_MouseMove(object sender, MouseEventArgs e)
        {
            ColorSliderMoveEvent(sender, e, LaserPenColorSlider, LaserPenColorBar, laserPen, ref laserPenColorPointX);
        }

        private void LaserPenColorBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stored so the position matches the colour the knob now shows.
                laserPenColorPointX = e.X;
                ColorChenged(laserPenColorPointX, LaserPenColorSlider, LaserPenColorBar, laserPen);
            }
        }

        private void LaserPenSizeBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Laser size uses nine equal steps from 1 to 10 rather than quarters.
                MouseClickEvent(laserPenSizeBar, laserPenSizeSlider, lLaserPenForword, e.X,
                    laserPenInformation.LaserPenSize, SetLaerPenControl);
            }
        }

        private void LaserPenForwordLabel_MouseClick(object sender, MouseEventArgs e)
        {
            LaserPenSizeBar_MouseClick(sender, e);
        }

        private void LaserPenSizeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseMoveEvent(sender, laserPenSizeBar, laserPenSizeSlider, lLaserPenForword,
                    laserPenInformation.LaserPenSize, SetLaerPenControl);
            }
        }
        #endregion

        #region 控件移动事件
        /// <summary>
        /// 控件移动鼠标按下左键触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="bar">控件背景对象</param>
        /// <param name="slider">控件滑动对象</param>
        /// <param name="fore">控件显示对象</param>
        /// <param name="value">控件值</param>
        /// <param name="action">回调</param>
        private void MouseMoveEvent(object sender, Control bar, Control slider, Control fore, int value,
            Action<int> action)
        {
            // Cursor.Position is in screen coordinates; PointToClient converts it to this
            // control's, where the track and knob Locations also lie.
            Point mouse = PointToClient(Cursor.Position);
            Control con = sender as Control;
            // sender is the knob itself, so p is where its left edge must go for its centre to sit
            // under the cursor.
            Point p = new Point(mouse.X - con.Width / 2, slider.Location.Y);
            // p2.X is the knob's left edge measured from the track's left edge; moves that would
            // put it outside 0 to bar.Width are ignored.
            Point p2 = new Point(p.X - bar.Location.X, p.Y - slider.Location.Y);
            //控制滑动条左右两端移动
            if (p2.X < 0 || p2.X > bar.Width)
                return;
            slider.Location = p;
            value = SetSkyMouseValue(bar, fore);
            // The fill is stretched from the track's left edge to the knob's left edge.
            fore.Width = slider.Location.X - bar.Location.X;
            action(value);
        }

        /// <summary>
        /// 控件移动鼠标单击事件
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="slider"></param>
        /// <param name="fore"></param>
        /// <param name="x"></param>
        /// <param name="value"></param>
        /// <param name="action"></param>
        private void MouseClickEvent(Control bar, Control slider, Control fore, int x,
            int value, Action<int> action)
        {
            // x is relative to the clicked control: a click at 100 with a 20 px knob gives a 90 px
            // fill, which MouseMoveUpEvent then snaps and aligns the knob to.
            fore.Width = x - slider.Width / 2;
            MouseMoveUpEvent(bar,slider,fore,value,action);
        }

        /// <summary>
        /// 鼠标松开触发事件
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="slider"></param>
        /// <param name="fore"></param>
        /// <param name="value"></param>
        /// <param name="action"></param>
        private void MouseMoveUpEvent(Control bar,Control slider,Control fore,int value,Action<int> action)
        {
            // For the quarter-scale tracks this call also snaps fore.Width, so the knob placed
            // next lands on the snapped end.
            value = SetSkyMouseValue(bar, fore);
            // Centres the knob on the end of the fill: with the track at X 40, a 100 px fill and a
            // 20 px knob, the knob's left goes to 130.
            slider.Location = new Point(fore.Width + bar.Location.X - slider.Width / 2, slider.Location.Y);
            //给相关变量赋值
            action(value);
        }

        /// <summary>
        /// 颜色滑块移动触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="slider"></param>
        /// <param name="bar"></param>
        /// <param name="skyMouseControl"></param>
        /// <param name="x"></param>
        private void ColorSliderMoveEvent(object sender,MouseEventArgs e,RoundedButton slider,Control bar,Control skyMouseControl,ref int x)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mouse = PointToClient(Cursor.Position);
                Control con = sender as Control;
                Point p = new Point(mouse.X - con.Width / 2, slider.Location.Y);
                Point p2 = new Point(p.X - bar.Location.X, p.Y - slider.Location.Y);
                //控制滑动条左右两端移动
                if (p2.X < 0 || p2.X > bar.Width)
                    return;
                // x is written back through ref into the colour position field; ColorChenged then
                // picks the colour at x / bar.Width.
                x = p2.X;
                ColorChenged(x, slider, bar, skyMouseControl);
            }
        }
        #endregion

        #region 设置各控件在控件移动触发事件中的赋值

        /// <summary>
        /// 设置聚光灯透明度
        /// </summary>
        /// <param name="alpha"></param>
        private void SetSpotlightAlpha(int alpha)
        {
            // Alpha 30 to 70 is read as a percent of 255: 50 * 2.55 = 127.5, truncated to 127 for
            // the black overlay.
            spotlightInformation.Alpha = alpha;
            //赋值
            spotlight.BackColor = Color.FromArgb((int)(alpha * 2.55f), Color.Black);
        }

        /// <summary>
        /// 设置聚光灯大小
        /// </summary>
        /// <param name="size"></param>
        private void SetSpotlightSize(int size)
        {
            // PaintSpotlight reads the size from spotlightInformation, so it must be stored first.
            spotlightInformation.SpotlightSize = size;
            PaintSpotlight();
        }

        /// <summary>
        /// 设置放大镜大小
        /// </summary>
        /// <param name="size"></param>
        private void SetMagnifierControl(int size)
        {
            magnifierInformation.MagnifierSize = size;
            mgControl.Visible = true;
            // Size is a percent of the preview height: 50 with a 120 px preview gives a 60 px
            // square lens.
            mgControl.Width = (int)(size / 100.0f * picMagnifier.Height);
            mgControl.Height = mgControl.Width;
            mgControl.ChengeMagnifierSize();
            // Location is relative to picMagnifier, which mgControl is added to below, so this
            // centres the lens in the preview.
            mgControl.Location = new Point(picMagnifier.Width / 2 - mgControl.Width / 2,
                picMagnifier.Height / 2 - mgControl.Height / 2);
            // Invalidate followed by Update repaints at once, so the lens follows a drag without
            // waiting for a later paint.
            mgControl.Invalidate();
            mgControl.Update();
            picMagnifier.Controls.Add(mgControl);
        }

        /// <summary>
        /// 设置激光笔大小
        /// </summary>
        /// <param name="size"></param>
        private void SetLaerPenControl(int size)
        {
            laserPenInformation.LaserPenSize = size;
            laserPen.Visible = true;
            picLaserPen.Controls.Add(laserPen);
            // Diameter is in 20ths of the preview height: level 10 gives half the height, and
            // level 5 with a 120 px preview gives 30 px.
            int diameter = (int) (size / (SkyMouseLevel*4.0f) * picLaserPen.Height);
            laserPen.Size = new Size(diameter,diameter);
            laserPen.Location = new Point(picLaserPen.Width / 2 - laserPen.Width / 2,
                picLaserPen.Height / 2 - laserPen.Height / 2);

        }

        /// <summary>
        /// 设置鼠标移动速度
        /// </summary>
        /// <param name="size"></param>
        private void SetMouseMoveCoefficient(int size)
        {
            // Only stored; CloseControl converts it into the pen's speed factor.
            mouseSpeedCoefficient = size;
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化界面状态
        /// </summary>
        private void InitControlState()
        {
            //聚光灯
            spotlight.Dock = DockStyle.Fill;
            // Docked to fill picSpotlight, the overlay covers the whole preview; alpha uses the
            // same percent mapping as SetSpotlightAlpha.
            spotlight.BackColor = Color.FromArgb((int) (spotlightInformation.Alpha*2.55f), Color.Black);
            picSpotlight.Controls.Add(spotlight);
            PaintSpotlight();

            // Calling the setters with the loaded levels draws the magnifier and laser previews as
            // a slider release would.
            SetMagnifierControl(magnifierInformation.MagnifierSize);

            SetLaerPenControl(laserPenInformation.LaserPenSize);
        }

        /// <summary>
        /// 获取关联设备中保存的显示颜色，并设置界面
        /// </summary>
        private void GetSkyMouseColor()
        {
            // Uses the colour positions computed by GetMagnifierData and GetLaserPenData;
            // InitControlState has already placed mgControl and laserPen.
            ColorChenged(magnifierColorPointX, MagColorSlider, MagColorBar, mgControl);
            ColorChenged(laserPenColorPointX, LaserPenColorSlider, LaserPenColorBar, laserPen);
        }

        /// <summary>
        /// 聚光灯绘制
        /// </summary>
        private void PaintSpotlight()
        {
            // Diameter is SpotlightSize percent of the preview height: 50 with a 120 px preview
            // gives a 60 px circle, centred in the overlay button.
            int size = (int)(spotlightInformation.SpotlightSize / 100.0f * picSpotlight.Height);
            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            Rectangle rect = new Rectangle(spotlight.Width / 2 - size / 2, spotlight.Height / 2 - size / 2, size, size);
            gp.AddEllipse(rect);
            // The Region covers the whole button. Excluding the ellipse leaves the translucent black
            // overlay with a clear circle at its centre, which forms the lit spot.
            Region region = new Region(spotlight.ClientRectangle);
            region.Exclude(gp);
            gp.Dispose();
            // The region replaced is let go, so dragging the slider holds no more graphics handles.
            Region oldRegion = spotlight.Region;
            spotlight.Region = region;
            oldRegion?.Dispose();
        }

        /// <summary>
        /// 操作颜色是界面的同步
        /// </summary>
        /// <param name="x"></param>
        /// <param name="slider"></param>
        /// <param name="bar"></param>
        /// <param name="skyMouseControl"></param>
        private void ColorChenged(int x, RoundedButton slider, Control bar, Control skyMouseControl)
        {
            // x / bar.Width is a fraction, 0 at the track's left and 1 at its right; x = 90 on a
            // 180 px track asks ColorFactory.GetColor for 0.5.
            slider.BackgroundColor = ColorFactory.GetColor(x * 1.0f / bar.Width);
            // Color.FromArgb(0) has zero alpha, so the knob's BackColor is transparent.
            slider.BackColor = Color.FromArgb(0);
            slider.Location = new Point(x + bar.Location.X - slider.Width / 2, slider.Location.Y);
            // The preview takes the same colour, which CloseControl later saves from the knob.
            skyMouseControl.BackColor = slider.BackgroundColor;
        }

        /// <summary>
        /// 根据滑动控件值设置显示条
        /// </summary>
        /// <param name="control"></param>
        /// <param name="backControl"></param>
        private void SetSkyMouseLevel(Control control, Control backControl)
        {
            // Snaps the fill to a quarter of the track, rounding up: on a 200 px track, 0 to 15
            // gives 0, 16 to 50 gives 50, 51 to 100 gives 100, 101 to 150 gives 150, and anything
            // more gives 200.
            if(control.Width>=0&&control.Width <= SkyMouseLevel * 3)
                control.Width = 0;
            else if (control.Width > SkyMouseLevel*3 && control.Width <= backControl.Width /4)
                control.Width = backControl.Width / 4;
            else if (control.Width > backControl.Width / 4 && control.Width <= backControl.Width / 2)
                control.Width = backControl.Width / 2;
            else if (control.Width > backControl.Width / 2 && control.Width <= backControl.Width - backControl.Width / 4)
                control.Width = backControl.Width - backControl.Width / 4;
            else
                control.Width = backControl.Width;
        }

        /// <summary>
        /// 计算得到级别数
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="fore"></param>
        /// <returns></returns>
        private int SetSkyMouseValue(Control bar, Control fore)
        {
            int value = 0;
            if (bar == laserPenSizeBar)
            {
                // Laser: the track is split into nine steps, and a fill within half a step of the
                // end counts as 10. On a 180 px track a 45 px fill gives 45 / 20 + 1 = 3, and 170
                // px or more gives 10.
                if (fore.Width >= bar.Width - (bar.Width * 1/2.0f) / 9)
                    value = LaserPenSizeLevel;
                else
                    value = (int)(fore.Width / ((bar.Width * 1.0f) / 9)) + 1;
            }
            else if (bar == mouseSpeedBar)
            {
                // Speed: ten steps above 11; on a 200 px track a 100 px fill gives 100 / 20 + 11 =
                // 16.
                value = (int)(fore.Width / ((bar.Width * 1.0f) / 10)) + mouseCofficientValue;
            }
            else
            {
                // After snapping, integer division by a quarter width gives 0 to 4, so the result
                // is 30 to 70 in steps of 10; a 200 px track with a 100 px fill gives 50. The
                // track must be at least 4 px wide, or bar.Width / 4 is zero.
                SetSkyMouseLevel(fore, bar);
                value = (fore.Width / (bar.Width / 4)) * LaserPenSizeLevel + skyMousePrecent;
            }
            return value;

        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void GetSkyMouseData()
        {
            // Speed is read from the live pen object; the other settings come from
            // mouseButtonSetting.
            GetMouseMoveCoefficient();
            GetSpotlightData();
            GetMagnifierData();
            GetLaserPenData();
        }

        /// <summary>
        /// 获取鼠标速度放大系数
        /// </summary>
        private void GetMouseMoveCoefficient()
        {
            //初始化操作小圆点
            float size = SkizzePenDictonary.GetSkizzePen(bluetoothAddress)?.MouseMoveCoefficient ?? 0;
            // A stored factor must lie above 1.1 and up to 2.2, the top that CloseControl stores.
            // Anything else, including 0 or no pen, starts at 1.7.
            if (size <= 1.1 || size > 2.2f)
                size = 1.7f;
            // A factor of 1.7 gives level 17 - 1 = 16 and a fill of half the track, the same point
            // SetSkyMouseValue maps back to 16.
            mouseSpeedCoefficient = (int) (size*10) - 1;
            lMouseSpeedForward.Width = (int)((size - 1.2f) * mouseSpeedBar.Width);
            mouseSpeedSlider.Location = new Point(lMouseSpeedForward.Width + mouseSpeedBar.Location.X - mouseSpeedSlider.Width / 2,
                mouseSpeedSlider.Location.Y);
        }

        /// <summary>
        /// 初始化聚光灯界面数据
        /// </summary>
        private void GetSpotlightData()
        {
            //聚光灯透明度
            int alpha = mouseButtonSetting.SpotLightSetting.Alpha;
            //获取的数据为默认数据
            if (alpha > skyMousePrecent + 4 * LaserPenSizeLevel || alpha < skyMousePrecent)
            {
                // Values outside 30 to 70 fall back to the middle, 30 + 2 * 10 = 50.
                alpha = skyMousePrecent + 2 * LaserPenSizeLevel;
            }
            spotlightInformation.Alpha = alpha;
            //初始化操作小圆点
            int spotlightSize = mouseButtonSetting.SpotLightSetting.Size;
            //获取的数据为默认数据
            if (spotlightSize > skyMousePrecent + 4 * LaserPenSizeLevel || spotlightSize < skyMousePrecent)
            {
                spotlightSize = skyMousePrecent + 2 * LaserPenSizeLevel;
            }
            spotlightInformation.SpotlightSize = spotlightSize;

            // Places the alpha and size knobs from the loaded levels.
            InitControlPositon(lAlphaForword,spotlightAlphaBar,AlphaSlider,alpha);
            InitControlPositon(lSpotlightForword,spotlightSizeBar,spotlightSizeSlider,spotlightSize);
        }

        /// <summary>
        /// 初始化放大镜界面数据
        /// </summary>
        private void GetMagnifierData()
        {
            //初始化操作小圆点
            magnifierColorPointX =(int)(ColorFactory.ParseColor(Color.FromArgb(mouseButtonSetting.MagnifierSetting.R,
                mouseButtonSetting.MagnifierSetting.G, mouseButtonSetting.MagnifierSetting.B)) * MagColorBar.Width);
            // The colour offset above is ParseColor's result times the track width, the same
            // offset that ColorChenged divides back by the width; the saved Reserve byte is not
            // read.
            int size = mouseButtonSetting.MagnifierSetting.Size;
            //获取的数据为默认数据 
            if (size > skyMousePrecent + 4 * LaserPenSizeLevel || size < skyMousePrecent)
            {
                size = skyMousePrecent + 2 * LaserPenSizeLevel;
            }
            magnifierInformation.MagnifierSize = size;
            InitControlPositon(lMagForword,magSizeSliderBar,MagSizeSlider,size);
        }

        /// <summary>
        /// 初始化激光笔界面数据
        /// </summary>
        private void GetLaserPenData()
        {
            //初始化操作小圆点
            laserPenColorPointX = (int)(ColorFactory.ParseColor(Color.FromArgb(mouseButtonSetting.LaserPenSetting.R,
                mouseButtonSetting.LaserPenSetting.G, mouseButtonSetting.LaserPenSetting.B)) * LaserPenColorBar.Width);

            int size = mouseButtonSetting.LaserPenSetting.Size;
            //获取的数据为默认数据 
            if (size > LaserPenSizeLevel || size < LaserPenSizeValue)
            {
                // (10 + 1) / 2 is 5 in integer arithmetic, the default laser size.
                size = (LaserPenSizeLevel + LaserPenSizeValue) / 2;
            }
            laserPenInformation.LaserPenSize = size;
            // Inverse of the laser rule in SetSkyMouseValue: size 5 on a 180 px track gives 4 * 20
            // = 80 px, which maps back to 80 / 20 + 1 = 5.
            lLaserPenForword.Width = (int)((size - LaserPenSizeValue) *(laserPenSizeBar.Width / 9.0f));
            laserPenSizeSlider.Location = new Point(lLaserPenForword.Width + laserPenSizeBar.Location.X - laserPenSizeSlider.Width / 2,
                laserPenSizeSlider.Location.Y);
        }

        /// <summary>
        /// 根据保存的数据初始化界面
        /// </summary>
        /// <param name="fore"></param>
        /// <param name="bar"></param>
        /// <param name="slider"></param>
        /// <param name="value"></param>
        private void InitControlPositon(Control fore,Control bar,Control slider,int value)
        {
            // Inverse of the quarter rule in integer arithmetic: level 50 on a 200 px track gives
            // (50 - 30) / 10 * 50 = 100 px.
            fore.Width = (value - skyMousePrecent) / LaserPenSizeLevel * (bar.Width / 4);
            slider.Location = new Point(fore.Width + bar.Location.X - slider.Width / 2, slider.Location.Y);
        }
        #endregion
    }
}
