// Stand-in for Syncfusion's grid: one border line of a cell (style, colour, weight).
using System.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridBorder
    {
        private readonly GridBorderStyle _style;
        private readonly Color _color;
        private readonly GridBorderWeight _weight;

        public GridBorder(GridBorderStyle style)
            : this(style, SystemColors.WindowFrame, GridBorderWeight.Thin)
        {
        }

        public GridBorder(GridBorderStyle style, Color color)
            : this(style, color, GridBorderWeight.Thin)
        {
        }

        public GridBorder(GridBorderStyle style, Color color, GridBorderWeight weight)
        {
            _style = style;
            _color = color;
            _weight = weight;
        }

        public GridBorderStyle Style { get { return _style; } }
        public Color Color { get { return _color; } }

        /// <summary>Line width in pixels; 0 when the border is not drawn.</summary>
        public int Width
        {
            get
            {
                if (_style == GridBorderStyle.None)
                    return 0;
                switch (_weight)
                {
                    case GridBorderWeight.Medium: return 2;
                    case GridBorderWeight.Thick: return 3;
                    default: return 1;
                }
            }
        }
    }
}
