using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SkinEx.Extensions;

namespace SkinEx.Controls
{
    /// <summary>
    /// A label whose text is inset by TextInnerPadding and drawn with TextRenderMode.
    /// </summary>
    public class LabelEx : Label
    {
        public LabelEx()
        {
            AutoSize = true;
        }

        public Padding TextInnerPadding { get; set; }
        public TextRenderingHint TextRenderMode { get; set; } = TextRenderingHint.ClearTypeGridFit;

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(TextInnerPadding.Left, TextInnerPadding.Top, Width - TextInnerPadding.Horizontal, Height - TextInnerPadding.Vertical);
            e.Graphics.DrawText(Text, Font, ForeColor, rect, TextAlign, TextRenderMode);
        }
    }
}
