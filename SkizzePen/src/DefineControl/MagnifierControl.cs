/*
 * Shows a round, twice-enlarged view of the middle of another PictureBox's background image.
 * ChengeMagnifierSize must be called after each resize or image change, because it both clips the
 * control to a circle and rebuilds the enlarged bitmap. OnPaint only adds the coloured ring on top
 * of that.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SkizzePen.DefineControl
{
    /// <summary>
    /// 设置界面的圆形放大镜预览：放大显示所在图片中心，外圈为放大镜颜色
    /// </summary>
    public class MagnifierControl : PictureBox
    {
        /// <summary>
        /// 放大倍数
        /// </summary>
        private static readonly int ZoomRate = 2;

        /// <summary>
        /// 外圈宽度
        /// </summary>
        private static readonly int MagnifierOuterSize = 4;

        /// <summary>
        /// 被放大的图片
        /// </summary>
        private readonly PictureBox picture;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="picture">被放大的图片</param>
        public MagnifierControl(PictureBox picture)
        {
            this.picture = picture;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 按当前大小重新裁剪圆形并绘制放大图
        /// </summary>
        public void ChengeMagnifierSize()
        {
            // A zero-sized Bitmap cannot be created, so nothing is clipped or drawn until the
            // control has a size.
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                Region = new Region(path);
            }

            Image source = picture.BackgroundImage;
            // Without an image the circle is still clipped, but the previous enlarged view stays
            // as it is.
            if (source == null)
            {
                return;
            }
            // The centre of the picture, half the magnifier's size in picture pixels, is drawn
            // over the whole magnifier.
            float scaleX = (float)source.Width / picture.Width;
            float scaleY = (float)source.Height / picture.Height;
            // Example: a 400×300 picture showing an 800×600 image, with a 100×100 magnifier, gives
            // scale 2 and Width / ZoomRate = 50. The source rectangle is then (350, 250, 100,
            // 100), so the 50 displayed pixels around the centre fill 100 pixels. Odd sizes are
            // truncated by the integer division.
            RectangleF sourceRect = new RectangleF((picture.Width - Width / ZoomRate) / 2f * scaleX, (picture.Height - Height / ZoomRate) / 2f * scaleY,
                Width / ZoomRate * scaleX, Height / ZoomRate * scaleY);
            Bitmap bitmap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(source, new RectangleF(0, 0, Width, Height), sourceRect, GraphicsUnit.Pixel);
            }
            // Each call makes a new bitmap, so the previous one is disposed before it is replaced.
            BackgroundImage?.Dispose();
            BackgroundImage = bitmap;
        }

        /// <summary>
        /// 绘制放大镜外圈
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (Pen pen = new Pen(BackColor, MagnifierOuterSize))
            {
                // The ellipse is inset by half the pen width so the whole 4-pixel ring lies inside
                // the circular region.
                pe.Graphics.DrawEllipse(pen, MagnifierOuterSize / 2, MagnifierOuterSize / 2, Width - MagnifierOuterSize, Height - MagnifierOuterSize);
            }
        }
    }
}
