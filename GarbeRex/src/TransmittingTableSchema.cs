/*
 * Top-level schema for the transmitting boundary table, created once on demand. It has an
 * upper-case command name, a localized title that is refreshed on language change, and the FE
 * schema as its only inner table.
 */
using System.Drawing;

using GTS2D_adp;

namespace GarbeRex
{
	public class TransmittingTableSchema : PreTableSchema
	{
		#region Constant
		public const string	NAME = "TransmittingTable";

		// Inner Table
		public static readonly int ID_FE = 0;
		#endregion

		#region Field
		private static TransmittingTableSchema _instance = null;
		public static TransmittingTableSchema GetInstance()
		{
			if (_instance == null)
			{
				_instance = new TransmittingTableSchema();
			}
			return _instance;
		}
		#endregion

		#region Constructor / Destructor
		private TransmittingTableSchema()
		{
			Name = NAME;
			CommandName = Name.ToUpper();
			DisplayName = TM._LS("IDS_TB_TRSM");

			// The FE schema sits at index 0, the position ID_FE names and the DB helper uses to
			// pick the FE control.
			InnerTableSchema = new PreTableSchema[]
			{
				new TransmittingFETableSchema(this)
			};

			Icon = Properties.Resources.nodetable_16;
		}
		#endregion

		#region Method
		// Override
		public override void LangUpdate()
		{
			base.LangUpdate();
			DisplayName = TM._LS("IDS_TB_TRSM");
		}
		#endregion
	}
}
