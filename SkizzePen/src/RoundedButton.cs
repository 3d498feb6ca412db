/*
 * Draws a flat button as a filled rounded rectangle in BackgroundColor, with its text centred on
 * top. The constructor removes the flat style's border and its hover and press colours. Each paint
 * lets the base button draw first, then fills the rounded path over it and draws the text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SkizzePen
{ 
    /// <summary>
    /// 设置模块按钮界面样式 
    /// </summary>
    public class RoundedButton : Button
    {
        #region Properties
        /// <summary>
        /// 按鈕圆角半径
        /// </summary>
        public int Radius { get; set; }

        /// <summary>
        /// 按鈕背景色 
        /// </summary>
        public Color BackgroundColor { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// 構造函數
        /// </summary>
        public RoundedButton()
        {
            // A zero border and transparent hover and press colours leave only the fill drawn in
            // OnPaint to be seen.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;

            //初始化属性值 
            Radius = 18;
            BackgroundColor = Color.White;
        }

        #endregion

        #region Override Method 

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //创建填充区域大小
            Rectangle myRectangle = new Rectangle(0, 0, Width - 2, Height - 1);
            //设置按鈕背景色
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            Brush brush = new SolidBrush(BackgroundColor); 
            // The brush and the path are created on every paint and disposed after the fill.
            GraphicsPath path = GetRoundedRectPath(myRectangle, Radius);
            g.FillPath(brush, path);
            path.Dispose();
            brush.Dispose();
            //设置文字 
            DrawText(myRectangle, g, ForeColor);
        }
        #endregion
         
        #region Private Method

        /// <summary>
        /// 设置文字 
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="g"></param>
        /// <param name="color"></param>
        private void DrawText(Rectangle rectangle, Graphics g, Color color)
        {
            SolidBrush brush = new SolidBrush(color);
            RectangleF rect = GetTextRect(rectangle, g);
            g.DrawString(Text, Font, brush, rect);
            brush.Dispose();
        }


        /// <summary>
        /// 设置文字相关属性 
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        private RectangleF GetTextRect(Rectangle rectangle, Graphics g)
        {
            RectangleF result = new RectangleF();
            SizeF fontSize = g.MeasureString(Text, Font);
            // Text larger than the fill area in either direction gets the whole area, where
            // DrawString wraps and clips it. Smaller text is centred, so 40 by 12 text in a 98 by
            // 39 area starts at (29, 13.5).
            if (fontSize.Width > rectangle.Width || fontSize.Height > rectangle.Height)
            {
                result = rectangle;
            }
            else
            {
                result.Size = fontSize;
                result.Location = new PointF(rectangle.X + (rectangle.Width - fontSize.Width) / 2,
                    rectangle.Y + (rectangle.Height - fontSize.Height) / 2);
            }
            return result;
        }

        /// <summary>
        /// 设置圆角路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Radius is used as the side of each corner's arc box, so the drawn corner radius is
            // half of it: the default 18 gives 9-pixel corners.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // Arcs go clockwise from the top-left at 180 degrees through the top-right,
            // bottom-right and bottom-left corners; GraphicsPath joins them with straight lines,
            // and CloseFigure adds the left edge.
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }
        #endregion
    }
}
