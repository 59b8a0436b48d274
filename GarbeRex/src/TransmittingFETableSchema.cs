/*
 * Defines the FE tab of the transmitting boundary table. It has a key, boundary set, element and
 * side column, each with the first flag set; the key is the primary key and the side is chosen
 * through a combo factory.
 */
using GTS2D_adp;

namespace GarbeRex
{
	public class TransmittingFETableSchema : PreTableSchema
	{
		#region Constant
		public const string NAME = "FE";

		/// <summary>
		/// The FE table control reads and writes DataRow cells through these names. Renaming one
		/// changes both the schema and the row mapping.
		/// </summary>
		public static readonly string STR_KEY	= "Key";
		public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
		public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
		public static readonly string STR_SIDE	= TM._LS("IDS_CMD_SIDE");
		#endregion

		#region Constructor / Destructor
		public TransmittingFETableSchema(PreTableSchema parent)
		{
            // Schema Setting
			Name = NAME;
			CommandName = string.Empty;
			DisplayName = TM._LS("IDS_CMD_FE");
			Parent = parent;

			// Column Schema Setting
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), true, true, false, null),
				new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), true, false, false, (uint)0, CTCtrlBndrSet.CreateInstance),
				new PreColumnSchema(STR_ELEMENT, typeof(uint), true, false, false, (uint)0),
				new PreColumnSchema(STR_SIDE, typeof(int), true, false, false, 0, CTCtrlSide.CreateInstance),
			};

			PrimaryKeyColumn = Columns[0];
		}
		#endregion
	}
}
