/*
 * Shows the SAP pile design checks for one foundation as a read-only table, one pile at a time.
 * Data2Dlg loads the result rows for the current foundation key into _sapList. It then fills the
 * pile combo, using each row's index as the key and its pile name as the text. UpdateData reads
 * the selected key back as a list index and writes each check's value, limit and OK/NG verdict.
 * Rows are reloaded from the database on Load, on a foundation key change and on an end-of-report
 * notice. Unit and language changes only relabel the headers and redraw from the rows already
 * held.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

using MLib;
using gdbAdapter;

namespace GTS2D_post
{
    public partial class PileSAPResult : UserControl, DBUpdateConnector, ObserverLanguage
    {
        /// <summary>
        /// Foundation key whose results are shown. It is written only through CurFdniKey, so it
        /// stays 0 until a positive key arrives.
        /// </summary>
        private uint _curFdniK;

        /// <summary>
        /// Result rows for the current foundation. A row's position is also its key in cmbPile, so
        /// the list and the combo must be rebuilt together.
        /// </summary>
        private List<T_SAPDGN_RES_CS> _sapList = new List<T_SAPDGN_RES_CS>();

        private uint CurFdniKey
        {
            get { return _curFdniK; }
            // A zero key is ignored and the previous key is kept; for example, setting 7 and then
            // 0 leaves 7.
            set { if (value > 0) _curFdniK = value; }
        }

        /// <summary>
        /// Labels and handlers are set up before the key is stored. No data is read here; the first
        /// load comes from the Load event.
        /// </summary>
        public PileSAPResult(uint nFdniK)
        {
            InitializeComponent();

            ApplyLanguage();
            InitHandler();

            CurFdniKey = nFdniK;
        }

        /// <summary>
        /// Stops without touching the list or the combo if the database is not connected or the
        /// foundation record cannot be read, so the previous rows stay on screen. Otherwise it
        /// rebuilds the combo with keys 0 to Count-1 and selects the first pile when there is one.
        /// With no rows nothing is selected, and UpdateData then blanks every field.
        /// </summary>
        private void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            T_FDNI_CS dvFdt = new T_FDNI_CS();
            if (!db.fdnAdapter.GetFdni(CurFdniKey, dvFdt))
                return;

            db.postAdapter.GetSAPPileDgnResult(CurFdniKey, _sapList);

            cmbPile.ResetItem();            
            for (int i = 0; i < _sapList.Count; i++)
            {
                cmbPile.AddItem((uint)i, _sapList[i].strPileName);
            }
            if (_sapList.Count > 0)
                cmbPile.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds each header from a localized text plus the current unit symbol. Loads and
        /// capacities use the force unit, punching and elastic moduli use the stress unit, and
        /// settlement uses the length unit, so this must run again after a unit change.
        /// </summary>
        private void ApplyLanguage()
        {
            this.Tag = GTS2D_adp.TM._LSX("SAP");

            string sF = cAdapter.GetUnitSystem(D_UNITSYS._FORCE);			    // kN
            string sL = cAdapter.GetUnitSystem(D_UNITSYS._LENGTH);			    // mm
            string sS = cAdapter.GetUnitSystem(D_UNITSYS._STRESS);			    // kN/m2

            btnGrout.Text = TM._LS("IDS_SAP_GROUTING_CHK");                     // SAP && Grouting 부착검토
            btnGroutH.Text = TM._LS("IDS_SAP_GROUTING_FORCE") + string.Format(" ({0}/ea)", sF);    // SAP Grouting 부착력
            btnGroutReqH.Text = TM._LS("IDS_DGN_LOAD") + string.Format(" ({0}/ea)", sF);           // 설계하중
            btnGroutRH.Text = TM._LS("IDS_RESULT");                                 // 판정

            btnMatl.Text = TM._LS("IDS_FDN_SAP_DGN_MATL_CHK");                  // 재료 설계강도 검토
            btnMatlH.Text = TM._LS("IDS_FDN_SAP_DGN_MATL") + string.Format(" ({0})", sF);         // 재료 설계강도
            btnMatlReqH.Text = TM._LS("IDS_DGN_LOAD") + string.Format("({0})", sF);                // 설계하중
            btnMatlRH.Text = TM._LS("IDS_RESULT");                                  // 판정

            btnBearing.Text = TM._LS("IDS_FDN_SAP_BEARING_CHK");                // 지지력 검토
            btnBearingH.Text = TM._LS("IDS_FDN_SAP_BEARING_ALLOW") + string.Format(" ({0}/ea)", sF); // 허용지지력 
            btnBearingReqH.Text = TM._LS("IDS_DGN_LOAD") + string.Format(" ({0})", sF);            // 설계하중
            btnBearingRH.Text = TM._LS("IDS_RESULT");                               // 판정

            btnPunching.Text = TM._LS("IDS_FDN_SAP_PUNCHING_CHK");              // 전단검토
            btnPunchingH.Text = TM._LS("IDS_FDN_SAP_PUNCHING") + string.Format("\n({0})", sS);     // 압축전단
            btnPunchingAllowH.Text = TM._LS("IDS_FDN_SAP_TVA") + string.Format(" ({0})", sS);      // 허용전단응력
            btnPunchingRH.Text = TM._LS("IDS_RESULT");                              // 판정

            btnPunchingT.Text = TM._LS("IDS_FDN_SAP_PUNCHING_S") + string.Format("\n({0})", sS);   // 인장전단
            btnPunchingAT.Text = TM._LS("IDS_FDN_SAP_TVA") + string.Format(" ({0})", sS);      // 허용전단응력
            btnPunchingRT.Text = TM._LS("IDS_RESULT");                              // 판정

            btnBuckling.Text = TM._LS("IDS_FDN_SAP_BUCKLING_CHK"); // 지중좌굴 검토
            btnBucklingH.Text = TM._LS("IDS_FDN_SAP_ES") + string.Format(" ({0})", sS);            // 수평지반 탄성계수
            btnBucklingReqH.Text = TM._LS("IDS_FDN_SAP_ESLIMIT") + string.Format(" ({0})", sS);    // 재료의 탄성계수 한계값
            btnBucklingRH.Text = TM._LS("IDS_RESULT");                              // 판정

            btnSettle.Text = TM._LS("IDS_FDN_SAP_SETTLE_CHK");              // 침하량 검토
            btnSettleSH.Text = TM._LS("IDS_FDN_SAP_SETTLE_S") + string.Format(" ({0})", sL);       // 침하량 s
            btnSettleSaH.Text = TM._LS("IDS_FDN_SAP_SETTLE_SA") + string.Format(" ({0})", sL);      // 허용침하량 Sa
            btnSettleRH.Text = TM._LS("IDS_RESULT");                                // 판정

            btnChang.Text = TM._LS("IDS_FDN_SAP_HORI_CHANG_CHK");            // 수평지지력 검토
            btnChangH.Text = TM._LS("IDS_FDN_SAP_HORI_CHANG_1") + string.Format(" ({0})", sF);  // 수평지지력 평상시
            btnChangReqH.Text = TM._LS("IDS_DGN_LOAD") + string.Format(" ({0})", sF);           // 설계하중
            btnChangRH.Text = TM._LS("IDS_RESULT");                                 // 판정  

            btnChangEH.Text = TM._LS("IDS_FDN_SAP_HORI_CHANG_2") + string.Format(" ({0})", sF); // 수평지지력 지진시
            btnChangEReqH.Text = TM._LS("IDS_DGN_LOAD") + string.Format(" ({0})", sF);          // 설계하중
            btnChangERH.Text = TM._LS("IDS_RESULT");                                // 판정

            lblPile.Text = TM._LS("IDS_POST_PILENUM");
        }

        private void InitHandler()
        {
            // The first data load happens from Load rather than from the constructor.
            Load += OnLoadForm;            
            cmbPile.SelectedIndexChanged += cmbPile_SelectedIndexChanged;
        }

        private void UpdateData()
        {
            // The selected combo key is cast to int and used directly as the list index.
            int nIdx = (int)cmbPile.GetCurSelKey();
            // The combo key is the list index, so any key outside the list is dropped here. This
            // covers an empty list or a selection from before the reload, and the fields are
            // blanked.
            if (nIdx < 0 || nIdx > _sapList.Count - 1)
            {
                edtGrout.Text = edtGroutReq.Text = edtGroutR.Text = edtMatl.Text = edtMatlReq.Text = edtMatlR.Text =
                    edtBearing.Text = edtBearingReq.Text = edtBearingR.Text = edtPunching.Text = edtPunchingAllow.Text = edtPunchingR.Text =
                    edtPunchingT.Text = edtPunchingAT.Text = edtPunchingRT.Text = edtBuckling.Text = edtBucklingReq.Text = edtBucklingR.Text =
                    edtSettleS.Text = edtSettleSa.Text = edtSettleR.Text = edtChang.Text = edtChangReq.Text = edtChangR.Text =
                    edtChangE.Text = edtChangEReq.Text = edtChangER.Text = "-";
                return;
            }

            // A check that is not active for the selected row shows the placeholder in all three
            // of its fields: value, limit and verdict.
            string sNone = "-";
            string sOk = "OK";
            string sNg = "NG";
            bool bJudg;

            // grout
            if (_sapList[nIdx].bSapGrout)
            {
                // Values are shown with up to three decimals and no trailing zeros; for example,
                // 12.34567 becomes 12.346 and 5.0 becomes 5.
                edtGrout.Text = string.Format("{0:0.###}", _sapList[nIdx].dSapGroutForc);
                edtGroutReq.Text = string.Format("{0:0.###}", _sapList[nIdx].dSapGroutForcReq);
                // Capacity checks pass only when the capacity is strictly greater than the load,
                // so 120 against 120 gives NG. Passes are drawn blue and failures red.
                bJudg = _sapList[nIdx].dSapGroutForc > _sapList[nIdx].dSapGroutForcReq;
                edtGroutR.Text = bJudg ? sOk : sNg;
                edtGroutR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtGrout.Text = edtGroutReq.Text = edtGroutR.Text = sNone;
            }

            // matl
            if (_sapList[nIdx].bSapGrout)
            {
                edtMatl.Text = string.Format("{0:0.###}", _sapList[nIdx].dMatlStrength);
                edtMatlReq.Text = string.Format("{0:0.###}", _sapList[nIdx].dMatlStrengthReq);
                bJudg = _sapList[nIdx].dMatlStrength > _sapList[nIdx].dMatlStrengthReq;
                edtMatlR.Text = bJudg ? sOk : sNg;
                edtMatlR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtMatl.Text = edtMatlReq.Text = edtMatlR.Text = sNone;
            }

            // bearing
            if (_sapList[nIdx].bBearingCapa)
            {
                edtBearing.Text = string.Format("{0:0.###}", _sapList[nIdx].dBearingCapa);
                edtBearingReq.Text = string.Format("{0:0.###}", _sapList[nIdx].dBearingCapaReq);
                bJudg = _sapList[nIdx].dBearingCapa > _sapList[nIdx].dBearingCapaReq;
                edtBearingR.Text = bJudg ? sOk : sNg;
                edtBearingR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtBearing.Text = edtBearingReq.Text = edtBearingR.Text = sNone;
            }

            // punching comp
            if (_sapList[nIdx].bPunching)
            {
                edtPunching.Text = string.Format("{0:0.###}", _sapList[nIdx].dPunchingTvc);
                edtPunchingAllow.Text = string.Format("{0:0.###}", _sapList[nIdx].dPunchingReq);
                // Stress checks run the other way: the acting stress must be strictly below the
                // allowable one. For example, 80 against 100 is OK, while 100 against 100 is NG.
                bJudg = _sapList[nIdx].dPunchingTvc < _sapList[nIdx].dPunchingReq;
                edtPunchingR.Text = bJudg ? sOk : sNg;
                edtPunchingR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtPunching.Text = edtPunchingAllow.Text = edtPunchingR.Text = sNone;
            }

            // punching tens
            if (_sapList[nIdx].bPunching)
            {
                edtPunchingT.Text = string.Format("{0:0.###}", _sapList[nIdx].dPunchingTvs);
                // The tension check compares against the same allowable value as the compression
                // check, so both allowable columns show the same number.
                edtPunchingAT.Text = string.Format("{0:0.###}", _sapList[nIdx].dPunchingReq);
                bJudg = _sapList[nIdx].dPunchingTvs < _sapList[nIdx].dPunchingReq;
                edtPunchingRT.Text = bJudg ? sOk : sNg;
                edtPunchingRT.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtPunchingT.Text = edtPunchingAT.Text = edtPunchingRT.Text = sNone;
            }

            // buckling
            if (_sapList[nIdx].bBuckling)
            {
                edtBuckling.Text = string.Format("{0:0.###}", _sapList[nIdx].dBucklingEs);
                edtBucklingReq.Text = string.Format("{0:0.###}", _sapList[nIdx].dBucklingEsReq);
                // The ground modulus must strictly exceed the limit value for this check to pass.
                bJudg = _sapList[nIdx].dBucklingEs > _sapList[nIdx].dBucklingEsReq;
                edtBucklingR.Text = bJudg ? sOk : sNg;
                edtBucklingR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtBuckling.Text = edtBucklingReq.Text = edtBucklingR.Text = sNone;
            }

            // settle
            if (_sapList[nIdx].bSettle_max)
            {
                edtSettleS.Text = string.Format("{0:0.###}", _sapList[nIdx].dSettle_max);
                edtSettleSa.Text = string.Format("{0:0.###}", _sapList[nIdx].dSettle_maxReq);
                // Settlement passes only when s is strictly below Sa; equal values give NG.
                bJudg = _sapList[nIdx].dSettle_max < _sapList[nIdx].dSettle_maxReq;
                edtSettleR.Text = bJudg ? sOk : sNg;
                edtSettleR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtSettleS.Text = edtSettleSa.Text = edtSettleR.Text = sNone;
            }

            // chang
            if (_sapList[nIdx].bHoriChang[0])   // 평시
            {
                // Index 0 of the horizontal capacity and load arrays feeds this row, and index 1
                // feeds the seismic row below.
                edtChang.Text = string.Format("{0:0.###}", _sapList[nIdx].dHoriChang[0]);
                edtChangReq.Text = string.Format("{0:0.###}", _sapList[nIdx].dHoriChangReq[0]);
                bJudg = _sapList[nIdx].dHoriChang[0] > _sapList[nIdx].dHoriChangReq[0];
                edtChangR.Text = bJudg ? sOk : sNg;
                edtChangR.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtChang.Text = edtChangReq.Text = edtChangR.Text = sNone;
            }

            if (_sapList[nIdx].bHoriChang[1])   // 지진시
            {
                edtChangE.Text = string.Format("{0:0.###}", _sapList[nIdx].dHoriChang[1]);
                edtChangEReq.Text = string.Format("{0:0.###}", _sapList[nIdx].dHoriChangReq[1]);
                bJudg = _sapList[nIdx].dHoriChang[1] > _sapList[nIdx].dHoriChangReq[1];
                edtChangER.Text = bJudg ? sOk : sNg;
                edtChangER.ForeColor = bJudg ? Color.DeepSkyBlue : Color.Red;
            }
            else
            {
                edtChangE.Text = edtChangEReq.Text = edtChangER.Text = sNone;
            }
        }

        /// <summary>
        /// Reloads and redraws only when the key differs from the current one, so repeated calls
        /// with the same key do nothing. A zero key counts as different but is dropped by the
        /// setter, so the rows for the previous key are reloaded.
        /// </summary>
        public void ChangingCheckData(uint nCurFdniK)
        {
            if (CurFdniKey != nCurFdniK)
            {
                CurFdniKey = nCurFdniK;
                Data2Dlg();
                UpdateData();
            }
        }

        /// <summary>
        /// DB 갱신에 대한 응답처리
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // A unit change relabels the headers and redraws from the held list without querying
            // the database.
            if (lHint == D_UPDATE._UNIT)
            {
                ApplyLanguage();
                UpdateData();
            }
            else if (lHint == D_UPDATE._END_REPORT)
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (!db.isConnectDB()) return;

                int nRid = 0;
                uint nKey = 0;
                int res = db.mainAdapter.GetEndRunReportID(ref nRid, ref nKey);
                // Only a finished run with this report ID refreshes the view. The refresh reloads
                // the list from the database.
                if (res >= 0 && nRid == 40)
                {
                    Data2Dlg();
                    UpdateData();
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Registering with NotifyCtrl when the handle is created, and leaving when it is
            // destroyed, ties delivery of notifyUpdate to the window handle's lifetime.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            base.OnHandleDestroyed(e);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            Data2Dlg();
            UpdateData();
        }

        /// <summary>
        /// Each change of pile redraws from _sapList only, with no database call.
        /// </summary>
        private void cmbPile_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        #region ObserverLanguage 맴버
        /// <summary>
        /// The headers are relabeled first, and then every value and verdict field is refilled from
        /// the current row.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
            UpdateData();
        }
        #endregion
    }
}
