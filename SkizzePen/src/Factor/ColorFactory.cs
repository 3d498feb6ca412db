/*
 * Maps a position from 0 to 1 onto a full hue circle at full saturation and brightness.
 * CreateColorBar paints that mapping as a bar, one pixel column at a time. ParseColor maps a
 * colour back to its position through its hue.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SkizzePen.Factor
{
    /// <summary>
    /// 颜色条：色相从左(0)到右(1)走完一圈
    /// </summary>
    public static class ColorFactory
    {
        /// <summary>
        /// 在图片上绘制颜色条
        /// </summary>
        /// <param name="pictureBox">颜色条</param>
        public static void CreateColorBar(PictureBox pictureBox)
        {
            // Math.Max keeps the bitmap at least 1×1 when the box has no size yet.
            Bitmap bitmap = new Bitmap(Math.Max(pictureBox.Width, 1), Math.Max(pictureBox.Height, 1));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    // x / Width runs from 0 to just under 1, so every column gets a distinct
                    // position.
                    using (Pen pen = new Pen(GetColor((float)x / bitmap.Width)))
                    {
                        g.DrawLine(pen, x, 0, x, bitmap.Height);
                    }
                }
            }
            pictureBox.Image = bitmap;
        }

        /// <summary>
        /// 颜色条上某位置的颜色
        /// </summary>
        /// <param name="value">位置，0~1</param>
        public static Color GetColor(float value)
        {
            // The value is clamped to 0..1 first; the modulo turns 1 back into 0, so both ends of
            // the range are red.
            float hue = Math.Min(Math.Max(value, 0f), 1f) * 360f % 360f;
            int sector = (int)(hue / 60f);
            int rising = (int)Math.Round((hue / 60f - sector) * 255);
            int falling = 255 - rising;
            // Example: 0.25 gives hue 90 and sector 1, rising is round(127.5) = 128 and falling is
            // 127, so the result is (127, 255, 0).
            switch (sector)
            {
                case 0: return Color.FromArgb(255, rising, 0);
                case 1: return Color.FromArgb(falling, 255, 0);
                case 2: return Color.FromArgb(0, 255, rising);
                case 3: return Color.FromArgb(0, falling, 255);
                case 4: return Color.FromArgb(rising, 0, 255);
                default: return Color.FromArgb(255, 0, falling);
            }
        }

        /// <summary>
        /// 颜色在颜色条上的位置，GetColor的逆运算
        /// </summary>
        /// <param name="color">颜色</param>
        /// <returns>位置，0~1</returns>
        public static float ParseColor(Color color)
        {
            // GetHue returns 0 for greys, which therefore map to the red end; colours made by
            // GetColor come back within rounding.
            return color.GetHue() / 360f;
        }
    }
}
