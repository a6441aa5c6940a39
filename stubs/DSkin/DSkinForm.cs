// Stand-in for the DSkin skin library's DSkinForm: a borderless form with a caption strip, a close
// box and a one-pixel frame; the other skin members are kept as settings.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;

namespace DSkin.Forms
{
    public class DSkinForm : Form
    {
        private int captionHeight = 24;

        public DSkinForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            FormBorderStyle = FormBorderStyle.None;
        }

        public DuiBackgroundRender DuiBackgroundRender { get; } = new DuiBackgroundRender();
        public Color BorderColor { get; set; } = Color.Gray;
        public Color InnerBorderColor { get; set; }
        public Color[] CaptionBackColors { get; set; }
        public Color CaptionColor { get; set; }
        public Font CaptionFont { get; set; }
        public TextRenderingHint CaptionTextRender { get; set; }
        public ControlBoxSettings CloseBox { get; } = new ControlBoxSettings { NormalColor = Color.White };
        public ControlBoxSettings MaxBox { get; } = new ControlBoxSettings();
        public ControlBoxSettings MinBox { get; } = new ControlBoxSettings();
        public ControlBoxSettings NormalBox { get; } = new ControlBoxSettings();
        public bool DoubleClickMaximized { get; set; }
        public bool EnableAnimation { get; set; }
        public Rectangle IconRectangle { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public bool DrawIcon { get; set; }

        /// <summary>
        /// Height of the caption strip at the top, above the display rectangle.
        /// </summary>
        public int CaptionHeight
        {
            get
            {
                return captionHeight;
            }
            set
            {
                captionHeight = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Below the caption, inside a 4-pixel frame on the other sides, deflated by Padding (Mono's
        /// base rectangle already is; .NET's layout deflates it afterwards).
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                return new Rectangle(rect.X + 4, rect.Y + CaptionHeight, rect.Width - 8, rect.Height - CaptionHeight - 4);
            }
        }

        private Rectangle CloseBoxBounds
        {
            get
            {
                return new Rectangle(ClientSize.Width - 30, 4, 26, 24);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ControlBox)
            {
                Rectangle box = CloseBoxBounds;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(CloseBox.NormalColor, 1.5f))
                {
                    e.Graphics.DrawLine(pen, box.Left + 8, box.Top + 7, box.Right - 8, box.Bottom - 7);
                    e.Graphics.DrawLine(pen, box.Right - 8, box.Top + 7, box.Left + 8, box.Bottom - 7);
                }
                e.Graphics.SmoothingMode = SmoothingMode.None;
            }
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ControlBox && CloseBoxBounds.Contains(e.Location))
            {
                Close();
            }
        }
    }
}
