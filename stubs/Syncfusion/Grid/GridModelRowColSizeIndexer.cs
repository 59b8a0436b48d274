// Stand-in for Syncfusion's grid: row heights or column widths of a model, with a default size
// and sizing to the cell contents.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelRowColSizeIndexer
    {
        private readonly GridModel _model;
        private readonly bool _isRows;
        private readonly Dictionary<int, int> _sizes = new Dictionary<int, int>();
        private int _defaultSize;

        internal GridModelRowColSizeIndexer(GridModel model, bool isRows, int defaultSize)
        {
            _model = model;
            _isRows = isRows;
            _defaultSize = defaultSize;
        }

        public int this[int index]
        {
            get
            {
                int size;
                return _sizes.TryGetValue(index, out size) ? size : _defaultSize;
            }
            set
            {
                _sizes[index] = Math.Max(0, value);
                _model.OnLayoutChanged();
            }
        }

        /// <summary>The width of a bound column given by name.</summary>
        public int this[string name]
        {
            get { return this[IndexOf(name)]; }
            set { this[IndexOf(name)] = value; }
        }

        private int IndexOf(string name)
        {
            int index = _model.ColumnNameToIndex != null ? _model.ColumnNameToIndex(name) : -1;
            if (index < 0)
                throw new ArgumentException("No column named " + name, "name");
            return index;
        }

        /// <summary>Moves each entry to map(index); entries mapped below 0 are dropped.</summary>
        internal void Remap(Func<int, int> map)
        {
            Dictionary<int, int> copy = new Dictionary<int, int>(_sizes);
            _sizes.Clear();
            foreach (KeyValuePair<int, int> kv in copy)
            {
                int i = map(kv.Key);
                if (i >= 0)
                    _sizes[i] = kv.Value;
            }
        }

        internal void Reset()
        {
            _sizes.Clear();
        }

        /// <summary>
        /// Sizes each row (or column) of the range to the text of its cells. Header cells count
        /// only with IncludeHeaders; NoShrinkSize only grows; ResizeCoveredCells lets a covered
        /// range's text widen (heighten) its last column (row).
        /// </summary>
        public void ResizeToFit(GridRangeInfo range, GridResizeToFitOptions options)
        {
            GridRangeInfo cells = range.ExpandRange(0, 0, _model.RowCount, _model.ColCount);
            bool includeHeaders = (options & GridResizeToFitOptions.IncludeHeaders) != 0;
            bool noShrink = (options & GridResizeToFitOptions.NoShrinkSize) != 0;
            bool covered = (options & GridResizeToFitOptions.ResizeCoveredCells) != 0;
            Dictionary<int, int> needed = new Dictionary<int, int>();
            Dictionary<string, Font> fonts = new Dictionary<string, Font>();

            for (int row = Math.Max(0, cells.Top); row <= Math.Min(cells.Bottom, _model.RowCount); row++)
            {
                if (_model.HideRows[row])
                    continue;
                for (int col = Math.Max(0, cells.Left); col <= Math.Min(cells.Right, _model.ColCount); col++)
                {
                    if (_model.HideCols[col])
                        continue;
                    if (!includeHeaders && (row <= _model.Rows.HeaderCount || col <= _model.Cols.HeaderCount))
                        continue;
                    GridRangeInfo cover = _model.CoveredRanges.Find(row, col);
                    int index = _isRows ? row : col;
                    int span = 0;
                    if (cover != null)
                    {
                        if (cover.Top != row || cover.Left != col || !covered)
                            continue;
                        index = _isRows ? cover.Bottom : cover.Right;
                        for (int i = _isRows ? cover.Top : cover.Left; i < index; i++)
                            span += this[i];
                    }
                    GridStyleInfo style = _model.GetViewStyle(row, col);
                    string text = style.CellType == GridCellTypeName.PushButton ? style.Description : style.FormattedText;
                    if (string.IsNullOrEmpty(text))
                        continue;
                    GridFontInfo fi = style.Font;
                    string fontKey = fi.Facename + "|" + fi.Size + fi.Bold + fi.Italic + fi.Underline;
                    Font font;
                    if (!fonts.TryGetValue(fontKey, out font))
                        fonts[fontKey] = font = fi.GdipFont;
                    int extent = (_isRows && text.IndexOf('\n') < 0 ? font.Height + 6
                        : _isRows ? TextRenderer.MeasureText(text, font).Height + 6 : TextRenderer.MeasureText(text, font).Width + 8) - span;
                    int old;
                    if (!needed.TryGetValue(index, out old) || old < extent)
                        needed[index] = extent;
                }
            }
            foreach (Font f in fonts.Values)
                f.Dispose();
            foreach (KeyValuePair<int, int> kv in needed)
            {
                if (noShrink && kv.Value <= this[kv.Key])
                    continue;
                _sizes[kv.Key] = kv.Value;
            }
            _model.OnLayoutChanged();
        }
    }
}
