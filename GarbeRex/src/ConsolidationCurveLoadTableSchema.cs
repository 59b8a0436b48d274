/*
 * Describes the curve-load table through one shared instance. It holds the table's name, a command
 * name, a localized title and eleven column definitions. Key is the first column and serves as the
 * primary key. The column names are also the DataRow indexers used by
 * ConsolidationCurveLoadTableCtrl. The load-set and type columns attach their cell controls
 * through factory delegates.
 */
using gdbAdapter;

namespace GarbeRex
{
	public class ConsolidationCurveLoadTableSchema : PreTableSchema
	{
		public const string NAME = "ConsolidationCurveLoadTable";

		/// <summary>
		/// Key and the LX to Y names are fixed strings. The other three names are localized once,
		/// when the class is first used, so LangUpdate refreshes only DisplayName.
		/// </summary>
		public static readonly string STR_KEY = "Key";
		public static readonly string STR_LOAD_SET = GTS2D_adp.TM._LS("IDS_LOAD_SET");
		public static readonly string STR_TYPE = GTS2D_adp.TM._LS("IDS_KIND");
		public static readonly string STR_CURVE = GTS2D_adp.TM._LS("IDS_SWX_COMM_CURVE");

		public static readonly string STR_LX = "LX";
		public static readonly string STR_RX = "RX";
		public static readonly string STR_W1 = "W1";
		public static readonly string STR_W2 = "W2";
		public static readonly string STR_A = "A";
		public static readonly string STR_B = "B";
		public static readonly string STR_Y = "Y";

		static ConsolidationCurveLoadTableSchema _instance = null;
		/// <summary>
		/// The instance is created on the first call and the same one is returned afterwards.
		/// </summary>
		public static ConsolidationCurveLoadTableSchema GetInstance()
		{
			if( _instance == null )
			{
				_instance = new ConsolidationCurveLoadTableSchema();
			}

			return _instance;
		}

		private ConsolidationCurveLoadTableSchema()
		{
			Name = NAME;
			// Example: this gives "CONSOLIDATIONCURVELOADTABLE".
			CommandName = Name.ToUpper();
			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_CURVELOAD_TABLE" );

			// Order matters, because PrimaryKeyColumn takes index 0. Defaults are boxed as the
			// column type, (uint)0 for uint columns. LX, RX, A, B and Y use length units, and W1
			// and W2 use force units.
			Columns = new PreColumnSchema[]
			{ 
				new PreColumnSchema( STR_KEY, typeof(uint), false, true, false, null ),
				new PreColumnSchema( STR_LOAD_SET, typeof(uint), false, false, false, (uint) 0 ,new DelCreateCTCtrl( CTCtrlLoadSet.CreateInstance)),
				new PreColumnSchema( STR_TYPE, typeof(int), false, false, false, 0, new DelCreateCTCtrl( CTCtrlCsldLoadType.CreateInstance ) ),
				new PreColumnSchema( STR_CURVE, typeof(uint), false, false, false, (uint) 0 ),
				new PreColumnSchema( STR_LX, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH ),
				new PreColumnSchema( STR_RX, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH ),
				new PreColumnSchema( STR_W1, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._FORCE ),
				new PreColumnSchema( STR_W2, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._FORCE ),
				new PreColumnSchema( STR_A, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH ),
				new PreColumnSchema( STR_B, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH ),
				new PreColumnSchema( STR_Y, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._LENGTH ),
			};

			// Key is declared with the flag pattern false, true, false, which no other column
			// uses.
			PrimaryKeyColumn = Columns[ 0 ];

			Icon = Properties.Resources.nodetable_16;
		}

		public override void LangUpdate()
		{
			base.LangUpdate();

			// This runs after base.LangUpdate, so it sets the title from the current language.
			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_CURVELOAD_TABLE" );
		}
	}
}
