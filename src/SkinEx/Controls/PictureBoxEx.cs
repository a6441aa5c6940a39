using System.Drawing;
using System.Windows.Forms;
using SkinEx.Extensions;

namespace SkinEx.Controls
{
    /// <summary>
    /// A picture box with side lines and a set of frames, the first of which it shows.
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        private Image[] images;

        public PictureBoxEx()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Borders Borders { get; } = new Borders();

        public Image[] Images
        {
            get
            {
                return images;
            }
            set
            {
                images = value;
                if (value != null && value.Length > 0)
                {
                    Image = value[0];
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Borders.Draw(e.Graphics, ClientRectangle);
        }
    }
}
