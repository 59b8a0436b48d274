// Stand-in for the maker's grid framework: the manager of an input grid bound to a DataTable.
// Row 0 shows the column names, rows 1.. the table rows (in sort order) and, when allowed, a
// last row for a new record. User edits go to the table and are passed to INSRecord /
// MODRecord, which may refuse them; Delete removes the selected rows (DELRecord may refuse,
// RowDeleted follows); Ctrl+V hands the clipboard to PasteClipboard.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridPreManager : GridManagerBase
    {
        public delegate void _DValidateError(GridValidateErrorInfo errorInfo);
        public delegate bool _DInsertRecord(int rowIndex);
        public delegate bool _DModifyRecord(int rowIndex, object DBKeyPrevious);
        public delegate void _DRowDeleted(int rowIndex);
        public delegate bool _DPasteClipboard(int rowIndex, int colIndex, DataTable dt);
        public delegate bool _DDeleteRecord(int top, int bottom);

        /// <summary>A value the table refused (missing, duplicate, wrong type).</summary>
        public _DValidateError ValidateError;
        /// <summary>After a new row was added from the grid; false takes it out again.</summary>
        public _DInsertRecord INSRecord;
        /// <summary>After a row was changed from the grid (with its key before the change); false
        /// restores the old value.</summary>
        public _DModifyRecord MODRecord;
        /// <summary>After a row was deleted from the grid.</summary>
        public _DRowDeleted RowDeleted;
        /// <summary>Clipboard rows pasted at a cell; the handler stores them.</summary>
        public _DPasteClipboard PasteClipboard;
        /// <summary>Before grid rows top..bottom are deleted; false keeps them.</summary>
        public _DDeleteRecord DELRecord;

        private DataTable _dt;
        private DataView _view;
        private bool _allowAddNew = true;
        private readonly Dictionary<int, object> _newRow = new Dictionary<int, object>();
        private string _dbKeyCol;
        private readonly List<DataColumn> _lockedUnique = new List<DataColumn>();
        private bool _sortAfterChange = true;
        private bool _headerSort;

        internal GridPreManager(Syncfusion.Windows.Forms.Grid.GridControl grid)
            : base(grid)
        {
            GridModel model = grid.Model;
            model.CellValueQuery = QueryValue;
            model.CellValueSave = SaveValue;
            model.ColumnNameToIndex = ColNameToColIndex;
            grid.KeyDown += OnGridKeyDown;
            grid.ClipboardPaste += OnGridPaste;
            grid.CellClick += OnGridCellClick;
        }

        #region table
        public void SetDataTable(DataTable table)
        {
            if (_view != null)
                _view.ListChanged -= OnListChanged;
            _dt = table;
            _newRow.Clear();
            _lockedUnique.Clear();
            GridModel model = GetGridModel();
            model.BeginUpdate();
            if (table == null)
            {
                _view = null;
                model.RowCount = 0;
                model.ColCount = 0;
                model.EndUpdate();
                return;
            }
            _view = new DataView(table);
            _view.ListChanged += OnListChanged;
            model.Rows.HeaderCount = 0;
            model.Cols.HeaderCount = 0;
            model.ColCount = table.Columns.Count;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                GridStyleInfo style = model.ColStyles[i + 1];
                style.CellValueType = table.Columns[i].DataType;
                style.Tag = table.Columns[i].ColumnName;
                if (table.Columns[i].DataType == typeof(bool) && !style.HasOwnValue("CellType"))
                {
                    style.CellType = GridCellTypeName.CheckBox;
                    style.HorizontalAlignment = GridHorizontalAlignment.Center;
                }
            }
            if (_dbKeyCol == null && table.PrimaryKey.Length > 0)
                _dbKeyCol = table.PrimaryKey[0].ColumnName;
            UpdateRowCount();
            model.EndUpdate();
        }

        public DataTable GetDataTable()
        {
            return _dt;
        }

        /// <summary>Shows another table; with resetStyles false the column styles stay.</summary>
        public void ResetDataTable(DataTable table, bool resetStyles)
        {
            if (resetStyles)
            {
                for (int c = 1; c <= GetGridModel().ColCount; c++)
                    GetGridModel().ColStyles[c].Clear();
            }
            SetDataTable(table);
        }

        public GridModelDataBinder GetDataBinder()
        {
            return new GridModelDataBinder(_view);
        }

        public override void ClearGrid()
        {
            SetDataTable(null);
            base.ClearGrid();
        }

        private void OnListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            UpdateRowCount();
        }

        private void UpdateRowCount()
        {
            GridModel model = GetGridModel();
            model.RowCount = _view == null ? 0 : _view.Count + (_allowAddNew ? 1 : 0);
            Grid.Invalidate();
        }

        private int NewRowIndex { get { return _view == null || !_allowAddNew ? -1 : _view.Count + 1; } }

        private DataRow RowAt(int rowIndex)
        {
            if (_view == null || rowIndex < 1 || rowIndex > _view.Count)
                return null;
            return _view[rowIndex - 1].Row;
        }

        private bool QueryValue(int rowIndex, int colIndex, out object value)
        {
            value = null;
            if (_dt == null || colIndex > _dt.Columns.Count)
                return false;
            if (rowIndex == 0)
            {
                value = colIndex == 0 ? "" : _dt.Columns[colIndex - 1].ColumnName;
                return true;
            }
            if (colIndex == 0)
            {
                value = rowIndex == NewRowIndex ? "*" : rowIndex.ToString();
                return true;
            }
            DataRow row = RowAt(rowIndex);
            if (row != null)
            {
                value = row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached ? DBNull.Value : row[colIndex - 1];
                return true;
            }
            if (rowIndex == NewRowIndex)
            {
                if (!_newRow.TryGetValue(colIndex - 1, out value))
                    value = DBNull.Value;
                return true;
            }
            return false;
        }

        private bool SaveValue(int rowIndex, int colIndex, object value)
        {
            if (_dt == null || rowIndex == 0 || colIndex == 0 || colIndex > _dt.Columns.Count)
                return false;
            if (rowIndex == NewRowIndex)
            {
                _newRow[colIndex - 1] = value ?? DBNull.Value;
                return true;
            }
            DataRow row = RowAt(rowIndex);
            if (row == null)
                return false;
            row[colIndex - 1] = value ?? DBNull.Value;
            return true;
        }
        #endregion

        #region indexes and values
        /// <summary>Number of rows counting the column-name row, not the new-record row.</summary>
        public override int GetRowCount()
        {
            return GetDataRowCount() + 1;
        }

        public int GetDataRowCount()
        {
            return _view == null ? 0 : _view.Count;
        }

        /// <summary>Grid column of a table column (1..), -1 when there is none.</summary>
        public int ColNameToColIndex(string colName)
        {
            if (_dt == null || !_dt.Columns.Contains(colName))
                return -1;
            return _dt.Columns.IndexOf(colName) + 1;
        }

        private int TableCol(string colName)
        {
            int index = ColNameToColIndex(colName);
            if (index < 0)
                throw new ArgumentException("No column named " + colName, "colName");
            return index;
        }

        public override object GetDataValue(int rowIndex, int colIndex)
        {
            object value;
            if (colIndex >= 1 && rowIndex >= 1 && QueryValue(rowIndex, colIndex, out value))
                return value;
            return DBNull.Value;
        }

        public object GetDataValue(int rowIndex, string colName)
        {
            return GetDataValue(rowIndex, TableCol(colName));
        }

        /// <summary>Sets a value in the table. A value for the row after the last one adds that
        /// row when the table accepts it, else waits in the new-record row.</summary>
        public override void SetDataValue(int rowIndex, int colIndex, object value)
        {
            if (_dt == null)
                return;
            if (RowAt(rowIndex) == null && rowIndex == GetDataRowCount() + 1)
            {
                _newRow[colIndex - 1] = value ?? DBNull.Value;
                DataRow added = _dt.NewRow();
                try
                {
                    foreach (KeyValuePair<int, object> kv in _newRow)
                        added[kv.Key] = kv.Value;
                    _dt.Rows.Add(added);
                    added.AcceptChanges();
                    _newRow.Clear();
                }
                catch (Exception ex) when (ex is NoNullAllowedException || ex is ConstraintException || ex is ArgumentException)
                {
                    Grid.Invalidate();
                }
                return;
            }
            DataRow row = RowAt(rowIndex);
            if (row != null)
                row[colIndex - 1] = value ?? DBNull.Value;
        }

        public void SetDataValue(int rowIndex, string colName, object value)
        {
            SetDataValue(rowIndex, TableCol(colName), value);
        }

        public GridStyleInfo GetInternalColumnStyleInfo(int tableColIndex)
        {
            return GetGridModel().ColStyles[tableColIndex + 1];
        }

        public GridStyleInfo GetInternalColumnStyleInfo(string colName)
        {
            return GetGridModel().ColStyles[TableCol(colName)];
        }

        public void SetColumnCellFormat(string colName, string format)
        {
            GetGridModel().ColStyles[TableCol(colName)].Format = format;
        }
        #endregion

        #region records
        public DataRow GetNewRow()
        {
            return _dt.NewRow();
        }

        /// <summary>Adds a row (no INSRecord); false for missing or wrong values. A duplicate key
        /// throws ConstraintException.</summary>
        public bool InsertRecord(DataRow row)
        {
            try
            {
                _dt.Rows.Add(row);
                row.AcceptChanges();
                return true;
            }
            catch (NoNullAllowedException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        public bool InsertRecordAtRowIndex(int rowIndex, DataRow row)
        {
            _dt.Rows.InsertAt(row, Math.Max(0, Math.Min(rowIndex - 1, _dt.Rows.Count)));
            row.AcceptChanges();
            return true;
        }

        /// <summary>The row with this primary key, or null. Throws MissingPrimaryKeyException
        /// when the table has no primary key.</summary>
        public DataRow GetDataRowWithPK(object key)
        {
            return _dt.Rows.Find(key);
        }

        /// <summary>Position (from 0) among the shown rows of the row with this key, or -1.</summary>
        public int GetDataRowIndexWithPK(object key)
        {
            DataRow row = _dt.Rows.Find(key);
            if (row == null)
                return -1;
            for (int i = 0; i < _view.Count; i++)
            {
                if (_view[i].Row == row)
                    return i;
            }
            return -1;
        }

        public bool DeleteRecordWithPK(object key)
        {
            DataRow row = _dt.Rows.Find(key);
            if (row == null)
                return false;
            _dt.Rows.Remove(row);
            return true;
        }

        public void DeleteAllRecords()
        {
            _dt.Rows.Clear();
        }

        public void SetPrimaryKeyCol(string colName)
        {
            _dt.PrimaryKey = new[] { _dt.Columns[colName] };
        }

        /// <summary>The column whose value before a change goes to MODRecord.</summary>
        public void SetDBKeyCol(string colName)
        {
            _dbKeyCol = colName;
        }

        public void AllowAddNewRow(bool allow)
        {
            _allowAddNew = allow;
            _newRow.Clear();
            UpdateRowCount();
        }

        public void EnableAddNew(bool enable)
        {
            AllowAddNewRow(enable);
        }

        /// <summary>Whether the current cell is in the new-record row.</summary>
        public bool IsAddNew()
        {
            return _allowAddNew && GetCurrentRowIndex() == NewRowIndex;
        }

        /// <summary>Starts changing the table from code: checks and events wait for EndEdit.</summary>
        public void BeginEdit()
        {
            _dt.BeginLoadData();
        }

        /// <summary>Saves the cell being typed in and ends a BeginEdit.</summary>
        public void EndEdit()
        {
            SaveCurrentEditing();
            if (_dt != null)
                _dt.EndLoadData();
        }

        /// <summary>Unique columns accept duplicates until UnLockUniqueContraints.</summary>
        public void LockUniqueContraints()
        {
            foreach (DataColumn col in _dt.Columns)
            {
                if (col.Unique && Array.IndexOf(_dt.PrimaryKey, col) < 0)
                {
                    col.Unique = false;
                    _lockedUnique.Add(col);
                }
            }
        }

        /// <summary>Makes the locked columns unique again; a column still holding duplicates is
        /// reported through ValidateError and stays unlocked.</summary>
        public void UnLockUniqueContraints()
        {
            foreach (DataColumn col in _lockedUnique)
            {
                try
                {
                    col.Unique = true;
                }
                catch (ArgumentException)
                {
                    ReportError(new GridValidateErrorInfo(GridValidateErrorInfo.enError.duplicateValue, 0, col.Ordinal + 1,
                        string.Format("Column '{0}' holds the same value more than once.", col.ColumnName)));
                }
            }
            _lockedUnique.Clear();
        }

        /// <summary>Checks a row: every column that needs a value has one, and values of unique
        /// columns are not repeated.</summary>
        public GridValidateErrorInfo ValidateRowValues(int rowIndex)
        {
            for (int c = 0; c < _dt.Columns.Count; c++)
            {
                DataColumn col = _dt.Columns[c];
                object value = GetDataValue(rowIndex, c + 1);
                bool empty = value == null || value is DBNull || (value is string && ((string)value).Length == 0 && col.DataType != typeof(string));
                if (empty && !col.AllowDBNull && col.DefaultValue is DBNull)
                    return new GridValidateErrorInfo(GridValidateErrorInfo.enError.nullValue, rowIndex, c + 1,
                        string.Format("Row {0}: '{1}' needs a value.", rowIndex, col.ColumnName));
                if (!empty && (col.Unique || _lockedUnique.Contains(col)))
                {
                    for (int r = 1; r <= GetDataRowCount(); r++)
                    {
                        if (r != rowIndex && Equals(GetDataValue(r, c + 1), value))
                            return new GridValidateErrorInfo(GridValidateErrorInfo.enError.duplicateValue, rowIndex, c + 1,
                                string.Format("Row {0}: '{1}' {2} is already in row {3}.", rowIndex, col.ColumnName, value, r));
                    }
                }
            }
            return new GridValidateErrorInfo();
        }

        private void ReportError(GridValidateErrorInfo info)
        {
            if (ValidateError != null)
                ValidateError(info);
        }
        #endregion

        #region user edits
        protected override bool StoreUserValue(int rowIndex, int colIndex, object value)
        {
            if (_dt == null || colIndex < 1 || colIndex > _dt.Columns.Count)
                return false;
            value = value ?? DBNull.Value;
            if (rowIndex == NewRowIndex)
                return StoreNewRowValue(rowIndex, colIndex, value);
            DataRow row = RowAt(rowIndex);
            if (row == null)
                return false;
            DataColumn col = _dt.Columns[colIndex - 1];
            object old = row[col];
            object key = _dbKeyCol != null && _dt.Columns.Contains(_dbKeyCol) ? row[_dbKeyCol] : row[0];
            try
            {
                row[col] = value;
            }
            catch (Exception ex) when (ex is ConstraintException || ex is NoNullAllowedException || ex is ArgumentException)
            {
                ReportError(ErrorFor(ex, rowIndex, colIndex, col, value));
                return false;
            }
            if (MODRecord != null && !MODRecord(IndexOfRow(row), key))
            {
                row[col] = old;
                row.AcceptChanges();
                // A value the database refuses is reported as a value the column cannot take.
                ReportError(ErrorFor(null, rowIndex, colIndex, col, value));
                return false;
            }
            row.AcceptChanges();
            return true;
        }

        /// <summary>
        /// A value typed in the new-record row is kept there until the row can be added (every
        /// column that needs a value has one); then INSRecord decides whether it stays.
        /// </summary>
        private bool StoreNewRowValue(int rowIndex, int colIndex, object value)
        {
            _newRow[colIndex - 1] = value;
            DataRow row = _dt.NewRow();
            try
            {
                foreach (KeyValuePair<int, object> kv in _newRow)
                    row[kv.Key] = kv.Value;
                _dt.Rows.Add(row);
            }
            catch (NoNullAllowedException)
            {
                Grid.Invalidate();
                return true;
            }
            catch (Exception ex) when (ex is ConstraintException || ex is ArgumentException)
            {
                _newRow.Remove(colIndex - 1);
                ReportError(ErrorFor(ex, rowIndex, colIndex, _dt.Columns[colIndex - 1], value));
                return false;
            }
            Dictionary<int, object> pending = new Dictionary<int, object>(_newRow);
            _newRow.Clear();
            int added = IndexOfRow(row);
            if (INSRecord != null && !INSRecord(added))
            {
                _dt.Rows.Remove(row);
                foreach (KeyValuePair<int, object> kv in pending)
                    _newRow[kv.Key] = kv.Value;
                return false;
            }
            row.AcceptChanges();
            return true;
        }

        private int IndexOfRow(DataRow row)
        {
            for (int i = 0; i < _view.Count; i++)
            {
                if (_view[i].Row == row)
                    return i + 1;
            }
            return -1;
        }

        private GridValidateErrorInfo ErrorFor(Exception ex, int rowIndex, int colIndex, DataColumn col, object value)
        {
            GridValidateErrorInfo.enError code = ex is ConstraintException ? GridValidateErrorInfo.enError.duplicateValue
                : ex is NoNullAllowedException ? GridValidateErrorInfo.enError.nullValue : GridValidateErrorInfo.enError.invalidValue;
            string message = code == GridValidateErrorInfo.enError.duplicateValue
                ? string.Format("Row {0}: '{1}' {2} is already used.", rowIndex, col.ColumnName, value)
                : code == GridValidateErrorInfo.enError.nullValue
                    ? string.Format("Row {0}: '{1}' needs a value.", rowIndex, col.ColumnName)
                    : string.Format("Row {0}: '{1}' is not a valid value for '{2}'.", rowIndex, value, col.ColumnName);
            return new GridValidateErrorInfo(code, rowIndex, colIndex, message);
        }

        /// <summary>Delete with whole rows selected deletes those rows.</summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || _dt == null || Grid.ReadOnly)
                return;
            GridRangeInfoList rows = GetSelections().GetSelectedRows(true, false);
            if (rows.Count == 0)
                return;
            e.Handled = true;
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                int top = Math.Max(1, rows[i].Top), bottom = Math.Min(GetDataRowCount(), rows[i].Bottom);
                if (bottom < top)
                    continue;
                if (DELRecord != null && !DELRecord(top, bottom))
                    continue;
                for (int r = bottom; r >= top; r--)
                {
                    DataRow row = RowAt(r);
                    if (row == null)
                        continue;
                    _dt.Rows.Remove(row);
                    if (RowDeleted != null)
                        RowDeleted(r);
                }
            }
            GetSelections().Clear();
        }

        /// <summary>Clipboard text goes to PasteClipboard as a table of text columns.</summary>
        private void OnGridPaste(object sender, GridCutPasteEventArgs e)
        {
            if (PasteClipboard == null)
                return;
            e.Handled = true;
            DataTable clip = new DataTable("Clipboard");
            foreach (string line in e.Text.TrimEnd('\r', '\n').Split('\n'))
            {
                string[] cells = line.TrimEnd('\r').Split('\t');
                while (clip.Columns.Count < cells.Length)
                    clip.Columns.Add("Column" + clip.Columns.Count, typeof(string));
                clip.Rows.Add(cells);
            }
            PasteClipboard(GetCurrentRowIndex(), Grid.CurrentCell.ColIndex, clip);
            Grid.Invalidate();
        }
        #endregion

        #region sorting
        /// <summary>Adds a sort key: grid column and 0 ascending / 1 descending.</summary>
        public void SetPreOrderList(int colIndex, int direction)
        {
            SortOrder.RemoveAll(k => k[0] == colIndex);
            SortOrder.Add(new[] { colIndex, direction });
        }

        /// <summary>Sorts by the keys given so far; a click on a column name sorts by it.</summary>
        public void InitializeHeaderDataForSort()
        {
            _headerSort = true;
            SortRows(SortOrder);
        }

        /// <summary>Whether a changed value moves its row to its sorted place.</summary>
        public void SortAfterCellValueChanged(bool sort)
        {
            _sortAfterChange = sort;
        }

        protected override void SortRows(List<int[]> order)
        {
            if (_view == null)
                return;
            List<string> keys = new List<string>();
            foreach (int[] key in order)
            {
                if (key[0] < 1 || key[0] > _dt.Columns.Count)
                    continue;
                keys.Add("[" + _dt.Columns[key[0] - 1].ColumnName.Replace("]", "\\]") + "]" + (key.Length > 1 && key[1] != 0 ? " DESC" : " ASC"));
            }
            _view.Sort = string.Join(",", keys.ToArray());
            if (!_sortAfterChange)
                FreezeOrder();
        }

        /// <summary>Keeps the rows in their present order: later changes do not move them.</summary>
        private void FreezeOrder()
        {
            List<DataRow> order = new List<DataRow>();
            foreach (DataRowView v in _view)
                order.Add(v.Row);
            _view.Sort = "";
            _dt.BeginLoadData();
            foreach (DataRow row in order)
            {
                object[] items = row.ItemArray;
                _dt.Rows.Remove(row);
                _dt.Rows.Add(items).AcceptChanges();
            }
            _dt.EndLoadData();
        }

        private void OnGridCellClick(object sender, GridCellClickEventArgs e)
        {
            if (!_headerSort || e.RowIndex != 0 || e.ColIndex < 1 || _dt == null || e.ColIndex > _dt.Columns.Count)
                return;
            int direction = SortOrder.Count > 0 && SortOrder[0][0] == e.ColIndex && SortOrder[0][1] == 0 ? 1 : 0;
            SortOrder.Clear();
            SortOrder.Add(new[] { e.ColIndex, direction });
            SortRows(SortOrder);
        }
        #endregion
    }
}
