/*
 * Home page container that shows a pen picture, a title and a hint. Layout, fonts and texts come
 * first from the control's resource file, then the Load handler replaces the label texts with the
 * project's IndexTitle and IndexHint strings. InitControl and CloseControl add nothing and only
 * forward to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardenor.Skizze.CommonComponent;

namespace SkizzePen
{
    /// <summary>
    /// 主页容器
    /// </summary>
    public class IndexParentControl : VirtualParentControl
    {
        private System.Windows.Forms.Label lExplain;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.PictureBox pic_pen;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 主页容器的构造
        /// </summary>
        public IndexParentControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public override void InitControl()
        {
            base.InitControl();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public override void CloseControl()
        {
            base.CloseControl();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent has applied the resource layout, so the texts
        /// set here replace any label text from the resource file.
        /// </summary>
        private void IndexParentControl_Load(object sender, EventArgs e)
        {
            //绑定显示内容
            lTitle.Text = Properties.Resource.IndexTitle;
            lExplain.Text = Properties.Resource.IndexHint;
            // On a non-Chinese system the labels get fixed sizes of 14 for the title and 9 for the
            // hint. Each label keeps its font family. On a Chinese system the resource file's
            // sizes stay.
            if (!CheckedSystem.IsChineseSystem)
            {
                lTitle.Font = new Font(lTitle.Font.FontFamily, 14);
                lExplain.Font = new Font(lExplain.Font.FontFamily, 9);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexParentControl));
            this.lExplain = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.pic_pen = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_pen)).BeginInit();
            this.SuspendLayout();
            // 
            // lExplain
            // 
            resources.ApplyResources(this.lExplain, "lExplain");
            this.lExplain.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lExplain.Name = "lExplain";
            // 
            // lTitle
            // 
            resources.ApplyResources(this.lTitle, "lTitle");
            this.lTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lTitle.Name = "lTitle";
            // 
            // pic_pen
            // 
            resources.ApplyResources(this.pic_pen, "pic_pen");
            this.pic_pen.Image = global::SkizzePen.Properties.Resources.IndexPen;
            this.pic_pen.Name = "pic_pen";
            this.pic_pen.TabStop = false;
            // 
            // IndexParentControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lExplain);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.pic_pen);
            this.Name = "IndexParentControl";
            this.Load += new System.EventHandler(this.IndexParentControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_pen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
