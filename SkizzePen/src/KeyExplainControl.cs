/*
 * A settings panel with a large title label and a grey explanation label. Subclasses pass in the
 * texts and the vertical position for picLoop.
 */
namespace SkizzePen
{
    /// <summary>
    /// 按键说明控件，显示按键的标题和功能
    /// </summary>
    public class KeyExplainControl : FunctionSetParentControl
    {
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.Label lExplain;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="explain">功能说明</param>
        /// <param name="loopTop">笔图上按键圆圈的位置</param>
        protected KeyExplainControl(string title, string explain, int loopTop)
        {
            // The labels exist only after this call, so it must come before the text assignments.
            InitializeComponent();
            lTitle.Text = title;
            lExplain.Text = explain;
            picLoop.Top = loopTop;
        }

        private void InitializeComponent()
        {
            this.lTitle = new System.Windows.Forms.Label();
            this.lExplain = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F);
            this.lTitle.Location = new System.Drawing.Point(20, 20);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(480, 32);
            // 
            // lExplain
            // 
            this.lExplain.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lExplain.Location = new System.Drawing.Point(20, 70);
            this.lExplain.Name = "lExplain";
            this.lExplain.Size = new System.Drawing.Size(480, 120);
            // 
            // KeyExplainControl
            // 
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lExplain);
            this.Name = "KeyExplainControl";
            this.ResumeLayout(false);
        }
    }
}
