/*
 * Describes the FLIP pore-water-pressure result table as a lazily created shared schema. Its
 * columns are the step, a time column shown with five decimals, and one double column tied to the
 * pore-water-pressure output component.
 */
using gdbAdapter;

using GTS2D_adp;

namespace GarbeRex
{
	public class FLIPCocktailGlassPoreWaterPressureTableSchema : PostNodeTableSchema
	{
		#region Constant
		public const string NAME = "FLIPCocktailGlassPoreWaterPressureTable";
		#endregion

		#region Field
		private static FLIPCocktailGlassPoreWaterPressureTableSchema _instance = null;
		/// <summary>
		/// Builds the schema on the first request and returns that object on every later call.
		/// </summary>
		public static FLIPCocktailGlassPoreWaterPressureTableSchema GetInstance()
		{
			if (_instance == null)
			{
				_instance = new FLIPCocktailGlassPoreWaterPressureTableSchema();
			}
			return _instance;
		}
		#endregion

		#region Constructor / Destructor
		private FLIPCocktailGlassPoreWaterPressureTableSchema()
		{
			DisplayName = TM._LS("IDS_FLIP_CTGS_PORE_WATER_PRESSURE_TABLE");
			Name = NAME;
			CommandName = Name.ToUpper();
			Icon = null;

			ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_GLASSPOREWATERPRESSURE;
		}
		#endregion

		#region Method
		public override object Clone()
		{
			var clone = new FLIPCocktailGlassPoreWaterPressureTableSchema {};
			return clone;
		}

		/// <summary>
		/// Runs the base refresh first, then reloads the localized title.
		/// </summary>
		public override void LangUpdate()
		{
			base.LangUpdate();
			DisplayName = TM._LS("IDS_FLIP_CTGS_PORE_WATER_PRESSURE_TABLE");
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			// The time column uses the format ".00000", so a time of 0.12345679 is shown as
			// .12346.
			PostColumnSchema[] columns =
			{
				new PostStepColumnSchema(),
				new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
				new PostDataColumnSchema(TM._LS("IDS_FLIP_PORE_WATER_PRESSURE"), typeof(double), UPFOutputComp.FLIP_CTGS_PWP_I),
			};

			return columns;
		}

		#endregion
	}
}
