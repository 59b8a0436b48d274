/*
 * Defines the nodal temperature columns for loads placed on geometry: key, load set, object type
 * (a combo defaulting to curve), geometry ID, temperature and base function. It is the second
 * inner tab of NodalTemperatureTableSchema, and NodalTemperatureTableGeomCtrl uses these names to
 * copy row fields.
 */
using GTS2D_adp;

namespace GarbeRex
{
    public class NodalTemperatureGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_NODAL_TEMPERATURE = TM._LS("IDS_CMD_NODAL_TMP");
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        public NodalTemperatureGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;

            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");

            Parent = parent;

            Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
				new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
				new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlNodeCurvSurfObjectType.V_CURV, CTCtrlNodeCurvSurfObjectType.CreateInstance),
				new PreColumnSchema(STR_ID, typeof(uint), false, false, false, (uint)0),
				new PreColumnSchema(STR_NODAL_TEMPERATURE, typeof(double), false, false, false, 0d, gdbAdapter.D_UNITSYS._TEMPER),
				new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, (uint)0, CTCtrlFunc.CreateInstance)
			};


            PrimaryKeyColumn = Columns[0];
            // Turns off adding rows from this grid. The FE tab does not set this.
            AllowAddNewRow = false;
        }
    }
}
