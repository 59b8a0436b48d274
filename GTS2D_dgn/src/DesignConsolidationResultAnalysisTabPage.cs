/*
 * Edits the result-analysis settings of one T_CAOP_SUB_CS: check consolidation percentages, check
 * periods in months, and graph definitions, each with an X type, a Y type, a legend and an
 * optional target value. Data2Dlg fills the three list views from the data. Dlg2Data reads the two
 * check lists back from their row text and copies row checks into bUse. Graphs are written to
 * arGraph at once by the add, modify and delete buttons, so lstResult rows and arGraph entries
 * must stay in the same order. The axis combos decide which target controls are shown, and the
 * target check boxes enable them.
 */
using System;
using System.Collections.Generic;

using System.Text;


using System.Windows.Forms;

using GTS2D_adp;
using GTS2D_dgn;
using gdbAdapter;

namespace GTS2D_dgn
{
	public partial class DesignConsolidationResultAnalysisTabPage : UserControl, ObserverLanguage
	{
		/// <summary>
		/// Setting it replaces the edited data and refills every list through Data2Dlg, so rows not
		/// yet read back by Dlg2Data are lost.
		/// </summary>
		public T_CAOP_SUB_CS CurData
		{
			get { return _caopSubData; }
			set
			{
				_caopSubData = value;
				Data2Dlg();
			}
		}

		/// <summary>
		/// Starts as an empty set, which the constructor initializes, so the tab can be shown
		/// before CurData is assigned.
		/// </summary>
		T_CAOP_SUB_CS _caopSubData = new T_CAOP_SUB_CS();

		//경과시간, 압밀도, 침하량, 잔류침하량, 성토높이,다짐간격
		enum DataType
		{
			/// <summary>
			/// Values 1 to 6 are the combo keys and the numbers stored in nDataType_X and
			/// nDataType_Y. _NUM (7) bounds the loops in InitCombo, so a new type goes before it
			/// and needs a case in GetDataTypeStr.
			/// </summary>
			_ConsolidationTime = 1,
			_ConsolidationDegree,
			_SettleVolume,
			_RemainSettleVolume,
			_PreloadingHeight,
			_DrainCTC,
			_NUM
		}

		enum LegendType
		{
			/// <summary>
			/// The legend keys are 1, 2, 5 and 6. The last two carry the same numbers as DataType
			/// _PreloadingHeight and _DrainCTC. InitCombo adds these four one by one rather than
			/// looping, so _NUM plays no part there.
			/// </summary>
			_CheckTime = 1,
			_CheckDegree,
			_PreloadingHeight = 5,
			_DrainCTC,
			_NUM = 5
		}


		//잔류 침하량 검토, 잔류 침하량 관리, 목표 압밀도
		enum SubType
		{
			/// <summary>
			/// Keys 1 to 3 fill cmbTargetX and cmbTargetY. Key 3 routes the target value to the
			/// consolidation fields in btnAddResult_Click and btnModifyResult_Click.
			/// </summary>
			_PermissionRemainSettleVolume = 1,
			_TargetRemainSettleVolume,
			_TargetConsolidationDegree,
			_NUM
		}

		public DesignConsolidationResultAnalysisTabPage()
		{
			// The controls must exist before ApplyLanguage writes their texts and InitHandler
			// attaches handlers to them.
			InitializeComponent();

			ApplyLanguage();

			InitHandler();

			_caopSubData.Initialize();
		}
		~DesignConsolidationResultAnalysisTabPage()
		{
			// Detaches the same handlers that InitHandler attached.
			FreeHandler();
		}

		/// <summary>
		/// Overwrites the designer's fixed Korean texts with strings from TM, and LangUpdate calls
		/// it again on a language change. Texts set elsewhere, such as the target check box
		/// captions and list rows, are not refreshed here.
		/// </summary>
		void ApplyLanguage()
		{
			grpConsolidationCheck.Text = TM._LS("IDS_DGN_RESULTANAL_CND");
			btnDeleteChkConsolidation.Text = TM._LS("IDS_DEL");
			btnAddChkConSolidation.Text = TM._LS("IDS_ADD");

			grpPeriodCheck.Text = TM._LS("IDS_DGN_RESULTANAL_REFORM");
			btnDeleteChkPeriod.Text = TM._LS("IDS_DEL");
			btnAddChkPeriod.Text = TM._LS("IDS_ADD");

			btnModifyResult.Text = TM._LS("IDS_MODIFY");
			btnDeleteResult.Text = TM._LS("IDS_DEL");
			btnAddResult.Text = TM._LS("IDS_ADD");
			columnHName.Text = TM._LS("IDS_NAME");

			lblExample.Text = TM._LS("IDS_DGN_RESULTANAL_CONFORM");
			lblYAxis.Text = TM._LS("IDS_DGN_RESULTANAL_Y");
			lblXAxis.Text = TM._LS("IDS_DGN_RESULTANAL_X");
		}

