/*
 * Defines the FE sub-table of the nodal mass table. It has seven columns: a Key column that serves
 * as primary key, a load set with a load-set editor, a node key, translational masses MX and MZ in
 * mass units, a rotational mass RMY in rotary-mass units, and a function with a function editor.
 * The localized header strings are fetched once, when the static fields initialize.
 */
using System;

using BCGSoft.Controls.TabStrip;

using gdbAdapter;

namespace GarbeRex
{
	#region NodalMassFETableSchema
	public class NodalMassFETableSchema : PreTableSchema
	{
		public static readonly string STR_KEY			= "Key";
		/// <summary>
		/// A static readonly field keeps the text it got at type initialization, so this header
		/// does not change if the language changes later.
		/// </summary>
		public static readonly string STR_LOAD_SET		= GTS2D_adp.TM._LS("IDS_LOAD_SET");
		public static readonly string STR_NODE			= GTS2D_adp.TM._LS("IDS_NODE");
		public static readonly string STR_MX			= "MX";
		public static readonly string STR_MZ			= "MZ";
		public static readonly string STR_RMY			= "RMY";
		public static readonly string STR_FUNCTION		= GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");


		public const string NAME = "FE";

		public NodalMassFETableSchema(PreTableSchema parent)
		{
			this.Name			= NAME;
			CommandName			= string.Empty;
			DisplayName = GTS2D_adp.TM._LS("IDS_CMD_FE");
			// The parent is the schema that holds this sub-table in its inner-table list.
			Parent				= parent;
			
			Columns = new PreColumnSchema[]
			{ new PreColumnSchema(STR_KEY,			typeof(uint),		false,	true,	false,	null)
			, new PreColumnSchema(STR_LOAD_SET,		typeof(uint),		false,	false,	false,	0,		CTCtrlLoadSet.CreateInstance)
			, new PreColumnSchema(STR_NODE,			typeof(uint),		false,	false,	false,	0)
			, new PreColumnSchema(STR_MX,			typeof(Double),		false,	false,	false,	0.0,	D_UNITSYS._MASS)
			, new PreColumnSchema(STR_MZ,			typeof(Double),		false,	false,	false,	0.0,	D_UNITSYS._MASS)
			, new PreColumnSchema(STR_RMY,			typeof(Double),		false,	false,	false,	0.0,	D_UNITSYS._ROMASS)
			, new PreColumnSchema(STR_FUNCTION,		typeof(uint),		false,	false,	false,	0,		CTCtrlFunc.CreateInstance)
			};

			// The primary key is the Key column at index 0, so Columns must already be assigned.
			PrimaryKeyColumn	= Columns[0];
		}
	}
	#endregion
}
