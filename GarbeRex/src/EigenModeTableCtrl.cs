/*
 * Fills the eigenvalue analysis result grids. EigenModeTableCtrl adds nothing to its base; the
 * constructor only forwards the schema and tab control. Each inner control overrides GetTableData:
 * it reads the selected output key and ID keys from ActiveDialog, asks the post adapter for
 * eigenvalue records through GetEigvByEntityK, and adds one grid row per record. The inner
 * controls differ only in which record fields fill the columns after the key: frequencies and
 * period, mass participation percentages or values, modal factors, or modal directions.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using BCGSoft.Controls.TabStrip;

using gdbAdapter;
using MAF.UI.Forms.Grid;


namespace GarbeRex
{
	#region EigenModeTableCtrl
	public class EigenModeTableCtrl	: PostParentTableCtrl
	{
		public EigenModeTableCtrl(PostTableSchema schema, TabControlEx tabControl) : base(schema, tabControl)
		{
		}
	}
	#endregion

	#region EigenModeTableAnalysisCtrl
	public class EigenModeTableAnalysisCtrl : PostInnerTableCtrl	
	{
		public EigenModeTableAnalysisCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) : base(schema, table)
		{
		}

		protected override void GetTableData()
		{
			uint nSelPOKey = ActiveDialog.SelectedPOKey;
			List<uint> aSelIDs = ActiveDialog.SelectedIDKeys;

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			List<uint> aPLsif = new List<uint>();
			List<T_PEIGV_CS> pEigvs = new List<T_PEIGV_CS>();
			// The adapter fills aPLsif and pEigvs side by side and returns the record count. The
			// loop below uses that count rather than the list lengths, so both lists must hold at
			// least that many entries.
			int result = db.postAdapter.GetEigvByEntityK(nSelPOKey, aSelIDs, aPLsif, pEigvs);
			// A count of zero leaves the grid without new rows.
			if(result == 0)
				return;

			for(int i=0; i < result; i++)
			{
				T_PEIGV_CS eigv = pEigvs[i];
				// AddRow takes its values by position: the key, then radian frequency, cyclic
				// frequency, period and tolerance, in that order.
				AddRow(	aPLsif[i],
						eigv.AnalD.dFreqRad,
						eigv.AnalD.dFreqCyc,
						eigv.AnalD.dPeriod,
						eigv.AnalD.dTolerence);
			}
		}
	}
	#endregion

	#region EigenModeTableMassSumPerCtrl
	public class EigenModeTableMassSumPerCtrl : PostInnerTableCtrl	
	{
		public EigenModeTableMassSumPerCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) : base(schema, table)
		{
		}

		protected override void GetTableData()
		{
			uint nSelPOKey = ActiveDialog.SelectedPOKey;
			List<uint> aSelIDs = ActiveDialog.SelectedIDKeys;

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			List<uint> aPLsif = new List<uint>();
			List<T_PEIGV_CS> pEigvs = new List<T_PEIGV_CS>();
			// Same query as the analysis table; only the fields copied into each row differ.
			int result = db.postAdapter.GetEigvByEntityK(nSelPOKey, aSelIDs, aPLsif, pEigvs);
			if(result == 0)
				return;

			for(int i=0; i < result; i++)
			{
				T_PEIGV_CS eigv = pEigvs[i];
				// Only entries 0, 1, 4, 5, 8 and 9 of dMassSumPer are shown, and the other entries
				// are skipped. Changing an index changes what a column shows without changing the
				// number of columns.
				AddRow(	aPLsif[i],
						eigv.MassSumPerD.dMassSumPer[0],
						eigv.MassSumPerD.dMassSumPer[1],
						eigv.MassSumPerD.dMassSumPer[4],
						eigv.MassSumPerD.dMassSumPer[5],
						eigv.MassSumPerD.dMassSumPer[8],
						eigv.MassSumPerD.dMassSumPer[9]);
			}
		}
	}
	#endregion

	#region EigenModeTableMassSumValCtrl
	public class EigenModeTableMassSumValCtrl : PostInnerTableCtrl	
	{
		public EigenModeTableMassSumValCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) : base(schema, table)
		{
		}

		protected override void GetTableData()
		{
			uint nSelPOKey = ActiveDialog.SelectedPOKey;
			List<uint> aSelIDs = ActiveDialog.SelectedIDKeys;

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			List<uint> aPLsif = new List<uint>();
			List<T_PEIGV_CS> pEigvs = new List<T_PEIGV_CS>();
			int result = db.postAdapter.GetEigvByEntityK(nSelPOKey, aSelIDs, aPLsif, pEigvs);
			if(result == 0)
				return;

			for(int i=0; i < result; i++)
			{
				T_PEIGV_CS eigv = pEigvs[i];
				// Reads the same six indices as the percentage table, applied to dMassSumVal, so
				// the two tables line up column by column.
				AddRow(	aPLsif[i],
						eigv.MassSumValD.dMassSumVal[0],
						eigv.MassSumValD.dMassSumVal[1],
						eigv.MassSumValD.dMassSumVal[4],
						eigv.MassSumValD.dMassSumVal[5],
						eigv.MassSumValD.dMassSumVal[8],
						eigv.MassSumValD.dMassSumVal[9]);
			}
		}
	}
	#endregion

	#region EigenModeTableModalFactorCtrl
	public class EigenModeTableModalFactorCtrl : PostInnerTableCtrl	
	{
		public EigenModeTableModalFactorCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) : base(schema, table)
		{
		}

		protected override void GetTableData()
		{
			uint nSelPOKey = ActiveDialog.SelectedPOKey;
			List<uint> aSelIDs = ActiveDialog.SelectedIDKeys;

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			List<uint> aPLsif = new List<uint>();
			List<T_PEIGV_CS> pEigvs = new List<T_PEIGV_CS>();
			int result = db.postAdapter.GetEigvByEntityK(nSelPOKey, aSelIDs, aPLsif, pEigvs);
			if(result == 0)
				return;

			for(int i=0; i < result; i++)
			{
				T_PEIGV_CS eigv = pEigvs[i];
				// Only the even entries 0, 2 and 4 of dModalFactor are shown.
				AddRow(	aPLsif[i],
						eigv.ModalFactorD.dModalFactor[0],
						eigv.ModalFactorD.dModalFactor[2],
						eigv.ModalFactorD.dModalFactor[4]);
			}
		}
	}
	#endregion

	#region EigenModeTableModalDirCtrl
	public class EigenModeTableModalDirCtrl : PostInnerTableCtrl	
	{
		public EigenModeTableModalDirCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) : base(schema, table)
		{
		}

		protected override void GetTableData()
		{
			uint nSelPOKey = ActiveDialog.SelectedPOKey;
			List<uint> aSelIDs = ActiveDialog.SelectedIDKeys;

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			List<uint> aPLsif = new List<uint>();
			List<T_PEIGV_CS> pEigvs = new List<T_PEIGV_CS>();
			int result = db.postAdapter.GetEigvByEntityK(nSelPOKey, aSelIDs, aPLsif, pEigvs);
			if(result == 0)
				return;

			for(int i=0; i < result; i++)
			{
				T_PEIGV_CS eigv = pEigvs[i];
				// Uses the same even indices 0, 2 and 4 as the modal factor table, here read from
				// dModalDir.
				AddRow(	aPLsif[i],
						eigv.ModalDirD.dModalDir[0],
						eigv.ModalDirD.dModalDir[2],
						eigv.ModalDirD.dModalDir[4]);
			}
		}
	}
	#endregion
}
