using SkizzePen.DefineControl;

namespace SkizzePen
{
    partial class PointerKeyControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointerKeyControl));
            this.LaserPenColorBar = new System.Windows.Forms.PictureBox();
            this.MagColorBar = new System.Windows.Forms.PictureBox();
            this.lLaserPenColor = new System.Windows.Forms.Label();
            this.lLaserPenSize = new System.Windows.Forms.Label();
            this.lMagnifierColor = new System.Windows.Forms.Label();
            this.lMagnifierSize = new System.Windows.Forms.Label();
            this.lAlpha = new System.Windows.Forms.Label();
            this.lSpotlightSize = new System.Windows.Forms.Label();
            this.picLaserPen = new System.Windows.Forms.PictureBox();
            this.picMagnifier = new System.Windows.Forms.PictureBox();
            this.picSpotlight = new System.Windows.Forms.PictureBox();
            this.lTitle = new System.Windows.Forms.Label();
            this.spotlight = new System.Windows.Forms.Button();
            this.spotlightAlphaBar = new System.Windows.Forms.PictureBox();
            this.spotlightSizeBar = new System.Windows.Forms.PictureBox();
            this.lAlphaForword = new System.Windows.Forms.Label();
            this.lSpotlightForword = new System.Windows.Forms.Label();
            this.lMagForword = new System.Windows.Forms.Label();
            this.magSizeSliderBar = new System.Windows.Forms.PictureBox();
            this.lLaserPenForword = new System.Windows.Forms.Label();
            this.laserPenSizeBar = new System.Windows.Forms.PictureBox();
            this.AlphaSlider = new System.Windows.Forms.PictureBox();
            this.spotlightSizeSlider = new System.Windows.Forms.PictureBox();
            this.MagSizeSlider = new System.Windows.Forms.PictureBox();
            this.laserPenSizeSlider = new System.Windows.Forms.PictureBox();
            this.laserPen = new EllipseControl();
            this.rbSpotlight = new System.Windows.Forms.RadioButton();
            this.rbMagnifier = new System.Windows.Forms.RadioButton();
            this.rbLaserPen = new System.Windows.Forms.RadioButton();
            this.rbDefault = new System.Windows.Forms.RadioButton();
            this.mouseSpeedSlider = new System.Windows.Forms.PictureBox();
            this.lMouseSpeedForward = new System.Windows.Forms.Label();
            this.mouseSpeedBar = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lPointer = new System.Windows.Forms.Label();
            this.lSpotlight = new System.Windows.Forms.Label();
            this.lZoom = new System.Windows.Forms.Label();
            this.lLaser = new System.Windows.Forms.Label();
            this.MagColorSlider = new RoundedButton();
            this.LaserPenColorSlider = new RoundedButton();
            ((System.ComponentModel.ISupportInitialize)(this.LaserPenColorBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagColorBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLaserPen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMagnifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpotlight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spotlightAlphaBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spotlightSizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.magSizeSliderBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laserPenSizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlphaSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spotlightSizeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagSizeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laserPenSizeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mouseSpeedSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mouseSpeedBar)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoop
            // 
            resources.ApplyResources(this.picLoop, "picLoop");
            this.picLoop.FlatAppearance.BorderSize = 0;
            this.picLoop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.picLoop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // LaserPenColorBar
            // 
            resources.ApplyResources(this.LaserPenColorBar, "LaserPenColorBar");
            this.LaserPenColorBar.Name = "LaserPenColorBar";
            this.LaserPenColorBar.TabStop = false;
            this.LaserPenColorBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LaserPenColorBar_MouseClick);
            // 
            // MagColorBar
            // 
            resources.ApplyResources(this.MagColorBar, "MagColorBar");
            this.MagColorBar.Name = "MagColorBar";
            this.MagColorBar.TabStop = false;
            this.MagColorBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MagnifierColorBar_MouseClick);
            // 
            // lLaserPenColor
            // 
            resources.ApplyResources(this.lLaserPenColor, "lLaserPenColor");
            this.lLaserPenColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lLaserPenColor.Name = "lLaserPenColor";
            // 
            // lLaserPenSize
            // 
            resources.ApplyResources(this.lLaserPenSize, "lLaserPenSize");
            this.lLaserPenSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lLaserPenSize.Name = "lLaserPenSize";
            // 
            // lMagnifierColor
            // 
            resources.ApplyResources(this.lMagnifierColor, "lMagnifierColor");
            this.lMagnifierColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lMagnifierColor.Name = "lMagnifierColor";
            // 
            // lMagnifierSize
            // 
            resources.ApplyResources(this.lMagnifierSize, "lMagnifierSize");
            this.lMagnifierSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lMagnifierSize.Name = "lMagnifierSize";
            // 
            // lAlpha
            // 
            resources.ApplyResources(this.lAlpha, "lAlpha");
            this.lAlpha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lAlpha.Name = "lAlpha";
            // 
            // lSpotlightSize
            // 
            resources.ApplyResources(this.lSpotlightSize, "lSpotlightSize");
            this.lSpotlightSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lSpotlightSize.Name = "lSpotlightSize";
            // 
            // picLaserPen
            // 
            resources.ApplyResources(this.picLaserPen, "picLaserPen");
            this.picLaserPen.BackColor = System.Drawing.Color.Transparent;
            this.picLaserPen.BackgroundImage = global::SkizzePen.Properties.Resources.LaserPen;
            this.picLaserPen.Name = "picLaserPen";
            this.picLaserPen.TabStop = false;
            // 
            // picMagnifier
            // 
            resources.ApplyResources(this.picMagnifier, "picMagnifier");
            this.picMagnifier.BackColor = System.Drawing.Color.Transparent;
            this.picMagnifier.BackgroundImage = global::SkizzePen.Properties.Resources.Magnifier;
            this.picMagnifier.Name = "picMagnifier";
            this.picMagnifier.TabStop = false;
            // 
            // picSpotlight
            // 
            resources.ApplyResources(this.picSpotlight, "picSpotlight");
            this.picSpotlight.BackColor = System.Drawing.Color.Transparent;
            this.picSpotlight.BackgroundImage = global::SkizzePen.Properties.Resources.Spotlight;
            this.picSpotlight.Name = "picSpotlight";
            this.picSpotlight.TabStop = false;
            // 
            // lTitle
            // 
            resources.ApplyResources(this.lTitle, "lTitle");
            this.lTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lTitle.Name = "lTitle";
            // 
            // spotlight
            // 
            resources.ApplyResources(this.spotlight, "spotlight");
            this.spotlight.BackColor = System.Drawing.Color.Black;
            this.spotlight.FlatAppearance.BorderSize = 0;
            this.spotlight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.spotlight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.spotlight.Name = "spotlight";
            this.spotlight.UseVisualStyleBackColor = false;
            // 
            // spotlightAlphaBar
            // 
            resources.ApplyResources(this.spotlightAlphaBar, "spotlightAlphaBar");
            this.spotlightAlphaBar.BackColor = System.Drawing.Color.Transparent;
            this.spotlightAlphaBar.Name = "spotlightAlphaBar";
            this.spotlightAlphaBar.TabStop = false;
            this.spotlightAlphaBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpotlightAlphaBar_MouseClick);
            // 
            // spotlightSizeBar
            // 
            resources.ApplyResources(this.spotlightSizeBar, "spotlightSizeBar");
            this.spotlightSizeBar.BackColor = System.Drawing.Color.Transparent;
            this.spotlightSizeBar.Name = "spotlightSizeBar";
            this.spotlightSizeBar.TabStop = false;
            this.spotlightSizeBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpotlightSizeBar_MouseClick);
            // 
            // lAlphaForword
            // 
            resources.ApplyResources(this.lAlphaForword, "lAlphaForword");
            this.lAlphaForword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.lAlphaForword.Name = "lAlphaForword";
            this.lAlphaForword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlphaForwordLabel_MouseClick);
            // 
            // lSpotlightForword
            // 
            resources.ApplyResources(this.lSpotlightForword, "lSpotlightForword");
            this.lSpotlightForword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.lSpotlightForword.Name = "lSpotlightForword";
            this.lSpotlightForword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpotlightForwordLabel_MouseClick);
            // 
            // lMagForword
            // 
            resources.ApplyResources(this.lMagForword, "lMagForword");
            this.lMagForword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.lMagForword.Name = "lMagForword";
            this.lMagForword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MagForwordLabel_MouseClick);
            // 
            // magSizeSliderBar
            // 
            resources.ApplyResources(this.magSizeSliderBar, "magSizeSliderBar");
            this.magSizeSliderBar.BackColor = System.Drawing.Color.Transparent;
            this.magSizeSliderBar.Name = "magSizeSliderBar";
            this.magSizeSliderBar.TabStop = false;
            this.magSizeSliderBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MagSizeSliderBar_MouseClick);
            // 
            // lLaserPenForword
            // 
            resources.ApplyResources(this.lLaserPenForword, "lLaserPenForword");
            this.lLaserPenForword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.lLaserPenForword.Name = "lLaserPenForword";
            this.lLaserPenForword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LaserPenForwordLabel_MouseClick);
            // 
            // laserPenSizeBar
            // 
            resources.ApplyResources(this.laserPenSizeBar, "laserPenSizeBar");
            this.laserPenSizeBar.BackColor = System.Drawing.Color.Transparent;
            this.laserPenSizeBar.Name = "laserPenSizeBar";
            this.laserPenSizeBar.TabStop = false;
            this.laserPenSizeBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LaserPenSizeBar_MouseClick);
            // 
            // AlphaSlider
            // 
            resources.ApplyResources(this.AlphaSlider, "AlphaSlider");
            this.AlphaSlider.Image = global::SkizzePen.Properties.Resources.SliderBlue;
            this.AlphaSlider.Name = "AlphaSlider";
            this.AlphaSlider.TabStop = false;
            this.AlphaSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AlphaSlider_MouseMove);
            this.AlphaSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AlphaSlider_MouseUp);
            // 
            // spotlightSizeSlider
            // 
            resources.ApplyResources(this.spotlightSizeSlider, "spotlightSizeSlider");
            this.spotlightSizeSlider.Name = "spotlightSizeSlider";
            this.spotlightSizeSlider.TabStop = false;
            this.spotlightSizeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpotlightSizeSlider_MouseMove);
            this.spotlightSizeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpotlightSizeSlider_MouseUp);
            // 
            // MagSizeSlider
            // 
            resources.ApplyResources(this.MagSizeSlider, "MagSizeSlider");
            this.MagSizeSlider.Name = "MagSizeSlider";
            this.MagSizeSlider.TabStop = false;
            this.MagSizeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MagSizeSlider_MouseMove);
            this.MagSizeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MagSizeSlider_MouseUp);
            // 
            // laserPenSizeSlider
            // 
            resources.ApplyResources(this.laserPenSizeSlider, "laserPenSizeSlider");
            this.laserPenSizeSlider.Name = "laserPenSizeSlider";
            this.laserPenSizeSlider.TabStop = false;
            this.laserPenSizeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LaserPenSizeSlider_MouseMove);
            // 
            // laserPen
            // 
            resources.ApplyResources(this.laserPen, "laserPen");
            this.laserPen.BackColor = System.Drawing.Color.Black;
            this.laserPen.FlatAppearance.BorderSize = 0;
            this.laserPen.Name = "laserPen";
            this.laserPen.UseVisualStyleBackColor = false;
            // 
            // rbSpotlight
            // 
            resources.ApplyResources(this.rbSpotlight, "rbSpotlight");
            this.rbSpotlight.BackColor = System.Drawing.Color.Transparent;
            this.rbSpotlight.Checked = true;
            this.rbSpotlight.Name = "rbSpotlight";
            this.rbSpotlight.TabStop = true;
            this.rbSpotlight.UseVisualStyleBackColor = false;
            // 
            // rbMagnifier
            // 
            resources.ApplyResources(this.rbMagnifier, "rbMagnifier");
            this.rbMagnifier.BackColor = System.Drawing.Color.Transparent;
            this.rbMagnifier.Checked = true;
            this.rbMagnifier.Name = "rbMagnifier";
            this.rbMagnifier.TabStop = true;
            this.rbMagnifier.UseVisualStyleBackColor = false;
            // 
            // rbLaserPen
            // 
            resources.ApplyResources(this.rbLaserPen, "rbLaserPen");
            this.rbLaserPen.BackColor = System.Drawing.Color.Transparent;
            this.rbLaserPen.Checked = true;
            this.rbLaserPen.Name = "rbLaserPen";
            this.rbLaserPen.TabStop = true;
            this.rbLaserPen.UseVisualStyleBackColor = false;
            // 
            // rbDefault
            // 
            resources.ApplyResources(this.rbDefault, "rbDefault");
            this.rbDefault.BackColor = System.Drawing.Color.Transparent;
            this.rbDefault.Checked = true;
            this.rbDefault.Name = "rbDefault";
            this.rbDefault.TabStop = true;
            this.rbDefault.UseVisualStyleBackColor = false;
            // 
            // mouseSpeedSlider
            // 
            resources.ApplyResources(this.mouseSpeedSlider, "mouseSpeedSlider");
            this.mouseSpeedSlider.BackColor = System.Drawing.Color.Transparent;
            this.mouseSpeedSlider.Image = global::SkizzePen.Properties.Resources.SliderBlue;
            this.mouseSpeedSlider.Name = "mouseSpeedSlider";
            this.mouseSpeedSlider.TabStop = false;
            this.mouseSpeedSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseSpeedSlider_MouseMove);
            // 
            // lMouseSpeedForward
            // 
            resources.ApplyResources(this.lMouseSpeedForward, "lMouseSpeedForward");
            this.lMouseSpeedForward.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.lMouseSpeedForward.Name = "lMouseSpeedForward";
            this.lMouseSpeedForward.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseSpeedForwardLabel_MouseClick);
            // 
            // mouseSpeedBar
            // 
            resources.ApplyResources(this.mouseSpeedBar, "mouseSpeedBar");
            this.mouseSpeedBar.BackColor = System.Drawing.Color.Transparent;
            this.mouseSpeedBar.Name = "mouseSpeedBar";
            this.mouseSpeedBar.TabStop = false;
            this.mouseSpeedBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseSpeedBar_MouseClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.label2.Name = "label2";
            // 
            // lPointer
            // 
            resources.ApplyResources(this.lPointer, "lPointer");
            this.lPointer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lPointer.Name = "lPointer";
            // 
            // lSpotlight
            // 
            resources.ApplyResources(this.lSpotlight, "lSpotlight");
            this.lSpotlight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lSpotlight.Name = "lSpotlight";
            // 
            // lZoom
            // 
            resources.ApplyResources(this.lZoom, "lZoom");
            this.lZoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lZoom.Name = "lZoom";
            // 
            // lLaser
            // 
            resources.ApplyResources(this.lLaser, "lLaser");
            this.lLaser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lLaser.Name = "lLaser";
            // 
            // MagColorSlider
            // 
            resources.ApplyResources(this.MagColorSlider, "MagColorSlider");
            this.MagColorSlider.BackColor = System.Drawing.Color.Transparent;
            this.MagColorSlider.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(255)))));
            this.MagColorSlider.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.MagColorSlider.FlatAppearance.BorderSize = 0;
            this.MagColorSlider.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MagColorSlider.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MagColorSlider.Name = "MagColorSlider";
            this.MagColorSlider.Radius = 12;
            this.MagColorSlider.UseVisualStyleBackColor = false;
            this.MagColorSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MagColorSlider_MouseMove);
            // 
            // LaserPenColorSlider
            // 
            resources.ApplyResources(this.LaserPenColorSlider, "LaserPenColorSlider");
            this.LaserPenColorSlider.BackColor = System.Drawing.Color.Transparent;
            this.LaserPenColorSlider.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(255)))));
            this.LaserPenColorSlider.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LaserPenColorSlider.FlatAppearance.BorderSize = 0;
            this.LaserPenColorSlider.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.LaserPenColorSlider.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.LaserPenColorSlider.Name = "LaserPenColorSlider";
            this.LaserPenColorSlider.Radius = 12;
            this.LaserPenColorSlider.UseVisualStyleBackColor = false;
            this.LaserPenColorSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LaserPenColorSlider_MouseMove);
            // 
            // PointerKeyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LaserPenColorSlider);
            this.Controls.Add(this.MagColorSlider);
            this.Controls.Add(this.lLaser);
            this.Controls.Add(this.lZoom);
            this.Controls.Add(this.lSpotlight);
            this.Controls.Add(this.lPointer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mouseSpeedSlider);
            this.Controls.Add(this.lMouseSpeedForward);
            this.Controls.Add(this.mouseSpeedBar);
            this.Controls.Add(this.rbDefault);
            this.Controls.Add(this.rbLaserPen);
            this.Controls.Add(this.rbMagnifier);
            this.Controls.Add(this.rbSpotlight);
            this.Controls.Add(this.lLaserPenColor);
            this.Controls.Add(this.lMagnifierColor);
            this.Controls.Add(this.lAlpha);
            this.Controls.Add(this.laserPen);
            this.Controls.Add(this.laserPenSizeSlider);
            this.Controls.Add(this.MagSizeSlider);
            this.Controls.Add(this.spotlightSizeSlider);
            this.Controls.Add(this.AlphaSlider);
            this.Controls.Add(this.lLaserPenForword);
            this.Controls.Add(this.laserPenSizeBar);
            this.Controls.Add(this.lMagForword);
            this.Controls.Add(this.magSizeSliderBar);
            this.Controls.Add(this.lSpotlightForword);
            this.Controls.Add(this.lAlphaForword);
            this.Controls.Add(this.spotlightSizeBar);
            this.Controls.Add(this.spotlightAlphaBar);
            this.Controls.Add(this.picLaserPen);
            this.Controls.Add(this.picMagnifier);
            this.Controls.Add(this.spotlight);
            this.Controls.Add(this.picSpotlight);
            this.Controls.Add(this.LaserPenColorBar);
            this.Controls.Add(this.MagColorBar);
            this.Controls.Add(this.lLaserPenSize);
            this.Controls.Add(this.lMagnifierSize);
            this.Controls.Add(this.lSpotlightSize);
            this.Controls.Add(this.lTitle);
            this.Name = "PointerKeyControl";
            this.Controls.SetChildIndex(this.lTitle, 0);
            this.Controls.SetChildIndex(this.lSpotlightSize, 0);
            this.Controls.SetChildIndex(this.lMagnifierSize, 0);
            this.Controls.SetChildIndex(this.lLaserPenSize, 0);
            this.Controls.SetChildIndex(this.MagColorBar, 0);
            this.Controls.SetChildIndex(this.LaserPenColorBar, 0);
            this.Controls.SetChildIndex(this.picSpotlight, 0);
            this.Controls.SetChildIndex(this.spotlight, 0);
            this.Controls.SetChildIndex(this.picMagnifier, 0);
            this.Controls.SetChildIndex(this.picLaserPen, 0);
            this.Controls.SetChildIndex(this.spotlightAlphaBar, 0);
            this.Controls.SetChildIndex(this.spotlightSizeBar, 0);
            this.Controls.SetChildIndex(this.lAlphaForword, 0);
            this.Controls.SetChildIndex(this.lSpotlightForword, 0);
            this.Controls.SetChildIndex(this.magSizeSliderBar, 0);
            this.Controls.SetChildIndex(this.lMagForword, 0);
            this.Controls.SetChildIndex(this.laserPenSizeBar, 0);
            this.Controls.SetChildIndex(this.lLaserPenForword, 0);
            this.Controls.SetChildIndex(this.AlphaSlider, 0);
            this.Controls.SetChildIndex(this.spotlightSizeSlider, 0);
            this.Controls.SetChildIndex(this.MagSizeSlider, 0);
            this.Controls.SetChildIndex(this.laserPenSizeSlider, 0);
            this.Controls.SetChildIndex(this.laserPen, 0);
            this.Controls.SetChildIndex(this.lAlpha, 0);
            this.Controls.SetChildIndex(this.lMagnifierColor, 0);
            this.Controls.SetChildIndex(this.lLaserPenColor, 0);
            this.Controls.SetChildIndex(this.rbSpotlight, 0);
            this.Controls.SetChildIndex(this.rbMagnifier, 0);
            this.Controls.SetChildIndex(this.rbLaserPen, 0);
            this.Controls.SetChildIndex(this.rbDefault, 0);
            this.Controls.SetChildIndex(this.mouseSpeedBar, 0);
            this.Controls.SetChildIndex(this.lMouseSpeedForward, 0);
            this.Controls.SetChildIndex(this.mouseSpeedSlider, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lPointer, 0);
            this.Controls.SetChildIndex(this.lSpotlight, 0);
            this.Controls.SetChildIndex(this.lZoom, 0);
            this.Controls.SetChildIndex(this.lLaser, 0);
            this.Controls.SetChildIndex(this.MagColorSlider, 0);
            this.Controls.SetChildIndex(this.LaserPenColorSlider, 0);
            ((System.ComponentModel.ISupportInitialize)(this.LaserPenColorBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagColorBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLaserPen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMagnifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpotlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spotlightAlphaBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spotlightSizeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.magSizeSliderBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laserPenSizeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlphaSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spotlightSizeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MagSizeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laserPenSizeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mouseSpeedSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mouseSpeedBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox LaserPenColorBar;
        private System.Windows.Forms.PictureBox MagColorBar;
        private System.Windows.Forms.Label lLaserPenColor;
        private System.Windows.Forms.Label lLaserPenSize;
        private System.Windows.Forms.Label lMagnifierColor;
        private System.Windows.Forms.Label lMagnifierSize;
        private System.Windows.Forms.Label lAlpha;
        private System.Windows.Forms.Label lSpotlightSize;
        private System.Windows.Forms.PictureBox picLaserPen;
        private System.Windows.Forms.PictureBox picMagnifier;
        private System.Windows.Forms.PictureBox picSpotlight;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.Button spotlight;
        private System.Windows.Forms.PictureBox spotlightAlphaBar;
        private System.Windows.Forms.PictureBox spotlightSizeBar;
        private System.Windows.Forms.Label lAlphaForword;
        private System.Windows.Forms.Label lSpotlightForword;
        private System.Windows.Forms.Label lMagForword;
        private System.Windows.Forms.PictureBox magSizeSliderBar;
        private System.Windows.Forms.Label lLaserPenForword;
        private System.Windows.Forms.PictureBox laserPenSizeBar;
        private System.Windows.Forms.PictureBox AlphaSlider;
        private System.Windows.Forms.PictureBox spotlightSizeSlider;
        private System.Windows.Forms.PictureBox MagSizeSlider;
        private System.Windows.Forms.PictureBox laserPenSizeSlider;
        private EllipseControl laserPen;
        private System.Windows.Forms.RadioButton rbSpotlight;
        private System.Windows.Forms.RadioButton rbMagnifier;
        private System.Windows.Forms.RadioButton rbLaserPen;
        private System.Windows.Forms.RadioButton rbDefault;
        private System.Windows.Forms.PictureBox mouseSpeedSlider;
        private System.Windows.Forms.Label lMouseSpeedForward;
        private System.Windows.Forms.PictureBox mouseSpeedBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lPointer;
        private System.Windows.Forms.Label lSpotlight;
        private System.Windows.Forms.Label lZoom;
        private System.Windows.Forms.Label lLaser;
        private RoundedButton MagColorSlider;
        private RoundedButton LaserPenColorSlider;
    }
}