		/// <summary>
		/// Called from OnLoadForm. InitCombo appends items without clearing, so each call adds
		/// another set of combo entries.
		/// </summary>
		public void InitCtrls()
		{
			InitCombo();

			Data2Dlg();
		}

		/// <summary>
		/// Rebuilds all three lists from _caopSubData. Consolidation rows read like "85%", and
		/// period rows are the number followed by the localized month word. Graph rows come from
		/// AddListItem in arGraph order, which keeps each row index equal to its graph index.
		/// </summary>
		public void Data2Dlg()
		{
			double chkValue = 0d;
			System.Windows.Forms.ListViewItem lviResult;

			lstCheckConsolidation.Items.Clear();
			lstCheckPeriod.Items.Clear();
			lstResult.Items.Clear();

			foreach (double chkCons in _caopSubData.arChkConsolR)
			{
				chkValue = chkCons;

				lviResult = new ListViewItem();

				lviResult.Text = chkValue.ToString() + "%";

				lstCheckConsolidation.Items.Add(lviResult);
			}

			foreach (double period in _caopSubData.arChkTime)
			{
				chkValue = period;

				lviResult = new ListViewItem();

				lviResult.Text = chkValue.ToString() + TM._LS("IDS_DGN_RESULTANAL_MONTH");

				lstCheckPeriod.Items.Add(lviResult);
			}

			foreach (T_CAOP_GRAPH_CS xyInfo in _caopSubData.arGraph)
			{
				AddListItem(xyInfo);
			}

			// The axis combos keep their selection across a refill, so the target controls are
			// brought back in line with it.
			UpdateByXaxis();
			UpdateByYaxis();
		}

		/// <summary>
		/// Reads back what the list views hold. The check values are reparsed from row text, but
		/// graphs only take their check state, since the buttons already keep arGraph up to date.
		/// </summary>
		public void Dlg2Data()
		{
			double chkValue = 0d;
			int nShowSequence = 0;
			//검토압밀도
			_caopSubData.arChkConsolR.Clear();
			foreach (System.Windows.Forms.ListViewItem item in lstCheckConsolidation.Items)
			{
				string[] str = item.Text.Split('%');

				chkValue = Convert.ToDouble(str[0]);

				_caopSubData.arChkConsolR.Add(chkValue);
			}

			//검토기간
			_caopSubData.arChkTime.Clear();
			foreach (System.Windows.Forms.ListViewItem item in lstCheckPeriod.Items)
			{
				// Splits at every character that occurs in a space followed by the month word, not
				// at the whole word, and parses the first piece. For a row of "6", a space and the
				// month word, that piece is "6".
				string[] str = item.Text.Split(string.Format(" {0}", TM._LS("IDS_DGN_RESULTANAL_MONTH")).ToCharArray());
				chkValue = Convert.ToDouble(str[0]);
				_caopSubData.arChkTime.Add(chkValue);
			}

			//결과도표 목록
			foreach (ListViewItem item in lstResult.Items)
			{
				// Pairs row n with graph n, so arGraph must hold at least as many entries as
				// lstResult has rows.
				_caopSubData.arGraph[nShowSequence++].bUse = item.Checked;
			}
		}

