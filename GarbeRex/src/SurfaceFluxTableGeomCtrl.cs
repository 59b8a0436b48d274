/*
 * Edits surface flux boundary entries applied to geometry objects in a grid, mapping each row to
 * and from a T_SFFL_CS record whose object type and ID come straight from the row. The SR value
 * and SR function cells are shown disabled unless the row's Q0 flag is true. Toggling Q0 refreshes
 * the grid so that styling is applied again.
 */
using System;

using gdbAdapter;
using MAF.UI.Forms.Grid;

using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    public class SurfaceFluxTableGeomCtrl : TabbedPreTableCtrl
    {
        public SurfaceFluxTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        #region Abstract Function Implementation

        protected override void InitializeStyle()
        {
            base.InitializeStyle();
            GridManager.GetGridModel().ColWidths[NameToModelColIndex(SurfaceFluxGeomTableSchema.STR_Q0)] = 100;
        }

        /// <summary>
        /// Unlike the element table, the object type is read from the row and no side is stored.
        /// Cells must hold exactly the types cast here, or unboxing throws InvalidCastException.
        /// </summary>
        protected override Object DataRowToDBdata(DataRow dr)
        {
            T_SFFL_CS p = new T_SFFL_CS();

            p.BsetK = (uint)dr[SurfaceFluxGeomTableSchema.STR_BOUNDARY_SET];
            p.nObjectType = (int)dr[SurfaceFluxGeomTableSchema.STR_OBJECT_TYPE];
            p.nGeomID = (uint)dr[SurfaceFluxGeomTableSchema.STR_ID];
            p.dValue = (double)dr[SurfaceFluxGeomTableSchema.STR_VALUE];
            p.SefcK = (uint)dr[SurfaceFluxGeomTableSchema.STR_FUNCTION];
            p.dSrValue = (double)dr[SurfaceFluxGeomTableSchema.STR_SR_VALUE];
            p.SrfcK = (uint)dr[SurfaceFluxGeomTableSchema.STR_SR_FUNCTION];
            p.bQ0 = (bool)dr[SurfaceFluxGeomTableSchema.STR_Q0];
            return p;
        }
        /// <summary>
        /// Only the first entry is read; if it is not a flux record, the result is null and no row
        /// is created.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params Object[] aDBdata)
        {
            T_SFFL_CS pDBdata = aDBdata[0] as T_SFFL_CS;
            if (pDBdata == null)
                return null;

            DataRow dr = _dt.NewRow();

            dr[SurfaceFluxGeomTableSchema.STR_KEY] = Key;
            dr[SurfaceFluxGeomTableSchema.STR_BOUNDARY_SET] = pDBdata.BsetK;
            dr[SurfaceFluxGeomTableSchema.STR_ID] = pDBdata.nGeomID;
            dr[SurfaceFluxGeomTableSchema.STR_VALUE] = pDBdata.dValue;
            dr[SurfaceFluxGeomTableSchema.STR_FUNCTION] = pDBdata.SefcK;
            dr[SurfaceFluxGeomTableSchema.STR_SR_VALUE] = pDBdata.dSrValue;
            dr[SurfaceFluxGeomTableSchema.STR_SR_FUNCTION] = pDBdata.SrfcK;
            dr[SurfaceFluxGeomTableSchema.STR_Q0] = pDBdata.bQ0;
            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex,
                                             Object dataValue, string activeText)
        {
            // Q0 decides whether the SR cells are enabled, so the grid is redrawn after it
            // changes.
            if (colIndex == NameToModelColIndex(SurfaceFluxGeomTableSchema.STR_Q0))
            {
                GridManager.Refresh();
            }
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns skip all styling, base styling included.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);
            int nRowHeader = GridManager.GetRowHeaderCount();

            if (e.RowIndex >= nRowHeader)
            {
                // Disabled when Q0 is empty, not a bool, or false; enabled cells keep the base
                // style.
                if (e.ColIndex == NameToModelColIndex(SurfaceFluxGeomTableSchema.STR_SR_VALUE) ||
                    e.ColIndex == NameToModelColIndex(SurfaceFluxGeomTableSchema.STR_SR_FUNCTION))
                {
                    Object o = GridManager.GetDataValue(e.RowIndex, SurfaceFluxGeomTableSchema.STR_Q0);
                    if (o == DBNull.Value || !(o is bool))
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }

                    bool bQ0 = (bool)o;
                    if (!bQ0)
                    {
                        SetStyleDisable(e.Style);
                    }
                }
            }
        }
    }
        #endregion
}
