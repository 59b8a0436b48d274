/*
 * Converts between grid rows of the FE nodal load tab and T_PNLD_CS records, using the column
 * names defined in NodalLoadFETableSchema.
 */
using System;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;
using System.Data;

namespace GarbeRex
{
    public class NodalLoadTableFECtrl : TabbedPreTableCtrl
    {
        public NodalLoadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {

        }

        /// <summary>
        /// The object type is always set to V_NODE because the FE layout has no object type column,
        /// and the node column fills nGeomID. Each cell is unboxed to its exact type, so a DBNull
        /// or a value of another type throws InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_PNLD_CS pnld = new T_PNLD_CS();
            pnld.LsetK = (UInt32)dr[NodalLoadFETableSchema.STR_LOAD_SET];
            pnld.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            pnld.nGeomID = (UInt32)dr[NodalLoadFETableSchema.STR_NODE];
            pnld.dFX = (Double)dr[NodalLoadFETableSchema.STR_FX];
            pnld.dFZ = (Double)dr[NodalLoadFETableSchema.STR_FZ];
            pnld.dMY = (Double)dr[NodalLoadFETableSchema.STR_MY];
            pnld.BaseFuncK = (UInt32)dr[NodalLoadFETableSchema.STR_FUNCTION];
            return pnld;
        }

        /// <summary>
        /// Only the first argument is used: a null or non-T_PNLD_CS value returns null, and an
        /// empty argument list throws IndexOutOfRangeException. nObjectType is not written, since
        /// this layout has no column for it.
        /// </summary>
        public override DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            T_PNLD_CS pnld = aDBdata[0] as T_PNLD_CS;
            if (pnld == null) return null;

            DataRow dr = _dt.NewRow();
            dr[NodalLoadFETableSchema.STR_KEY] = Key;
            dr[NodalLoadFETableSchema.STR_LOAD_SET] = pnld.LsetK;
            dr[NodalLoadFETableSchema.STR_NODE] = pnld.nGeomID;
            dr[NodalLoadFETableSchema.STR_FX] = pnld.dFX;
            dr[NodalLoadFETableSchema.STR_FZ] = pnld.dFZ;
            dr[NodalLoadFETableSchema.STR_MY] = pnld.dMY;
            dr[NodalLoadFETableSchema.STR_FUNCTION] = pnld.BaseFuncK;

            return dr;
        }
    }
}