		/// <summary>
		/// Each handler attached here has a matching removal in FreeHandler, so a new handler needs
		/// to be added in both places.
		/// </summary>
		void InitHandler()
		{
			this.Load +=
				new EventHandler(OnLoadForm);
			btnAddChkConSolidation.Click +=
				new EventHandler(btnAddChkConSolidation_Click);
			btnAddChkPeriod.Click +=
				new EventHandler(btnAddChkPeriod_Click);
			btnDeleteChkConsolidation.Click +=
				new EventHandler(btnDeleteChkConsolidation_Click);
			btnDeleteChkPeriod.Click +=
				new EventHandler(btnDeleteChkPeriod_Click);
			btnAddResult.Click +=
				new EventHandler(btnAddResult_Click);
			btnModifyResult.Click +=
				new EventHandler(btnModifyResult_Click);
			btnDeleteResult.Click +=
				new EventHandler(btnDeleteResult_Click);
			cmbXAxis.SelectedIndexChanged +=
				new EventHandler(cmbXAxis_SelectedIndexChanged);
			cmbYAxis.SelectedIndexChanged +=
				new EventHandler(cmbYAxis_SelectedIndexChanged);
			chkTargetX.CheckedChanged +=
				new EventHandler(chkTargetX_CheckedChanged);
			chkTargetY.CheckedChanged +=
				new EventHandler(chkTargetY_CheckedChanged);
		}
		void FreeHandler()
		{
			Load -=
				new EventHandler(OnLoadForm);
			btnAddChkConSolidation.Click -=
				new EventHandler(btnAddChkConSolidation_Click);
			btnAddChkPeriod.Click -=
				new EventHandler(btnAddChkPeriod_Click);
			btnDeleteChkConsolidation.Click -=
				new EventHandler(btnDeleteChkConsolidation_Click);
			btnDeleteChkPeriod.Click -=
				new EventHandler(btnDeleteChkPeriod_Click);
			btnAddResult.Click -=
				new EventHandler(btnAddResult_Click);
			btnModifyResult.Click -=
				new EventHandler(btnModifyResult_Click);
			btnDeleteResult.Click -=
				new EventHandler(btnDeleteResult_Click);
			cmbXAxis.SelectedIndexChanged -=
				new EventHandler(cmbXAxis_SelectedIndexChanged);
			cmbYAxis.SelectedIndexChanged -=
				new EventHandler(cmbYAxis_SelectedIndexChanged);
			chkTargetX.CheckedChanged -=
				new EventHandler(chkTargetX_CheckedChanged);
			chkTargetY.CheckedChanged -=
				new EventHandler(chkTargetY_CheckedChanged);
		}
		/// <summary>
		/// Fills the five combos with key and text pairs. X and Y get keys 1 to 6, the legend combo
		/// gets 1, 2, 5 and 6, and both target combos get 1 to 3.
		/// </summary>
		void InitCombo()
		{
			for (uint i = (uint)DataType._ConsolidationTime; i < (uint)DataType._NUM; i++)
			{
				cmbXAxis.AddItem(i, GetDataTypeStr((DataType)i));
			}

			for (uint i = (uint)DataType._ConsolidationTime; i < (uint)DataType._NUM; i++)
			{
				cmbYAxis.AddItem(i, GetDataTypeStr((DataType)i));
			}

			cmbExample.AddItem((uint)LegendType._CheckTime, GetLegendStr(LegendType._CheckTime));
			cmbExample.AddItem((uint)LegendType._CheckDegree, GetLegendStr(LegendType._CheckDegree));
			cmbExample.AddItem((uint)LegendType._PreloadingHeight, GetLegendStr(LegendType._PreloadingHeight));
			cmbExample.AddItem((uint)LegendType._DrainCTC, GetLegendStr(LegendType._DrainCTC));

			for (uint i = (uint)SubType._PermissionRemainSettleVolume; i < (uint)SubType._NUM; i++)
			{
				cmbTargetX.AddItem(i, GetSubTypeStr((SubType)i));
			}
			for (uint i = (uint)SubType._PermissionRemainSettleVolume; i < (uint)SubType._NUM; i++)
			{
				cmbTargetY.AddItem(i, GetSubTypeStr((SubType)i));
			}
		}
		/// <summary>
		/// Builds the label "X-Y(legend)" from the graph's type numbers. For example, X 1, Y 2 and
		/// legend 1 give the texts of IDS_DGN_RESULTANAL_CNDTIME, IDS_CN1DDEGREE and
		/// IDS_DGN_RESULTANAL_REFORM2 in that shape. A number with no matching case yields an empty
		/// part.
		/// </summary>
		void AddListItem(T_CAOP_GRAPH_CS graphData)
		{
			StringBuilder strbItem = new StringBuilder();
			strbItem.Append(GetDataTypeStr((DataType)graphData.nDataType_X));
			strbItem.Append("-");
			strbItem.Append(GetDataTypeStr((DataType)graphData.nDataType_Y));
			strbItem.Append("(");
			strbItem.Append(GetLegendStr((LegendType)graphData.nDataType_Legend));
			strbItem.Append(")");

			System.Windows.Forms.ListViewItem resultItem = new ListViewItem();
			// The item's own text stays empty for the check box column, and the label is added as
			// a sub-item so it shows under the name column.
			resultItem.SubItems.Add(strbItem.ToString());
			// The row is checked as its graph is used (a new graph is); Dlg2Data copies this state
			// back into bUse.
			resultItem.Checked = graphData.bUse;
			lstResult.Items.Add(resultItem);
		}
		/// <summary>
		/// Returns the localized name of a data type, or an empty string for any value outside 1 to
		/// 6.
		/// </summary>
		string GetDataTypeStr(DataType dataType)
		{
			switch (dataType)
			{
				case DataType._ConsolidationTime: //경과시간
					return TM._LS("IDS_DGN_RESULTANAL_CNDTIME");
				case DataType._ConsolidationDegree: //압밀도
					return TM._LS("IDS_CN1DDEGREE");
				case DataType._SettleVolume: //침하량
					return TM._LS("IDS_SETTLE");
				case DataType._RemainSettleVolume: //잔류침하량
					return TM._LS("IDS_RESSETTLE");
				case DataType._PreloadingHeight: //성토높이
					return TM._LS("IDS_DGN_RESULTANAL_PRELOADING_HEIGHT");
				case DataType._DrainCTC: //다짐간격
					return TM._LS("IDS_DRAINCTC");
			}
			return string.Empty;
		}
		/// <summary>
		/// Keys 3 and 4, or any other number without a case, give an empty string.
		/// </summary>
		string GetLegendStr(LegendType legendType)
		{
			switch (legendType)
			{
				case LegendType._CheckTime:
					return TM._LS("IDS_DGN_RESULTANAL_REFORM2"); //검토 개량기간
				case LegendType._CheckDegree:
					return TM._LS("IDS_DGN_RESULTANAL_CND2"); //검토 압밀도
				case LegendType._PreloadingHeight:
					return TM._LS("IDS_DGN_RESULTANAL_PRELOADING_HEIGHT"); //성토높이
				case LegendType._DrainCTC:
					return TM._LS("IDS_DRAINCTC"); //다짐간격
			}
			return string.Empty;
		}
		string GetSubTypeStr(SubType subType)
		{
			switch (subType)
			{
				case SubType._PermissionRemainSettleVolume:
					return TM._LS("IDS_DGN_RESSETTLE"); //잔류 침하량 검토
				case SubType._TargetRemainSettleVolume:
					return TM._LS("IDS_DGN_RESULTANAL_RESSETTLE_PLAN"); //잔류 침하량 관리
				case SubType._TargetConsolidationDegree:
					return TM._LS("IDS_DGN_RESULTANAL_CND_PLAN"); //목표 압밀도
			}
			return string.Empty;
		}
		/// <summary>
		/// Shows or hides the X target controls for the selected X type. Consolidation degree shows
		/// the check box, value box and a "%" unit. Residual settlement also shows cmbTargetX and
		/// uses a length unit. Any other type hides all four controls. Only Visible changes here;
		/// Enabled stays as chkTargetX_CheckedChanged left it.
		/// </summary>
		void UpdateByXaxis()
		{
			DataType eXasixType = (DataType)cmbXAxis.GetCurSelKey();
			switch (eXasixType)
			{
				case DataType._ConsolidationDegree: //압밀도
					{
						if (!chkTargetX.Visible)
						{
							chkTargetX.Visible = true;
						}
						if (cmbTargetX.Visible)
						{
							cmbTargetX.Visible = false;
						}
						if (!utxtMeasureX.Visible)
						{
							utxtMeasureX.Visible = true;
						}
						if (!ulblMeasureX.Visible)
						{
							ulblMeasureX.Visible = true;
						}
						// The check box gets a caption only in this case; the residual settlement
						// case blanks it.
						chkTargetX.Text = TM._LS("IDS_DGN_RESULTANAL_CND_PLAN2");
						ulblMeasureX.Text = "%";
						break;
					}
				case DataType._RemainSettleVolume: //잔류침하량
					{
						if (!chkTargetX.Visible)
						{
							chkTargetX.Visible = true;
						}
						if (!cmbTargetX.Visible)
						{
							cmbTargetX.Visible = true;
						}
						if (!utxtMeasureX.Visible)
						{
							utxtMeasureX.Visible = true;
						}
						if (!ulblMeasureX.Visible)
						{
							ulblMeasureX.Visible = true;
						}
						chkTargetX.Text = "";
						ulblMeasureX.SetUnitType(D_UNITSYS._LENGTH);
						break;
					}
				default:
					{
						if (chkTargetX.Visible)
						{
							chkTargetX.Visible = false;
						}
						if (cmbTargetX.Visible)
						{
							cmbTargetX.Visible = false;
						}
						if (utxtMeasureX.Visible)
						{
							utxtMeasureX.Visible = false;
						}
						if (ulblMeasureX.Visible)
						{
							ulblMeasureX.Visible = false;
						}
						break;
					}
			}
		}
		/// <summary>
		/// Follows the same rules as UpdateByXaxis, applied to cmbYAxis and the Y controls.
		/// </summary>
		void UpdateByYaxis()
		{
			DataType eYAxisType = (DataType)cmbYAxis.GetCurSelKey();
			switch (eYAxisType)
			{
				case DataType._ConsolidationDegree: //압밀도
					{
						if (!chkTargetY.Visible)
						{
							chkTargetY.Visible = true;
						}
						if (cmbTargetY.Visible)
						{
							cmbTargetY.Visible = false;
						}
						if (!utxtMeasureY.Visible)
						{
							utxtMeasureY.Visible = true;
						}
						if (!ulblMeasureY.Visible)
						{
							ulblMeasureY.Visible = true;
						}
						chkTargetY.Text = TM._LS("IDS_DGN_RESULTANAL_CND_PLAN2");
						ulblMeasureY.Text = "%";
						break;
					}
				case DataType._RemainSettleVolume: //잔류침하량
					{
						if (!chkTargetY.Visible)
						{
							chkTargetY.Visible = true;
						}
						if (!cmbTargetY.Visible)
						{
							cmbTargetY.Visible = true;
						}
						if (!utxtMeasureY.Visible)
						{
							utxtMeasureY.Visible = true;
						}
						if (!ulblMeasureY.Visible)
						{
							ulblMeasureY.Visible = true;
						}
						chkTargetY.Text = "";
						ulblMeasureY.SetUnitType(D_UNITSYS._LENGTH);
						break;
					}
				default:
					{
						if (chkTargetY.Visible)
						{
							chkTargetY.Visible = false;
						}
						if (cmbTargetY.Visible)
						{
							cmbTargetY.Visible = false;
						}
						if (utxtMeasureY.Visible)
						{
							utxtMeasureY.Visible = false;
						}
						if (ulblMeasureY.Visible)
						{
							ulblMeasureY.Visible = false;
						}
						break;
					}
			}
		}
		/// <summary>
		/// Registers with the language manager while the window handle exists, so LangUpdate
		/// reaches only live controls. OnHandleDestroyed undoes the registration.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			TM.INSTANCE.LangAttach(this);
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			TM.INSTANCE.LangDetach(this);
			base.OnHandleDestroyed(e);
		}

