/*
 * Defines the Geom tab of the prestress table as a child of the schema passed in. Rows identify a
 * curve or surface by object type and ID rather than by element, and carry the same load set,
 * force, pretension, stress and function columns as the FE tab. This tab cannot add new rows.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class PrestressGeomTableSchema : PreTableSchema
	{
		#region Constant
		public const string NAME = "Geom";

		/// <summary>
		/// These localized names are evaluated once at type initialization and keep that language
		/// afterwards.
		/// </summary>
		public static readonly string STR_KEY = "Key";
		public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
		public static readonly string STR_ELEMENT_TYPE = TM._LS("IDS_CMD_SPRO_TYPE_MEMBER "); //Truss or cable or tension-only Member
		public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE"); //Curve or surface
		public static readonly string STR_ID = TM._LS("IDS_CMD_ID"); //surface id or curve id
		public static readonly string STR_FORCE = TM._LS("IDS_FORCE");
		public static readonly string STR_PRETENSION = TM._LS("IDS_CMD_PRST_PRETENSTION");
        public static readonly string STR_SIG_XX = "Sig-XX";
        public static readonly string STR_SIG_YY = "Sig-YY";
        public static readonly string STR_SIG_ZZ = "Sig-ZZ";
		public static readonly string STR_FUNCTION = TM._LS("IDS_SWX_COMM_FUNCTION_BASE");
		#endregion

		#region Constructor / Destructor
		public PrestressGeomTableSchema(PreTableSchema parent)
		{
			////////////////////////////////////
			// Schema Setting

			Name = NAME;
			CommandName = string.Empty;
			DisplayName = TM._LS("IDS_CMD_GEOM");
			Parent = parent;

			////////////////////////////////////
			// Column Schema Setting
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
				new PreColumnSchema(STR_LOAD_SET, typeof(uint), false,false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT_TYPE, typeof(int), true,false, false, CTCtrlPrstElemType.V_TRUSS, CTCtrlPrstElemType.CreateInstance),
				new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true,false, false, CTCtrlPrstObjectType.V_CURV, CTCtrlPrstObjectType.CreateInstance),
				new PreColumnSchema(STR_ID, typeof(uint), false,false, false, (uint)0),//surface id or curve id
                new PreColumnSchema(STR_FORCE, typeof(double), false,false, false, 0.0, D_UNITSYS._FORCE),
                new PreColumnSchema(STR_PRETENSION, typeof(bool), false,false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_SIG_XX, typeof(double), false,false, false,0.0, D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_YY, typeof(double), false,false, false,0.0, D_UNITSYS._STRESS),
                new PreColumnSchema(STR_SIG_ZZ, typeof(double), false,false, false,0.0, D_UNITSYS._STRESS),
				new PreColumnSchema(STR_FUNCTION, typeof(uint), false,false, false, (uint)0, CTCtrlFunc.CreateInstance)
			};

			// The uint key column is the primary key, and it is the only column with the second
			// flag set.
			PrimaryKeyColumn = Columns[0];

			// Turns off adding new rows for this tab. The FE tab leaves this setting as the base
			// has it.
			AllowAddNewRow = false;
		}
		#endregion
	}
}
