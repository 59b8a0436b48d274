/*
 * Describes the columns of the user-defined initial stress table for 2D elements: key, load set,
 * element number, four stress components and a base function. The constructor sets the name, the
 * localized caption and the parent schema, then makes the first column the primary key.
 */
using GTS2D_adp;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class InitStressCustomLins2DTableSchema : PreTableSchema
    {
        public const string NAME = "CustomLins2D";

        /// <summary>
        /// These strings serve as both captions and DataRow field names. The localized ones are
        /// read from the string table once, when the class is first used, and being static readonly
        /// they do not change afterwards.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly string STR_SIG_X = "Sig-X'";
        public static readonly string STR_SIG_Z = "Sig-Z'";
        public static readonly string STR_SIG_XZ = "Sig-XZ'";
        public static readonly string STR_SIG_Y = "Sig-Y'";
        public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        public InitStressCustomLins2DTableSchema(PreTableSchema parent)
        {
            Name = NAME;

            CommandName = string.Empty;
            DisplayName = TM._LS("사용자정의 초기응력", "IDS_SWX_LIQCA_USER_INST");

            Parent = parent;

            // The stress columns carry the stress unit. The load set and function columns get
            // combo cells from their CreateInstance factories. Defaults are written as (uint)0 and
            // 0d so each matches its column's type.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT,typeof(uint),false,false,false,(uint)0),
                new PreColumnSchema(STR_SIG_X, typeof(double), false, false, false, 0d, gdbAdapter.D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_Z, typeof(double), false, false, false, 0d, gdbAdapter.D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_XZ, typeof(double), false, false, false, 0d, gdbAdapter.D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_Y, typeof(double), false, false, false, 0d, gdbAdapter.D_UNITSYS._STRESS),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, (uint)0, CTCtrlFunc.CreateInstance)
            };


            // Columns[0] is the Key column.
            PrimaryKeyColumn = Columns[0];
        }
	}
}
