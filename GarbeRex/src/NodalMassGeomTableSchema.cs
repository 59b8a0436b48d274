/*
 * Defines the geometry sub-table of the nodal mass table, where each mass row points to a geometry
 * object and not to a mesh node. In place of the FE node column it has an object-type column,
 * which defaults to curve and uses its own editor, and an ID column. It keeps the load set, MX,
 * MZ, RMY and function columns, and it turns off adding new rows.
 */
using System;

using BCGSoft.Controls.TabStrip;

using gdbAdapter;

namespace GarbeRex
{
	public class NodalMassGeomTableSchema : PreTableSchema
	{
		public static readonly string STR_KEY			= "Key";
		/// <summary>
		/// These headers are localized once, at type initialization, and keep that text afterward.
		/// </summary>
		public static readonly string STR_LOAD_SET		= GTS2D_adp.TM._LS("IDS_LOAD_SET");
		public static readonly string STR_OBJECT_TYPE	= GTS2D_adp.TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
		public static readonly string STR_ID			= GTS2D_adp.TM._LS("IDS_CMD_ID");
		public static readonly string STR_MX			= "MX";
		public static readonly string STR_MZ			= "MZ";
		public static readonly string STR_RMY			= "RMY";
		public static readonly string STR_FUNCTION		= GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");


		public const string NAME = "Geom";

		public NodalMassGeomTableSchema(PreTableSchema parent)
		{
			Name			= NAME;
			CommandName		= String.Empty;
			DisplayName		= GTS2D_adp.TM._LS("IDS_CMD_GEOM");
			Parent			= parent;
			
			Columns	= new PreColumnSchema[]
			{ new PreColumnSchema(STR_KEY,			typeof(uint),								false,	true,	false,	null)
			, new PreColumnSchema(STR_LOAD_SET,		typeof(uint),								false,	false,	false,	0,		CTCtrlLoadSet.CreateInstance)
			, new PreColumnSchema(STR_OBJECT_TYPE,	typeof(int),								true,	false,	false,	CTCtrlNodeCurvSurfObjectType.V_CURV,	CTCtrlNodeCurvSurfObjectType.CreateInstance)
			, new PreColumnSchema(STR_ID,			typeof(uint),								false,	false,	false,	0)
			, new PreColumnSchema(STR_MX,			typeof(Double),								false,	false,	false,	0.0,	D_UNITSYS._MASS)
			, new PreColumnSchema(STR_MZ,			typeof(Double),								false,	false,	false,	0.0,	D_UNITSYS._MASS)
			, new PreColumnSchema(STR_RMY,			typeof(Double),								false,	false,	false,	0.0,	D_UNITSYS._ROMASS)
			, new PreColumnSchema(STR_FUNCTION,		typeof(uint),								false,	false,	false,	0,		CTCtrlFunc.CreateInstance)
			};

			// Key at index 0 is the primary key, the same as in the FE sub-table.
			PrimaryKeyColumn	= Columns[0];
			// This sub-table turns off AllowAddNewRow; the FE sub-table does not set it.
			AllowAddNewRow = false;
		}
	}
}
