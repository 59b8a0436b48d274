using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// One grid of an input table (the table itself, or one tab of it): a DataTable made from the
    /// tab's schema and shown in the grid. The subclass converts a row to its T_*_CS record
    /// (DataRowToDBdata) and back (DBDataToDataRow). A row the user adds, changes or deletes is
    /// written to the database through the table's DBHelper; a change the database reports (the
    /// D_CMD update the DBHelper follows) comes back through Update.
    /// </summary>
    public abstract class TabbedPreTableCtrl : ITabbedTableCtrl, ITableForChart
    {
        /// <summary>Width of a column whose schema and cell type give none.</summary>
        public static readonly int _defaultColWidth = 80;

        protected PreTableCtrl _tableCtrl;
        protected PreTableSchema _schema;
        protected NORBEVIAGridPreComponent _table;
        protected DataTable _dt;
        /// <summary>Cell type of each column that has one, by column name.</summary>
        protected Dictionary<string, CellTypeCtrl> _dicCTCtrl = new Dictionary<string, CellTypeCtrl>();

        private PreTableDBHelper _DBHelper;
        private GridHelper _gridHelper;

        protected TabbedPreTableCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
        {
            _tableCtrl = tableCtrl;
            _schema = schema;
            _table = table;
            _gridHelper = new GridHelper(schema, table.GridManager);
            // Before the subclass constructor, which may turn the new-row line off itself.
            GridManager.AllowAddNewRow(schema.AllowAddNewRow);
        }

        /// <summary>The controller of the tab: class GarbeRex.[schema FullName]Ctrl, e.g. NodeTableCtrl, BeamLoadTableFECtrl.</summary>
        public static TabbedPreTableCtrl GetInstance(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
        {
            Assembly a = Assembly.GetExecutingAssembly();
            string strInternalName = TableCtrl.STR_NAMESPACE + schema.FullName + TableCtrl.STR_CTRL;
            return (TabbedPreTableCtrl)a.CreateInstance(strInternalName, false, BindingFlags.CreateInstance, null, new object[] { tableCtrl, schema, table }, null, null);
        }

        #region properties

        public PreTableDBHelper DBHelper
        {
            get { return _DBHelper; }
            set { _DBHelper = value; }
        }

        public PreTableSchema Schema
        {
            get { return _schema; }
        }

        public NORBEVIAGridPreComponent Table
        {
            get { return _table; }
        }

        protected GridPreManager GridManager
        {
            get { return _table.GridManager; }
        }

        /// <summary>Grid column of the column named <paramref name="colName"/>, -1 when there is none.</summary>
        protected int NameToModelColIndex(string colName)
        {
            return GridManager.ColNameToColIndex(colName);
        }

        #endregion

        #region rows and records

        /// <summary>The record of a row (null or a cast error when the row cannot be one).</summary>
        protected abstract object DataRowToDBdata(DataRow dr);

        /// <summary>A new row of this tab for the record(s) of <paramref name="Key"/>; null when they are not of this tab.</summary>
        public abstract DataRow DBDataToDataRow(uint Key, params object[] aDBdata);

        /// <summary>
        /// Makes the DataTable from the schema: a column per schema column with its type, null rule and
        /// default, the primary key column unique. A key column without a default starts new rows at 0,
        /// which the database's key replaces when the row is added.
        /// </summary>
        public virtual void CreateDataTable()
        {
            _dt = new DataTable(_schema.FullName);
            foreach (PreColumnSchema col in _schema.Columns)
            {
                DataColumn dc = _dt.Columns.Add(col.Name, col.Type);
                dc.Caption = col.HeaderName;
                dc.AllowDBNull = col.AllowDBNull;
                if (col.HasDefaultValue)
                    dc.DefaultValue = ToColumnType(col.DefaultValue, col.Type);
                else if (col == _schema.PrimaryKeyColumn)
                    dc.DefaultValue = ToColumnType(0, col.Type);
            }
            if (_schema.PrimaryKeyColumn != null)
                _dt.PrimaryKey = new DataColumn[] { _dt.Columns[_schema.PrimaryKeyColumn.Name] };

            _gridHelper.DataTable = _dt;
            GridManager.SetDataTable(_dt);
        }

        private static object ToColumnType(object value, Type type)
        {
            if (value == null || value is DBNull || value.GetType() == type || !(value is IConvertible))
                return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>After the rows are loaded: styles, grid events, then the rows shown sorted by key.</summary>
        public virtual void Initialize()
        {
            InitializeStyle();

            GridPreManager gm = GridManager;
            gm.CELLCanged = OnCellChanged;
            gm.PrepareViewStyleInfo = OnPrepareViewStyleInfo;
            gm.INSRecord = OnInsertRowFromGrid;
            gm.MODRecord = OnModifyRowFromGrid;
            gm.DELRecord = OnDeleteRowFromGrid;
            gm.ValidateError = OnValidateError;
            gm.PasteClipboard = OnPasteClipboard;

            SetGridData();
        }

        /// <summary>The rows were loaded again (unit, selection or select mode changed).</summary>
        public virtual void InitializeDataTable()
        {
            SetGridData();
        }

        /// <summary>Shows the DataTable's rows, sorted by key.</summary>
        public virtual void SetGridData()
        {
            if (GridManager.GetDataTable() != _dt)
                GridManager.SetDataTable(_dt);
            Sort();
            GridManager.Refresh();
        }

        /// <summary>
        /// Column headers (with units), widths, formats, read-only and hidden columns, and the cell type
        /// of each column that has one.
        /// </summary>
        protected virtual void InitializeStyle()
        {
            PreTableStyleHelper helper = PreTableStyleHelper.GetInstance();
            GridModel model = GridManager.GetGridModel();
            GridManager.SetGridVisualStyle(TableStyleHelper.VisualStyle);
            helper.SetColumnHeader(model.RowStyles[0]);
            helper.SetRowHeader(model.ColStyles[0]);
            model.RowHeights[0] = 36;

            foreach (CellTypeCtrl old in _dicCTCtrl.Values)
                old.Dispose();
            _dicCTCtrl.Clear();

            foreach (PreColumnSchema col in _schema.Columns)
            {
                int colIndex = NameToModelColIndex(col.Name);
                if (colIndex < 0)
                    continue;
                GridStyleInfo style = GridManager.GetInternalColumnStyleInfo(col.Name);
                int width = col.Width;
                style.HorizontalAlignment = col.Type == typeof(string) ? GridHorizontalAlignment.Left : GridHorizontalAlignment.Right;
                if (col.CreateCellTypeCtrl != null)
                {
                    CellTypeCtrl ctCtrl = col.CreateCellTypeCtrl(style);
                    ctCtrl.Initialize();
                    _dicCTCtrl[col.Name] = ctCtrl;
                    style.HorizontalAlignment = ctCtrl.HorizontalAlignment;
                    if (width <= 0)
                        width = ctCtrl.Width;
                }
                if (col.Type == typeof(double) && !string.IsNullOrEmpty(col.Format))
                    style.Format = col.Format;
                if (col.ReadOnly)
                    helper.SetReadOnly(style, true);

                model.ColWidths[colIndex] = width > 0 ? width : _defaultColWidth;
                GridManager.ShowHideCol(colIndex, !col.IsHide);
            }
        }

        #endregion

        #region styles

        protected void SetStyleDisable(GridStyleInfo style)
        {
            PreTableStyleHelper.GetInstance().SetEnable(style, false);
        }

        protected void SetStyleReadOnly(GridStyleInfo style)
        {
            PreTableStyleHelper.GetInstance().SetReadOnly(style, true);
        }

        /// <summary>Per cell as it is drawn: read-only columns keep their look; subclasses disable cells by the row's values.</summary>
        protected virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (e.RowIndex < GridManager.GetRowHeaderCount() || e.ColIndex < 1)
                return;
            DataColumn col = e.ColIndex <= _dt.Columns.Count ? _dt.Columns[e.ColIndex - 1] : null;
            PreColumnSchema colSchema = col == null ? null : _schema[col.ColumnName];
            if (colSchema != null && colSchema.ReadOnly)
                SetStyleReadOnly(e.Style);
        }

        /// <summary>After the user changed a cell (and the row was written to the database).</summary>
        protected virtual void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
        }

        #endregion

        #region grid to database

        /// <summary>
        /// A row the user completed in the new-row line: its record goes to the database under the
        /// row's key, or the database's new key when the row has none (0). False takes the row out.
        /// </summary>
        protected virtual bool OnInsertRowFromGrid(int rowIndex)
        {
            if (_DBHelper == null)
                return false;
            uint key = _gridHelper.GetPK(rowIndex);
            object data = RecordOfRow(rowIndex);
            if (data == null)
                return false;
            if (key == 0)
                key = _DBHelper.GetNewKey();

            bool ok;
            _DBHelper.NotifyOff();
            try
            {
                ok = _DBHelper.AddDBDataToDB(ref key, data);
            }
            finally
            {
                _DBHelper.NotifyOn();
            }
            if (ok && key != 0 && key != _gridHelper.GetPK(rowIndex))
                _gridHelper.SetPK(rowIndex, key);
            return ok;
        }

        /// <summary>
        /// A row the user changed: its record replaces the one of <paramref name="oPreKey"/> (the key before
        /// the change). False (record refused by the database) restores the cell.
        /// </summary>
        protected virtual bool OnModifyRowFromGrid(int rowIndex, object oPreKey)
        {
            if (_DBHelper == null)
                return false;
            uint key = _gridHelper.GetPK(rowIndex);
            uint preKey = oPreKey is uint ? (uint)oPreKey : key;
            object data = RecordOfRow(rowIndex);
            if (data == null)
                return false;

            bool ok;
            _DBHelper.NotifyOff();
            try
            {
                ok = _DBHelper.ModifyDBDataOnDB(key, preKey, data);
            }
            finally
            {
                _DBHelper.NotifyOn();
            }
            if (ok)
                GridManager.Refresh();
            return ok;
        }

        /// <summary>Rows <paramref name="top"/>..<paramref name="bottom"/> the user deletes: their records are deleted first.</summary>
        protected virtual bool OnDeleteRowFromGrid(int top, int bottom)
        {
            if (_DBHelper == null)
                return false;
            List<uint> keys = new List<uint>();
            for (int r = top; r <= bottom; r++)
            {
                uint key = _gridHelper.GetPK(r);
                if (key != 0)
                    keys.Add(key);
            }
            if (keys.Count == 0)
                return true;

            _DBHelper.NotifyOff();
            try
            {
                return keys.Count == 1 ? _DBHelper.DelDBDataFromDB(keys[0]) : _DBHelper.DelDBDataFromDB(keys.ToArray());
            }
            finally
            {
                _DBHelper.NotifyOn();
            }
        }

        /// <summary>The record of grid row <paramref name="rowIndex"/>; null while a cell the record needs is empty.</summary>
        private object RecordOfRow(int rowIndex)
        {
            DataRow dr = _gridHelper.GetDataRow(rowIndex);
            try
            {
                return DataRowToDBdata(dr);
            }
            catch (InvalidCastException)
            {
                return null;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        /// <summary>A value the table refused: the message goes to the main window's message line.</summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.CtrlManager != null)
                db.CtrlManager.MessageOut(errorInfo.Message);
        }

        /// <summary>
        /// Clipboard rows pasted from cell (<paramref name="rowIndex"/>, <paramref name="colIndex"/>): each
        /// pasted line fills the shown, writable columns from there on of an existing row (changed in the
        /// database) or of a new row (added). Lines with a value the column cannot take are left out.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dtClip)
        {
            if (_DBHelper == null || rowIndex < 1 || colIndex < 1)
                return false;
            List<DataColumn> targets = new List<DataColumn>();
            for (int c = colIndex - 1; c < _dt.Columns.Count; c++)
            {
                PreColumnSchema col = _schema[_dt.Columns[c].ColumnName];
                if (col != null && !col.IsHide && !col.ReadOnly)
                    targets.Add(_dt.Columns[c]);
            }

            int row = rowIndex;
            foreach (DataRow clip in dtClip.Rows)
            {
                bool isNew = row > GridManager.GetDataRowCount();
                DataRow dr = isNew ? _dt.NewRow() : _gridHelper.GetDataRow(row);
                uint preKey = isNew ? 0 : _gridHelper.GetPK(row);
                bool valid = true;
                for (int i = 0; i < targets.Count && i < dtClip.Columns.Count; i++)
                {
                    string text = clip[i] as string;
                    if (string.IsNullOrEmpty(text))
                        continue;
                    object value = ParseCell(text.Trim(), targets[i]);
                    if (value == null)
                    {
                        valid = false;
                        break;
                    }
                    dr[targets[i].ColumnName] = value;
                }
                if (valid)
                    PasteRow(dr, isNew, preKey);
                row++;
            }
            SetGridData();
            return true;
        }

        private void PasteRow(DataRow dr, bool isNew, uint preKey)
        {
            object data;
            try
            {
                data = DataRowToDBdata(dr);
            }
            catch (InvalidCastException)
            {
                return;
            }
            if (data == null)
                return;
            object oKey = dr[_schema.PrimaryKeyColumn.Name];
            uint key = oKey is uint ? (uint)oKey : 0;

            bool ok;
            _DBHelper.NotifyOff();
            try
            {
                if (isNew)
                {
                    if (key == 0)
                        key = _DBHelper.GetNewKey();
                    ok = _DBHelper.AddDBDataToDB(ref key, data);
                }
                else
                    ok = _DBHelper.ModifyDBDataOnDB(key, preKey, data);
            }
            finally
            {
                _DBHelper.NotifyOn();
            }
            if (!ok)
                return;
            DataRow fromDB = _DBHelper.GetDataRow(key, this);
            if (fromDB != null)
            {
                if (!isNew && preKey != key)
                    _gridHelper.DeleteRowOnGrid(preKey);
                Update(key, DBHelperCMD.ADD_ROW, fromDB);
            }
        }

        /// <summary>Text as a value of the column: a choice's display text gives its value; null when it is none.</summary>
        private object ParseCell(string text, DataColumn col)
        {
            CellTypeCtrl ctCtrl;
            if (_dicCTCtrl.TryGetValue(col.ColumnName, out ctCtrl))
            {
                GridStyleInfo style = GridManager.GetInternalColumnStyleInfo(col.ColumnName);
                DataTable choices = style.DataSource as DataTable;
                if (choices != null && choices.Columns.Contains(DataTableHelper.DisplayMember))
                {
                    foreach (DataRow choice in choices.Rows)
                    {
                        if (string.Equals(Convert.ToString(choice[DataTableHelper.DisplayMember]), text, StringComparison.OrdinalIgnoreCase))
                            return ToColumnType(choice[DataTableHelper.ValueMember], col.DataType);
                    }
                }
            }
            try
            {
                if (col.DataType == typeof(bool))
                    return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
                return Convert.ChangeType(text, col.DataType, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
            {
                return null;
            }
        }

        #endregion

        #region ITabbedTableCtrl

        public void BeginUpdate()
        {
            GridManager.BeginUpdate();
        }

        public void EndUpdate()
        {
            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        public void BeginEdit()
        {
            GridManager.BeginEdit();
        }

        public void EndEdit()
        {
            GridManager.EndEdit();
        }

        public void Refresh()
        {
            GridManager.Refresh();
        }

        /// <summary>Rows in key order.</summary>
        public void Sort()
        {
            if (_schema.PrimaryKeyColumn == null)
                return;
            int colIndex = NameToModelColIndex(_schema.PrimaryKeyColumn.Name);
            if (colIndex < 0)
                return;
            GridManager.SetPreOrderList(colIndex, 0);
            GridManager.InitializeHeaderDataForSort();
        }

        public void Clear()
        {
            if (_dt != null)
                _dt.Rows.Clear();
        }

        /// <summary>Follows a database change of <paramref name="Key"/>: the row is read from the database again.</summary>
        public void Update(uint Key, DBHelperCMD cmd)
        {
            if (cmd == DBHelperCMD.DEL_ROW || cmd == DBHelperCMD.SEL_DEL || _DBHelper == null)
            {
                Update(Key, cmd, null);
                return;
            }
            Update(Key, cmd, _DBHelper.GetDataRow(Key, this));
        }

        /// <summary>
        /// Applies a database change of <paramref name="Key"/> given as its row: INIT adds it while the rows
        /// load; an added or changed record adds or replaces its row; a deleted one (or one no longer of this
        /// tab, <paramref name="dr"/> null) takes its row out.
        /// </summary>
        public void Update(uint Key, DBHelperCMD cmd, DataRow dr)
        {
            switch (cmd)
            {
                case DBHelperCMD.INIT:
                    if (dr == null)
                        return;
                    try
                    {
                        _gridHelper.InitDataRowToGrid(dr);
                    }
                    catch (ConstraintException)
                    {
                        _gridHelper.ModifyDataRowOnGrid(Key, dr);
                    }
                    break;
                case DBHelperCMD.DEL_ROW:
                case DBHelperCMD.SEL_DEL:
                    _gridHelper.DeleteRowOnGrid(Key);
                    break;
                default:
                    if (dr == null)
                    {
                        _gridHelper.DeleteRowOnGrid(Key);
                        break;
                    }
                    if (!_gridHelper.ModifyDataRowOnGrid(Key, dr))
                        _gridHelper.AddDataRowToGrid(dr);
                    if (_DBHelper != null)
                        _DBHelper.SortMe(this);
                    break;
            }
        }

        #endregion

        #region toolbar

        public virtual void ShowSortDialog()
        {
            GridManager.OpenSortDialog();
        }

        public virtual void ShowStyleDialog()
        {
            PreStyleDialog dialog = new PreStyleDialog(GridManager, _schema);
            if (dialog.ShowDialog(_table) == DialogResult.OK)
                _table.Refresh();
        }

        /// <summary>Writes the rows to a file; the line for a new record is no row and is left out.</summary>
        public virtual bool ExportToExcel(string fileName)
        {
            int newRow = GridManager.GetDataRowCount() + 1;
            bool hasNewRow = GridManager.GetGridModel().RowCount >= newRow;
            if (hasNewRow)
                GridManager.ShowHideRow(newRow, false);
            try
            {
                return GridManager.GridToExcel(fileName);
            }
            finally
            {
                if (hasNewRow)
                    GridManager.ShowHideRow(newRow, true);
            }
        }

        /// <summary>A chart of the table, the selected columns as its Y values.</summary>
        public virtual void ExportToGraph()
        {
            GridRangeInfoList list = GridManager.GetSelections().GetSelectedCols(true, false);
            PreChartDialog dialog = new PreChartDialog(this, GridManager, _schema, list);
            dialog.ShowDialog(_table);
        }

        public DataTable GetDataTable()
        {
            return _dt;
        }

        public virtual void Dispose()
        {
            foreach (CellTypeCtrl ctCtrl in _dicCTCtrl.Values)
                ctCtrl.Dispose();
            _dicCTCtrl.Clear();
            GridPreManager gm = GridManager;
            gm.CELLCanged = null;
            gm.PrepareViewStyleInfo = null;
            gm.INSRecord = null;
            gm.MODRecord = null;
            gm.DELRecord = null;
            gm.ValidateError = null;
            gm.PasteClipboard = null;
        }

        #endregion
    }
}
