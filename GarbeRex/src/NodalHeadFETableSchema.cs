/*
 * Describes the seven columns of the FE tab of the nodal head table: a key, a boundary set, a
 * node, a head type, a head value in the length unit system, a function and a check box flag.
 * NodalHeadTableSchema builds this schema as its first inner table. NodalHeadTableDBHelper fills
 * it with records whose object type is V_NODE.
 */
namespace GarbeRex
{
    public class NodalHeadFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_NODE = GTS2D_adp.TM._LS("IDS_NODE");
        public static readonly string STR_HEAD_TYPE = "Head Type";
        public static readonly string STR_HEAD = GTS2D_adp.TM._LS("IDS_CMD_DRAINNG_VALUE");
        public static readonly string STR_FUNCTION = GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");
        /// <summary>
        /// This header is a fixed literal with an embedded line break. It is not passed through the
        /// localization lookup the way most other headers are.
        /// </summary>
        public static readonly string STR_Q0 = "if H < elev.,\nQ=0";

        public NodalHeadFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_FE");
            Parent = parent;

            PreColumnSchema[] columns = new PreColumnSchema[7];

            // The key column sits at index 0 and is later made the primary key. Its default is
            // null, while the other uint columns default to 0.
            columns[0] = new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null);
            columns[1] = new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance));
            columns[2] = new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, 0);
            columns[3] = new PreColumnSchema(STR_HEAD_TYPE, typeof(int), false, false, false, 0, new DelCreateCTCtrl(CTCtrlNdhdHeadType.CreateInstance));
            columns[4] = new PreColumnSchema(STR_HEAD, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH);
            columns[5] = new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlSefc.CreateInstance));
            columns[6] = new PreColumnSchema(STR_Q0, typeof(bool), false, false, false, true, new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance));

            Columns = columns;
            PrimaryKeyColumn = Columns[0];
        }
    }
}
