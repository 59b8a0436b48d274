/*
 * Converts between grid rows of the geometry nodal load tab and T_PNLD_CS records, using the
 * column names defined in NodalLoadGeomTableSchema.
 */
using System;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;
using System.Data;

namespace GarbeRex
{
    public class NodalLoadTableGeomCtrl : TabbedPreTableCtrl
    {
        public NodalLoadTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table) :
            base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Unlike the FE control, this reads nObjectType from the row's Int32 object type column,
        /// and the ID column fills nGeomID. Cells are unboxed to exact types, so a DBNull or a
        /// mismatched type throws InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_PNLD_CS pnld = new T_PNLD_CS();
            pnld.LsetK = (UInt32)dr[NodalLoadGeomTableSchema.STR_LOAD_SET];
            pnld.nObjectType = (Int32)dr[NodalLoadGeomTableSchema.STR_OBJECT_TYPE];
            pnld.nGeomID = (UInt32)dr[NodalLoadGeomTableSchema.STR_ID];
            pnld.dFX = (Double)dr[NodalLoadGeomTableSchema.STR_FX];
            pnld.dFZ = (Double)dr[NodalLoadGeomTableSchema.STR_FZ];
            pnld.dMY = (Double)dr[NodalLoadGeomTableSchema.STR_MY];
            pnld.BaseFuncK = (UInt32)dr[NodalLoadGeomTableSchema.STR_FUNCTION];
            return pnld;
        }

        /// <summary>
        /// Reads only the first argument and returns null when it is not a T_PNLD_CS; an empty
        /// argument list throws IndexOutOfRangeException.
        /// </summary>
        public override DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata)
        {
            T_PNLD_CS pnld = aDBdata[0] as T_PNLD_CS;
            if (pnld == null) return null;

            DataRow dr = _dt.NewRow();
            dr[NodalLoadGeomTableSchema.STR_KEY] = Key;
            dr[NodalLoadGeomTableSchema.STR_LOAD_SET] = pnld.LsetK;
            dr[NodalLoadGeomTableSchema.STR_ID] = pnld.nGeomID;
            dr[NodalLoadGeomTableSchema.STR_FX] = pnld.dFX;
            dr[NodalLoadGeomTableSchema.STR_FZ] = pnld.dFZ;
            dr[NodalLoadGeomTableSchema.STR_MY] = pnld.dMY;
            dr[NodalLoadGeomTableSchema.STR_FUNCTION] = pnld.BaseFuncK;
            return dr;
        }
    }
}
