/*
 * Defines the result table for stresses on 1D beam elements and hands out one shared schema
 * object. The frozen columns keep three of the base post-table columns and add a part column. The
 * scrolling columns show step, time and seven stress components, each bound to an output component
 * code.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class BeamStressTableSchema : PostElemTableSchema
	{
		public const string NAME = "BeamStressTable";
		private static BeamStressTableSchema _instance = null;
		/// <summary>
		/// Creates the schema on the first call and returns that same object afterwards, so every
		/// caller shares one set of settings.
		/// </summary>
		public static BeamStressTableSchema GetInstance( )
		{
			if( _instance == null )
			{
				_instance = new BeamStressTableSchema();
			}
			return _instance;
		}
		private BeamStressTableSchema()
		{
			ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_BEAM;
			DisplayName = TM._LS("IDS_TB_BEAMSTRESSTABLE");

			Name = NAME;
			// With NAME equal to "BeamStressTable", CommandName becomes "BEAMSTRESSTABLE".
			CommandName = Name.ToUpper( );
			Icon = null;
			ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_BEAM_STRESS;
		}

		public override object Clone()
		{
			// The copy is built through the private constructor rather than GetInstance, so it
			// carries the constructor's settings and not any later changes made to the shared
			// instance.
			BeamStressTableSchema InstBeamStressTableSchema = new BeamStressTableSchema();
			return InstBeamStressTableSchema;
		}

		public override void LangUpdate()
		{
			base.LangUpdate();

			DisplayName = TM._LS("IDS_TB_BEAMSTRESSTABLE");
		}

		protected override PostColumnSchema[] GetColumnsInFreeze( )
		{
			// The base must return at least three frozen columns. Only indexes 0 to 2 are kept,
			// and the part column is appended as the fourth.
			PostColumnSchema[] preColums = base.GetColumnsInFreeze( );
		    PostColumnSchema[] InColumns = new PostColumnSchema[]{ preColums[0], preColums[1], preColums[2], 
				new PostPartColumnSchema(5)};
			return InColumns;
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze( )
		{
			// The time format ".00000" shows five decimal places, so 0.1 displays as .10000.
			PostColumnSchema[] OutColumns = new PostColumnSchema[]
				{
					new PostStepColumnSchema(),
					new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
					new PostDataColumnSchema("Sxx",typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_SXX),
					new PostDataColumnSchema("Ssz",typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_SSZ),
					new PostDataColumnSchema("Sbz+",typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_SBZ_P),
					new PostDataColumnSchema("Sbz-",typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_SBZ_M),
					new PostDataColumnSchema( TM._LS( "IDS_TB_BEAM_STRS_COMB_MAX" ), typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_COMP_MAX),
					new PostDataColumnSchema( TM._LS( "IDS_TB_BEAM_STRS_COMB_1" ), typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_COMP_1 ),
					new PostDataColumnSchema( TM._LS( "IDS_TB_BEAM_STRS_COMB_2" ), typeof(double), UPFOutputComp._OUTPUT_BEAM_STRESS_COMP_2 )
				};

			return OutColumns;
		}
	}
}
