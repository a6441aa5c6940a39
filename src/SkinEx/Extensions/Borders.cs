using System.Drawing;

namespace SkinEx.Extensions
{
    /// <summary>
    /// One-pixel side lines of a control; a transparent or empty side draws nothing.
    /// </summary>
    public class Borders
    {
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }

        /// <summary>
        /// Sets all four sides.
        /// </summary>
        public Color AllColor
        {
            set
            {
                TopColor = BottomColor = LeftColor = RightColor = value;
            }
        }

        public void Draw(Graphics g, Rectangle rect)
        {
            DrawLine(g, TopColor, rect.Left, rect.Top, rect.Right - 1, rect.Top);
            DrawLine(g, BottomColor, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            DrawLine(g, LeftColor, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
            DrawLine(g, RightColor, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
        }

        private static void DrawLine(Graphics g, Color color, int x1, int y1, int x2, int y2)
        {
            if (color.A > 0)
            {
                using (Pen pen = new Pen(color))
                {
                    g.DrawLine(pen, x1, y1, x2, y2);
                }
            }
        }
    }
}
