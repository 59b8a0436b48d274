using System.Collections.Generic;
using System.Windows.Forms;
using gdbAdapter;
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

		public ResultAnalysisDlg()
		{
			InitializeComponent();
			
			ApplyLanguage();
			
			InitHandler();

			// Result data is loaded before the check-location combo is filled.
			ResetDlg();
		}

		private void ApplyLanguage()
		{
			btnGraph.Text = TM._LS("IDS_POST_RESULTANAL_GRAPH");
	        lblResultAnalysis.Text = TM._LS("IDS_POST_RESULTANAL");
	        lblCheckLocation.Text = TM._LS("IDS_POST_RESULTANAL_CALPOSITION");
			// Tag carries the localized view title.
			this.Tag = TM._LS("IDS_POST_RESULTANAL_VIEW");
		}

		private void InitHandler()
		{
			
		}

		/// <summary>
		/// Adds one entry for each PXpntK whose StlpK is found, keyed and labelled by that StlpK,
		/// e.g. "x = 12" for key 12. Keys without one are skipped.
		/// </summary>
		private void InitCombo()
		{
			var dao = DBAdapter.GetDocPoint();
			if (!dao.isConnectDB())
				return;
			//------------------------------------------------------------------------------
			uint unP1dcsK = 0;
			
			if(dao.postViewAdapter.GetCurrentP1dcsK(ref unP1dcsK))
			{
				uint[] arrExtPXpntK = null;
				
				bool isExist = false;
				
				dao.postAdapter.GetPXpntKeyList(unP1dcsK, out arrExtPXpntK);
				
				// A null key list leaves the combo as it was.
				if (arrExtPXpntK == null)
					return;
				
				foreach(uint unPXpntK in arrExtPXpntK)
				{
					uint strtK = 0;
					
					if(dao.postAdapter.GetStlpKByPXpntK(unPXpntK, ref strtK))
					{
						cmbCheckLocation.AddItem(strtK , string.Format("x = {0}" , strtK));
						isExist = true;	
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds every list from the database for the current analysis. The lists are cleared
		/// first so that repeated resets do not append to old data. If no database is connected,
		/// the method returns before clearing, so the lists keep their previous contents.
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

			// If the times cannot be read, _lstTime stays empty while the other series may still
			// be filled.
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

			// When a current PCrsfK exists, only its series are read. Otherwise the series of
			// every PCrsfK under the current PXpntK are summed.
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

				// With no PCrsfK keys, the load, settlement and compaction lists stay empty.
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

						// The first PCrsfK sets the length of each summed array, and each later
						// one is added element by element. So a later array must be no longer than
						// the first. Example: loads [1, 2] and [3, 4] give [4, 6].
						if (arrLoad == null)
						{
							iCountT = 0;

							arrLoad = new double[arrLoadT.Length];

							foreach (double dValue in arrLoadT)
							{
								double fValue = (double)dValue;

								arrLoad[iCountT++] = (double)fValue;
							}
						}
						else
						{
							iCountT = 0;

							foreach (double dValue in arrLoadT)
							{
								double fValue = (double)dValue;

								arrLoad[iCountT++] += (double)fValue;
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

								arrSettlement[iCountT++] = (double)fValue;
							}
						}
						else
						{
							iCountT = 0;

							foreach (double dValue in arrSettlementT)
							{
								double fValue = (double)dValue;

								arrSettlement[iCountT++] += (double)fValue;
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

								arrCompaction[iCountT++] = (double)fValue;
							}
						}
						else
						{
							iCountT = 0;

							foreach (double dValue in arrCompactionT)
							{
								double fValue = (double)dValue;

								arrCompaction[iCountT++] += (double)fValue;
							}
						}
					}
				}
			}

			//-----------------------------

			if (arrLoad != null)
			{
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

			dao.postViewAdapter.GetCurrentP1dcsK(ref unCurP1dcsK);

			dao.postAdapter.GetPStagKeyList(unCurP1dcsK, out arrPStageK);

			if (arrPStageK != null)
			{
				// A name and an interval are added together for each stage, so both lists share
				// one index per stage.
				foreach (uint unPStageK in arrPStageK)
				{
					uint unStageK = 0;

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


		public void ResetDlg()
		{
			UpdateResultData();

			InitCombo();
		}

		/// <summary>
		/// On a language change, the texts are reapplied and all data is reloaded.
		/// </summary>
		void ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
			
			ResetDlg();
		}
	}
}
