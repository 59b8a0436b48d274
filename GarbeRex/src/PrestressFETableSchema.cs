/*
 * Defines the FE tab of the prestress table as a child of the schema passed in. Its rows hold a
 * key, load set, member type, element, force, a pretension flag, three stress components and a
 * function reference. Each column carries its own unit group or cell-type factory.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class PrestressFETableSchema : PreTableSchema
	{
		#region Constant
		public const string NAME = "FE";

		/// <summary>
		/// These names are evaluated once, when the type initializes, and then name the columns
		/// below. A later language change leaves these column names as they were.
		/// </summary>
		public static readonly string STR_KEY = "Key";
		public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
		public static readonly string STR_ELEMENT_TYPE = TM._LS("IDS_CMD_SPRO_TYPE_MEMBER ");
		public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
		public static readonly string STR_FORCE = TM._LS("IDS_FORCE");
		public static readonly string STR_PRETENSION = TM._LS("IDS_CMD_PRST_PRETENSTION");
        public static readonly string STR_SIG_XX = "Sig-XX";
        public static readonly string STR_SIG_YY = "Sig-YY";
        public static readonly string STR_SIG_ZZ = "Sig-ZZ";
		public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");
		#endregion

		#region Constructor / Destructor
		public PrestressFETableSchema(PreTableSchema parent)
		{
			////////////////////////////////////
			// Schema Setting

			Name = NAME;
			// The command name is empty here, unlike top-level schemas such as
			// TransmittingTableSchema, which derive it from their name.
			CommandName = string.Empty;
			DisplayName = TM._LS("IDS_CMD_FE");
			Parent = parent;

			////////////////////////////////////
			// Column Schema Setting
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
				new PreColumnSchema(STR_LOAD_SET, typeof(uint), false,false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
				new PreColumnSchema(STR_ELEMENT_TYPE, typeof(int), false,false, false, CTCtrlPrstElemType.V_TRUSS, CTCtrlPrstElemType.CreateInstance),
				new PreColumnSchema(STR_ELEMENT, typeof(uint), false,false, false, (uint)0),
                new PreColumnSchema(STR_FORCE, typeof(double), false,false, false, 0.0, D_UNITSYS._FORCE),
				new PreColumnSchema(STR_PRETENSION, typeof(bool), false,false, false, false, CTCtrlCheckBox.CreateInstance),
				new PreColumnSchema(STR_SIG_XX, typeof(double), false,false, false, 0.0, D_UNITSYS._STRESS),
				new PreColumnSchema(STR_SIG_YY, typeof(double), false,false, false, 0.0, D_UNITSYS._STRESS),
				new PreColumnSchema(STR_SIG_ZZ, typeof(double), false,false, false, 0.0, D_UNITSYS._STRESS),
				new PreColumnSchema(STR_FUNCTION, typeof(uint), false,false, false, (uint)0, CTCtrlFunc.CreateInstance)
			};

			// The first column, the uint key with a null default, is the primary key. It is the
			// only column with the second flag set, and the member type defaults to V_TRUSS.
			PrimaryKeyColumn = Columns[0];
		}
		#endregion
	}
}
