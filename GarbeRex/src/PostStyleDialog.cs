/*
 * Adapts the generic style dialog to a post result table. The dialog lists one row per shown
 * column of the table schema. Each row's width, alignment, number format and decimal places are
 * read from the target grid's column styles. Grid columns are found by matching each column
 * style's Tag to the schema column name. Applying styles is wrapped in BeginApplyStyle and
 * EndApplyStyle, which lift the target grid's read-only state only for that span.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PostStyleDialog : StyleDialog
    {
        /// <summary>
        /// Decimal places handed to the base dialog through GetDefaultPlace.
        /// </summary>
        protected static readonly int DEFAULT_PLACE = 4;

        /// <summary>
        /// Grid that styles are read from and written to; _gridManager is the dialog's own grid
        /// that lists the columns.
        /// </summary>
        GridPostManager _gmTargetTable;

        PostTableSchema _schema;

        public PostStyleDialog(GridPostManager gridManager, PostTableSchema schema)
        {
            _gmTargetTable = gridManager;
            _schema = schema;
        }

        protected override int GetTargetColumnCount()
        {
            return _schema.Columns.Length;
        }

        protected override DataTable GetDataTable()
        {
            // Clone copies only the default table's structure, so the result starts with its
            // columns and no rows.
            DataTable dt = GetDtDefault().Clone();

            GridModel model = _gmTargetTable.GetGridModel();

            GridColHiddenCollection gridColHiddenEntries = _gridManager.GetGridModel().ColHiddenEntries;

            // A column is listed only if the schema does not hide it and its index is not among
            // the hidden-column entries.
            foreach(var col in _schema.Columns)
            {
                if(!col.IsHide)
                {
                    int colIndex = ColNameToColIndex(col.Name);
                    GridColHidden gridColHidden = new GridColHidden(colIndex);
                    if(!gridColHiddenEntries.Contains(gridColHidden))
                    {
                        AddRowToDataTable(dt, model, col, colIndex);
                    }                    
                }
            }

            return dt;
        }

        private void AddRowToDataTable(DataTable dt, GridModel modelTarget, PostColumnSchema column, int colIndex)
        {
            GridStyleInfo si = modelTarget.ColStyles[colIndex];

            DataRow row = dt.NewRow();

            row[ID_NAME] = column.Name;
            row[ID_TYPE] = GetTypeName(column);
            row[ID_WIDTH] = modelTarget.ColWidths[colIndex];
            row[ID_ALIGN] = si.HorizontalAlignment;

            if (column.Type == typeof(double))
            {
                FormatName formatName = FormatName.General;
                int place = 0;
                // parseFormat fills the format name and place count from the grid's format string;
                // a negative place count is stored as DBNull, so that cell stays empty.
                parseFormat(si.Format, ref formatName, ref place);

                row[ID_FORMAT] = formatName;

                if (place >= 0)
                {
                    row[ID_PLACE] = place;
                }
                else
                {
                    row[ID_PLACE] = DBNull.Value;
                }
            }
            else
            {
                // Only double columns carry a format and a place count; other types leave both
                // cells empty.
                row[ID_FORMAT] = DBNull.Value;
                row[ID_PLACE] = DBNull.Value;
            }

            dt.Rows.Add(row);
        }

        protected override void InitializeRowStyle(int rowIndex)
        {
            // The dialog row's name cell is looked up in the schema, and rows for hidden schema
            // columns are hidden in the dialog.
            var name = (string)_gridManager.GetDataValue(rowIndex, ID_NAME);
            var column = _schema[name];

            if(column.IsHide)
            {
                _gridManager.ShowHideRow(rowIndex, false);
            }            
        }

        protected override int ColNameToColIndex(string colName)
        {
            int colLastIndex = _gmTargetTable.GetColLastIndex();
            GridModel model = _gmTargetTable.GetGridModel();

            // Scans the target columns from first to last and returns the first whose style Tag
            // equals the name, or -1 when none matches.
            for (int colIndex = _gmTargetTable.GetColFirstIndex(); colIndex <= colLastIndex; colIndex++)
            {
                if (model.ColStyles[colIndex].Tag as string == colName)
                {
                    return colIndex;
                }
            }

            return -1;
        }

        protected override GridStyleInfo GetTargetTableColumnStyle(int colIndex)
        {
            return _gmTargetTable.GetGridModel().ColStyles[colIndex];
        }

        protected override GridStyleInfo GetTargetTableColumnStyle(string colName)
        {
            var colIndex = ColNameToColIndex(colName);
            return _gmTargetTable.GetColumnStyleInfo(colIndex);
        }

        protected override GridModel GetTargetTableModel()
        {
            return _gmTargetTable.GetGridModel();
        }

        protected override int GetDefaultPlace()
        {
            return DEFAULT_PLACE;
        }

        protected override void BeginApplyStyle()
        {
            // Updates are batched and the grid is made writable while styles are applied;
            // EndApplyStyle ends the batch and restores read-only, so the two calls must be
            // paired.
            _gmTargetTable.BeginUpdate();
            _gmTargetTable.SetReadOnly(false);
        }

        protected override void EndApplyStyle()
        {
            _gmTargetTable.EndUpdate();
            _gmTargetTable.SetReadOnly(true);
        }

        private string GetTypeName(PostColumnSchema column)
        {
            // Selectable columns report String whatever their Type, because this test runs first;
            // int and uint map to Integer, double maps to Real, and anything else maps to Unknown.
            if (column is PostSelectableColumnSchema)
                return "String";
            else if( column.Type == typeof(int) || column.Type == typeof(uint) )
                return "Integer";
            else if (column.Type == typeof(double))
                return "Real";
            
            return "Unknown";
        }
    }
}
