/*
 * Describes the columns of the FLIP multi-spring stress table and shares one instance, which
 * GetInstance creates on its first call. The constructor sets the 2D element type, the localized
 * title, the command name and the result group. The frozen columns are the first three base frozen
 * columns plus a node column that offers only Center. The scrolling columns are step, time and the
 * stress components. Each component column is tied to an output component whose unit is read from
 * the database when the column is built.
 */
using System;

using BCGSoft.Controls.TabStrip;

using gdbAdapter;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace GarbeRex
{
	#region FLIPStressMultiSpringTableSchema
	public class FLIPStressMultiSpringTableSchema	: PostElemTableSchema
	{
		public const string	NAME			= "FLIPStressMultiSpringTable";

		private static FLIPStressMultiSpringTableSchema	_instance;
		public static FLIPStressMultiSpringTableSchema GetInstance()
		{
			// Built on the first call and returned on every later call.
			if	(_instance == null)	_instance = new FLIPStressMultiSpringTableSchema();
			return _instance;
		}
	
		private FLIPStressMultiSpringTableSchema()
		{
			ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
			DisplayName = TM._LS("IDS_TB_STRS_MSPR_CTGS_TABLE");
			Name = NAME;
			// The command name is the upper-cased Name, "FLIPSTRESSMULTISPRINGTABLE".
			CommandName	= Name.ToUpper();
			this.Icon = null;
			ResultGroup	= UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_MULTISPRING;
		}

		public override object Clone()
		{
			// Clone copies no state from this instance; it returns a schema freshly set up by the
			// private constructor.
			FLIPStressMultiSpringTableSchema	clone	= new FLIPStressMultiSpringTableSchema();
			return clone;
		}
		
		public override void LangUpdate()
		{
			base.LangUpdate();
			// Sets the localized title again after the base refresh, so the title follows the
			// current language.
			DisplayName = TM._LS("IDS_TB_STRS_MSPR_CTGS_TABLE");
		}

		#region Override Functions
		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			PostColumnSchema[]	cols	= base.GetColumnsInFreeze();
			PostColumnSchema[]	result =			
			{	cols[0],cols[1],cols[2]
			,	new PostNodeColumnSchema(true, false)
			};
			return result;
		}

		//base.GetColumnsInFreeze()의 resulst[4]번째부터 시작
		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			// The names "PWP", "Deg", "P1" and "P3" must match the strings the control passes to
			// RemoveColumn. Each PostDataColumnSchema asks the database for its unit while this
			// array is built.
			PostColumnSchema[] result =
			{ new PostStepColumnSchema()
				, new PostColumnSchema("Time", TM._LS("IDS_TIME"),   typeof(Double), ".00000")
				, new PostDataColumnSchema("SX", typeof( Double ), UPFOutputComp.SPR_MULTI_SX)
				, new PostDataColumnSchema("SZ", typeof( Double ), UPFOutputComp.SPR_MULTI_SZ)
				, new PostDataColumnSchema("SY", typeof( Double ), UPFOutputComp.SPR_MULTI_SY)
				, new PostDataColumnSchema("SZ-SX", typeof( Double ), UPFOutputComp.SPR_MULTI_SZSX)
				, new PostDataColumnSchema("SXZ", typeof( Double ), UPFOutputComp.SPR_MULTI_SXZ)

				, new PostDataColumnSchema("1/Sf", typeof( Double ), UPFOutputComp.SPR_MULTI_SF)
				, new PostDataColumnSchema("Pex1", typeof( Double ), UPFOutputComp.SPR_MULTI_PEX1)
				, new PostDataColumnSchema("PWP", typeof(Double), UPFOutputComp.SPR_MULTI_PWP)
				, new PostDataColumnSchema("Mean Stress", typeof(Double), UPFOutputComp.SPR_MULTI_MEANS)
				, new PostDataColumnSchema("Max Shr Strs", typeof(Double), UPFOutputComp.SPR_MULTI_SHRS)

				, new PostDataColumnSchema("Deg", typeof(Double), UPFOutputComp.SPR_MULTI_DEG)
				, new PostDataColumnSchema("P1", typeof(Double), UPFOutputComp.SPR_MULTI_P1)
				, new PostDataColumnSchema("P3", typeof(Double), UPFOutputComp.SPR_MULTI_P3)
			};
			return result;
		}
		#endregion
	}
	#endregion
}
