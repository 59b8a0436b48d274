/*
 * Defines the seven columns of the supports table's Geom tab. Compared with the FE tab, it adds an
 * object-type column whose default is V_CURV and uses an ID column where the FE tab has a node
 * column. DX, DZ and RY are bool columns with CTCtrlSetOrNot factories. New rows cannot be added
 * in this tab, and the schema sits under the parent passed in at index ID_GEOM of
 * SupportsTableSchema.
 */
#region Using Directives
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


#endregion
namespace GarbeRex
{
    public class SupportsGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        /// <summary>
        /// The literal names (Key, DX, DZ, RY, P) are fixed. The others come from TM._LS when the
        /// type is initialised and are never recomputed, because they are static readonly.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_DX = "DX";
        public static readonly string STR_DZ = "DZ";
        public static readonly string STR_RY = "RY";
        public static readonly string STR_P = "P";

        public SupportsGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            AllowAddNewRow = false;

            // Seven slots, with the key at index 0 so that the Columns[0] assignment below selects
            // it as the primary key.
            PreColumnSchema[] cols = new PreColumnSchema[7];
            cols[0] = new PreColumnSchema(STR_KEY,
                            typeof(uint), true, true, false,
                            null);
            cols[1] = new PreColumnSchema(STR_BOUNDARY_SET,
                            typeof(uint), false, false, false,
                            0, CTCtrlBndrSet.CreateInstance);
            // The object type is typeof(int) with default CTCtrlNodeCurvObjectType.V_CURV, the
            // same setup as the nodal flux Geom tab.
            cols[2] = new PreColumnSchema(STR_OBJECT_TYPE,
                            typeof(int), true, false, false,
                            CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance);
            cols[3] = new PreColumnSchema(STR_ID,
                            typeof(uint), true, false, false,
                            0);
            cols[4] = new PreColumnSchema(STR_DX,
                            typeof(bool), false, false, false,
                            0, CTCtrlSetOrNot.CreateInstance);
            cols[5] = new PreColumnSchema(STR_DZ,
                            typeof(bool), false, false, false,
                            0, CTCtrlSetOrNot.CreateInstance);
            cols[6] = new PreColumnSchema(STR_RY,
                            typeof(bool), false, false, false,
                            0, CTCtrlSetOrNot.CreateInstance);
            Columns = cols;
            PrimaryKeyColumn = Columns[0]; // Set PreColumnSchema with a key
            AllowAddNewRow = false;
        }
    }
}
