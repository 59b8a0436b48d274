/*
 * Defines the columns of the Geom tab of the pressure load table, whose rows are pressures placed
 * on an object chosen by object type and ID. The constructor names the tab, links it to the parent
 * schema and builds nine columns with Key as the primary key. It also turns off adding new rows in
 * this tab.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class PressureLoadGeomTableSchema : PreTableSchema
    {

        #region STR_COLUMN_NAME
        // 요소 상에 작용하는 Pressure을 Setting하는 Table.
        public static readonly string STR_KEY = "Key";        
        /// <summary>
        /// TM._LS resolves these once, when the type is initialized, so later language changes do
        /// not reach these header strings.
        /// </summary>
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_DIRECTION = TM._LS("IDS_DIRECTION");

        public static readonly string STR_UNIFORM = TM._LS("IDS_CMD_PRESLOAD_UNIFORM");
        public static readonly string STR_P1 = "P1";
        public static readonly string STR_P2 = "P2";
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        #endregion

        public const string NAME = "Geom";
        public PressureLoadGeomTableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = string.Empty;
            this.DisplayName = GTS2D_adp.TM._LS("IDS_CMD_GEOM");
            this.Parent = parent;

            // The object type defaults to CTCtrlElemCurvObjectType.V_CURV, the value that
            // PressureLoadTableDBHelper.UpdateTable sends to this tab.
            PreColumnSchema[] aColumn = new PreColumnSchema[]{
                new PreColumnSchema(STR_KEY, typeof(uint), false, true,  false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlElemCurvObjectType.V_CURV,
                    new DelCreateCTCtrl(CTCtrlNodeCurvObjectType.CreateInstance)),
                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_DIRECTION, typeof(int), false, false, false, 0, new DelCreateCTCtrl(CTCtrlDirection.CreateInstance)),

                new PreColumnSchema(STR_UNIFORM, typeof(int), false, false, false, 0, new DelCreateCTCtrl(CTCtrlUniform.CreateInstance)),

                new PreColumnSchema(STR_P1, typeof(double), false, false, false, 0, D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_P2, typeof(double), false, false, false, 0, D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlFunc.CreateInstance)),
            };

            this.Columns = aColumn;
            this.PrimaryKeyColumn = Columns[0];
            // Unlike the FE tab, which leaves this setting alone, this tab does not allow new
            // rows.
            this.AllowAddNewRow = false;
        }
    }
}
