/*
 * Edits pressure loads that are placed on geometry objects, in a tabbed grid. DataRowToDBdata
 * builds a pressure record whose object type and ID are read from the row. DBDataToDataRow copies
 * a pressure record back into a new row. A change to the Uniform column triggers a redraw, and
 * while the grid is drawn the P2 cell is disabled for uniform loads. No element lookup or side
 * column is involved here.
 */
using System;
using System.Data;

using MAF.UI.Forms.Grid;
using BCGSoft.Controls;

using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    public class PressureLoadTableGeomCtrl : TabbedPreTableCtrl
    {
        public PressureLoadTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        protected override object DataRowToDBdata(DataRow dr)
        {
            // Fields are read with direct unboxing casts, so each cell must hold exactly the type
            // cast to; DBNull or another type throws.
            gdbAdapter.T_PRES_CS tPresCS = new gdbAdapter.T_PRES_CS();

            tPresCS.LsetK = (uint)dr[PressureLoadGeomTableSchema.STR_LOAD_SET];

            // Unlike the element table, the object type comes from the row, so one grid can hold
            // loads on different kinds of objects.
            tPresCS.nObjectType = (int)dr[PressureLoadGeomTableSchema.STR_OBJECT_TYPE];
            tPresCS.nGeomID = (uint)dr[PressureLoadGeomTableSchema.STR_ID];

            tPresCS.nDir = (int)dr[PressureLoadGeomTableSchema.STR_DIRECTION];
            tPresCS.nLoadType = (int)dr[PressureLoadGeomTableSchema.STR_UNIFORM];

            tPresCS.dP1 = (double)dr[PressureLoadGeomTableSchema.STR_P1];
            // P2 is read only for non-uniform loads; for uniform loads it keeps the value the new
            // record started with.
            if (tPresCS.nLoadType != CTCtrlUniform.V_UNIFORM)
            {
                tPresCS.dP2 = (double)dr[PressureLoadGeomTableSchema.STR_P2];
            }

            tPresCS.BaseFuncK = (uint)dr[PressureLoadGeomTableSchema.STR_FUNCTION];

            return (tPresCS);
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only aDBdata[0] is used; a non-pressure first argument returns null, and an empty
            // array throws.
            gdbAdapter.T_PRES_CS tPresCS = aDBdata[0] as gdbAdapter.T_PRES_CS;
            if (tPresCS == null)
                return null;

            DataRow r = _dt.NewRow();
            r[PressureLoadGeomTableSchema.STR_KEY] = Key;

            r[PressureLoadGeomTableSchema.STR_LOAD_SET] = tPresCS.LsetK;
            r[PressureLoadGeomTableSchema.STR_ID] = tPresCS.nGeomID;

            r[PressureLoadGeomTableSchema.STR_DIRECTION] = tPresCS.nDir;
            r[PressureLoadGeomTableSchema.STR_UNIFORM] = tPresCS.nLoadType;

            r[PressureLoadGeomTableSchema.STR_P1] = tPresCS.dP1;
            r[PressureLoadGeomTableSchema.STR_P2] = tPresCS.dP2;

            r[PressureLoadGeomTableSchema.STR_FUNCTION] = tPresCS.BaseFuncK;

            return r;
        }

		#region Event

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Only Uniform changes need a redraw here, so the P2 enable state is updated.
            if (colIndex == this.NameToModelColIndex(PressureLoadGeomTableSchema.STR_UNIFORM))
            {
                this.GridManager.Refresh();
            }
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns skip all styling; for visible ones the base style is applied first so
            // the P2 check can override it.
            if (GridManager.GetGridModel().HideCols[e.ColIndex] == true)
                return;
            base.OnPrepareViewStyleInfo(e);

            int hCount = GridManager.GetRowHeaderCount();
            //Header Check
            if (e.RowIndex >= hCount)
            {
                // P2 is disabled when Uniform holds the uniform value. An empty or non-int Uniform
                // cell leaves the base style.
                if (e.ColIndex == NameToModelColIndex(PressureLoadGeomTableSchema.STR_P2))
                {
                    object o = this.GridManager.GetDataValue(e.RowIndex, PressureLoadGeomTableSchema.STR_UNIFORM);
                    if (o == DBNull.Value || !(o is int))
                    {
                        return;
                    }
                    else
                    {
                        int CtrlType = (int)o;
                        if (CtrlType == CTCtrlUniform.V_UNIFORM)
                        {
                            SetStyleDisable(e.Style);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
