/*
 * Converts rows of the change-drain-property grid to and from T_CHDP_CS records, and
 * ChangeDrainPropertyTableDBHelper passes records read from the DB through DBDataToDataRow. Both
 * directions throw when DBAdapter.GetDocPoint reports no DB connection.
 */
namespace GarbeRex
{
    using System;
    using MAF.UI.Forms.Grid;
    using System.Data;

    using gdbAdapter;
    using GTS2D_adp;

    public class ChangeDrainPropertyTableCtrl : TabbedPreTableCtrl
    {
        public ChangeDrainPropertyTableCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
            // Turns off the grid's add-new row for this tab.
            Initializ();
        }

        private void Initializ()
        {
            GridManager.EnableAddNew(false);
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            T_CHDP_CS dpro = new T_CHDP_CS();
            // Cells are unboxed as uint, so DBNull or another boxed type throws; the before-key
            // column is not read, as DBDataToDataRow derives it.
            dpro.BsetK = (uint)dr[ChangeDrainPropertyTableSchema.STR_BOUNDARY_SET];
            dpro.SurfK = (uint)dr[ChangeDrainPropertyTableSchema.STR_SURFACE];
            dpro.TgtAttrK = (uint)dr[ChangeDrainPropertyTableSchema.STR_AFTER_KEY];
            return dpro;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_CHDP_CS DBData = aDBdata[0] as T_CHDP_CS;
            if (DBData == null)
            {
                // A first argument of another type gives null, before any DB check; an empty array
                // throws on the index.
                return null;
            }

            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            T_SURF_CS surf = new T_SURF_CS();
            docpoint.geomAdapter.GetSurf(DBData.SurfK, surf);

            DataRow dr = _dt.NewRow();
            dr[ChangeDrainPropertyTableSchema.STR_KEY] = Key;
            dr[ChangeDrainPropertyTableSchema.STR_BOUNDARY_SET] = DBData.BsetK;
            dr[ChangeDrainPropertyTableSchema.STR_SURFACE] = DBData.SurfK;
            // Looked up live from the surface via GetDproKOnSurf, not taken from the stored
            // record.
            dr[ChangeDrainPropertyTableSchema.STR_BEFORE_KEY] = docpoint.attrAdapter.GetDproKOnSurf(DBData.SurfK);
            dr[ChangeDrainPropertyTableSchema.STR_AFTER_KEY] = DBData.TgtAttrK;
            return dr;
        }
    }
}
