// Stand-in for Syncfusion's drawing library: a solid or two-colour gradient fill description
// used by grid cell interiors and chart series.
using System.Drawing;

namespace Syncfusion.Drawing
{
    public class BrushInfo
    {
        private readonly Color _backColor;
        private readonly Color _foreColor;
        private readonly GradientStyle _gradientStyle;

        public BrushInfo(Color color)
        {
            _backColor = color;
            _foreColor = color;
            _gradientStyle = GradientStyle.None;
        }

        /// <summary>
        /// A gradient running from the first colour to the second in the given direction.
        /// </summary>
        public BrushInfo(GradientStyle gradientStyle, Color color1, Color color2)
        {
            _gradientStyle = gradientStyle;
            _backColor = color1;
            _foreColor = color2;
        }

        public Color BackColor { get { return _backColor; } }
        public Color ForeColor { get { return _foreColor; } }
        public GradientStyle GradientStyle { get { return _gradientStyle; } }
        public bool IsGradient { get { return _gradientStyle != GradientStyle.None; } }

        public override bool Equals(object obj)
        {
            BrushInfo other = obj as BrushInfo;
            return other != null && other._backColor == _backColor && other._foreColor == _foreColor
                && other._gradientStyle == _gradientStyle;
        }

        public override int GetHashCode()
        {
            return _backColor.GetHashCode() ^ (_foreColor.GetHashCode() * 7) ^ (int)_gradientStyle;
        }
    }
}
