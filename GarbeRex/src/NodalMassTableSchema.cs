/*
 * Top-level schema of the nodal mass table, shared through one lazily created instance. It holds
 * two inner schemas, FE and Geom, and passes itself to each as their parent. The array order must
 * match ID_FE (0) and ID_GEOM (1).
 */
using System;

using BCGSoft.Controls.TabStrip;

using gdbAdapter;


namespace GarbeRex
{
	#region NodalMassTableSchema
	public class NodalMassTableSchema	: PreTableSchema
	{
		public const string NAME = "NodalMassTable";

		public static readonly int ID_FE		= 0;
		public static readonly int ID_GEOM	= 1;

		private static NodalMassTableSchema		_instance;

		public static NodalMassTableSchema GetInstance()
		{
			if (_instance == null)	_instance = new NodalMassTableSchema();
			return _instance;
		}

		private NodalMassTableSchema()
		{
			Name	= NAME;
			CommandName = this.Name.ToUpper();
			DisplayName = GTS2D_adp.TM._LS("IDS_TB_NODALMASS_TABLE");

			// Index 0 is FE and index 1 is Geom, matching the ID constants above.
			this.InnerTableSchema	= new PreTableSchema[] 
			{ new NodalMassFETableSchema(this)
			, new NodalMassGeomTableSchema(this)			 
			};

			Icon = Properties.Resources.nodetable_16;
		}
		
		public override void LangUpdate()
		{
			base.LangUpdate();
			// Sets the localized title again after the base refresh.
			DisplayName = GTS2D_adp.TM._LS("IDS_TB_NODALMASS_TABLE");
		}
	}
	#endregion
}
