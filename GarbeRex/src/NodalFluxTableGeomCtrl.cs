/*
 * Converts between rows of the nodal flux Geom tab and T_NDFL_CS records. Unlike the FE control,
 * it reads nObjectType from the row's object-type cell instead of fixing it, so the stored value
 * decides which tab UpdateTable later uses. DBDataToDataRow fills the key, boundary set, ID, value
 * and function cells from the record.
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
    public class NodalFluxTableGeomCtrl : TabbedPreTableCtrl
    {
        public NodalFluxTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_NDFL_CS data = new T_NDFL_CS();
            data.BsetK = (uint)dr[NodalFluxGeomTableSchema.STR_BOUNDARY_SET];
            // The object-type cell must hold a boxed int, matching the typeof(int) column in
            // NodalFluxGeomTableSchema. A DBNull or another boxed type throws
            // InvalidCastException.
            data.nObjectType = (int)dr[NodalFluxGeomTableSchema.STR_OBJECT_TYPE];
            data.nGeomID = (uint)dr[NodalFluxGeomTableSchema.STR_ID];
            data.dValue = (double)dr[NodalFluxGeomTableSchema.STR_VALUE];
            data.SefcK = (uint)dr[NodalFluxGeomTableSchema.STR_FUNCTION];
            return data;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only aDBdata[0] is read. Passing no arguments throws, and passing a non-T_NDFL_CS
            // argument returns null.
            T_NDFL_CS data = aDBdata[0] as T_NDFL_CS;
            if (data == null) return null;

            DataRow dr = _dt.NewRow();

            dr[NodalFluxGeomTableSchema.STR_KEY] = Key;
            dr[NodalFluxGeomTableSchema.STR_BOUNDARY_SET] = data.BsetK;
            dr[NodalFluxGeomTableSchema.STR_ID] = data.nGeomID;
            dr[NodalFluxGeomTableSchema.STR_VALUE] = data.dValue;
            dr[NodalFluxGeomTableSchema.STR_FUNCTION] = data.SefcK;

            return dr;
        }

    }
}
