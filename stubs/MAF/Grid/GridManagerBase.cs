// Stand-in for the maker's grid framework: what the pre, post and edit grid managers share. A
// manager drives the grid control of its component: layout (sizes, hidden and frozen lines,
// covered ranges, styles), the grid's events passed on as delegates, sorting and export.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public abstract class GridManagerBase
    {
        public delegate void _DCellChanged(int rowIndex, int colIndex, object dataValue, string activeText);
        public delegate void _DCellButtonClicked(int rowIndex, int colIndex);
        public delegate void _DPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e);
        public delegate void _DCurrentRowChanged(int prevRowIndex, int newRowIndex);

        /// <summary>After the user changed a cell value.</summary>
        public _DCellChanged CELLCanged;
        /// <summary>After the user pressed a push button cell.</summary>
        public _DCellButtonClicked CELLButtonClicked;
        /// <summary>Before each cell is drawn; may change how it is drawn.</summary>
        public _DPrepareViewStyleInfo PrepareViewStyleInfo;
        /// <summary>After the current cell moved to another row.</summary>
        public _DCurrentRowChanged CurrentRowChanged;

        private readonly Syncfusion.Windows.Forms.Grid.GridControl _grid;
        private int _lastRow = -1;
        private int _noRefresh;
        private readonly List<int[]> _sortOrder = new List<int[]>();

        internal GridManagerBase(Syncfusion.Windows.Forms.Grid.GridControl grid)
        {
            _grid = grid;
            _grid.PrepareViewStyleInfo += (s, e) => { if (PrepareViewStyleInfo != null) PrepareViewStyleInfo(e); };
            _grid.PushButtonClick += (s, e) => { if (CELLButtonClicked != null) CELLButtonClicked(e.RowIndex, e.ColIndex); };
            _grid.SaveCellInfo += OnSaveCellInfo;
            _grid.CellClick += (s, e) => CheckRowChanged();
            _grid.KeyUp += (s, e) => CheckRowChanged();
        }

        protected Syncfusion.Windows.Forms.Grid.GridControl Grid { get { return _grid; } }

        public GridModel GetGridModel()
        {
            return _grid.Model;
        }

        #region update
        public void BeginUpdate()
        {
            _grid.BeginUpdate();
        }

        public void EndUpdate()
        {
            _grid.EndUpdate();
        }

        /// <summary>While set, the grid is not repainted (Refresh included).</summary>
        public void SetNoRefresh(bool noRefresh)
        {
            if (noRefresh)
            {
                _noRefresh++;
                _grid.BeginUpdate();
            }
            else if (_noRefresh > 0)
            {
                _noRefresh--;
                _grid.EndUpdate();
            }
        }

        public void Refresh()
        {
            if (_noRefresh == 0)
                _grid.Refresh();
        }

        /// <summary>Empties the grid: no rows, columns, styles or covered ranges are left.</summary>
        public virtual void ClearGrid()
        {
            _grid.CurrentCell.Deactivate();
            _grid.Model.ResetAll();
            _sortOrder.Clear();
        }
        #endregion

        #region indexes
        /// <summary>Index of the first row below the header rows.</summary>
        public int GetRowHeaderCount()
        {
            return _grid.Model.Rows.HeaderCount + 1;
        }

        /// <summary>Number of rows counting row 0.</summary>
        public virtual int GetRowCount()
        {
            return _grid.Model.RowCount + 1;
        }

        public virtual int GetRowFirstIndex()
        {
            return _grid.Model.Rows.HeaderCount + 1;
        }

        public virtual int GetColFirstIndex()
        {
            return _grid.Model.Cols.HeaderCount + 1;
        }

        public int GetColLastIndex()
        {
            return _grid.Model.ColCount;
        }

        public int GetCurrentRowIndex()
        {
            return _grid.CurrentCell.RowIndex;
        }

        public void CurrentCellMoveTo(int rowIndex, int colIndex)
        {
            _grid.CurrentCell.MoveTo(rowIndex, colIndex);
            CheckRowChanged();
        }

        private void CheckRowChanged()
        {
            int row = _grid.CurrentCell.RowIndex;
            if (row == _lastRow)
                return;
            int prev = _lastRow;
            _lastRow = row;
            if (CurrentRowChanged != null && row >= 0)
                CurrentRowChanged(prev, row);
        }
        #endregion

        #region editing
        public bool IsEditing()
        {
            return _grid.CurrentCell.IsEditing;
        }

        /// <summary>Saves the value being typed into the current cell; false when refused.</summary>
        public bool SaveCurrentEditing()
        {
            return _grid.CurrentCell.EndEdit();
        }

        public void SetReadOnly(bool readOnly)
        {
            _grid.ReadOnly = readOnly;
        }

        public void SetReadOnly(int colIndex, bool readOnly)
        {
            _grid.Model.ColStyles[colIndex].ReadOnly = readOnly;
        }

        public void SetReadOnly(int rowIndex, int colIndex, bool readOnly)
        {
            _grid.Model[rowIndex, colIndex].ReadOnly = readOnly;
        }

        /// <summary>
        /// A user edit of a cell: the manager stores it (StoreUserValue) and, when stored, calls
        /// CELLCanged.
        /// </summary>
        private void OnSaveCellInfo(object sender, GridSaveCellInfoEventArgs e)
        {
            e.Handled = true;
            if (!StoreUserValue(e.RowIndex, e.ColIndex, e.Style.CellValue))
            {
                e.Refused = true;
                return;
            }
            if (CELLCanged != null)
            {
                GridStyleInfo style = _grid.Model[e.RowIndex, e.ColIndex];
                CELLCanged(e.RowIndex, e.ColIndex, style.CellValue, style.FormattedText);
            }
        }

        /// <summary>Stores a value the user gave a cell; false when it is refused.</summary>
        protected virtual bool StoreUserValue(int rowIndex, int colIndex, object value)
        {
            _grid.Model[rowIndex, colIndex].CellValue = value;
            return true;
        }
        #endregion

        #region values
        public virtual object GetDataValue(int rowIndex, int colIndex)
        {
            return _grid.Model[rowIndex, colIndex].CellValue;
        }

        public virtual void SetDataValue(int rowIndex, int colIndex, object value)
        {
            _grid.Model[rowIndex, colIndex].CellValue = value;
        }

        public void SetCellText(int rowIndex, int colIndex, string text)
        {
            _grid.Model[rowIndex, colIndex].CellValue = text;
        }
        #endregion

        #region layout and styles
        public void SetColWidth(int colIndex, int width)
        {
            _grid.Model.ColWidths[colIndex] = width;
        }

        public void SetRowHeight(int rowIndex, int height)
        {
            _grid.Model.RowHeights[rowIndex] = height;
        }

        public void SetColWidthInfo(List<GridColWidth> widths)
        {
            foreach (GridColWidth w in widths)
                _grid.Model.ColWidths[w.Index] = w.Width;
        }

        public void SetRowHeightInfo(List<GridRowHeight> heights)
        {
            foreach (GridRowHeight h in heights)
                _grid.Model.RowHeights[h.Index] = h.Height;
        }

        public void ResizeToFitColWidth(GridRangeInfo range)
        {
            _grid.Model.ColWidths.ResizeToFit(range, GridResizeToFitOptions.IncludeHeaders | GridResizeToFitOptions.NoShrinkSize);
        }

        public void ShowHideRow(int rowIndex, bool show)
        {
            _grid.Model.HideRows[rowIndex] = !show;
        }

        public void ShowHideCol(int colIndex, bool show)
        {
            _grid.Model.HideCols[colIndex] = !show;
        }

        public void ShowHideCol(int fromIndex, int toIndex, bool show)
        {
            _grid.Model.HideCols.SetRange(fromIndex, toIndex, !show);
        }

        /// <summary>Rows up to rowIndex and columns up to colIndex do not scroll.</summary>
        public void SetFreezeRow(int rowIndex, int colIndex)
        {
            _grid.Model.Rows.FrozenCount = rowIndex;
            _grid.Model.Cols.FrozenCount = colIndex;
        }

        /// <summary>Applies each style to its range: whole columns, rows or the table get the
        /// style of the column, row or table; cells get it cell by cell.</summary>
        public void SetGridRangeStyles(IEnumerable<GridRangeStyle> styles)
        {
            GridModel model = _grid.Model;
            model.BeginUpdate();
            foreach (GridRangeStyle rs in styles)
            {
                GridRangeInfo r = rs.Range;
                if (r == null)
                    continue;
                switch (r.RangeType)
                {
                    case GridRangeInfoType.Cols:
                        for (int c = r.Left; c <= r.Right; c++)
                            model.ColStyles[c].CopyFrom(rs.StyleInfo);
                        break;
                    case GridRangeInfoType.Rows:
                        for (int i = r.Top; i <= r.Bottom; i++)
                            model.RowStyles[i].CopyFrom(rs.StyleInfo);
                        break;
                    case GridRangeInfoType.Table:
                        model.TableStyle.CopyFrom(rs.StyleInfo);
                        break;
                    case GridRangeInfoType.Cells:
                        for (int i = r.Top; i <= r.Bottom; i++)
                            for (int c = r.Left; c <= r.Right; c++)
                                model[i, c].CopyFrom(rs.StyleInfo);
                        break;
                }
            }
            model.EndUpdate();
        }

        public void SetCoveredRangeInfo(IEnumerable<GridRangeInfo> ranges)
        {
            _grid.Model.CoveredRanges.AddRange(ranges);
        }

        public GridStyleInfo GetColumnStyleInfo(int colIndex)
        {
            return _grid.Model.ColStyles[colIndex];
        }

        public GridStyleInfo GetTableStyleInfo()
        {
            return _grid.Model.TableStyle;
        }

        public GridStyleInfo GetCellStyleInfo(int rowIndex, int colIndex)
        {
            return _grid.Model[rowIndex, colIndex];
        }

        public void SetColumnCellFormat(int colIndex, string format)
        {
            _grid.Model.ColStyles[colIndex].Format = format;
        }

        public void SetGridVisualStyle(GridVisualStyles style)
        {
            _grid.GridVisualStyles = style;
        }

        public void AllowDragSelectedCols(bool allow)
        {
            _grid.AllowDragSelectedCols = allow;
        }

        public void AllowDragSelectedRows(bool allow)
        {
            _grid.AllowDragSelectedRows = allow;
        }

        public void ResizeColsBehavior(GridResizeCellsBehavior behavior)
        {
            _grid.ResizeColsBehavior = behavior;
        }

        public GridModelSelections GetSelections()
        {
            return _grid.Model.Selections;
        }

        public void SetSelectionMode(GridSelectionMode mode)
        {
            _grid.SelectWholeRows = mode == GridSelectionMode.Row;
        }

        public void ClearContextMenu()
        {
            ContextMenuStrip menu = _grid.ContextMenuStrip;
            _grid.ContextMenuStrip = null;
            if (menu != null)
                menu.Dispose();
        }
        #endregion

        #region grid parameters
        /// <summary>
        /// Lays the grid out as the parameters say: size, header captions (parsed header lines
        /// and single titles), covered ranges, sizes, styles, the rows of a table and the order
        /// the sort dialog starts from.
        /// </summary>
        public virtual void SetImportGridParam(GridParam param)
        {
            GridModel model = _grid.Model;
            model.BeginUpdate();
            model.RowCount = param.m_nRowCount;
            model.ColCount = param.m_nColumnCount;
            model.Rows.HeaderCount = param.m_nRowHeaderCount;
            for (int i = 0; i < param.HeaderCells.Count; i++)
            {
                GridParam.HeaderCell cell = param.HeaderCells[i];
                model[cell.Row + 1, cell.Col + 1].CellValue = cell.Text;
                if (cell.RowSpan > 1 || cell.ColSpan > 1)
                    model.CoveredRanges.Add(GridRangeInfo.Cells(cell.Row + 1, cell.Col + 1, cell.Row + cell.RowSpan, cell.Col + cell.ColSpan));
            }
            ApplyParam(param);
            if (param.DataTable != null)
                model.PopulateValues(GridRangeInfo.Cells(param.m_nRowHeaderCount + 1, 1, model.RowCount, model.ColCount), param.DataTable);
            model.EndUpdate();
        }

        /// <summary>The parts of the parameters both layouts share.</summary>
        protected void ApplyParam(GridParam param)
        {
            GridModel model = _grid.Model;
            foreach (HeaderTitleInfo title in param.m_aHeaderTitleInfo)
                model[title.RowIndex, title.ColIndex].CellValue = title.Title;
            SetCoveredRangeInfo(param.m_aCoveredRangeInfo);
            SetRowHeightInfo(param.m_aRowHeightInfo);
            SetColWidthInfo(param.m_aColWidthInfo);
            SetGridRangeStyles(param.m_aGridRangeStyles);
            _sortOrder.Clear();
            _sortOrder.AddRange(param.m_aPreOrder);
        }
        #endregion

        #region sort and export
        /// <summary>The sort the dialog starts from: {column, 0 ascending / 1 descending}.</summary>
        protected List<int[]> SortOrder { get { return _sortOrder; } }

        /// <summary>Asks for up to three sort columns and sorts the rows by them.</summary>
        public void OpenSortDialog()
        {
            if (IsEditing() && !SaveCurrentEditing())
                return;
            List<KeyValuePair<int, string>> columns = new List<KeyValuePair<int, string>>();
            GridModel model = _grid.Model;
            for (int c = GetColFirstIndex(); c <= model.ColCount; c++)
            {
                if (!model.HideCols[c])
                    columns.Add(new KeyValuePair<int, string>(c, ColumnCaption(c)));
            }
            using (GridSortDialog dialog = new GridSortDialog(columns, _sortOrder))
            {
                if (dialog.ShowDialog(_grid.FindForm()) != DialogResult.OK)
                    return;
                _sortOrder.Clear();
                _sortOrder.AddRange(dialog.SortOrder);
            }
            SortRows(_sortOrder);
        }

        /// <summary>The caption of a column: the text of its lowest header cell.</summary>
        protected virtual string ColumnCaption(int colIndex)
        {
            GridModel model = _grid.Model;
            for (int r = model.Rows.HeaderCount; r >= 0; r--)
            {
                if (model.HideRows[r])
                    continue;
                string text = model[r, colIndex].FormattedText;
                if (!string.IsNullOrEmpty(text))
                    return text.Replace("\n", " ");
            }
            return "#" + colIndex;
        }

        /// <summary>
        /// Sorts the rows below the headers by the given {column, direction} keys. Rows covered
        /// across the whole width (separators) stay where they are; the rows between them are
        /// sorted on their own.
        /// </summary>
        protected virtual void SortRows(List<int[]> order)
        {
            GridModel model = _grid.Model;
            int first = GetRowHeaderCount();
            int start = first;
            model.BeginUpdate();
            for (int r = first; r <= model.RowCount + 1; r++)
            {
                GridRangeInfo cover = r <= model.RowCount ? model.CoveredRanges.Find(r, GetColFirstIndex()) : null;
                bool separator = r > model.RowCount || (cover != null && cover.Right >= model.ColCount && cover.Height == 1);
                if (!separator)
                    continue;
                SortBlock(start, r - 1, order);
                start = r + 1;
            }
            model.EndUpdate();
        }

        private void SortBlock(int top, int bottom, List<int[]> order)
        {
            if (bottom <= top || order.Count == 0)
                return;
            GridModel model = _grid.Model;
            List<int> rows = new List<int>();
            for (int r = top; r <= bottom; r++)
                rows.Add(r);
            rows.Sort((a, b) =>
            {
                foreach (int[] key in order)
                {
                    int cmp = CompareValues(model[a, key[0]].CellValue, model[b, key[0]].CellValue);
                    if (cmp != 0)
                        return key.Length > 1 && key[1] != 0 ? -cmp : cmp;
                }
                return a.CompareTo(b);
            });
            Dictionary<int, int> map = new Dictionary<int, int>();
            for (int i = 0; i < rows.Count; i++)
                map[rows[i]] = top + i;
            model.ReorderRows(r => map.ContainsKey(r) ? map[r] : r);
        }

        internal static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb)
                return na == nb ? 0 : na ? -1 : 1;
            double da, db;
            if (double.TryParse(Convert.ToString(a, System.Globalization.CultureInfo.CurrentCulture), out da)
                && double.TryParse(Convert.ToString(b, System.Globalization.CultureInfo.CurrentCulture), out db))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Writes the shown rows and columns (headers included) to a text file: comma separated
        /// for a .csv name, tab separated otherwise. False when the file cannot be written.
        /// </summary>
        public bool GridToExcel(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;
            if (IsEditing())
                SaveCurrentEditing();
            bool csv = string.Equals(Path.GetExtension(fileName), ".csv", StringComparison.OrdinalIgnoreCase);
            char sep = csv ? ',' : '\t';
            GridModel model = _grid.Model;
            StringBuilder sb = new StringBuilder();
            for (int r = 0; r <= model.RowCount; r++)
            {
                if (model.HideRows[r] || model.RowHeights[r] == 0)
                    continue;
                bool first = true;
                for (int c = 0; c <= model.ColCount; c++)
                {
                    if (model.HideCols[c] || model.ColWidths[c] == 0)
                        continue;
                    if (!first)
                        sb.Append(sep);
                    first = false;
                    GridRangeInfo cover = model.CoveredRanges.Find(r, c);
                    string text = cover == null || (cover.Top == r && cover.Left == c) ? CellText(r, c) : "";
                    sb.Append(Quote(text, sep));
                }
                if (!first)
                    sb.AppendLine();
            }
            try
            {
                File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>The text a cell shows (after PrepareViewStyleInfo).</summary>
        private string CellText(int rowIndex, int colIndex)
        {
            GridStyleInfo style = _grid.GetViewStyle(rowIndex, colIndex);
            if (style.CellType == GridCellTypeName.PushButton || style.CellType == GridCellTypeName.Image)
                return "";
            string text = style.FormattedText;
            if (string.IsNullOrEmpty(text) && style.CellType == GridCellTypeName.Static)
                text = style.Description;
            return text;
        }

        private static string Quote(string text, char sep)
        {
            text = text ?? "";
            if (text.IndexOf(sep) >= 0 || text.IndexOf('"') >= 0 || text.IndexOf('\n') >= 0)
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }
        #endregion
    }
}
