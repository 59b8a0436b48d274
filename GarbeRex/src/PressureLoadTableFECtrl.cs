/*
 * Edits pressure loads that are applied to mesh elements, in a tabbed grid. DataRowToDBdata turns
 * a grid row into a pressure record whose object type is always element. DBDataToDataRow does the
 * reverse and also fills a hidden 2D-element-type column worked out from the element's node count,
 * info count and type. When the element cell changes, that type column is recomputed and the grid
 * is refreshed. When rows are drawn, the type value decides the Side drop-down list and whether
 * Side is disabled, and the Uniform value decides whether P2 is disabled.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BCGSoft.Controls;

using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

using GTS2D_adp;

namespace GarbeRex
{
    public class PressureLoadTableFECtrl : TabbedPreTableCtrl
    {
        public PressureLoadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        protected override object DataRowToDBdata(DataRow dr)
        {
            // Each field is read with a direct unboxing cast, so the cell must hold exactly a
            // uint, int or double as written. A DBNull cell or any other type makes the cast
            // throw.
            gdbAdapter.T_PRES_CS tPresCS = new gdbAdapter.T_PRES_CS();

            tPresCS.LsetK = (uint)dr[PressureLoadFETableSchema.STR_LOAD_SET];

            // The object type is fixed to element here rather than read from the row, because this
            // grid only holds element pressure loads.
            tPresCS.nObjectType = CTCtrlElemCurvObjectType.V_ELEM;
            tPresCS.nGeomID = (uint)dr[PressureLoadFETableSchema.STR_ELEMENT];
            tPresCS.nSide = (int)dr[PressureLoadFETableSchema.STR_SIDE];

            tPresCS.nDir = (int)dr[PressureLoadFETableSchema.STR_DIRECTION];
            tPresCS.nLoadType = (int)dr[PressureLoadFETableSchema.STR_UNIFORM];

            tPresCS.dP1 = (double)dr[PressureLoadFETableSchema.STR_P1];
            // P2 is read only for non-uniform loads; for uniform loads it keeps whatever value the
            // new record was created with.
            if (tPresCS.nLoadType != CTCtrlUniform.V_UNIFORM)
            {
                tPresCS.dP2 = (double)dr[PressureLoadFETableSchema.STR_P2];
            }

            tPresCS.BaseFuncK = (uint)dr[PressureLoadFETableSchema.STR_FUNCTION];
            return tPresCS;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // aDBdata[0] must be the pressure record and aDBdata[1] its element. If either has the
            // wrong type, null is returned; fewer than two arguments throws an index exception.
            int DataTypeCount = aDBdata.Length;

            gdbAdapter.T_PRES_CS tPresCS = aDBdata[0] as gdbAdapter.T_PRES_CS;
            if (tPresCS == null)
                return null;

            gdbAdapter.T_ELEM_CS tElemCS = aDBdata[1] as gdbAdapter.T_ELEM_CS;
            if (tElemCS == null)
                return null;

            // NewRow builds a row with this table's columns but does not add it; the caller
            // decides whether to add it.
            DataRow r = _dt.NewRow();
            r[PressureLoadFETableSchema.STR_KEY] = Key;

            r[PressureLoadFETableSchema.STR_LOAD_SET] = tPresCS.LsetK;
            r[PressureLoadFETableSchema.STR_ELEMENT] = tPresCS.nGeomID;

            // Get2DType returns -1 when the node count, info count and type match no known 2D
            // element. That case is stored as DBNull, which later disables the Side cell.
            int Type2D = CTCtrlElem2DType.Get2DType(tElemCS.aNodeK.Count, tElemCS.aInfoK.Count, tElemCS.nType);
            if(Type2D == -1)
                r[PressureLoadFETableSchema.STR_ELEM_2D_TYPE] = DBNull.Value;
            else
                r[PressureLoadFETableSchema.STR_ELEM_2D_TYPE] = Type2D;

            r[PressureLoadFETableSchema.STR_SIDE] = tPresCS.nSide;

            r[PressureLoadFETableSchema.STR_DIRECTION] = tPresCS.nDir;
            r[PressureLoadFETableSchema.STR_UNIFORM] = tPresCS.nLoadType;

            r[PressureLoadFETableSchema.STR_P1] = tPresCS.dP1;
            // P2 is copied even for uniform loads, where its cell is only shown disabled.
            r[PressureLoadFETableSchema.STR_P2] = tPresCS.dP2;

            r[PressureLoadFETableSchema.STR_FUNCTION] = tPresCS.BaseFuncK;

            return r;
        }

		#region Event

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Changing the element recomputes the hidden 2D type column in the same way
            // DBDataToDataRow does. The column is cleared to DBNull if the cell is emptied, if the
            // element is not found, or if its type is unknown.
            if (colIndex == this.NameToModelColIndex(PressureLoadFETableSchema.STR_ELEMENT))
            {
                if (dataValue == DBNull.Value)
                {
                    this.GridManager.SetDataValue(rowIndex, PressureLoadFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                }
                else
                {
                    uint ElemK = (uint)dataValue;
                    DBAdapter DBAP = DBAdapter.GetDocPoint();

                    gdbAdapter.T_ELEM_CS tElemCS = new gdbAdapter.T_ELEM_CS();
                    if (DBAP.meshAdapter.GetElem(ElemK, tElemCS) == false)
                    {
                        this.GridManager.SetDataValue(rowIndex, PressureLoadFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                    }
                    else
                    {
                        int Type2D = CTCtrlElem2DType.Get2DType(tElemCS.aNodeK.Count, tElemCS.aInfoK.Count, tElemCS.nType);
                        if (Type2D == -1)
                        {
                            this.GridManager.SetDataValue(rowIndex, PressureLoadFETableSchema.STR_ELEM_2D_TYPE, DBNull.Value);
                        }
                        else
                        {
                            this.GridManager.SetDataValue(rowIndex, PressureLoadFETableSchema.STR_ELEM_2D_TYPE, Type2D);
                        }
                    }
                }
                // Refreshing redraws the row so the Side cell picks up the new type's drop-down
                // list or disabled state.
                this.GridManager.Refresh();
            }
            else if (colIndex == this.NameToModelColIndex(PressureLoadFETableSchema.STR_UNIFORM))
            {
                // A Uniform change only needs a redraw, because the P2 enable state is decided
                // while the row is drawn.
                this.GridManager.Refresh();
            }            
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns are returned before the base styling runs; the base runs first for
            // visible columns so the checks below can override its style.
            if (GridManager.GetGridModel().HideCols[e.ColIndex] == true)
                return;
            base.OnPrepareViewStyleInfo(e);

            int hCount = GridManager.GetRowHeaderCount();
            // Rows below the header count are data rows; header rows keep the base style.
            if (e.RowIndex >= hCount)
            {
                if (e.ColIndex == NameToModelColIndex(PressureLoadFETableSchema.STR_SIDE))
                {
                    object o = this.GridManager.GetDataValue(e.RowIndex, PressureLoadFETableSchema.STR_ELEM_2D_TYPE);
                    // Without an int 2D type, Side has no valid list and is disabled.
                    if (o == DBNull.Value || !(o is int))
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }
                    else
                    {
                        int Type2D = (int)o;
                        CTCtrlSide ctrl = _dicCTCtrl[PressureLoadFETableSchema.STR_SIDE] as CTCtrlSide;
                        // Linear and quadratic triangles share the triangle side list, and linear
                        // and quadratic quads share the quad list; any other type keeps the base
                        // style.
                        if (Type2D == CTCtrlElem2DType.V_TRI || Type2D == CTCtrlElem2DType.V_Q_TRI)
                        {
                            e.Style.DataSource = ctrl.DtTri;
                            return;
                        }
                        else if (Type2D == CTCtrlElem2DType.V_QUAD || Type2D == CTCtrlElem2DType.V_Q_QUAD)
                        {
                            e.Style.DataSource = ctrl.DtQuad;
                            return;
                        }
                    }
                }
                else if (e.ColIndex == NameToModelColIndex(PressureLoadFETableSchema.STR_P2))
                {
                    // P2 is disabled only when the load is uniform; if Uniform is empty or not an
                    // int, the cell keeps the base style.
                    object o = this.GridManager.GetDataValue(e.RowIndex, PressureLoadFETableSchema.STR_UNIFORM);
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
