// Stand-in for the DSkin skin library: the settings types that SkinEx's forms and controls set.
using System.Drawing;

namespace DSkin.Common
{
    public enum RoundStyle
    {
        None,
        All
    }

    /// <summary>
    /// Background settings, kept as set.
    /// </summary>
    public class DuiBackgroundRender
    {
        public bool RenderBorders { get; set; }
        public Color BorderColor { get; set; }
        public int Radius { get; set; }
    }

    /// <summary>
    /// Settings of one caption box (close, maximize, minimize, restore).
    /// </summary>
    public class ControlBoxSettings
    {
        public Color NormalColor { get; set; }
    }
}
