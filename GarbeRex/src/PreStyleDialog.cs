/*
 * Builds and applies the column style settings of a pre-processing grid through the shared style
 * dialog base. The dialog holds the target grid manager and its table schema. GetDataTable
 * produces one settings row per schema column, with name, type label, width, alignment, and number
 * format and decimal places for double columns. The other overrides give the base access to the
 * target grid's column indices, styles and model. BeginApplyStyle and EndApplyStyle bracket a
 * batch of changes with BeginUpdate and EndUpdate on that grid.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Data;

using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PreStyleDialog : StyleDialog
    {
        #region Fields (3) 

        private GridPreManager _gmTargetTable;
        private PreTableSchema _schema;
        /// <summary>
        /// This is the number of decimal places returned as the default by GetDefaultPlace.
        /// </summary>
        protected static readonly int DEFAULT_PLACE = 4;

        #endregion Fields 

        #region Constructors (1) 

        public PreStyleDialog(GridPreManager gridManager, PreTableSchema schema)
        {
            _gmTargetTable = gridManager;
            _schema = schema;
        }

        #endregion Constructors 

        #region Methods (11) 

        /// <summary>
        /// One settings row is produced per schema column.
        /// </summary>
        protected override int GetTargetColumnCount()
        {
            return _schema.Columns.Length;
        }

        /// <summary>
        /// The target data table's columns must line up by position with the schema columns,
        /// because column i of each is read together. The format and place values start at General
        /// and 0 and are passed by reference into the format parsing for every double column.
        /// </summary>
        protected override DataTable GetDataTable()
        {
            DataTable dt = GetDtDefault().Clone();


            DataRow newRow;

            DataTable dtTableCtrlTable = _gmTargetTable.GetDataTable();

            Syncfusion.Windows.Forms.Grid.GridModel sfModel = _gmTargetTable.GetGridModel();

            int nTargetColCnt = GetTargetColumnCount();

            FormatName formatName = FormatName.General;
            int nPlace = 0;

            for (int i = 0; i < nTargetColCnt; ++i)
            {
                PreColumnSchema preSchema = _schema.Columns[i];
                DataColumn col = dtTableCtrlTable.Columns[i];
                GridStyleInfo info = _gmTargetTable.GetInternalColumnStyleInfo(preSchema.Name);

                newRow = dt.NewRow();
                {
                    newRow[ID_NAME] = preSchema.Name;
                    
                    // Columns that have a cell-type control factory are labeled as strings
                    // whatever their data type.
                    newRow[ID_TYPE] = GetTypeName(preSchema.Type, (preSchema.CreateCellTypeCtrl != null));

                    // Set width
                    newRow[ID_WIDTH] = sfModel.ColWidths[preSchema.Name];
                    // Set align
                    newRow[ID_ALIGN] = info.HorizontalAlignment;

                    // Only double columns get a number format. A negative place count from parsing
                    // is stored as a database null, and every other column stores null for both
                    // format and place.
                    if (col.DataType == typeof(double))
                    {
                        parseFormat(info.Format, ref formatName, ref nPlace);
                        newRow[ID_FORMAT] = formatName;

                        if (nPlace >= 0)
                        {
                            newRow[ID_PLACE] = nPlace;
                        }
                        else
                        {
                            newRow[ID_PLACE] = System.DBNull.Value;
                        }
                    }
                    else
                    {
                        newRow[ID_FORMAT] = System.DBNull.Value;
                        newRow[ID_PLACE] = System.DBNull.Value;

                    }
                }
                dt.Rows.Add(newRow);
            }

            return dt;
        }

        /// <summary>
        /// _gridManager is the dialog's own settings grid, not the target table. A settings row is
        /// hidden when the schema marks its column as hidden.
        /// </summary>
        protected override void InitializeRowStyle(int rowIndex)
        {
            String colName = (String)_gridManager.GetDataValue(rowIndex, ID_NAME);
            if (_schema[colName].IsHide)
            {
                _gridManager.ShowHideRow(rowIndex, false);
            }


        }

        protected override int ColNameToColIndex(string colName)
        {
            return _gmTargetTable.ColNameToColIndex(colName);
        }

        /// <summary>
        /// The incoming grid column index is shifted by the target's first column index to get the
        /// internal index used for style lookup.
        /// </summary>
        protected override GridStyleInfo GetTargetTableColumnStyle(int colIndex)
        {
            return _gmTargetTable.GetInternalColumnStyleInfo(colIndex - _gmTargetTable.GetColFirstIndex());
        }

        protected override GridStyleInfo GetTargetTableColumnStyle(string colName)
        {
            return _gmTargetTable.GetInternalColumnStyleInfo(colName);
        }

        protected override GridModel GetTargetTableModel()
        {
            return _gmTargetTable.GetGridModel();
        }


        protected override int GetDefaultPlace()
        {
            return DEFAULT_PLACE;
        }

        /// <summary>
        /// The checks run in order: string type or any cell-type control gives "String", int or
        /// uint gives "Integer", double gives "Real", and anything else gives "Unknown".
        /// </summary>
        private string GetTypeName(Type type, bool cellType)
        {
            if (type == typeof(string))
                return "String";

            if (cellType)
                return "String";

            if (type == typeof(int) || type == typeof(uint))
                return "Integer";

            if (type == typeof(double))
                return "Real";

            return "Unknown";
        }

        /// <summary>
        /// BeginUpdate here and EndUpdate below bracket a style apply on the target grid, so the
        /// two must be called as a pair.
        /// </summary>
        protected override void BeginApplyStyle()
        {
            _gmTargetTable.BeginUpdate();
        }
        protected override void EndApplyStyle()
        {
            _gmTargetTable.EndUpdate();
        }
        #endregion Methods
    }
}
