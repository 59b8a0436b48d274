/*
 * Describes the eight columns of the Geom tab of the nodal head table. The layout matches the FE
 * tab, with an object type column added and an ID column in place of the node column.
 * NodalHeadTableSchema builds it as its second inner table, and NodalHeadTableDBHelper sends
 * records whose object type is V_CURV into it.
 */
namespace GarbeRex
{
    public class NodalHeadGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = GTS2D_adp.TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = GTS2D_adp.TM._LS("IDS_CMD_ID");
        public static readonly string STR_HEAD_TYPE = "Head Type";
        public static readonly string STR_HEAD = GTS2D_adp.TM._LS("IDS_CMD_DRAINNG_VALUE");
        public static readonly string STR_FUNCTION = GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");
        public static readonly string STR_Q0 = "if H < elev.,\nQ=0";

        public NodalHeadGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            PreColumnSchema[] columns = new PreColumnSchema[8];

            columns[0] = new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null);
            columns[1] = new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance));
            // This is the only column in either nodal head schema that passes true as its third
            // argument. Its default, V_CURV, is the same object type the DB helper uses to route a
            // record to this tab.
            columns[2] = new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlNodeCurvObjectType.V_CURV, new DelCreateCTCtrl(CTCtrlNodeCurvObjectType.CreateInstance));
            columns[3] = new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0);
            columns[4] = new PreColumnSchema(STR_HEAD_TYPE, typeof(int), false, false, false, 0, new DelCreateCTCtrl(CTCtrlNdhdHeadType.CreateInstance));
            columns[5] = new PreColumnSchema(STR_HEAD, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH);
            columns[6] = new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlSefc.CreateInstance));
            columns[7] = new PreColumnSchema(STR_Q0, typeof(bool), false, false, false, true, new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance));

            Columns = columns;
            PrimaryKeyColumn = Columns[0];
            // The FE schema leaves this setting untouched, so only the Geom tab turns off entry of
            // new rows.
            AllowAddNewRow = false;
        }
    }
}
