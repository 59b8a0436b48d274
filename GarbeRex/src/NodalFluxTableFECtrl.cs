/*
 * Converts between rows of the nodal flux FE tab and T_NDFL_CS records. DataRowToDBdata copies the
 * boundary set, node, value and function cells into a record and always marks it V_NODE, so the
 * helper's UpdateTable places it back in the FE tab. DBDataToDataRow goes the other way and also
 * writes the record's key into STR_KEY.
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
    public class NodalFluxTableFECtrl : TabbedPreTableCtrl
    {
        public NodalFluxTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_NDFL_CS data = new T_NDFL_CS();
            // Each cell must hold a boxed value of exactly the cast type (uint, or double for the
            // value). A DBNull or a different numeric type throws InvalidCastException.
            data.BsetK = (uint)dr[NodalFluxFETableSchema.STR_BOUNDARY_SET];
            data.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            data.nGeomID = (uint)dr[NodalFluxFETableSchema.STR_NODE];
            data.dValue = (double)dr[NodalFluxFETableSchema.STR_VALUE];
            data.SefcK = (uint)dr[NodalFluxFETableSchema.STR_FUNCTION];
            return data;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first argument is read. An empty argument list throws
            // IndexOutOfRangeException, and an argument of another type returns null.
            T_NDFL_CS data = aDBdata[0] as T_NDFL_CS;
            if (data == null) return null;

            // The new row takes _dt's columns but is not added to _dt.
            DataRow dr = _dt.NewRow();

            dr[NodalFluxFETableSchema.STR_KEY] = Key;
            dr[NodalFluxFETableSchema.STR_BOUNDARY_SET] = data.BsetK;
            dr[NodalFluxFETableSchema.STR_NODE] = data.nGeomID;
            dr[NodalFluxFETableSchema.STR_VALUE] = data.dValue;
            dr[NodalFluxFETableSchema.STR_FUNCTION] = data.SefcK;

            return dr;
        }

    }
}
