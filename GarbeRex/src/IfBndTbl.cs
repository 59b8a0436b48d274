/*
 * Grid controllers for two tabs of a surface-flux load table: one for flux on element sides, one
 * for flux on geometry objects. Each converts a grid DataRow into a T_FSFFL_CS record and back;
 * the element tab fixes the object type to V_ELEM, and the geometry tab reads it from the row.
 * Cell-change handlers refresh the grid so that OnPrepareViewStyleInfo can restyle dependent
 * cells. The PW2 cell is disabled for uniform loads. On the element tab, the Side picker offers
 * triangle or quadrilateral sides based on a 2D-type column that is kept in step with the element
 * ID.
 */
using System;
using System.Data;

using GTS2D_adp;
using gdbAdapter;
using GarbeRex.Properties;

using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    /// <summary>
    /// Element tab controller; each row is a surface-flux record on one side of a mesh element.
    /// </summary>
    public class FSurfaceFluxTableFECtrl : TabbedPreTableCtrl
    {
        public FSurfaceFluxTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Builds the record from a grid row. The element ID and side come from the row, and the
        /// object type is always V_ELEM for this tab. The 2D-type column is display-only and is not
        /// written back.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_FSFFL_CS fsffl = new T_FSFFL_CS();
            fsffl.LsetK = (uint)dr[FSurfaceFluxFETableSchema.STR_LOAD_SET];
            fsffl.nObjectType = CTCtrlElemCurvObjectType.V_ELEM;
            fsffl.nGeomID = (uint)dr[FSurfaceFluxFETableSchema.STR_ELEMENT];
            fsffl.nSide = (int)dr[FSurfaceFluxFETableSchema.STR_SIDE];
            fsffl.nType = (int)dr[FSurfaceFluxFETableSchema.STR_UNIFORM];
            fsffl.dPW1 = (double)dr[FSurfaceFluxFETableSchema.STR_PW1];

            // dPW2 is read only for non-uniform loads. For a uniform row it keeps whatever a newly
            // constructed T_FSFFL_CS holds, so a disabled PW2 cell never reaches the record.
            if (fsffl.nType != CTCtrlUniform.V_UNIFORM)
            {
                fsffl.dPW2 = (double)dr[FSurfaceFluxFETableSchema.STR_PW2];
            }

            return fsffl;
        }

        /// <summary>
        /// Expects aDBdata[0] to be the flux record and aDBdata[1] the element it sits on; if
        /// either is missing or of another type, it returns null and no row is made.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_FSFFL_CS fsffl = aDBdata[0] as T_FSFFL_CS;
            if (fsffl == null)
            {
                return null;
            }
            
            T_ELEM_CS elem = aDBdata[1] as T_ELEM_CS;
            if (elem == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[FSurfaceFluxFETableSchema.STR_KEY] = Key;
            dr[FSurfaceFluxFETableSchema.STR_LOAD_SET] = fsffl.LsetK;
            dr[FSurfaceFluxFETableSchema.STR_ELEMENT] = fsffl.nGeomID;

            // The 2D type is derived from the element's node count, info count and type so the
            // Side cell can choose its list. A result of -1 is stored as DBNull, which later
            // disables the Side cell.
            int cur2DType = CTCtrlElem2DType.Get2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType);
            if (cur2DType == -1)
            {
                dr[FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE] = DBNull.Value;
            }
            else
            {
                dr[FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE] = cur2DType;
            }

            dr[FSurfaceFluxFETableSchema.STR_SIDE] = fsffl.nSide;
            dr[FSurfaceFluxFETableSchema.STR_UNIFORM] = fsffl.nType;
            dr[FSurfaceFluxFETableSchema.STR_PW1] = fsffl.dPW1;
            // PW2 is copied even for uniform loads; the style handler disables that cell rather
            // than clearing it.
            dr[FSurfaceFluxFETableSchema.STR_PW2] = fsffl.dPW2;

            return dr;
        }

        /// <summary>
        /// Keeps the 2D-type cell in step with edits. When the element ID changes, the element is
        /// looked up and its 2D type is written. DBNull is written instead if the value is not a
        /// uint, the lookup fails or the type is -1. The grid is then refreshed so the Side cell
        /// picks up its new list or disabled state.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {

            if (colIndex == NameToModelColIndex(FSurfaceFluxFETableSchema.STR_ELEMENT))
            {
                if (dataValue == DBNull.Value || !(dataValue is UInt32))
                {
                    GridManager.SetDataValue(rowIndex, FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                }
                else
                {
                    uint elemID = (uint)dataValue;
                    DBAdapter dbAdp = DBAdapter.GetDocPoint();
                    T_ELEM_CS elem = new T_ELEM_CS();
                    if (!dbAdp.meshAdapter.GetElem(elemID, elem))
                    {
                        GridManager.SetDataValue(rowIndex, FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                    }
                    else
                    {
                        int cur2DType = CTCtrlElem2DType.Get2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType);
                        if (cur2DType == -1)
                        {
                            GridManager.SetDataValue(rowIndex, FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                        }
                        else
                        {
                            GridManager.SetDataValue(rowIndex, FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE, cur2DType);
                        }
                    }
                }
                GridManager.Refresh();
            }

            // A change to Uniform only needs a repaint, so that the PW2 cell's enabled state is
            // evaluated again.
            if (colIndex == NameToModelColIndex(FSurfaceFluxFETableSchema.STR_UNIFORM))
            {
                GridManager.Refresh();
            }
        }

        /// <summary>
        /// Runs for each cell as the grid paints. Hidden columns are skipped before base styling,
        /// and header rows get only the base style.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }

            base.OnPrepareViewStyleInfo(e);

            int baseRow = GridManager.GetRowHeaderCount();
            if (e.RowIndex >= baseRow)
            {
                if (e.ColIndex == NameToModelColIndex(FSurfaceFluxFETableSchema.STR_SIDE))
                {
                    object elem2DTypeObj = GridManager.GetDataValue(e.RowIndex, FSurfaceFluxFETableSchema.STR_ELEM_2D_TYPE);
                    // Without a known 2D type the side cannot be chosen, so the cell is disabled.
                    if (elem2DTypeObj == DBNull.Value || !(elem2DTypeObj is Int32))
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }

                    int elem2DType = (int)elem2DTypeObj;
                    CTCtrlSide sideCmb = _dicCTCtrl[FSurfaceFluxFETableSchema.STR_SIDE] as CTCtrlSide;

                    // Linear and quadratic triangles use the triangle side list, and quads use the
                    // quad list. Any other 2D type keeps the data source set by the base style.
                    if (elem2DType == CTCtrlElem2DType.V_TRI ||
                        elem2DType == CTCtrlElem2DType.V_Q_TRI)
                    {
                        e.Style.DataSource = sideCmb.DtTri;
                    }
                    else if (elem2DType == CTCtrlElem2DType.V_QUAD ||
                        elem2DType == CTCtrlElem2DType.V_Q_QUAD)
                    {
                        e.Style.DataSource = sideCmb.DtQuad;
                    }
                }

                if (e.ColIndex == NameToModelColIndex(FSurfaceFluxFETableSchema.STR_PW2))
                {
                    object uniformObj = GridManager.GetDataValue(e.RowIndex, FSurfaceFluxFETableSchema.STR_UNIFORM);

                    // If Uniform is empty or not an int, PW2 keeps its base style and stays
                    // editable.
                    if (uniformObj == DBNull.Value || !(uniformObj is Int32))
                    {
                        return;
                    }

                    int uniform = (int)uniformObj;

                    if (uniform == CTCtrlUniform.V_UNIFORM)
                    {
                        SetStyleDisable(e.Style);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Geometry tab controller; the object type has its own column, and there is no side or 2D-type
    /// column.
    /// </summary>
    public class FSurfaceFluxTableGeomCtrl : TabbedPreTableCtrl
    {
        public FSurfaceFluxTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_FSFFL_CS fsffl = new T_FSFFL_CS();
            fsffl.LsetK = (uint)dr[FSurfaceFluxGeomTableSchema.STR_LOAD_SET];
            // Unlike the element tab, the object type is taken from the row, so one record type
            // serves every object type the column allows.
            fsffl.nObjectType = (int)dr[FSurfaceFluxGeomTableSchema.STR_OBJECT_TYPE];
            fsffl.nGeomID = (uint)dr[FSurfaceFluxGeomTableSchema.STR_ID];
            fsffl.nType = (int)dr[FSurfaceFluxGeomTableSchema.STR_UNIFORM];
            fsffl.dPW1 = (double)dr[FSurfaceFluxGeomTableSchema.STR_PW1];

            if (fsffl.nType != CTCtrlUniform.V_UNIFORM)
            {
                fsffl.dPW2 = (double)dr[FSurfaceFluxGeomTableSchema.STR_PW2];
            }

            return fsffl;
        }

        /// <summary>
        /// Needs only aDBdata[0]; no element lookup is made because this tab has no 2D-type column.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_FSFFL_CS fsffl = aDBdata[0] as T_FSFFL_CS;
            if (fsffl == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();
            dr[FSurfaceFluxGeomTableSchema.STR_KEY] = Key;
            dr[FSurfaceFluxGeomTableSchema.STR_LOAD_SET] = fsffl.LsetK;
            dr[FSurfaceFluxGeomTableSchema.STR_ID] = fsffl.nGeomID;
            dr[FSurfaceFluxGeomTableSchema.STR_UNIFORM] = fsffl.nType;
            dr[FSurfaceFluxGeomTableSchema.STR_PW1] = fsffl.dPW1;
            dr[FSurfaceFluxGeomTableSchema.STR_PW2] = fsffl.dPW2;

            return dr;
        }

        /// <summary>
        /// Uniform is the only column that affects other cells here, so only its change triggers a
        /// repaint.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(FSurfaceFluxGeomTableSchema.STR_UNIFORM))
            {
                GridManager.Refresh();
            }
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }

            base.OnPrepareViewStyleInfo(e);

            int baseRow = GridManager.GetRowHeaderCount();
            if (e.RowIndex >= baseRow)
            {
                // Same PW2 rule as the element tab: the cell is disabled when Uniform is V_UNIFORM
                // and left as it is when Uniform is empty or not an int.
                if (e.ColIndex == NameToModelColIndex(FSurfaceFluxGeomTableSchema.STR_PW2))
                {
                    object uniformObj = GridManager.GetDataValue(e.RowIndex, FSurfaceFluxGeomTableSchema.STR_UNIFORM);

                    if (uniformObj == DBNull.Value || !(uniformObj is Int32))
                    {
                        return;
                    }

                    int uniform = (int)uniformObj;

                    if (uniform == CTCtrlUniform.V_UNIFORM)
                    {
                        SetStyleDisable(e.Style);
                    }
                }
            }
        }
    }
}
