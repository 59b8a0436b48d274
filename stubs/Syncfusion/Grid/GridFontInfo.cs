// Stand-in for Syncfusion's grid: the font part of a cell style. Unset parts are inherited from
// the styles the cell inherits from.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridFontInfo
    {
        private readonly GridStyleInfo _owner;

        internal GridFontInfo(GridStyleInfo owner)
        {
            _owner = owner;
        }

        public GridFontInfo(Font font)
        {
            _owner = new GridStyleInfo();
            if (font != null)
            {
                Facename = font.Name;
                Size = font.Size;
                Bold = font.Bold;
                Italic = font.Italic;
                Underline = font.Underline;
            }
        }

        internal GridStyleInfo Owner { get { return _owner; } }

        public string Facename
        {
            get { return (_owner.GetValue("Font.Facename") as string) ?? Control.DefaultFont.Name; }
            set { _owner.SetValue("Font.Facename", value); }
        }

        public float Size
        {
            get { object v = _owner.GetValue("Font.Size"); return v == null ? Control.DefaultFont.Size : (float)v; }
            set { _owner.SetValue("Font.Size", value); }
        }

        public bool Bold
        {
            get { return _owner.GetValue("Font.Bold") as bool? ?? false; }
            set { _owner.SetValue("Font.Bold", value); }
        }

        public bool Italic
        {
            get { return _owner.GetValue("Font.Italic") as bool? ?? false; }
            set { _owner.SetValue("Font.Italic", value); }
        }

        public bool Underline
        {
            get { return _owner.GetValue("Font.Underline") as bool? ?? false; }
            set { _owner.SetValue("Font.Underline", value); }
        }

        /// <summary>The System.Drawing font these settings describe.</summary>
        public Font GdipFont
        {
            get
            {
                FontStyle style = FontStyle.Regular;
                if (Bold) style |= FontStyle.Bold;
                if (Italic) style |= FontStyle.Italic;
                if (Underline) style |= FontStyle.Underline;
                try
                {
                    return new Font(Facename, Size, style);
                }
                catch (System.ArgumentException)
                {
                    return new Font(Control.DefaultFont, style);
                }
            }
        }
    }
}
