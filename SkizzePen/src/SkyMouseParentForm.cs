/*
 * Base form for the feature windows: a borderless, double-buffered form with virtual Initilize,
 * CloseForm and ChangeFormSize hooks that do nothing here. It also has helpers that compute a size
 * and an origin from the first two attached screens. Derived forms keep the Bluetooth address and
 * user preferences in the protected fields. The screen list is read once per form instance, and
 * screenHeight once per process from the primary screen, so monitors attached later are not seen.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SKizzePenSDKInvoke;

namespace SkizzePen
{
    /// <summary>
    /// 各功能窗口基类
    /// </summary>
    public class SkyMouseParentForm : Form
    {

        /// <summary>
        /// 当前屏幕的高度
        /// </summary>
        protected static readonly int screenHeight = Screen.PrimaryScreen.Bounds.Height;

        /// <summary>
        /// 蓝牙地址
        /// </summary>
        protected ulong bluetoothAddress;

        /// <summary>
        /// 用户偏好
        /// </summary>
        protected UserPreference userPreference;
        /// <summary>
        /// 多个显示器
        /// </summary>
        private readonly Screen[] screens = Screen.AllScreens;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Adds the widths and the heights of the first two screens, so two 1920x1080 monitors give
        /// 3840x2160. When more than two are attached, only the first two count; a single screen
        /// gives its own size.
        /// </summary>
        protected Size FormSize
        {
            get
            {
                Size size = new Size();
                if(screens.Length>1)
                {
                    size.Width = screens[0].Bounds.Width + screens[1].Bounds.Width;
                    size.Height = screens[0].Bounds.Height + screens[1].Bounds.Height;
                }
                else
                {
                    size.Width = screens[0].Bounds.Width;
                    size.Height = screens[0].Bounds.Height;
                }

                return size;
            }
        }

        /// <summary>
        /// With two or more screens it uses screens[0] unless that one is primary, in which case it
        /// uses screens[1]. If the chosen screen's X is positive, it returns X moved to 0 with that
        /// screen's Y; otherwise it returns the screen's own location. So a screen at (-1280, 0)
        /// yields (-1280, 0), one at (1920, 100) yields (0, 100), and a single screen gives (0, 0).
        /// </summary>
        protected Point FormLocation
        {
            get
            {
                if(screens.Length>1)
                {
                    if (!screens[0].Primary)
                    {
                        if (screens[0].Bounds.Location.X > 0)
                        {
                            return new Point(0, screens[0].Bounds.Location.Y);
                        }
                        else
                            return screens[0].Bounds.Location;
                    }
                    else
                    {
                        if (screens[1].Bounds.Location.X > 0)
                        {
                            return new Point(0, screens[1].Bounds.Location.Y);
                        }
                        else
                            return screens[1].Bounds.Location;
                    }
                }
                else
                {
                    return new Point(0, 0);
                }
            }
        }

        /// <summary>
        /// SkyMouseParentForm默认构造
        /// </summary>
        public SkyMouseParentForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="address">蓝牙地址</param>
        public virtual void Initilize(ulong address)
        {
            
        }
        /// <summary>
        /// 退出函数
        /// </summary>
        public virtual void CloseForm()
        {

        }


        public virtual void ChangeFormSize(int value,bool isAdd)
        {
           
        }
        /// <summary>
        /// ORs 0x02000000 into the base class's extended style, so the other flags stay set. The
        /// style takes effect when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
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
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SkyMouseParentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 479);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SkyMouseParentForm";
            this.Text = "SkyMouseParentForm";
            this.ResumeLayout(false);
 
        }
        #endregion
    }
}
