/*
 * Defines the columns of the nodal temperature table for finite-element nodes: key, load set, node
 * number, temperature in the temperature unit, and base function. It is the first inner tab of
 * NodalTemperatureTableSchema, and NodalTemperatureTableFECtrl reads and writes rows through these
 * column names.
 */
using GTS2D_adp;

namespace GarbeRex
{
    public class NodalTemperatureFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_NODE = TM._LS("IDS_CMD_DISPSETTING_NODE");
        public static readonly string STR_NODAL_TEMPERATURE = TM._LS("IDS_CMD_NODAL_TMP");
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        public NodalTemperatureFETableSchema(PreTableSchema parent)
        {
            Name = NAME;

            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");

            Parent = parent;

            // Column order matters because PrimaryKeyColumn below takes index 0.
            Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
				new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
				new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, (uint)0),
                new PreColumnSchema(STR_NODAL_TEMPERATURE, typeof(double), false, false, false, 0d, gdbAdapter.D_UNITSYS._TEMPER),
				new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, (uint)0, CTCtrlFunc.CreateInstance)
			};


            PrimaryKeyColumn = Columns[0];
        }
    }
}
