/*
 * A nearly invisible white window, at opacity 0.01, given the base class's FormSize and
 * FormLocation once at construction so it covers that area.
 */
namespace SkizzePen.SkyMouseForm
{
    /// <summary>
    /// 透明遮罩窗口，显示在效果窗口之下，覆盖全部屏幕
    /// </summary>
    public class OpacityForm : SkyMouseParentForm
    {
        /// <summary>
        /// 窗口构造函数
        /// </summary>
        public OpacityForm()
        {
            InitializeComponent();
            Size = FormSize;
            Location = FormLocation;
        }

        #region 窗体设计代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OpacityForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "OpacityForm";
            this.Opacity = 0.01D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "OpacityForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
