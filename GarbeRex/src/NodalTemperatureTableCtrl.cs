/*
 * Converts between grid rows and T_NDTP_CS records for the two nodal temperature tabs.
 * DataRowToDBdata builds a record from a row for writing, and DBDataToDataRow fills a new row of
 * the tab's table from a record that was read back. The FE version fixes the object type to node,
 * while the Geom version carries the object type column through in both directions.
 */
using System.Data;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    //N.T.-FE
    public class NodalTemperatureTableFECtrl : TabbedPreTableCtrl
    {
        public NodalTemperatureTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        protected override object DataRowToDBdata(DataRow dr)
        {
            gdbAdapter.T_NDTP_CS pNdtp = new gdbAdapter.T_NDTP_CS();
            // These casts unbox directly, so each cell must hold exactly its column's type, uint
            // or double. A DBNull, or an int in a uint column, throws InvalidCastException.
            pNdtp.LsetK = (uint)dr[NodalTemperatureFETableSchema.STR_LOAD_SET];
            // The FE grid has no object-type column, so every record written from it is marked as
            // a node and the node number is stored in nGeomID.
            pNdtp.nObjectType = CTCtrlNodeCurvSurfObjectType.V_NODE;
            pNdtp.nGeomID = (uint)dr[NodalTemperatureFETableSchema.STR_NODE];
            pNdtp.dTemp = (double)dr[NodalTemperatureFETableSchema.STR_NODAL_TEMPERATURE];
            pNdtp.BaseFuncK = (uint)dr[NodalTemperatureFETableSchema.STR_FUNCTION];

            return pNdtp;
        }

        public override System.Data.DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first argument is read. Anything other than a T_NDTP_CS gives null instead
            // of a row.
            gdbAdapter.T_NDTP_CS pNdtp = aDBdata[0] as gdbAdapter.T_NDTP_CS;

            if (pNdtp == null)
            {
                return null;
            }

            // NewRow creates a row with this table's schema but does not add it to the table; that
            // is left to the caller.
            DataRow dr = _dt.NewRow();
            dr[NodalTemperatureFETableSchema.STR_KEY] = Key;
            dr[NodalTemperatureFETableSchema.STR_LOAD_SET] = pNdtp.LsetK;
            // nObjectType is not copied, because rows in this tab are always nodes.
            dr[NodalTemperatureFETableSchema.STR_NODE] = pNdtp.nGeomID;
            dr[NodalTemperatureFETableSchema.STR_NODAL_TEMPERATURE] = pNdtp.dTemp;
            dr[NodalTemperatureFETableSchema.STR_FUNCTION] = pNdtp.BaseFuncK;

            return dr;
        }
    }

    //N.T/-Geom
    public class NodalTemperatureTableGeomCtrl : TabbedPreTableCtrl
    {
        public NodalTemperatureTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        protected override object DataRowToDBdata(DataRow dr)
        {
            gdbAdapter.T_NDTP_CS pNdtp = new gdbAdapter.T_NDTP_CS();
            pNdtp.LsetK = (uint)dr[NodalTemperatureGeomTableSchema.STR_LOAD_SET];
            // The object type cell is an int column, so it unboxes as int, unlike the uint key
            // columns.
            pNdtp.nObjectType = (int)dr[NodalTemperatureGeomTableSchema.STR_OBJECT_TYPE];
            pNdtp.nGeomID = (uint)dr[NodalTemperatureGeomTableSchema.STR_ID];
            pNdtp.dTemp = (double)dr[NodalTemperatureGeomTableSchema.STR_NODAL_TEMPERATURE];
            pNdtp.BaseFuncK = (uint)dr[NodalTemperatureGeomTableSchema.STR_FUNCTION];

            return pNdtp;
        }

        public override System.Data.DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            gdbAdapter.T_NDTP_CS pNdtp = aDBdata[0] as gdbAdapter.T_NDTP_CS;

            if (pNdtp == null)
            {
                return null;
            }
            // The row is detached until the caller adds or merges it.
            DataRow dr = _dt.NewRow();
            dr[NodalTemperatureGeomTableSchema.STR_KEY] = Key;
            dr[NodalTemperatureGeomTableSchema.STR_LOAD_SET] = pNdtp.LsetK;
            dr[NodalTemperatureGeomTableSchema.STR_OBJECT_TYPE] = pNdtp.nObjectType;
            dr[NodalTemperatureGeomTableSchema.STR_ID] = pNdtp.nGeomID;
            dr[NodalTemperatureGeomTableSchema.STR_NODAL_TEMPERATURE] = pNdtp.dTemp;
            dr[NodalTemperatureGeomTableSchema.STR_FUNCTION] = pNdtp.BaseFuncK;

            return dr;
        }
    }
}
