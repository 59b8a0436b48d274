// Stand-in for Syncfusion's colour picker: one colour swatch of a ColorPickerUIAdv.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ColorItem
    {
        private readonly Color _color;

        public ColorItem(Color color)
        {
            _color = color;
        }

        public Color Color
        {
            get { return _color; }
        }

        /// <summary>Where the picker last laid the swatch out, in picker coordinates.</summary>
        internal Rectangle Bounds { get; set; }
    }
}
