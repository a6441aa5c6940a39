using System.Drawing;
using System.Windows.Forms;
using SkinEx.Extensions;

namespace SkinEx.Controls
{
    /// <summary>
    /// A panel with side lines and an optional image in its bottom-right corner.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Borders Borders { get; } = new Borders();
        public Image RightBottom { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (RightBottom != null)
            {
                e.Graphics.DrawImage(RightBottom, Width - RightBottom.Width, Height - RightBottom.Height, RightBottom.Width, RightBottom.Height);
            }
            Borders.Draw(e.Graphics, ClientRectangle);
        }
    }
}
