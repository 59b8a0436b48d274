/*
 * Describes the beam stress table. The shared schema is tied to the 1D beam element type, keeps
 * the base's first three frozen columns and adds a part column. After those come the step, time,
 * axial force, shear force and moment columns.
 */
using gdbAdapter;

using GTS2D_adp;

namespace GarbeRex
{
	public class LIQCAStressBeamTableSchema : PostElemTableSchema
	{
		#region Constant
		public const string NAME = "LIQCAStressBeamTable";
		#endregion

		#region Field
		private static LIQCAStressBeamTableSchema _instance = null;
		/// <summary>
		/// Creates the schema on the first call and reuses it afterwards.
		/// </summary>
		public static LIQCAStressBeamTableSchema GetInstance()
		{
			if (_instance == null)
			{
				_instance = new LIQCAStressBeamTableSchema();
			}
			return _instance;
		}
		#endregion

		#region Constructor / Destructor
		private LIQCAStressBeamTableSchema()
		{
			ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_BEAM;
			DisplayName = TM._LS("IDS_TB_STRS_BEAM_TABLE");
			Name = NAME;
			CommandName = Name.ToUpper();
			Icon = null;

			ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_BEAM;
		}
		#endregion

		#region Method
		public override object Clone()
		{
			var clone = new LIQCAStressBeamTableSchema {};
			return clone;
		}
		
		public override void LangUpdate()
		{
			base.LangUpdate();
			DisplayName = TM._LS("IDS_TB_STRS_BEAM_TABLE");
		}

		/// <summary>
		/// Keeps only the first three base frozen columns, so the base must return at least three
		/// or the indexing throws. It then appends the part column, which the table control reads
		/// back by name to build its part selection.
		/// </summary>
		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			PostColumnSchema[] columnT = base.GetColumnsInFreeze();
			PostColumnSchema[] columns =
			{
				columnT[0], columnT[1], columnT[2],
				new PostPartColumnSchema(2),
			};

			return columns;
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze()		
		{
			PostColumnSchema[] columns =
			{
				new PostStepColumnSchema(),
				new PostColumnSchema("Time", TM._LS("IDS_TIME"),typeof(double),".00000"),
				new PostDataColumnSchema("Axial Force", typeof(double), UPFOutputComp.LIQCA_LIT_EFF_I),
				new PostDataColumnSchema("Shear Force", typeof(double), UPFOutputComp.LIQCA_LIT_SFZ_I),
				new PostDataColumnSchema("Moment", typeof(double), UPFOutputComp.LIQCA_LIT_MMY_I),
			};

			return columns;
		}
		#endregion
	}
}
