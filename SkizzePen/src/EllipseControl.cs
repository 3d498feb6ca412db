using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SkizzePen
{
    /// <summary>
    /// 用于放大器内容的显示
    /// </summary>
    class EllipseControl : Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            GraphicsPath path = new GraphicsPath();
            // The region is rebuilt on each paint, so it follows later size changes and clips the
            // button to an ellipse.
            path.AddEllipse(0, 0, Width, Height);
            // The path and the region replaced are disposed, so repaints hold no graphics objects.
            Region region = Region;
            Region = new Region(path);
            region?.Dispose();
            path.Dispose();
            base.OnPaint(pevent);
        }
    }
}
