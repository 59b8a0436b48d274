/*
 * Defines the six columns of the nodal flux table's Geom tab. Compared with the FE layout, it adds
 * an object-type column and uses an ID column where the FE tab has a node column.
 * NodalFluxTableGeomCtrl reads cells by these same names and casts the object type to int, which
 * matches the typeof(int) column here. No new rows can be added from this tab.
 */
#region Using Directives
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


#endregion
namespace GarbeRex
{
    public class NodalFluxGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        /// <summary>
        /// These names are taken once, at type initialisation. STR_BOUNDARY_SET, STR_VALUE and
        /// STR_FUNCTION use the same keys as the FE schema.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_VALUE = TM._LS("IDS_VALUE");
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        public NodalFluxGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            // Index 0 must hold the key column, since PrimaryKeyColumn is set from Columns[0].
            PreColumnSchema[] cols = new PreColumnSchema[6];
            cols[0] = new PreColumnSchema(STR_KEY,
                            typeof(uint), false, true, false,
                            null);
            cols[1] = new PreColumnSchema(STR_BOUNDARY_SET,
                            typeof(uint), false, false, false,
                            0, CTCtrlBndrSet.CreateInstance);
            // The default is CTCtrlNodeCurvObjectType.V_CURV, the value that the DB helper's
            // UpdateTable sends to the Geom tab. The column is typeof(int) to match the (int) cast
            // in the Geom control.
            cols[2] = new PreColumnSchema(STR_OBJECT_TYPE,
                            typeof(int), true, false, false,
                            CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance);
            cols[3] = new PreColumnSchema(STR_ID,
                            typeof(uint), false, false, false,
                            0);
            cols[4] = new PreColumnSchema(STR_VALUE,
                            typeof(double), false, false, false,
                            0.0, D_UNITSYS._FLOWRATE);
            cols[5] = new PreColumnSchema(STR_FUNCTION,
                            typeof(uint), false, false, false,
                            0, CTCtrlSefc.CreateInstance);
            Columns = cols;
            PrimaryKeyColumn = Columns[0]; // Set PreColumnSchema with a key
            // Rows in this tab can only come from stored records and cannot be entered directly in
            // the grid.
            AllowAddNewRow = false;
        }
    }
}
