/*
 * Wraps a GridPreManager and a pre-processor table schema to read, write, insert, modify and
 * delete grid rows by row index or primary key. Reads turn empty strings into DBNull, and writes
 * store null as DBNull. Bulk changes go between BeginUpdate and EndUpdate. DataTable must be
 * assigned before GetDataRow or InitDataRowToGrid is used.
 */
using System;
using System.Data;
using MAF.UI.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
    public class GridHelper
    {
        private PreTableSchema _schema;
        private GridPreManager _gridManager;

        private PreTableSchema Schema
        {
            get
            {
                return _schema;
            }
        }

        private GridPreManager GridManager
        {
            get
            {
                return _gridManager;
            }
        }

        /// <summary>
        /// Backing table used to create rows with the schema's column layout; it is set from
        /// outside through the DataTable property.
        /// </summary>
        private DataTable _dt;
        internal DataTable DataTable
        {
            get { return _dt; }
            set { _dt = value; }
        }

        public GridHelper(PreTableSchema schema, GridPreManager gridManager)
        {
            _schema = schema;
            _gridManager = gridManager;
        }

        /// <summary>
        /// Suspends updates and refreshing, and each call should be paired with EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            GridManager.BeginUpdate();
            GridManager.SetNoRefresh(true);
        }

        /// <summary>
        /// Refresh runs last, after no-refresh is cleared, so the grid redraws once with all the
        /// changes.
        /// </summary>
        public void EndUpdate()
        {
            GridManager.EndUpdate();
            GridManager.SetNoRefresh(false);
            GridManager.Refresh();
        }

        /// <summary>
        /// Adds the row straight to the DataTable without going through GridManager, unlike
        /// AddDataRowToGrid.
        /// </summary>
        public void InitDataRowToGrid(DataRow dr)
        {
            DataTable.Rows.Add(dr);
        }

        /// <summary>
        /// Tach ra khoi luong khi gan du lieu (de tranh loi do tinh binh dang)
        /// </summary>
        public bool AddDataRowToGrid(DataRow dr)
        {
            // A ConstraintException from the insert, such as a DataTable raises on a duplicate
            // unique key, becomes false; other exceptions propagate.
            try
            {
                GridManager.InsertRecord(dr);
            }
            catch(ConstraintException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as the overload above, but inserts at the given row index.
        /// </summary>
        public bool AddDataRowToGrid(int rowIndex, DataRow dr)
        {
            try
            {
                GridManager.InsertRecordAtRowIndex(rowIndex, dr);
            }
            catch(ConstraintException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cap nhat DataRow tu FormValueData
        /// </summary>
        public bool ModifyDataRowOnGrid(uint Key, DataRow dr, bool onlyUnitColumn)
        {
            // Tim datarow
            var dataRow = GridManager.GetDataRowWithPK(Key);
            // False when no row has this key, and in that case nothing is changed.
            if(dataRow == null)
                return false;

            // Gan gia tri
            foreach(PreColumnSchema aCol in Schema.Columns)
            {
                // With onlyUnitColumn true, only columns whose unit type is not _NONE are copied;
                // otherwise every schema column is copied from dr by name.
                if(!onlyUnitColumn || (aCol.UnitType != D_UNITSYS._NONE))
                    dataRow[aCol.Name] = dr[aCol.Name];
            }

            return true;
        }

        public bool ModifyDataRowOnGrid(uint Key, DataRow dr)
        {
            return ModifyDataRowOnGrid(Key, dr, false);
        }

        /// <summary>
        /// Returns what the grid manager reports for the delete.
        /// </summary>
        public bool DeleteRowOnGrid(uint Key)
        {
            return GridManager.DeleteRecordWithPK(Key);
        }

        /// <summary>
        /// Khoi luong grid isnert bang cach dung GridManager.InsertRecord(DataRow) nen
        /// phai dung DataRow nhu the nay
        /// </summary>
        public DataRow GetDataRow(int rowIndex)
        {
            DataRow dr = _dt.NewRow();

            // Schema column i fills DataRow position i, so the DataTable columns must be in schema
            // order.
            for(int i = 0; i < _schema.Columns.Length; i++)
            {
                dr[i] = GetDataValue(rowIndex, _schema.Columns[i].Name);
            }

            return dr;
        }

        public uint GetPK(int rowIndex)
        {
            object oValue = GetDataValue(rowIndex, Schema.PrimaryKeyColumn.Name);

            // A missing or empty key reads as 0. The unboxing cast requires the stored value to be
            // a uint, or an InvalidCastException is thrown.
            if(oValue == DBNull.Value)
                return 0;
            else
                return (uint)oValue;
        }

        public void SetPK(int rowIndex, uint Key)
        {
            SetDataValue(rowIndex, _schema.PrimaryKeyColumn.Name, Key);
        }

        public object GetDataValue(int rowIndex, string colName)
        {
            object oValue = GridManager.GetDataValue(rowIndex, colName);

            if(oValue == DBNull.Value)
                return DBNull.Value;

            // Empty strings count as no value, so an empty cell and a null cell read the same.
            if(oValue is string && ((string)oValue) == string.Empty)
                return DBNull.Value;

            return oValue;
        }

        public void SetDataValue(int rowIndex, string colName, object oDataValue)
        {
            // null is stored as DBNull.Value, the DataRow form of a missing value.
            if(oDataValue == null)
                oDataValue = DBNull.Value;

            GridManager.SetDataValue(rowIndex, colName, oDataValue);
        }
    }
}
