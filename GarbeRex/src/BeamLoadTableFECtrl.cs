/*
 * Converts beam load FE rows between grid DataRows and T_LBLD_CS records, and limits the direction
 * combo in each row to the choices that fit the row's load type. DataRowToDBdata and
 * DBDataToDataRow are near inverses that address every column by its schema name; DBDataToDataRow
 * adds the key, and DataRowToDBdata fixes nValueOpt to 0. OnCellChanged redraws the grid after a
 * direction edit. OnPrepareViewStyleInfo then picks the force or moment list for each direction
 * cell from the CTCtrlLbldDirection control registered for that column.
 */
using System;

//.Net Framework
using System.Resources;
using System.Data;
//Syncfusion
using Syncfusion.Windows.Forms.Grid;
//GTS
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class BeamLoadTableFECtrl : TabbedPreTableCtrl
    {
        public BeamLoadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema,
                                   MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        /// <summary>
        /// Unboxes each cell with a direct cast, so every cell must already hold exactly uint, int,
        /// bool or double; a DBNull or any other boxed type throws InvalidCastException. The key
        /// column is not read.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_LBLD_CS DBdata = new T_LBLD_CS();

            DBdata.LsetK = (uint)dr[BeamLoadFETableSchema.STR_LOAD_SET];
            DBdata.ElemK = (uint)dr[BeamLoadFETableSchema.STR_ELEMENT];
            DBdata.nForceMoment = (int)dr[BeamLoadFETableSchema.STR_LOAD_TYPE];
            DBdata.nDistConcent = (int)dr[BeamLoadFETableSchema.STR_LOADING_TYPE];
            DBdata.nDir = (int)dr[BeamLoadFETableSchema.STR_DIRECTION];
            DBdata.bProj = (bool)dr[BeamLoadFETableSchema.STR_PROJECTION];
            DBdata.x1 = (double)dr[BeamLoadFETableSchema.STR_X1];
            DBdata.x2 = (double)dr[BeamLoadFETableSchema.STR_X2];
            DBdata.w1 = (double)dr[BeamLoadFETableSchema.STR_P1];
            DBdata.w2 = (double)dr[BeamLoadFETableSchema.STR_P2];
            // nValueOpt has no grid column, so it is always written as 0.
            DBdata.nValueOpt = 0;

            return (object)DBdata;
        }

        /// <summary>
        /// Only aDBdata[0] is read. The method returns null when that entry is not a T_LBLD_CS.
        /// nValueOpt is not copied back into the row.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_LBLD_CS temp = aDBdata[0] as T_LBLD_CS;
            if (temp == null)
            {
                return null;//ERROR
            }

            // The row only takes its columns from _dt; it is not added to _dt here.
            DataRow dr = _dt.NewRow();

            dr[BeamLoadFETableSchema.STR_KEY] = Key;
            dr[BeamLoadFETableSchema.STR_LOAD_SET] = temp.LsetK;
            dr[BeamLoadFETableSchema.STR_ELEMENT] = temp.ElemK;
            dr[BeamLoadFETableSchema.STR_LOAD_TYPE] = temp.nForceMoment;
            dr[BeamLoadFETableSchema.STR_LOADING_TYPE] = temp.nDistConcent;
            dr[BeamLoadFETableSchema.STR_DIRECTION] = temp.nDir;
            dr[BeamLoadFETableSchema.STR_PROJECTION] = temp.bProj;
            dr[BeamLoadFETableSchema.STR_X1] = temp.x1;
            dr[BeamLoadFETableSchema.STR_X2] = temp.x2;
            dr[BeamLoadFETableSchema.STR_P1] = temp.w1;
            dr[BeamLoadFETableSchema.STR_P2] = temp.w2;

            return dr;
        }

        /// <summary>
        /// Only edits to the direction column trigger a refresh; edits to any other column are
        /// ignored here.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            //Direction Combo Ctrl
            if(colIndex == NameToModelColIndex(BeamLoadFETableSchema.STR_DIRECTION))
            {
                GridManager.Refresh();
            }
            
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {

            // Hidden columns return before the base styling runs.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }

            base.OnPrepareViewStyleInfo(e);

            int headerCount = GridManager.GetRowHeaderCount();

            // Only data rows below the header rows get per-row direction lists.
            if (e.RowIndex >= headerCount)
            {
                if (e.ColIndex == NameToModelColIndex(BeamLoadFETableSchema.STR_DIRECTION))
                {
                    object dtLoadType = GridManager.GetDataValue(e.RowIndex, BeamLoadFETableSchema.STR_LOAD_TYPE);
                    // With no integer load type there is no list to choose from, so the direction
                    // cell is disabled.
                    if (dtLoadType is DBNull || (dtLoadType is int) == false)
                    {
                        SetStyleDisable(e.Style);
                    }
                    else
                    {
                            int nLoadType = (int)dtLoadType;
                            // Relies on the control stored under the direction column name being a
                            // CTCtrlLbldDirection whose Initialize has already built both tables.
                            CTCtrlLbldDirection stDirection = _dicCTCtrl[BeamLoadFETableSchema.STR_DIRECTION] as CTCtrlLbldDirection;
                            //Force
                            if (nLoadType == CTCtrlLbldLoadType.V_FORCE)
                            {
                                // Example: a load type of 0 (V_FORCE) gets the four-entry force
                                // list and 1 (V_MOMENT) gets the one-entry moment list. Any other
                                // integer keeps whatever data source the base styling set.
                                e.Style.DataSource = stDirection.DtForce;
                            }
                            //Moment
                            else if (nLoadType == CTCtrlLbldLoadType.V_MOMENT)
                            {
                                e.Style.DataSource = stDirection.DtMoment;
                            }
                    }
                }
            }
        }
    }
}
