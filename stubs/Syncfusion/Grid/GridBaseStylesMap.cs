// Stand-in for Syncfusion's grid: the named base styles of a model ("Standard", "Header",
// "Row Header", "Column Header" and any the designer adds).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridBaseStylesMap : IEnumerable<GridBaseStyle>
    {
        private readonly GridModel _model;
        private readonly Dictionary<string, GridBaseStyle> _styles =
            new Dictionary<string, GridBaseStyle>(StringComparer.OrdinalIgnoreCase);

        internal GridBaseStylesMap(GridModel model)
        {
            _model = model;
            GridBaseStyle standard = new GridBaseStyle("Standard");
            Add(standard);
            GridBaseStyle header = new GridBaseStyle("Header");
            header.StyleInfo.CellType = GridCellTypeName.Header;
            header.StyleInfo.Interior = new BrushInfo(SystemColors.Control);
            header.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            header.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            Add(header);
            GridBaseStyle rowHeader = new GridBaseStyle("Row Header");
            rowHeader.StyleInfo.BaseStyle = "Header";
            Add(rowHeader);
            GridBaseStyle colHeader = new GridBaseStyle("Column Header");
            colHeader.StyleInfo.BaseStyle = "Header";
            Add(colHeader);
        }

        public GridBaseStyle this[string name]
        {
            get
            {
                GridBaseStyle style;
                if (name == null || !_styles.TryGetValue(name, out style))
                    return null;
                return style;
            }
        }

        /// <summary>Adds a style, or replaces the values of the style of the same name.</summary>
        public void Add(GridBaseStyle style)
        {
            style.StyleInfo.Changed = _model.OnChanged;
            style.StyleInfo.Inherited = () => Chain(style.StyleInfo.HasOwnValue("BaseStyle") ? style.StyleInfo.BaseStyle : null, style.Name, true);
            _styles[style.Name ?? ""] = style;
            _model.OnChanged();
        }

        public void AddRange(GridBaseStyle[] styles)
        {
            foreach (GridBaseStyle s in styles)
                Add(s);
        }

        /// <summary>A base style and the base styles it inherits from, then (if asked) "Standard".</summary>
        internal IEnumerable<GridStyleInfo> Chain(string name, string exclude, bool withStandard)
        {
            // A base style names the one it inherits; the depth limit stops a circle of names.
            bool standardSeen = string.Equals(exclude, "Standard", StringComparison.OrdinalIgnoreCase);
            for (int depth = 0; depth < 8 && !string.IsNullOrEmpty(name); depth++)
            {
                if (string.Equals(name, exclude, StringComparison.OrdinalIgnoreCase))
                    break;
                GridBaseStyle style = this[name];
                if (style == null)
                    break;
                standardSeen |= string.Equals(name, "Standard", StringComparison.OrdinalIgnoreCase);
                yield return style.StyleInfo;
                name = style.StyleInfo.HasOwnValue("BaseStyle") ? style.StyleInfo.BaseStyle : null;
            }
            if (withStandard && !standardSeen && this["Standard"] != null)
                yield return this["Standard"].StyleInfo;
        }

        public IEnumerator<GridBaseStyle> GetEnumerator()
        {
            return _styles.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
