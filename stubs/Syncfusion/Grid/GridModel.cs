// Stand-in for Syncfusion's grid: the data of a grid. It holds the cells and their styles, row,
// column, table and base styles, sizes, hidden and frozen rows/columns, covered ranges and
// selections. Row 0 and column 0 are the built-in headers; RowCount/ColCount are the last
// indexes.
using System;
using System.Collections.Generic;
using System.Data;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModel
    {
        private int _rowCount;
        private int _colCount;
        private readonly Dictionary<long, GridStyleInfo> _cells = new Dictionary<long, GridStyleInfo>();
        private readonly GridStyleInfo _tableStyle = new GridStyleInfo();
        private int _updateLevel;
        private bool _pendingChange;
        private bool _pendingLayout;

        /// <summary>Raised after cells or styles changed (argument: the layout changed too).</summary>
        internal event Action<bool> ModelChanged;

        internal delegate bool CellValueQueryHandler(int rowIndex, int colIndex, out object value);
        internal delegate bool CellValueSaveHandler(int rowIndex, int colIndex, object value);

        /// <summary>Supplies cell values kept outside the model (a bound table); false leaves the
        /// cell to its stored value.</summary>
        internal CellValueQueryHandler CellValueQuery;
        /// <summary>Stores a cell value outside the model; false stores it in the cell.</summary>
        internal CellValueSaveHandler CellValueSave;
        /// <summary>Maps a column name to its index (bound models), -1 when unknown.</summary>
        internal Func<string, int> ColumnNameToIndex;

        internal bool QueryCellValue(int rowIndex, int colIndex, out object value)
        {
            value = null;
            return CellValueQuery != null && CellValueQuery(rowIndex, colIndex, out value);
        }

        internal bool SaveCellValue(int rowIndex, int colIndex, object value)
        {
            return CellValueSave != null && CellValueSave(rowIndex, colIndex, value);
        }

        public GridModel()
        {
            BaseStylesMap = new GridBaseStylesMap(this);
            RowStyles = new GridModelRowColStyles(this);
            ColStyles = new GridModelRowColStyles(this);
            RowHeights = new GridModelRowColSizeIndexer(this, true, 21);
            ColWidths = new GridModelRowColSizeIndexer(this, false, 65);
            HideRows = new GridModelHideRowColsIndexer(this);
            HideCols = new GridModelHideRowColsIndexer(this);
            ColHiddenEntries = new GridColHiddenCollection(this);
            Rows = new GridModelRowColOperations(this, true);
            Cols = new GridModelRowColOperations(this, false);
            CoveredRanges = new GridModelCoveredRanges(this);
            Selections = new GridModelSelections(this);
            _tableStyle.Inherited = () => BaseStylesMap.Chain("Standard", null, true);
            _tableStyle.Changed = OnChanged;
            CurrentCellRowIndex = -1;
            CurrentCellColIndex = -1;
        }

        #region structure
        public int RowCount
        {
            get { return _rowCount; }
            set
            {
                value = Math.Max(0, value);
                if (value < _rowCount)
                    DropBeyond(value, _colCount);
                _rowCount = value;
                OnLayoutChanged();
            }
        }

        public int ColCount
        {
            get { return _colCount; }
            set
            {
                value = Math.Max(0, value);
                if (value < _colCount)
                    DropBeyond(_rowCount, value);
                _colCount = value;
                OnLayoutChanged();
            }
        }

        public GridModelRowColOperations Rows { get; private set; }
        public GridModelRowColOperations Cols { get; private set; }
        public GridModelRowColSizeIndexer RowHeights { get; private set; }
        public GridModelRowColSizeIndexer ColWidths { get; private set; }
        public GridModelHideRowColsIndexer HideRows { get; private set; }
        public GridModelHideRowColsIndexer HideCols { get; private set; }
        public GridColHiddenCollection ColHiddenEntries { get; private set; }
        public GridModelCoveredRanges CoveredRanges { get; private set; }
        public GridModelSelections Selections { get; private set; }

        /// <summary>The cells below and right of the headers.</summary>
        public GridRangeInfo GridCellsRange
        {
            get { return GridRangeInfo.Cells(Rows.HeaderCount + 1, Cols.HeaderCount + 1, _rowCount, _colCount); }
        }

        internal int CurrentCellRowIndex { get; set; }
        internal int CurrentCellColIndex { get; set; }

        internal void InsertRows(int index, int count)
        {
            if (count <= 0)
                return;
            Remap(i => i < index ? i : i + count, true, true);
            _rowCount += count;
            OnLayoutChanged();
        }

        internal void RemoveRows(int from, int to)
        {
            int count = to - from + 1;
            if (count <= 0)
                return;
            Remap(i => i < from ? i : i <= to ? -1 : i - count, true, false);
            _rowCount = Math.Max(0, _rowCount - count);
            OnLayoutChanged();
        }

        internal void InsertCols(int index, int count)
        {
            if (count <= 0)
                return;
            Remap(i => i < index ? i : i + count, false, true);
            _colCount += count;
            OnLayoutChanged();
        }

        internal void RemoveCols(int from, int to)
        {
            int count = to - from + 1;
            if (count <= 0)
                return;
            Remap(i => i < from ? i : i <= to ? -1 : i - count, false, false);
            _colCount = Math.Max(0, _colCount - count);
            OnLayoutChanged();
        }

        /// <summary>Moves count rows (columns) starting at from so that they start at dest.</summary>
        /// <summary>Moves each row to map(row) (a reordering of rows, e.g. sorting).</summary>
        internal void ReorderRows(Func<int, int> map)
        {
            Remap(map, true, false);
            OnLayoutChanged();
        }

        internal void MoveRange(int from, int count, int dest, bool rows)
        {
            if (count <= 0 || dest == from)
                return;
            Func<int, int> map = i =>
            {
                if (i >= from && i < from + count)
                    return dest + (i - from);
                if (dest > from && i >= from + count && i < dest + count)
                    return i - count;
                if (dest < from && i >= dest && i < from)
                    return i + count;
                return i;
            };
            Remap(map, rows, false);
            OnLayoutChanged();
        }

        private void Remap(Func<int, int> map, bool rows, bool insertion)
        {
            RemapCells(map, rows);
            (rows ? RowStyles : ColStyles).Remap(map);
            (rows ? RowHeights : ColWidths).Remap(map);
            (rows ? HideRows : HideCols).Remap(map);
            CoveredRanges.Remap(map, rows, insertion);
            Selections.Clear();
        }

        /// <summary>Drops every cell, style, size, hidden entry, covered range and selection.</summary>
        internal void ResetAll()
        {
            _cells.Clear();
            RowStyles.Clear();
            ColStyles.Clear();
            _tableStyle.Clear();
            RowHeights.Reset();
            ColWidths.Reset();
            HideRows.HiddenIndexes.Clear();
            HideCols.HiddenIndexes.Clear();
            CoveredRanges.Clear();
            Selections.Clear();
            Rows.FrozenCount = 0;
            Cols.FrozenCount = 0;
            Rows.HeaderCount = 0;
            Cols.HeaderCount = 0;
            _rowCount = 0;
            _colCount = 0;
            OnLayoutChanged();
        }

        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        private void RemapCells(Func<int, int> map, bool rows)
        {
            List<KeyValuePair<long, GridStyleInfo>> all = new List<KeyValuePair<long, GridStyleInfo>>(_cells);
            _cells.Clear();
            foreach (KeyValuePair<long, GridStyleInfo> kv in all)
            {
                int row = (int)(kv.Key >> 32), col = (int)(kv.Key & 0xffffffff);
                int i = map(rows ? row : col);
                if (i < 0)
                    continue;
                if (rows) row = i; else col = i;
                GridStyleInfo style = kv.Value;
                int r = row, c = col;
                style.Inherited = () => CellChain(r, c, false);
                style.CellRow = row;
                style.CellCol = col;
                _cells[Key(row, col)] = style;
            }
        }

        private void DropBeyond(int maxRow, int maxCol)
        {
            List<long> drop = new List<long>();
            foreach (long key in _cells.Keys)
            {
                if ((int)(key >> 32) > maxRow || (int)(key & 0xffffffff) > maxCol)
                    drop.Add(key);
            }
            foreach (long key in drop)
                _cells.Remove(key);
        }
        #endregion

        #region styles
        public GridBaseStylesMap BaseStylesMap { get; private set; }
        public GridModelRowColStyles RowStyles { get; private set; }
        public GridModelRowColStyles ColStyles { get; private set; }
        public GridStyleInfo TableStyle { get { return _tableStyle; } }

        /// <summary>The stored style of a cell; values not set on it are read from the styles it
        /// inherits. Changing it changes the cell.</summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                GridStyleInfo style;
                long key = Key(rowIndex, colIndex);
                if (!_cells.TryGetValue(key, out style))
                {
                    style = new GridStyleInfo();
                    style.Inherited = () => CellChain(rowIndex, colIndex, false);
                    style.Changed = OnChanged;
                    style.CellModel = this;
                    style.CellRow = rowIndex;
                    style.CellCol = colIndex;
                    _cells[key] = style;
                }
                return style;
            }
        }

        /// <summary>A new style showing what the cell looks like; changing it changes nothing
        /// stored (the style handed to PrepareViewStyleInfo).</summary>
        internal GridStyleInfo GetViewStyle(int rowIndex, int colIndex)
        {
            GridStyleInfo view = new GridStyleInfo();
            view.Inherited = () => CellChain(rowIndex, colIndex, true);
            view.CellModel = this;
            view.CellRow = rowIndex;
            view.CellCol = colIndex;
            view.IsViewStyle = true;
            return view;
        }

        internal bool IsHeaderRow(int row) { return row <= Rows.HeaderCount; }
        internal bool IsHeaderCol(int col) { return col <= Cols.HeaderCount; }

        /// <summary>
        /// Styles a cell inherits from, nearest first: (the cell), its row, its column, the base
        /// style named by them, the header base style, the table style, "Standard". Column styles
        /// do not reach header rows; row styles reach header columns only in header rows.
        /// </summary>
        private IEnumerable<GridStyleInfo> CellChain(int row, int col, bool withCell)
        {
            GridStyleInfo cell, rowStyle, colStyle;
            _cells.TryGetValue(Key(row, col), out cell);
            bool headerRow = IsHeaderRow(row), headerCol = IsHeaderCol(col);
            rowStyle = headerCol && !headerRow ? null : RowStyles.Find(row);
            colStyle = headerRow ? null : ColStyles.Find(col);
            if (withCell && cell != null)
                yield return cell;
            if (rowStyle != null)
                yield return rowStyle;
            if (colStyle != null)
                yield return colStyle;
            string baseName = null;
            foreach (GridStyleInfo s in new[] { cell, rowStyle, colStyle })
            {
                if (s != null && s.HasOwnValue("BaseStyle"))
                {
                    baseName = s.BaseStyle;
                    break;
                }
            }
            if (baseName != null)
            {
                foreach (GridStyleInfo s in BaseStylesMap.Chain(baseName, null, false))
                    yield return s;
            }
            if (headerRow || headerCol)
            {
                string header = headerRow && headerCol ? "Header" : headerRow ? "Column Header" : "Row Header";
                foreach (GridStyleInfo s in BaseStylesMap.Chain(header, null, false))
                    yield return s;
            }
            yield return _tableStyle;
            foreach (GridStyleInfo s in BaseStylesMap.Chain("Standard", null, false))
                yield return s;
        }

        internal IEnumerable<GridStyleInfo> TableChain()
        {
            yield return _tableStyle;
            foreach (GridStyleInfo s in BaseStylesMap.Chain("Standard", null, false))
                yield return s;
        }

        /// <summary>Copies the values of a DataTable (or DataView) into the cells of the range,
        /// row by row and column by column from its top left cell.</summary>
        public void PopulateValues(GridRangeInfo range, object dataSource)
        {
            DataView view = dataSource is DataTable ? ((DataTable)dataSource).DefaultView : dataSource as DataView;
            if (view == null || range == null)
                return;
            GridRangeInfo cells = range.ExpandRange(1, 1, _rowCount, _colCount);
            BeginUpdate();
            for (int i = 0; i < view.Count && cells.Top + i <= cells.Bottom; i++)
            {
                for (int j = 0; j < view.Table.Columns.Count && cells.Left + j <= cells.Right; j++)
                    this[cells.Top + i, cells.Left + j].CellValue = view[i][j];
            }
            EndUpdate();
        }
        #endregion

        #region change notification
        public void BeginUpdate()
        {
            _updateLevel++;
        }

        public void EndUpdate()
        {
            if (_updateLevel > 0)
                _updateLevel--;
            if (_updateLevel == 0 && (_pendingChange || _pendingLayout))
            {
                bool layout = _pendingLayout;
                _pendingChange = _pendingLayout = false;
                if (ModelChanged != null)
                    ModelChanged(layout);
            }
        }

        internal bool IsUpdating { get { return _updateLevel > 0; } }

        internal void OnChanged()
        {
            Raise(false);
        }

        internal void OnLayoutChanged()
        {
            Raise(true);
        }

        private void Raise(bool layout)
        {
            if (_updateLevel > 0)
            {
                _pendingChange = true;
                _pendingLayout |= layout;
                return;
            }
            if (ModelChanged != null)
                ModelChanged(layout);
        }
        #endregion
    }
}