		public void OnLoadForm( object sender, EventArgs e )
		{
			// InitCtrls already calls Data2Dlg, so the lists are filled twice on Load.
			InitCtrls();
			Data2Dlg();
		}

		///////////////////////////////////
		////////////Events/////////////////
		///////////////////////////////////
		public void btnAddChkConSolidation_Click( object sender, EventArgs e )
		{
			// Accepts a number from 0 to 100 inclusive in the current culture's format. For
			// example, "100" passes, while "100.5" or "abc" show the same message. The row goes
			// only into the list view; _caopSubData changes when Dlg2Data runs. The same value can
			// be added more than once.
			double chkValue = 0d;

			//0~100
			if (!double.TryParse(txtCheckConsolidation.Text, out chkValue))
			{
				MessageBox.Show(TM._LS("IDS_DGN_RESULTANAL_ERROR_0TO100"), DBAdapter.GetProductName());
				return;
			}
			if (chkValue < 0d || chkValue > 100d)
			{
				MessageBox.Show(TM._LS("IDS_DGN_RESULTANAL_ERROR_0TO100"), DBAdapter.GetProductName());
				return;
			}

			System.Windows.Forms.ListViewItem resultItem = new ListViewItem();
			resultItem.Text = chkValue.ToString() + "%";

			lstCheckConsolidation.Items.Add(resultItem);
		}

