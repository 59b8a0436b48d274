/*
 * Edits surface flux boundary entries applied to element sides in a grid, converting each grid row
 * to and from a T_SFFL_CS record. Each row also holds a derived 2D element type. It is read from
 * the element record when rows are loaded and looked up through the mesh adapter when the element
 * cell changes, and it selects which side list the side column offers. The SR value and SR
 * function cells are shown disabled unless the row's Q0 flag is set. Edits to the element or Q0
 * cell refresh the grid so these styles are worked out again.
 */
using System;
using System.Linq;

using gdbAdapter;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    public class SurfaceFluxTableFECtrl : TabbedPreTableCtrl
    {
        public SurfaceFluxTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        #region Abstract Function Implementation

        protected override void InitializeStyle()
        {
            base.InitializeStyle();
            GridManager.GetGridModel().ColWidths[NameToModelColIndex(SurfaceFluxFETableSchema.STR_Q0)] = 100;
        }

        /// <summary>
        /// Each unboxing cast needs the cell to hold exactly the type named, so a DBNull cell or a
        /// different numeric type throws InvalidCastException. The object type is always V_ELEM
        /// here, and the element ID goes into nGeomID.
        /// </summary>
        protected override Object DataRowToDBdata(DataRow dr)
        {
            T_SFFL_CS p = new T_SFFL_CS();

            p.BsetK = (uint) dr[SurfaceFluxFETableSchema.STR_BOUNDARY_SET];
            p.nObjectType = CTCtrlElemCurvObjectType.V_ELEM;
            p.nGeomID = (uint) dr[SurfaceFluxFETableSchema.STR_ELEMENT];
            p.nSide = (int) dr[SurfaceFluxFETableSchema.STR_SIDE];
            p.dValue = (double) dr[SurfaceFluxFETableSchema.STR_VALUE];
            p.SefcK = (uint) dr[SurfaceFluxFETableSchema.STR_FUNCTION];
            p.dSrValue = (double) dr[SurfaceFluxFETableSchema.STR_SR_VALUE];
            p.SrfcK = (uint) dr[SurfaceFluxFETableSchema.STR_SR_FUNCTION];
            p.bQ0 = (bool) dr[SurfaceFluxFETableSchema.STR_Q0];
            return p;
        }
        /// <summary>
        /// Expects the flux record first and the element record second; either one missing its
        /// expected type gives null. When the first entry is a flux record, a second entry must be
        /// present or indexing it throws.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params Object[] aDBdata)
        {
            int baseParamNum = aDBdata.Length;

            T_SFFL_CS pDBdata = aDBdata[0] as T_SFFL_CS;
            if (pDBdata == null)
                return null;

            T_ELEM_CS e = aDBdata[1] as T_ELEM_CS;
            if (e == null)
                return null;

            DataRow dr = _dt.NewRow();

            dr[SurfaceFluxFETableSchema.STR_KEY] = Key;
            dr[SurfaceFluxFETableSchema.STR_BOUNDARY_SET] = pDBdata.BsetK;
            dr[SurfaceFluxFETableSchema.STR_ELEMENT] = pDBdata.nGeomID;
            // The 2D type is derived from the element's node count, info count and stored type. A
            // result of -1 means no known type and is stored as DBNull, which later disables the
            // side cell.
            int nType = CTCtrlElem2DType.Get2DType(e.aNodeK.Count, e.aInfoK.Count, e.nType);
            if (nType == -1)
                dr[SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE] = DBNull.Value;
            else
                dr[SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE] = nType;

            dr[SurfaceFluxFETableSchema.STR_SIDE] = pDBdata.nSide;
            dr[SurfaceFluxFETableSchema.STR_VALUE] = pDBdata.dValue;
            dr[SurfaceFluxFETableSchema.STR_FUNCTION] = pDBdata.SefcK;
            dr[SurfaceFluxFETableSchema.STR_SR_VALUE] = pDBdata.dSrValue;
            dr[SurfaceFluxFETableSchema.STR_SR_FUNCTION] = pDBdata.SrfcK;
            dr[SurfaceFluxFETableSchema.STR_Q0] = pDBdata.bQ0;
            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex,
                                             Object dataValue, string activeText)
        {
            // A value that is not a uint, or an element the mesh adapter cannot find, clears the
            // 2D type to DBNull.
            if (colIndex == NameToModelColIndex(SurfaceFluxFETableSchema.STR_ELEMENT))
            {
                if (dataValue == DBNull.Value || !(dataValue is uint))
                {
                    GridManager.SetDataValue(rowIndex, SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                }
                else
                {
                    uint nElem = (uint)dataValue;
                    DBAdapter db = DBAdapter.GetDocPoint();
                    T_ELEM_CS e = new T_ELEM_CS();
                    if (!db.meshAdapter.GetElem(nElem, e))
                    {
                        GridManager.SetDataValue(rowIndex, SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                    }
                    else
                    {
                        int nType = CTCtrlElem2DType.Get2DType(e.aNodeK.Count, e.aInfoK.Count, e.nType);
                        if (nType == -1)
                            GridManager.SetDataValue(rowIndex, SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                        else
                            GridManager.SetDataValue(rowIndex, SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, nType);
                    }
                }
                // Redrawing lets the side cell pick up the list for the new element type.
                GridManager.Refresh();
            }

            // Q0 decides whether the SR cells are enabled, so the grid is redrawn when it changes.
            if (colIndex == NameToModelColIndex(SurfaceFluxFETableSchema.STR_Q0))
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

            // Only rows at or past the header count are data rows; header rows keep the base
            // style.
            if (e.RowIndex >= nRowHeader)
            {
                if (e.ColIndex == NameToModelColIndex(SurfaceFluxFETableSchema.STR_SIDE))
                {
                    Object o = GridManager.GetDataValue(e.RowIndex, SurfaceFluxFETableSchema.STR_ELEM_2D_TYPE);
                    // Without a known 2D type there is no side list to offer, so the side cell is
                    // disabled.
                    if (o == DBNull.Value || !(o is int))
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }

                    int nType = (int)o;
                    CTCtrlSide side = _dicCTCtrl[SurfaceFluxFETableSchema.STR_SIDE] as CTCtrlSide;
                    // Triangles and quadratic triangles use the triangle side list, and quads and
                    // quadratic quads use the quad list. Any other type leaves the data source as
                    // the base set it.
                    if (nType == CTCtrlElem2DType.V_TRI || nType == CTCtrlElem2DType.V_Q_TRI)
                        e.Style.DataSource = side.DtTri;
                    else if (nType == CTCtrlElem2DType.V_QUAD || nType == CTCtrlElem2DType.V_Q_QUAD)
                        e.Style.DataSource = side.DtQuad;
                }

                if (e.ColIndex == NameToModelColIndex(SurfaceFluxFETableSchema.STR_SR_VALUE) ||
                    e.ColIndex == NameToModelColIndex(SurfaceFluxFETableSchema.STR_SR_FUNCTION))
                {
                    // SR cells are disabled when Q0 is empty, not a bool, or false.
                    Object o = GridManager.GetDataValue(e.RowIndex, SurfaceFluxFETableSchema.STR_Q0);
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
