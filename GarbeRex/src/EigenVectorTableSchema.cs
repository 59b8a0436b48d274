/*
 * Describes the eigenvector result table. One shared schema instance holds its localized title,
 * command name and result group, and supplies the step column plus four double data columns tied
 * to output components.
 */
using gdbAdapter;

using GTS2D_adp;

namespace GarbeRex
{
	public class EigenVectorTableSchema : PostNodeTableSchema
	{
		#region Constant
		public const string NAME = "EigenVectorTable";
		#endregion

		#region Field
		private static EigenVectorTableSchema _instance = null;
		/// <summary>
		/// Builds the schema on the first call and returns that same object on every later call.
		/// The constructor is private, so callers get the schema through this method.
		/// </summary>
		public static EigenVectorTableSchema GetInstance()
		{
			if (_instance == null)
			{
				_instance = new EigenVectorTableSchema();
			}
			return _instance;
		}
		#endregion

		#region Constructor / Destructor
		private EigenVectorTableSchema()
		{
			DisplayName = TM._LS("IDS_TB_EGVC_TABLE");
			Name = NAME;
			CommandName = Name.ToUpper();
			Icon = null;

			ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_EIGENVECTOR;
		}
		#endregion

		#region Method
		/// <summary>
		/// Returns a fresh instance built by the private constructor, not the shared one.
		/// </summary>
		public override object Clone()
		{
			var clone = new EigenVectorTableSchema {};
			return clone;
		}
		
		/// <summary>
		/// Reloads the localized title after the base refresh, so the display name follows the
		/// current language.
		/// </summary>
		public override void LangUpdate()
		{
			base.LangUpdate();
			DisplayName = TM._LS("IDS_TB_EGVC_TABLE");
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			PostColumnSchema[] columns =
			{
				new PostStepColumnSchema(),
				new PostDataColumnSchema("DmtX", typeof(double), UPFOutputComp.DMTX),
				new PostDataColumnSchema("DmtZ", typeof(double), UPFOutputComp.DMTZ),
				new PostDataColumnSchema("DmtXZ", typeof(double), UPFOutputComp.DMTXZ),
				new PostDataColumnSchema("DmrY", typeof(double), UPFOutputComp.DMRY),
			};

			return columns;
		}
		#endregion
	}
}