		public void btnAddChkPeriod_Click( object sender, EventArgs e )
		{
			// Works like the consolidation add, but with the range 0 to 24 inclusive, and appends
			// a space and the month word to the row text.
			double chkValue = 0d;

			//0~24
			if (!double.TryParse(txtCheckPeriod.Text, out chkValue))
			{
				MessageBox.Show(TM._LS("IDS_DGN_RESULTANAL_ERROR_0TO24"), DBAdapter.GetProductName());
				return;
			}
			if (chkValue < 0d || chkValue > 24d)
			{
				MessageBox.Show(TM._LS("IDS_DGN_RESULTANAL_ERROR_0TO24"), DBAdapter.GetProductName());
				return;
			}

			System.Windows.Forms.ListViewItem resultItem = new ListViewItem();
			resultItem.Text = chkValue.ToString() + " " + TM._LS("IDS_DGN_RESULTANAL_MONTH");

			lstCheckPeriod.Items.Add(resultItem);
		}

		public void btnDeleteChkConsolidation_Click( object sender, EventArgs e )
		{
			if (lstCheckConsolidation.SelectedItems.Count > 0)
			{
				// Walks from the last index down, so removing row i never shifts a row still to be
				// visited. Every selected row is removed.
				int nCount = lstCheckConsolidation.Items.Count;
				for (int i = nCount - 1; i >= 0; i--)
				{
					if (lstCheckConsolidation.Items[i].Selected)
					{
						lstCheckConsolidation.Items[i].Remove();
					}
				}
			}
		}
		public void btnDeleteChkPeriod_Click( object sender, EventArgs e )
		{
			if (lstCheckPeriod.SelectedItems.Count > 0)
			{
				int nCount = lstCheckPeriod.Items.Count;
				for (int i = nCount - 1; i >= 0; i--)
				{
					if (lstCheckPeriod.Items[i].Selected)
					{
						lstCheckPeriod.Items[i].Remove();
					}
				}
			}
		}

