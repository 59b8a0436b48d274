/*
 * Describes the top-level boundary table as one shared instance. It holds a name, an upper-case
 * command name, a localized title and a single inner FE tab. No columns are defined at this level.
 */
using gdbAdapter;

namespace GarbeRex
{
	public class VBoundTableSchema : PreTableSchema
	{
		public const string NAME = "VBoundTable";

		/// <summary>
		/// This must match the FE tab's position in InnerTableSchema, because VBoundTableDBHelper
		/// indexes the tabbed controls with it.
		/// </summary>
		public static readonly int ID_FE = 0;

		static VBoundTableSchema _instance = null;
		public static VBoundTableSchema GetInstance()
		{
			if( _instance == null )
			{
				_instance = new VBoundTableSchema();
			}

			return _instance;
		}

		private VBoundTableSchema()
		{
			Name = NAME;
			CommandName = Name.ToUpper();
			DisplayName = GTS2D_adp.TM._LS("IDS_CMD_LIQCA_VBUD_TB");

			// The tab receives this schema as its parent.
			InnerTableSchema = new PreTableSchema[]
			{
				new VBoundFETableSchema( this ),
			};

			Icon = Properties.Resources.nodetable_16;
		}

		public override void LangUpdate()
		{
			base.LangUpdate();

			DisplayName = GTS2D_adp.TM._LS("IDS_CMD_LIQCA_VBUD_TB");
		}
	}
}
