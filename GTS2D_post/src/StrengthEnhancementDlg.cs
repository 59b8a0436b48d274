/*
 * Shows a read-only grid of strength increase results, cohesion C and friction angle φ for each
 * stage, for the currently selected post key. UpdateStrengthData loads the result rows and the
 * stage names. InitGrid then builds the headers with two columns per stage, and ResetGridSize with
 * SetGridData fills one row per result. ResetDlg runs that sequence again on load, when units
 * change and when a new CURRENT_1DCSOL selection arrives. A cross-section selection only
 * highlights the matching layer row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using MAF.Forms;

namespace GTS2D_post
{
	public partial class StrengthEnhancementDlg : UserControl, DBUpdateConnector, ObserverPostSelect, ObserverLanguage
	{
		#region properties & variables
		/// <summary>
		/// Taken from strengthEnhancementGrid in the constructor; it must be set before ResetDlg
		/// runs, because InitGrid and ResetGridSize go through it.
		/// </summary>
		GridEditManager               _gridManager = null;
		public GridEditManager GridManager
		{
			get { return _gridManager; }
		}

		/// <summary>
		/// Stage titles in column order; each one owns a pair of C and φ columns, so its count
		/// fixes the grid width.
		/// </summary>
		List<string> _lstStageName   = new List<string>();
		/// <summary>
		/// One entry per data row; SetGridData reads it by row index minus the header row count.
		/// </summary>
		List<gdbAdapter.T_CN1D_INCSTRENGTH_CS> _lstResult = new List<gdbAdapter.T_CN1D_INCSTRENGTH_CS>();
		#endregion

		public StrengthEnhancementDlg()
		{
			InitializeComponent();
			ApplyLanguage();
			_gridManager = strengthEnhancementGrid.GridManager;
			this.Load     += new EventHandler(this.OnLoadForm);
			this.Disposed += new EventHandler(this.OnDisposed   );
			// ResetDlg runs here and again in OnLoadForm, so the grid is built before the control
			// is shown and refreshed once it loads.
			ResetDlg();

			NotifyCtrl.connect(this);
		}

		~StrengthEnhancementDlg()
		{
			NotifyCtrl.disconnect(this);
		}

		private void ApplyLanguage()
		{
			this.Tag		    	= TM._LS("IDS_POST_STRENGTHENHANCE");
		}

		private void InitGrid()
		{
			#region Init Grid
			GridManager.ClearGrid();

			// Despite its name, this counts the leading fixed columns 0–3 that come before the
			// stage columns. For 3 stages, ColCount = 4 + 6 = 10 and the stage columns are 4–9.
			int rowHeaderCount = 4;
			int calStageCount = _lstStageName.Count * 2;

			GirdHeaderInfo headerInfo = new GirdHeaderInfo();
			headerInfo.RowHeaderCount = 3;
			headerInfo.ColCount = rowHeaderCount + calStageCount;
			headerInfo.ColHeaderWidth = 40;
			strengthEnhancementGrid.InitGrid(headerInfo);

			GridStyleInfo styleInfo = GridManager.GetTableStyleInfo();
			styleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			styleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			styleInfo.ReadOnly = true;

			List<GridRangeInfo> lstRanges = new List<GridRangeInfo>();
			// Columns 0–3 each merge header rows 0–2 into one title cell.
			GridRangeInfo range = GridRangeInfo.Cells(0, 0, 2, 0);
			lstRanges.Add(range);
			range = GridRangeInfo.Cells(0, 1, 2, 1);
			lstRanges.Add(range);
			range = GridRangeInfo.Cells(0, 2, 2, 2);
			lstRanges.Add(range);
			range = GridRangeInfo.Cells(0, 3, 2, 3);
			lstRanges.Add(range);
			// Row 0 over every stage column merges into a single stage title. With no stages the
			// range ends at column 3, before its start.
			range = GridRangeInfo.Cells(0, 4, 0, rowHeaderCount + calStageCount - 1);
			lstRanges.Add(range);
			GridManager.SetCellText(0, 0, ""); // left top
			GridManager.SetCellText(0, 1, TM._LS("IDS_LAYER_SET"));
			GridManager.SetCellText(0, 2, TM._LS("IDS_GMAT"));
			GridManager.SetCellText(0, 3, TM._LS("IDS_POST_TREAT_METHOD"));
			GridManager.SetCellText(0, 4, TM._LS("IDS_STAGE"));

			GridManager.SetColWidth(1, 200);
			GridManager.SetColWidth(2, 100);
			GridManager.SetColWidth(3, 100);

			int colIdx = 4;
			// calc stage
			if (_lstStageName.Count > 0)
			{
			// Row 1 merges each stage's C/φ pair under its name; row 2 labels C with the current
			// stress unit and φ. C is shown to three decimals and φ to two.
			range = GridRangeInfo.Cells(1, colIdx, 1, colIdx + 1); lstRanges.Add(range);
			GridManager.SetCellText(1, colIdx, _lstStageName[0]);
			GridManager.SetCellText(2, colIdx, string.Format("C ({0})", cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._STRESS)));
			GridManager.SetColWidth(colIdx, 100); GridManager.SetColumnCellFormat(colIdx++, "0.###");
			GridManager.SetCellText(2, colIdx, "φ");
			GridManager.SetColWidth(colIdx, 100); GridManager.SetColumnCellFormat(colIdx++, "0.##");
			}

			if (_lstStageName.Count > 1)
			{
			range = GridRangeInfo.Cells(1, colIdx, 1, colIdx + 1); lstRanges.Add(range);
			GridManager.SetCellText(1, colIdx, _lstStageName[1]);
			GridManager.SetCellText(2, colIdx, string.Format("C ({0})", cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._STRESS)));
			GridManager.SetColWidth(colIdx, 100); GridManager.SetColumnCellFormat(colIdx++, "0.###");
			GridManager.SetCellText(2, colIdx, "φ");
			GridManager.SetColWidth(colIdx, 100); GridManager.SetColumnCellFormat(colIdx++, "0.##");
			}

			for (int i = 2; i < _lstStageName.Count; i++)
			{
				range = GridRangeInfo.Cells(1, colIdx, 1, colIdx + 1); lstRanges.Add(range);
				GridManager.SetCellText(1, colIdx, _lstStageName[i]);
				GridManager.SetCellText(2, colIdx, string.Format("C ({0})", cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._STRESS)));
				GridManager.SetColWidth(colIdx, 100); GridManager.SetColumnCellFormat(colIdx++, "0.###");
				GridManager.SetCellText(2, colIdx, "φ");
				GridManager.SetColWidth(colIdx, 100); GridManager.SetColumnCellFormat(colIdx++, "0.##");
			}

			GridManager.SetCoveredRangeInfo(lstRanges);
			ResetGridSize();

			GridManager.SetSelectionMode(GridSelectionMode.Cell);
			// The final mode is Row, since the second call replaces the Cell mode set just before
			// it.
			GridManager.SetSelectionMode(GridSelectionMode.Row);
			#endregion
		}

		private void ResetGridSize()
		{
			// Inserts one row per result directly after the header rows, then fills each one. An
			// empty result list leaves only the headers.
			int rowCount = _lstResult.Count;
			int rowHeaderCount = _gridManager.GetRowHeaderCount();
			_gridManager.InsertRowRange(rowHeaderCount, rowCount);

			for (int nRow = 0; nRow < rowCount; nRow++)
			{
				SetGridData(rowHeaderCount + nRow);
			}
		}

		private void SetGridData(int rowIndex)
		{
			GridModel gridModel = GridManager.GetGridModel();
			// Converts the grid row back to a _lstResult index; for example, with 3 header rows,
			// grid row 3 maps to entry 0.
			int calcRowIndex    = rowIndex - _gridManager.GetRowHeaderCount();

			T_CN1D_INCSTRENGTH_CS info = _lstResult[calcRowIndex];
			gridModel[rowIndex, 1].CellValue             = info.strLayrName;
			gridModel[rowIndex, 1].BackColor             = DBAdapter.ConvertColor(info.nLayrColor);
			gridModel[rowIndex, 1].HorizontalAlignment   = GridHorizontalAlignment.Center;
			gridModel[rowIndex, 1].VerticalAlignment     = GridVerticalAlignment.Middle;

			gridModel[rowIndex, 2].CellValue             = info.strGmatName;
			gridModel[rowIndex, 3].CellValue             = info.strDproType;

			int colIdx = 4;
			// Stage i writes C to column 4+2i and φ to column 5+2i, matching the header pairs that
			// InitGrid built. This reads aPhi at the same index as aC.
			for (int i = 0; i < info.aC.Count; i++)
			{
				gridModel[rowIndex, colIdx++].CellValue = info.aC[i];
				gridModel[rowIndex, colIdx++].CellValue = info.aPhi[i];
			}
		}

		#region Step Functions
		public void UpdateStrengthData()
		{
			// Both lists are cleared first, so a missing connection or a failed query leaves the
			// grid with headers only.
			_lstStageName.Clear();
			_lstResult.Clear();

			DBAdapter dbAdp = DBAdapter.GetDocPoint();
			if (!dbAdp.isConnectDB())
				return;

			uint nSelPcsK = 0;
			dbAdp.postViewAdapter.GetCurrentP1dcsK(ref nSelPcsK);
			if (!dbAdp.postAdapter.GetCsolResultIncStrength(nSelPcsK, _lstResult))
				return;

			// The first two stage titles are always the original ground and the
			// just-after-placement stage; one title per PStag key follows.
			string strStage = TM._LS("IDS_POST_ORIGIN_GROUND");
			_lstStageName.Add(strStage); // 원지반
			
			strStage = TM._LS("타설직후", "IDS_POST_STRENGTHENH_AFTERERECT");
			_lstStageName.Add(strStage); // 타설직후

			uint[] aPStagK = null;
			dbAdp.postAdapter.GetPStagKeyList(nSelPcsK, out aPStagK);
			if (aPStagK != null)
			{
				// When IsCsolStagAnal is true, each PStag key is mapped to its stage and that
				// stage's name is used. Otherwise every extra stage gets the temporary-soil label.
				bool bExistCsolStag = dbAdp.postAdapter.IsCsolStagAnal(nSelPcsK);
				foreach (uint key in aPStagK)
				{
					strStage = TM._LS("IDS_POST_TEMP_SOIL"); // 임시 지반
					if (bExistCsolStag)
					{
						uint nStagK = 0;
						dbAdp.postAdapter.GetStagKByPStagK(key, ref nStagK);
						T_STAG_D_CS staginfo = new T_STAG_D_CS();
						dbAdp.stagAdapter.GetStag(nStagK, staginfo);
						strStage = staginfo.strName;
					}
					
					_lstStageName.Add(strStage);
				}
			}
		}

		// 해당 1D 지반 해석의 강도 증가 값을 표로 출력
		public void ResetDlg()
		{
			// The data must load before InitGrid, because the column layout depends on
			// _lstStageName.
			UpdateStrengthData();
			InitGrid();
		}

		private void AttachObserver()
		{
			DBAdapter GDBAdapter = DBAdapter.GetDocPoint();
			GDBAdapter.PostSelectControl.AttachObserver(this);
		}

		private void DettachObserver()
		{
			DBAdapter GDBAdapter = DBAdapter.GetDocPoint();
			GDBAdapter.PostSelectControl.DettachObserver(this);
		}
		#endregion
		
		#region EventHandler
		/// <summary>
		/// The observer is attached only here and detached in OnDisposed, so selection
		/// notifications arrive only while the control is loaded.
		/// </summary>
		public void OnLoadForm(object sender, EventArgs e)
		{
			ResetDlg();
			AttachObserver();
		}

		private void OnDisposed(object sender, EventArgs e)
		{
			DettachObserver();
		}

		void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only unit updates rebuild the grid, because the C header shows the stress unit.
			if (lHint == gdbAdapter.D_UPDATE._UNIT)
			{
				ResetDlg();
			}
		}

		public void notify(PostSelectionNotify selNotify)
		{
			DBAdapter GDBAdapter = DBAdapter.GetDocPoint();
			PostSelectType nCurSelType;
			uint nKey;

			if (!GDBAdapter.PostSelectControl.GetSelectInfo(out nCurSelType, out nKey))
				return;

			// Selection types other than these two are ignored.
			switch (nCurSelType)
			{
				case PostSelectType.CURRENT_1DCSOL:
					Current1DCSolChanged(nKey);
					break;

				case PostSelectType.CURRENT_CRSEC:
					CurrentCrossSurfaceChanged(nKey);
					break;
			}
		}

		private void Current1DCSolChanged(uint selectedKey)
		{
			ResetDlg();
		}

		private void CurrentCrossSurfaceChanged(uint selectedKey)
		{
			DBAdapter GDBAdapter = DBAdapter.GetDocPoint();
			if (!GDBAdapter.isConnectDB())
				return;

			// Walks from the cross-section through the post surface and surface to its layer; if
			// any lookup fails, the current selection is left unchanged.
			T_PCRSF_CS crsfPost = new T_PCRSF_CS();
			if (!GDBAdapter.postAdapter.GetPCrsf(selectedKey, crsfPost))
				return;

			T_PSURF_CS surfPost = new T_PSURF_CS();
			if (!GDBAdapter.postAdapter.GetPSurf(crsfPost.PSurfK, surfPost))
				return;

			T_SURF_CS surf = new T_SURF_CS();
			if (!GDBAdapter.geomAdapter.GetSurf(surfPost.SurfK, surf))
				return;

			T_LAYR_CS layr = new T_LAYR_CS();
			if (!GDBAdapter.geomAdapter.GetLayr(surf.lkey, layr))
				return;

			// 그리드에서 정보 검색
			GridModel gridModel = GridManager.GetGridModel();
			int gridRowCount = _gridManager.GetRowCount();
			int rowIdx = 0;
			// Compares column 1 text with the layer name starting at row 0, so header rows are
			// checked too; with duplicate names the first match wins.
			for (; rowIdx < gridRowCount; rowIdx++)
			{
				if (((string)gridModel[rowIdx, 1].CellValue) == layr.strName)
					break;
			}

			gridModel.Selections.Clear();
			gridModel.Selections.Add(GridRangeInfo.Row(rowIdx));
		}

		void ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
		}
		#endregion
	}
}