		public void btnAddResult_Click( object sender, EventArgs e )
		{
			// Builds a new graph from the current selections and appends it to arGraph right after
			// its row, so the list and arGraph grow in step.
			T_CAOP_GRAPH_CS graphData = new T_CAOP_GRAPH_CS();

			//대상(적용압밀도 or 잔대침하량 : X)
			if ((uint)DataType._ConsolidationDegree == cmbXAxis.GetCurSelKey() || (uint)SubType._TargetConsolidationDegree == cmbTargetX.GetCurSelKey())
			{
				// A consolidation degree axis (whose cmbTargetX is hidden) or key
				// _TargetConsolidationDegree sends the value to dConsolidationR_X; every other case,
				// including no selection, sends it to dResidualSettle_X.
				graphData.dConsolidationR_X = utxtMeasureX.GetValue();
			}
			else
			{
				graphData.dResidualSettle_X = utxtMeasureX.GetValue();
			}

			//대상(적용압밀도 or 잔대침하량 : Y)
			if ((uint)DataType._ConsolidationDegree == cmbYAxis.GetCurSelKey() || (uint)SubType._TargetConsolidationDegree == cmbTargetY.GetCurSelKey())
			{
				graphData.dConsolidationR_Y = utxtMeasureY.GetValue();
			}
			else
			{
				graphData.dResidualSettle_Y = utxtMeasureY.GetValue();
			}

			// The target combo keys are stored even when those combos are hidden or disabled.
			graphData.nDataType_X = (int)cmbXAxis.GetCurSelKey();
			graphData.nDataType_Y = (int)cmbYAxis.GetCurSelKey();
			graphData.nDataType_Legend = (int)cmbExample.GetCurSelKey();
			graphData.nSubType_X = (int)cmbTargetX.GetCurSelKey();
			graphData.nSubType_Y = (int)cmbTargetY.GetCurSelKey();

			AddListItem(graphData);

			_caopSubData.arGraph.Add(graphData);
		}
		public void btnModifyResult_Click( object sender, EventArgs e )
		{
			// Acts on the first selected row only.
			if (lstResult.SelectedItems.Count < 1)
			{
				return;
			}

			lstResult.SelectedItems[0].SubItems.Clear();

			StringBuilder strbItem = new StringBuilder();
			strbItem.Append(GetDataTypeStr((DataType)cmbXAxis.GetCurSelKey()));
			strbItem.Append("-");
			strbItem.Append(GetDataTypeStr((DataType)cmbYAxis.GetCurSelKey()));
			strbItem.Append("(");
			strbItem.Append(GetLegendStr((LegendType)cmbExample.GetCurSelKey()));
			strbItem.Append(")");

			lstResult.SelectedItems[0].SubItems.Add(strbItem.ToString());

			// The graph of the row takes the types its new label names and the targets shown, as
			// btnAddResult_Click sets them.
			T_CAOP_GRAPH_CS graphData = _caopSubData.arGraph[lstResult.SelectedItems[0].Index];
			graphData.nDataType_X = (int)cmbXAxis.GetCurSelKey();
			graphData.nDataType_Y = (int)cmbYAxis.GetCurSelKey();
			graphData.nDataType_Legend = (int)cmbExample.GetCurSelKey();
			graphData.nSubType_X = (int)cmbTargetX.GetCurSelKey();
			graphData.nSubType_Y = (int)cmbTargetY.GetCurSelKey();
			// Only one of the two value fields is written for each axis; the other keeps whatever
			// the graph held before.
			if ((uint)DataType._ConsolidationDegree == cmbXAxis.GetCurSelKey() || (uint)SubType._TargetConsolidationDegree == cmbTargetX.GetCurSelKey())
			{
				graphData.dConsolidationR_X = utxtMeasureX.GetValue();
			}
			else
			{
				graphData.dResidualSettle_X = utxtMeasureX.GetValue();
			}
			if ((uint)DataType._ConsolidationDegree == cmbYAxis.GetCurSelKey() || (uint)SubType._TargetConsolidationDegree == cmbTargetY.GetCurSelKey())
			{
				graphData.dConsolidationR_Y = utxtMeasureY.GetValue();
			}
			else
			{
				graphData.dResidualSettle_Y = utxtMeasureY.GetValue();
			}
		}
		public void btnDeleteResult_Click( object sender, EventArgs e )
		{
			if (lstResult.SelectedItems.Count > 0)
			{
				// Descending order also keeps RemoveAt(i) pointing at the graph of row i after
				// earlier removals.
				int nCount = lstResult.Items.Count;
				for (int i = nCount - 1; i >= 0; i--)
				{
					if (lstResult.Items[i].Selected)
					{
						lstResult.Items[i].Remove();
						// Row i and graph i go together (Dlg2Data pairs them by position).
						_caopSubData.arGraph.RemoveAt(i);
					}
				}
			}
		}

		public void cmbXAxis_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Target controls follow the X selection at once. Values already typed stay in
			// controls that become hidden.
			UpdateByXaxis();
		}

		public void cmbYAxis_SelectedIndexChanged( object sender, EventArgs e )
		{
			UpdateByYaxis();
		}

		public void chkTargetX_CheckedChanged( object sender, EventArgs e )
		{
			// The value box and unit label follow the check box. The combo follows only while it
			// is visible, so a hidden combo keeps its last Enabled state.
			utxtMeasureX.Enabled = ulblMeasureX.Enabled = chkTargetX.Checked;
			if (cmbTargetX.Visible)
			{
				cmbTargetX.Enabled = chkTargetX.Checked;
			}
		}

		public void chkTargetY_CheckedChanged( object sender, EventArgs e )
		{
			utxtMeasureY.Enabled = ulblMeasureY.Enabled = chkTargetY.Checked;
			if (cmbTargetY.Visible)
			{
				cmbTargetY.Enabled = chkTargetY.Checked;
			}
		}
		#region ObserverLanguage 멤버

		public void LangUpdate()
		{
			// TM calls this on attached observers to reapply the fixed texts.
			ApplyLanguage();
		}

		#endregion
	}
}
