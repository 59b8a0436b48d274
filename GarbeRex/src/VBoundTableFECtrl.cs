/*
 * Grid control for a pre-processing tab that edits T_VBUD_CS boundary records on element sides. It
 * converts rows to records and back, storing sides counted from 0 but showing them counted from 1.
 * Input type 1 is treated as a mode where density and the two velocities are not entered: such
 * rows show those values as 0.0 and their cells are drawn disabled. Changing the input type resets
 * the three values.
 */
using System;
using System.Data;

using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    public class VBoundTableFECtrl : TabbedPreTableCtrl
    {
        //===============================
        //  Constructor
        //===============================
        public VBoundTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override void InitializeStyle()
        {
            base.InitializeStyle();
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            // The casts expect uint in Boundary Set, Elem, Side, BType and IType and double in the
            // three property cells; a DBNull cell throws on unboxing.
            gdbAdapter.T_VBUD_CS cs = new gdbAdapter.T_VBUD_CS();

            cs.BsetK = (uint)dr[VBoundFETableSchema.STR_BOUNDARY_SET];
            cs.ElemK = (uint)dr[VBoundFETableSchema.STR_ELEM];
            // Sides are shown from 1 and stored from 0: a row side of 3 is stored as 2.
            cs.nSide = (uint)dr[VBoundFETableSchema.STR_SIDE] - 1u;
            cs.nBType = (uint)dr[VBoundFETableSchema.STR_BTYPE];
            cs.nInputType = (uint)dr[VBoundFETableSchema.STR_ITYPE];
            cs.dDensity = (double)dr[VBoundFETableSchema.STR_DENSITY];
            cs.dVelP = (double)dr[VBoundFETableSchema.STR_VELP];
            cs.dVelS = (double)dr[VBoundFETableSchema.STR_VELS];

            return cs;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            gdbAdapter.T_VBUD_CS cs = aDBdata[0] as gdbAdapter.T_VBUD_CS;
            if (cs == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();

            dr[VBoundFETableSchema.STR_KEY] = Key;

            dr[VBoundFETableSchema.STR_BOUNDARY_SET] = cs.BsetK;
            dr[VBoundFETableSchema.STR_ELEM] = cs.ElemK;
            dr[VBoundFETableSchema.STR_SIDE] = cs.nSide + 1u;
            dr[VBoundFETableSchema.STR_BTYPE] = cs.nBType;
            dr[VBoundFETableSchema.STR_ITYPE] = cs.nInputType;

            // For input type 1 the stored density and velocities are shown as 0.0; any other type
            // shows them as stored.
            bool isAutoInput = (cs.nInputType == 1u);
            dr[VBoundFETableSchema.STR_DENSITY] = isAutoInput ? 0.0 : cs.dDensity;
            dr[VBoundFETableSchema.STR_VELP] = isAutoInput ? 0.0 : cs.dVelP;
            dr[VBoundFETableSchema.STR_VELS] = isAutoInput ? 0.0 : cs.dVelS;

            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Only edits in the IType column trigger the reset, and any new input type value
            // triggers it.
            if (colIndex != NameToModelColIndex(VBoundFETableSchema.STR_ITYPE))
            {
                return;
            }

            // The three property cells are reset to 0.0, the value DBDataToDataRow shows for input
            // type 1 (where they are drawn disabled and empty); the columns take no empty value.
            object propertyValue = 0.0;

            GridManager.SetDataValue(rowIndex, VBoundFETableSchema.STR_DENSITY, propertyValue);
            GridManager.SetDataValue(rowIndex, VBoundFETableSchema.STR_VELP, propertyValue);
            GridManager.SetDataValue(rowIndex, VBoundFETableSchema.STR_VELS, propertyValue);

            GridManager.Refresh();
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns are skipped before the base styling runs.
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }

            base.OnPrepareViewStyleInfo(e);

            int rowHeaderCount = GridManager.GetRowHeaderCount();
            // Header rows hold no data and keep the base style.
            if (e.RowIndex < rowHeaderCount)
            {
                return;
            }

            object inputTypeValue = GridManager.GetDataValue(e.RowIndex, VBoundFETableSchema.STR_ITYPE);
            // A row whose input type is not a uint, such as a DBNull cell, keeps the base style.
            if (inputTypeValue == DBNull.Value || !(inputTypeValue is uint))
            {
                return;
            }

            uint inputType = (uint)inputTypeValue;
            if (inputType != 1u)
            {
                return;
            }

            // Only the three property cells of an input type 1 row are disabled; the row's other
            // columns keep the base style.
            if (e.ColIndex == NameToModelColIndex(VBoundFETableSchema.STR_DENSITY)
                || e.ColIndex == NameToModelColIndex(VBoundFETableSchema.STR_VELP)
                || e.ColIndex == NameToModelColIndex(VBoundFETableSchema.STR_VELS))
            {
                SetStyleDisable(e.Style);
            }
        }
    }
}
