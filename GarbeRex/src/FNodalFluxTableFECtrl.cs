/*
 * Converts between rows of the FE tab and T_FNDFL_CS records, in both directions. DataRowToDBdata
 * builds a record for writing and always marks it V_NODE, so anything saved from this tab is
 * routed back to the FE tab by the helper's UpdateTable. DBDataToDataRow builds a new display row
 * from a stored record and its key.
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
    public class FNodalFluxTableFECtrl : TabbedPreTableCtrl
    {
        public FNodalFluxTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_FNDFL_CS data = new T_FNDFL_CS();
            // Each cell must hold a boxed value of exactly the cast type; a DBNull or a different
            // numeric type throws InvalidCastException.
            data.LsetK = (uint)dr[FNodalFluxFETableSchema.STR_LOAD_SET];
            data.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            data.nGeomID = (uint)dr[FNodalFluxFETableSchema.STR_NODE];
            data.dValue = (double)dr[FNodalFluxFETableSchema.STR_VALUE];
            return data;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first argument is read. Calling with no arguments throws
            // IndexOutOfRangeException, and an argument of another type returns null.
            T_FNDFL_CS data = aDBdata[0] as T_FNDFL_CS;
            if (data == null) return null;

            // NewRow creates a row with _dt's columns but does not add it to _dt; the row is
            // returned detached.
            DataRow dr = _dt.NewRow();

            dr[FNodalFluxFETableSchema.STR_KEY] = Key;
            dr[FNodalFluxFETableSchema.STR_LOAD_SET] = data.LsetK;
            dr[FNodalFluxFETableSchema.STR_NODE] = data.nGeomID;
            dr[FNodalFluxFETableSchema.STR_VALUE] = data.dValue;

            return dr;
        }

    }
}
