/*
 * Shows, for one check location of the current consolidation set, how settlement, degree of
 * consolidation or load changes over time, as a chart beside two combos. ResetDlg runs the full
 * cycle: UpdateResultData reads the stored times, result arrays and stage data into the dialog's
 * lists, InitCombo rebuilds the result and location choices, and ChartRedraw plots the chosen list
 * against the times. Changing the location stores it as the current point in the post view adapter
 * and reloads the lists before drawing. Changing the result only redraws from the lists already
 * loaded. _isListChanging is raised while InitCombo refills the combos, so their selection events
 * are ignored meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using MIDAS.CDS.BaseData;
using MIDAS.CDS.PlaneDraw.ChartData;
using GTS2D_adp;

namespace GTS2D_post
{
	public partial class ResultAnalysisDlg : UserControl, ObserverLanguage
	{
		// 검토 Stage Name
		List<string> _lstStageName = new List<string>();
		
		// 검토 Stage Interval
		List<T_PSTAG_CS> _lstStageInterval = new List<T_PSTAG_CS>();
		
		// 시간 이력
		List<double> _lstTime = new List<double>();
		
		// 해당 위치의 침하량
		List<double> _lstSettlement = new List<double>();
		
		// 해당 위치의 압밀도
		List<double> _lstCompaction = new List<double>();
		
		// 해당 위치에 누적 되는 하중
		List<double> _lstLoad = new List<double>();

		// Keys of the result combo: the list of each, drawn against _lstTime.
		const uint RESULT_SETTLEMENT = 1, RESULT_COMPACTION = 2, RESULT_LOAD = 3;

		// Set while the combos are refilled, so that their handlers do not redraw.
		bool _isListChanging;

		public ResultAnalysisDlg()
		{
			// InitializeComponent must run first, since every later step here reads or writes the
			// controls it creates.
			InitializeComponent();
			
			ApplyLanguage();
			
			InitHandler();

			// Result data is loaded before the check-location combo is filled; the chart follows.
			ResetDlg();
		}

		/// <summary>
		/// Replaces the designer's fixed texts, including the Tag, with strings looked up by key
		/// through TM._LS; it runs again whenever the language changes.
		/// </summary>
		private void ApplyLanguage()
		{
			btnGraph.Text = TM._LS("IDS_POST_RESULTANAL_GRAPH");
	        lblResultAnalysis.Text = TM._LS("IDS_POST_RESULTANAL");
	        lblCheckLocation.Text = TM._LS("IDS_POST_RESULTANAL_CALPOSITION");
			this.Tag = TM._LS("IDS_POST_RESULTANAL_VIEW");
		}

		private void InitHandler()
		{
			cmbCheckLocation.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedCmbCheckLocation);
			cmbResultAnalysis.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedCmbResultAnalysis);
			btnGraph.Click += new EventHandler(OnClickedBtnGraph);
		}

		/// <summary>
		/// Fills the result combo (settlement, degree of consolidation, load; the choice is kept) and
		/// adds one location for each PXpntK of the current set whose StlpK is found, keyed by the
		/// PXpntK and labelled by the location's X, e.g. "X = 12.5". The current check point is selected.
		/// </summary>
		private void InitCombo()
		{
			var dao = DBAdapter.GetDocPoint();
			// Without an open database both combos keep their old items and the flag is never
			// raised.
			if (!dao.isConnectDB())
				return;
			_isListChanging = true;
			// The chosen result key is read before the reset so the same result stays selected
			// after its labels are rebuilt with the current units and language; a key that is not
			// found falls back to the first item, settlement.
			uint unResultK = cmbResultAnalysis.GetCurSelKey();
			cmbResultAnalysis.ResetItem();
			cmbResultAnalysis.AddItem(RESULT_SETTLEMENT, string.Format(TM._LS("IDS_POST_SETTLE_"), cAdapter.GetCurLengthString()));
			cmbResultAnalysis.AddItem(RESULT_COMPACTION, TM._LS("IDS_POST_CONSOLDEGREE_PERCENT"));
			cmbResultAnalysis.AddItem(RESULT_LOAD, string.Format(TM._LS("IDS_POST_LOAD_"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS)));
			if (!cmbResultAnalysis.SetCurrentSelByKey(unResultK))
				cmbResultAnalysis.SelectedIndex = 0;
			// The location combo is emptied even when no current set is found below, in which case
			// it stays empty.
			cmbCheckLocation.ResetItem();
			//------------------------------------------------------------------------------
			uint unP1dcsK = 0;
			
			if(dao.postViewAdapter.GetCurrentP1dcsK(ref unP1dcsK))
			{
				uint[] arrExtPXpntK = null;
				
				bool isExist = false;
				
				dao.postAdapter.GetPXpntKeyList(unP1dcsK, out arrExtPXpntK);
				
				// A null key list leaves the combo empty.
				if (arrExtPXpntK == null)
				{
					_isListChanging = false;
					return;
				}
				
				foreach(uint unPXpntK in arrExtPXpntK)
				{
					uint strtK = 0;
					T_STLP_CS stlp = new T_STLP_CS();
					
					// A key is listed only when both its StlpK and that record are found; keys
					// failing either lookup are skipped without notice.
					if(dao.postAdapter.GetStlpKByPXpntK(unPXpntK, ref strtK) && dao.bndrAdapter.GetStlp(strtK, stlp))
					{
						cmbCheckLocation.AddItem(unPXpntK , string.Format("X = {0}" , stlp.X));
						isExist = true;	
					}
				}

				uint unCurPXpntK = 0;
				// Selection is tried only when at least one location was added; unlike the result
				// combo above, the return of SetCurrentSelByKey is not checked.
				if (isExist && dao.postViewAdapter.GetCurrentPXpntK(ref unCurPXpntK))
					cmbCheckLocation.SetCurrentSelByKey(unCurPXpntK);
			}
			// The flag is cleared on both paths that raised it, the early return for a null key
			// list included.
			_isListChanging = false;
		}

		/// <summary>
		/// Rebuilds all six lists for the current set and check point; they are cleared first, so a
		/// missing time or result array leaves its list empty, and ChartRedraw then draws nothing
		/// for it.
		/// </summary>
		private void UpdateResultData()
		{
			var dao = DBAdapter.GetDocPoint();
			if (!dao.isConnectDB())
				return;
			//------------------------------------------------------------------------
			_lstStageName.Clear();
			_lstStageInterval.Clear();
			_lstTime.Clear();
			_lstSettlement.Clear();
			_lstCompaction.Clear();
			_lstLoad.Clear();

			uint unCurP1dcsK = 0;
			uint unCurPCrsfK = 0;
			double[] arrTime = null;

			//---------------------------------------------
			// 시간 리스트
			//------------------------------------
			dao.postViewAdapter.GetCurrentP1dcsK(ref unCurP1dcsK);

			// The times are kept in the order returned; ChartRedraw pairs them with the result
			// values by index.
			if (dao.postAdapter.GetConsolidationTimes(unCurP1dcsK, out arrTime))
			{
				foreach (double dValue in arrTime)
				{
					double dValueX = (double)dValue;

					_lstTime.Add(dValueX);
				}
			}

			double dLoad = 0;
			double[] arrLoad = null;
			double[] arrSettlement = null;
			double[] arrCompaction = null;

			// With a current PCrsfK its arrays are used directly; otherwise the arrays of every
			// PCrsfK under the current check point are summed element by element.
			if (dao.postViewAdapter.GetCurrentPCrsfK(ref unCurPCrsfK))
			{
				dao.postAdapter.GetConsolidationLoadsByPCrsfK(unCurPCrsfK, ref dLoad, out arrLoad);

				dao.postAdapter.GetSettlements(unCurP1dcsK, unCurPCrsfK, out arrSettlement);

				dao.postAdapter.GetCompactions(unCurP1dcsK, unCurPCrsfK, out arrCompaction);
			}
			else
			{
				//------------------------
				// 해당 위치의 침하량 리스트
				//----------------------
				// 해당 위치의 압밀도 리스트
				//---------------------------------
				// 해당 위치에 누적 되는 하중 리스트
				//-------------------
				uint unCurPXpntK = 0;

				uint[] arrExtPCrsfK = null;

				dao.postViewAdapter.GetCurrentPXpntK(ref unCurPXpntK);

				dao.postAdapter.GetPCrsfKeyListByPXpntK(unCurPXpntK, out arrExtPCrsfK);

				if (arrExtPCrsfK != null)
				{
					foreach (uint unPCrsfK in arrExtPCrsfK)
					{
						double dLoadT = 0;
						double[] arrLoadT = null;
						double[] arrSettlementT = null;
						double[] arrCompactionT = null;

						dao.postAdapter.GetConsolidationLoadsByPCrsfK(unPCrsfK, ref dLoadT, out arrLoadT);

						dao.postAdapter.GetSettlements(unCurP1dcsK, unPCrsfK, out arrSettlementT);

						dao.postAdapter.GetCompactions(unCurP1dcsK, unPCrsfK, out arrCompactionT);

						dLoad += dLoadT;

						// Load Insert
						int iCountT = 0;

						// The first PCrsfK's arrays are copied and fix each array's length; each
						// later one is added index by index, e.g. settlements [1, 2] and [3, 4]
						// give [4, 6].
						if (arrLoad == null)
						{
							iCountT = 0;

							arrLoad = new double[arrLoadT.Length];

							foreach (double dValue in arrLoadT)
							{
								double fValue = (double)dValue;

								arrLoad[iCountT++] = fValue;
							}
						}
						else
						{
							iCountT = 0;

							foreach (double dValue in arrLoadT)
							{
								double fValue = (double)dValue;

								arrLoad[iCountT++] += fValue;
							}
						}

						// Settlement Insert
						if (arrSettlement == null)
						{
							iCountT = 0;

							arrSettlement = new double[arrSettlementT.Length];

							foreach (double dValue in arrSettlementT)
							{
								double fValue = (double)dValue;

								arrSettlement[iCountT++] = fValue;
							}
						}
						else
						{
							iCountT = 0;

							foreach (double dValue in arrSettlementT)
							{
								double fValue = (double)dValue;

								arrSettlement[iCountT++] += fValue;
							}
						}

						// Compaction Insert
						if (arrCompaction == null)
						{
							iCountT = 0;

							arrCompaction = new double[arrCompactionT.Length];

							foreach (double dValue in arrCompactionT)
							{
								double fValue = (double)dValue;

								arrCompaction[iCountT++] = fValue;
							}
						}
						else
						{
							iCountT = 0;

							foreach (double dValue in arrCompactionT)
							{
								double fValue = (double)dValue;

								arrCompaction[iCountT++] += fValue;
							}
						}
					}
				}
			}

			//-----------------------------

			if (arrLoad != null)
			{
				// Arrays still null here, as when no PCrsfK key is found, leave their lists empty.
				foreach (double dValue in arrLoad)
				{
					double dValueX = (double)dValue;

					_lstLoad.Add(dValueX);
				}
			}

			if (arrSettlement != null)
			{
				foreach (double dValue in arrSettlement)
				{
					double dValueX = (double)dValue;

					_lstSettlement.Add(dValueX);
				}
			}

			if (arrCompaction != null)
			{
				foreach (double dValue in arrCompaction)
				{
					double dValueX = (double)dValue;

					_lstCompaction.Add(dValueX);
				}
			}

			//-----------------------------
			// 검토 StageName, Interval
			//--------------------------
			unCurP1dcsK = 0;

			uint[] arrPStageK = null;

			// The current set is read again for the stage lookup; both stage lists are filled in
			// PStag key order, so index i of _lstStageName and _lstStageInterval describes the
			// same stage, which ChartRedraw relies on.
			dao.postViewAdapter.GetCurrentP1dcsK(ref unCurP1dcsK);

			dao.postAdapter.GetPStagKeyList(unCurP1dcsK, out arrPStageK);

			if (arrPStageK != null)
			{
				foreach (uint unPStageK in arrPStageK)
				{
					uint unStageK = 0;

					// Neither lookup result is checked: the name and the PStag record are added
					// whatever the calls return, so both lists keep one entry per PStag key.
					dao.postAdapter.GetStagKByPStagK(unPStageK, ref unStageK);

					//---------------------
					T_STAG_D_CS DtStage = new T_STAG_D_CS();

					dao.stagAdapter.GetStag(unStageK, DtStage);

					_lstStageName.Add(DtStage.strName);

					//------------------------
					T_PSTAG_CS DtState = new T_PSTAG_CS();

					dao.postAdapter.GetPStag(unPStageK, DtState);

					_lstStageInterval.Add(DtState);
				}
			} 
		}


		/// <summary>
		/// Draws the chosen result of the chosen location against time (days), with each stage's
		/// start marked by a dashed line and its name. Without times or values the chart stays empty.
		/// </summary>
		private void ChartRedraw()
		{
			// Series and assist marks are cleared first, so an early return below leaves an empty
			// chart rather than the previous location's curve.
			chartDrawCtrl.Clear();
			chartDrawCtrl.ClearAssist();

			uint unResultK = cmbResultAnalysis.GetCurSelKey();
			// Any key other than load or consolidation degree draws settlement.
			List<double> lstValue = unResultK == RESULT_LOAD ? _lstLoad : unResultK == RESULT_COMPACTION ? _lstCompaction : _lstSettlement;
			// Only pairs present in both lists are drawn: 5 times and 3 values plot 3 points.
			int iCount = Math.Min(_lstTime.Count, lstValue.Count);
			if (iCount < 1)
				return;

			chartDrawCtrl.AxisPrimaryX_Title = TM._LS("IDS_POST_TIME_DAY");
			chartDrawCtrl.AxisPrimaryX_TitleLocation = TickMarkLabelType.Outside;
			chartDrawCtrl.AxisPrimaryY_Title = cmbResultAnalysis.GetCurSelStr();
			chartDrawCtrl.AxisPrimaryY_TitleLocation = TickMarkLabelType.Outside;
			chartDrawCtrl.Option_Title = string.Format("{0} : {1}", cmbCheckLocation.GetCurSelStr(), cmbResultAnalysis.GetCurSelStr());

			DataSeries series = new DataSeries();
			series.name = cmbResultAnalysis.GetCurSelStr();
			series.useYAxis = UseAxis.Primary;
			PatternLine line = series.formatDataSeries.Line;
			line.ViewType = PatternViewType.Full;
			line.Width = 2;
			line.Color = Color.Blue;
			series.formatDataSeries.Line = line;

			// The range of plotted values sets the height of the stage lines, e.g. values 0, -0.1
			// and -0.3 give lines from -0.3 up to 0, with each stage name placed at the top end.
			double dMin = double.MaxValue, dMax = double.MinValue;
			for (int i = 0; i < iCount; i++)
			{
				series.xValues.Add(_lstTime[i]);
				series.yValues.Add(lstValue[i]);
				dMin = Math.Min(dMin, lstValue[i]);
				dMax = Math.Max(dMax, lstValue[i]);
			}
			chartDrawCtrl.Add(series);

			// Every stage is marked, whether or not its start time lies within the plotted times.
			for (int i = 0; i < _lstStageInterval.Count; i++)
			{
				double dStart = _lstStageInterval[i].dStartTime;

				ChartAssistData assistLine = new ChartAssistData();
				assistLine.assistType = ChartAssistType.Line;
				assistLine.line.Color = Color.Red;
				assistLine.line.Style = LType.Dashed;
				assistLine.line.Width = 1;
				assistLine.xValues.Add(dStart);
				assistLine.yValues.Add(dMin);
				assistLine.xValues.Add(dStart);
				assistLine.yValues.Add(dMax);
				chartDrawCtrl.AddAssist(assistLine);

				ChartAssistData assistText = new ChartAssistData();
				assistText.assistType = ChartAssistType.Text;
				assistText.font.Color = Color.Red;
				assistText.font.Size = 8;
				assistText.locationType = TitleLocationType.Right;
				assistText.SetValue(dStart, dMax);
				assistText.name = _lstStageName[i];
				chartDrawCtrl.AddAssist(assistText);
			}
		}

		public void ResetDlg()
		{
			// ResetDlg raises no flag itself; during the refill InitCombo's flag stops the combo
			// handlers, so the ChartRedraw call below is the only drawing.
			UpdateResultData();

			InitCombo();

			ChartRedraw();
		}

		/// <summary>
		/// The chosen location becomes the current check point (its whole depth: no current layer),
		/// and its result is drawn.
		/// </summary>
		private void OnSelectedIndexChangedCmbCheckLocation(object sender, EventArgs e)
		{
			// Ignored while InitCombo refills the list, which would otherwise reload and redraw as
			// items change.
			if (_isListChanging)
				return;
			var dao = DBAdapter.GetDocPoint();
			if (!dao.isConnectDB())
				return;
			// Stored before UpdateResultData, which reads the current PXpntK from the view
			// adapter, not from the combo.
			dao.postViewAdapter.SetCurrentPXpntK(cmbCheckLocation.GetCurSelKey());
			UpdateResultData();
			ChartRedraw();
		}

		private void OnSelectedIndexChangedCmbResultAnalysis(object sender, EventArgs e)
		{
			if (_isListChanging)
				return;
			// All three result lists are already loaded for the location, so no database read is
			// needed here.
			ChartRedraw();
		}

		/// <summary>
		/// Reads the stored results of the current check point again and draws the chosen one.
		/// </summary>
		private void OnClickedBtnGraph(object sender, EventArgs e)
		{
			// Unlike the location handler, this ignores _isListChanging and leaves the current
			// point unchanged.
			UpdateResultData();
			ChartRedraw();
		}

		void ObserverLanguage.LangUpdate()
		{
			// Texts come first; ResetDlg then rebuilds the combo labels and chart titles, which
			// also come from TM._LS.
			ApplyLanguage();
			
			ResetDlg();
		}
	}
}
