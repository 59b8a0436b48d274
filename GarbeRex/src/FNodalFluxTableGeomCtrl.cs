/*
 * Converts between rows of the Geom tab and T_FNDFL_CS records. Unlike the FE tab, the object type
 * comes from the row's STR_OBJECT_TYPE cell, so the stored nObjectType decides which tab the
 * helper's UpdateTable later places the record in.
 */
#region Using Directives

using System.Windows.Forms;
using System.Data;

using GTS2D_adp;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;
#endregion

namespace GarbeRex
{
    public class FNodalFluxTableGeomCtrl : TabbedPreTableCtrl
    {
        public FNodalFluxTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_FNDFL_CS data = new T_FNDFL_CS();
            data.LsetK = (uint)dr[FNodalFluxGeomTableSchema.STR_LOAD_SET];
            // The object-type cell must hold a boxed int, the STR_LOAD_SET and STR_ID cells a
            // boxed uint, and the value cell a boxed double. A DBNull in any of them throws
            // InvalidCastException.
            data.nObjectType = (int)dr[FNodalFluxGeomTableSchema.STR_OBJECT_TYPE];
            data.nGeomID = (uint)dr[FNodalFluxGeomTableSchema.STR_ID];
            data.dValue = (double)dr[FNodalFluxGeomTableSchema.STR_VALUE];
            return data;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first argument is read. An empty argument list throws
            // IndexOutOfRangeException, and an argument that is not a T_FNDFL_CS returns null.
            T_FNDFL_CS data = aDBdata[0] as T_FNDFL_CS;
            if (data == null) return null;

            DataRow dr = _dt.NewRow();

            dr[FNodalFluxGeomTableSchema.STR_KEY] = Key;
            dr[FNodalFluxGeomTableSchema.STR_LOAD_SET] = data.LsetK;
            dr[FNodalFluxGeomTableSchema.STR_ID] = data.nGeomID;
            dr[FNodalFluxGeomTableSchema.STR_VALUE] = data.dValue;

            return dr;
        }

    }
}
