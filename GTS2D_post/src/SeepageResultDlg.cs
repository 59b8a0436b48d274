/*
 * Computes the seepage flow for a chosen analysis case and stage/step in one of two ways: by
 * adding up extracted results over nodes picked in the viewer, or by asking the post adapter for
 * the flow between two arbitrary points. Data2Dlg fills the controls as a cascade: the analysis
 * case combo drives the stage/step combo, and the selected step drives the result key that node
 * mode reads. Named flow definitions are added, modified and deleted through the post adapter and
 * can be reloaded by clicking their names in the list. While its window handle exists the dialog
 * is registered with NotifyCtrl, so notifyUpdate can react to unit changes, to points picked in
 * the viewer and to changes in the definition list. Which coordinate box a viewer pick fills is
 * decided by the box's PaleGreen background, which the Enter and Leave handlers set and clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using GTS2D_adp;
using gdbAdapter;
using MLib;


namespace GTS2D_post
{
    /// <summary>
    /// 유량 계산 대화상자
    /// </summary>
    public partial class SeepageResultDlg : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Values serve both as combo keys in cmbCalcType and as T_FLOWQ_CS.nType; CALC_NUM equals
        /// the number of real modes (2) and bounds the loop in InitCmbCalcType.
        /// </summary>
        private enum CALC_TYPE {
            CALC_NODE = 0,
            CALC_ARBT,
            CALC_NUM
        }

        /// <summary>
        /// Passed as ints to postViewAdapter to choose which arbitrary point a viewer pick or
        /// position update targets; ARIB_NONE turns picking off.
        /// </summary>
        private enum ARIB_TYPE {
            ARIB_NONE = 0,
            ARIB_PREV,
            ARIB_P1,
            ARIB_P2,
            ARIB_NUM,
        }

        /// <summary>
        /// Result key chosen by UpdateNodeData and read by ShowFlowQuantity in node mode; it starts
        /// at 0 and keeps its last value when a step has no matching entry.
        /// </summary>
        private uint PVsifKey;

        public SeepageResultDlg()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's
            // default texts.
            ApplyLanguage();
        }

        private void SeepageResultDlg_Load(object sender, EventArgs e)
        {
            Data2Dlg();
        }

        /// <summary>
        /// Turns off the viewer's arbitrary-line mode only when that mode is still selected; in
        /// node mode cmbCalcType_SelectedIndexChanged has already switched it off.
        /// </summary>
        private void SeepageResultDlg_Closed(object sender, FormClosedEventArgs e) {
            DBAdapter db = DBAdapter.GetDocPoint();
            // 임의선 유량 계산 모드 해제
            CALC_TYPE type = (CALC_TYPE)(int)cmbCalcType.GetCurSelKey();
            if (type == CALC_TYPE.CALC_ARBT) {
                db.postViewAdapter.SetFlowArbitrary(false);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registration follows the handle's lifetime, so notifyUpdate is only called while the
            // window exists.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        protected override void ApplyLanguage()
        {
            label1.Text = TM._LS("IDS_ANALCASE");        // 해석 케이스
            label2.Text = TM._LS("IDS_POST_SEEPAGE_RESULT_STEP");                   // 단계 / 스텝
            label5.Text = TM._LS("IDS_SWX_SEEP_TYPE");           // 유량 계산 타입

            lblPoint1.Text = TM._LS("IDS_SWX_SEEP_P1");      // 점1
            lblPoint2.Text = TM._LS("IDS_SWX_SEEP_P2");      // 점2

            btnCalcFlowQuantity.Text = TM._LS("IDS_POST_SEEPAGE_RESULT_CALC"); //계산
            label3.Text = TM._LS("IDS_POST_SEEPAGE_RESULT_SEEPAGE");        // 유량
            label4.Text = TM._LS("IDS_POST_SEEPAGE_RESULT_SIGN");    // (+) 유입 / (-) 유출
            btnClose.Text = TM._LS("IDS_CLOSE");                            // 닫기

            this.Text = TM._LS("IDS_POST_SEEPAGE_RESULT_SEEPAGE");

            groupBox3.Text = TM._LS("IDS_SWX_DEFINE_LIST");
            lblName.Text = TM._LS("IDS_NAME");
            // The name box starts out holding the localized "name" text, which btnAdd would use as
            // the name if the user does not change it.
            txtName.Text = TM._LS("IDS_NAME");
            columnHeader.Text = TM._LS("IDS_NAME");

            btnAdd.Text = TM._LS("IDS_ADD");       // 추가
            btnMod.Text = TM._LS("IDS_MODIFY");    // 수정
            btnDel.Text = TM._LS("IDS_DEL");       // 삭제


            grpNode.Text = TM._LS("IDS_NODE");          // 절점
            grpPosition.Text = TM._LS("IDS_POSITION");  // 위치
        }


        /// <summary>
        /// Order matters: the stage/step combo reads the selected analysis case, and UpdateNodeData
        /// reads the selected step. Setting SelectedIndex inside these methods also raises the
        /// SelectedIndexChanged handlers, so parts of this chain may run again.
        /// </summary>
        public override void Data2Dlg()
        {
            InitCmbAnalysis();
            InitCmbCalcType();
            UpdateCmbStageStep();
            UpdateNodeData();
            UpdateFlowQuantityList();

            // 단위 설정 : Flow
            unitLableFlowQuantity.SetUnitType(gdbAdapter.D_UNITSYS._FLOWRATE_M);
        }
        /// <summary>
        /// Nothing is written back here; definitions are saved directly by the add, modify and
        /// delete buttons.
        /// </summary>
        public override bool Dlg2Data() { return false; }

        /// <summary>
        /// Handles three hints: a unit change, a point picked in the viewer, and the end of a
        /// buffered DB update.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (!IsConnectDB()) return;
            // 단위 갱신 시 유량 갱신
            if (lHint == D_UPDATE._UNIT)
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                double x1 = 0;
                double y1 = 0;

                // 임의의 2지점
                x1 = db.mainAdapter.ConvertUnitLengthPrevious((double)txtPoint1.X);
                y1 = db.mainAdapter.ConvertUnitLengthPrevious((double)txtPoint1.Z);
                txtPoint1.SetCoordinate(x1, y1);

                x1 = db.mainAdapter.ConvertUnitLengthPrevious((double)txtPoint2.X);
                y1 = db.mainAdapter.ConvertUnitLengthPrevious((double)txtPoint2.Z);
                txtPoint2.SetCoordinate(x1, y1);

                ShowFlowQuantity();
            }
            else if (lHint == D_UPDATE._FLOW_ARBITRARY_CHANGED)
            {
                DBAdapter db = DBAdapter.GetDocPoint();

                double x1 = 0;
                double z1 = 0;
                // The picked position comes back in viewer coordinates and is converted with
                // ConvertUnitLengthOut before it is shown. Moving focus from point 1 to point 2
                // and then to the calculate button lets two picks in a row fill both points. Each
                // focus move raises the box's Leave handler, which sends the value back to the
                // viewer.
                db.postViewAdapter.GetFlowArbitraryPos(ref x1, ref z1);
                if (txtPoint1.BackColor == Color.PaleGreen)
                {
                    x1 = db.mainAdapter.ConvertUnitLengthOut(x1);
                    z1 = db.mainAdapter.ConvertUnitLengthOut(z1);
                    txtPoint1.SetCoordinate(x1, z1);
                    txtPoint2.Focus();
                }
                else if (txtPoint2.BackColor == Color.PaleGreen)
                {
                    // Viewer 좌표계 => DB 좌표계
                    x1 = db.mainAdapter.ConvertUnitLengthOut(x1);
                    z1 = db.mainAdapter.ConvertUnitLengthOut(z1);
                    txtPoint2.SetCoordinate(x1, z1);
                    btnCalcFlowQuantity.Focus();
                }
            }
            else if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                // An empty buffer means there is nothing to inspect. Otherwise the list is rebuilt
                // only when a flow-definition add, modify or delete command is among the update
                // commands. The add, modify and delete buttons rely on this path to refresh the
                // list.
                if (db.NCurrentBufferSize < 1)
                {
                    return;
                }

                bool reDraw = false;
                for (int i = 0; i < db.UpdateCommand.Count; i++)
                {
                    int cmd = db.UpdateCommand[i];
                    if (cmd == D_CMD.FLOWQ_ADD ||
                        cmd == D_CMD.FLOWQ_MFD ||
                        cmd == D_CMD.FLOWQ_DEL) {
                        reDraw = true; break;
                    }
                }

                if (reDraw) {
                    UpdateFlowQuantityList();
                }
            }
        }

        // function
        private bool IsConnectDB()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            return db.isConnectDB();
        }

        /// <summary>
        /// 해석 케이스 목록 초기화
        /// </summary>
        private void InitCmbAnalysis()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            // Clearing first keeps a reload from adding the same cases twice.
            if (cmbAnalysisCase.Items.Count > 0)
            {
                cmbAnalysisCase.ResetItem();
            }

            UInt32[] keys;
            int nCount = db.postAdapter.GetPOsifKeyList(out keys);
            if (nCount < 1) return;

            // One buffer is reused for every key; GetPOsif fills it and strName is read right
            // away.
            T_POSIF_CS posif = new T_POSIF_CS();

            foreach (UInt32 key in keys)
            {
                db.postAdapter.GetPOsif(key, posif);
                cmbAnalysisCase.AddItem(key, posif.strName);
            }

            // Selecting the first case raises cmbAnalysisCase_SelectedIndexChanged, which reloads
            // the stage/step combo.
            cmbAnalysisCase.SelectedIndex = 0;
        }

        private void InitCmbCalcType()
        {
            if (!IsConnectDB()) return;

            // eType and strType are parallel arrays paired by index, and both must hold CALC_NUM
            // entries for the loop below.
            CALC_TYPE[] eType = { CALC_TYPE.CALC_NODE, CALC_TYPE.CALC_ARBT };
            string[] strType =
            {
                TM._LS("IDS_SWX_SEEP_NODE"),        // 절점 지정
                TM._LS("IDS_SWX_SEEP_ARBITRARY")    // 임의의 2지점 설정
            };

            cmbCalcType.ResetItem();

            int nCount = (int)CALC_TYPE.CALC_NUM;
            for (int i = 0; i < nCount; i++)
                cmbCalcType.AddItem((uint)(int)eType[i], strType[i]);

            // Index 0 is CALC_NODE, so the node group is shown and the position group hidden to
            // match.
            cmbCalcType.SelectedIndex = 0;

            grpNode.Show();
            grpPosition.Hide();
        }

        /// <summary>
        /// Writes the flow for the current mode into the read-only result box; if there is no DB
        /// connection, the box is left as it is.
        /// </summary>
        private void ShowFlowQuantity() {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            double dwQ = 0.0;

            CALC_TYPE type = (CALC_TYPE)(int)cmbCalcType.GetCurSelKey();
            if (type == CALC_TYPE.CALC_NODE) {
                // 절점 지정
                UInt32[] keyList = postMouseEdit.GetSelectedKeyList();
                List<UInt32> ptKeys = new List<UInt32>(keyList);
                List<double> retList = new List<double>(keyList.Length);
                // Results are extracted for the selected node keys from the entry stored in
                // PVsifKey, and every returned value is summed; an empty selection gives 0.
                db.postAdapter.GetExtractResultBySelectedEntityListByPVtifK(PVsifKey, 0, ptKeys, retList);

                foreach (double d in retList) {
                    double x = (double)d;
                    dwQ += x;
                }
            }
            else
            {
                // 임의의 2지점 설정
                UInt32 stepKey = cmbStageStep.GetCurSelKey();
                // Key 0 means no step is selected, and the flow then stays 0.
                if (stepKey != 0){
                    db.postAdapter.GetFlowArbitraryValue(stepKey, txtPoint1.X, txtPoint1.Z,
                                                                  txtPoint2.X, txtPoint2.Z,
                                                                  ref dwQ);
                }                
            }

            // "E5" gives five decimals and a three-digit exponent, and a plus sign is added for
            // values of zero or more: 1234.5 becomes "+1.23450E+003" and -0.5 becomes
            // "-5.00000E-001". The sign convention follows label4, with positive for inflow and
            // negative for outflow.
            string strVal = string.Format("{0:E5}", dwQ);
            if (dwQ >= 0) { strVal = "+" + strVal; }
            textFlowQuantity.Text = strVal;
        }

        private void UpdateCmbStageStep()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            // Resetting first leaves the combo empty when the case has no readable steps.
            cmbStageStep.ResetItem();

            UInt32 key = cmbAnalysisCase.GetCurSelKey();
            if (key == 0) return;

            UInt32[] keys;
            int nCnt = db.postAdapter.GetPLsifKeyListByPOsifK(key, out keys);
            if (nCnt == 0) return;

            T_PLSIF_CS posif = new T_PLSIF_CS();
            foreach (UInt32 k in keys)
            {
                // Only steps whose record can be read are listed.
                if (db.postAdapter.GetPLsif(k, posif))
                {
                    cmbStageStep.AddItem(k, posif.strName);
                }
            }

            if (cmbStageStep.Items.Count == 0) return;
            // Selecting the first step raises cmbStageStep_SelectedIndexChanged, which calls
            // UpdateNodeData.
            cmbStageStep.SelectedIndex = 0;
        }

        /// <summary>
        /// Searches the step's result entries for the one whose nCompID is 10071. If several match,
        /// the last one wins. Its entity type is then given to postMouseEdit so the picker selects
        /// that kind of entity.
        /// </summary>
        private void UpdateNodeData()
        {
            if (!IsConnectDB())   return;

            DBAdapter db = DBAdapter.GetDocPoint();

            UInt32 key = cmbStageStep.GetCurSelKey();
            if (key == 0) return;

            UInt32[] keys;
            int nCnt = db.postAdapter.GetPVtifKeyListByPLsifK(key, true, out keys);
            if (nCnt < 1) return;

            T_PVTIF_CS pvt = new T_PVTIF_CS();
            for (UInt32 i = 0; i < keys.Length; i++)
            {
                db.postAdapter.GetPVtif(keys[i], pvt);
                if (pvt.nCompID == 10071)
                {
                    PVsifKey = keys[i];
                    int nEntityType;
                    db.postAdapter.GetEntityTypeByPVtifK(PVsifKey, out nEntityType);
                    postMouseEdit.EntityType = (PostResultEntityType)nEntityType;
                }
            }

            // Reached only when the step has entries, and refreshes the displayed flow for the new
            // step.
            ShowFlowQuantity();
        }

        /// <summary>
        /// List items hold only the definition names, so modify, delete and click all find
        /// definitions by their name text. Keys whose name cannot be read are left out of the list.
        /// </summary>
        private void UpdateFlowQuantityList()
        {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();
            lstFlowQ.Items.Clear();

            string name = "";
            UInt32[] keys;
            int nSize = db.postAdapter.GetKeyListFlowQ(out keys);
            for (int i = 0; i < nSize; ++i) {
                if (db.postAdapter.GetNameFlowQ(keys[i], ref name)) {
                    ListViewItem item = new ListViewItem(name);
                    lstFlowQ.Items.Add(item);
                }
            }
        }

        // event
        private void cmbAnalysisCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The check guards against index -1, which occurs after ResetItem empties the combo.
            if (cmbAnalysisCase.Items.Count <= cmbAnalysisCase.SelectedIndex || cmbAnalysisCase.SelectedIndex < 0)
                return;

            UpdateCmbStageStep();

            Cursor.Current = Cursors.Default;
        }

        private void cmbStageStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (cmbStageStep.Items.Count <= cmbStageStep.SelectedIndex || cmbStageStep.SelectedIndex < 0)
                return;

            UpdateNodeData();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches between the node picker and the two coordinate boxes. EditPause stops node
        /// picking in arbitrary mode, and SetFlowArbitrary turns the viewer's two-point mode on or
        /// off.
        /// </summary>
        private void cmbCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            CALC_TYPE type = (CALC_TYPE)(int)cmbCalcType.GetCurSelKey();
            if (type == CALC_TYPE.CALC_NODE) {
                // 절점 지정
                grpNode.Show();
                grpPosition.Hide();

                postMouseEdit.Enabled = true;
                txtPoint1.Enabled = false;
                txtPoint2.Enabled = false;
                db.postViewAdapter.SetFlowArbitrary(false);

                postMouseEdit.EditPause = false;
                postMouseEdit.Focus();
            }
            else {
                // 임의의 2지점 설정
                grpNode.Hide();
                grpPosition.Show();

                postMouseEdit.Enabled = false;
                txtPoint1.Enabled = true;
                txtPoint2.Enabled = true;

                postMouseEdit.EditPause = true;
                db.postViewAdapter.SetFlowArbitrary(true);

                // Focusing the first box raises txtPoint1_Enter, which arms the viewer to pick
                // point 1.
                txtPoint1.Focus();
            }
        }

        /// <summary>
        /// Arms the viewer so the next pick sets point 1. The PaleGreen background is the marker
        /// that notifyUpdate checks to route the picked position.
        /// </summary>
        private void txtPoint1_Enter(object sender, EventArgs e)
        {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            // 항상 선택만 가능하도록 설정한다.
            db.postViewAdapter.SetFlowArbitraryType((int)ARIB_TYPE.ARIB_P1);

            // TextBox에 Feedback color를 준다.
            txtPoint1.BackColor = Color.PaleGreen;
        }

        private void txtPoint2_Enter(object sender, EventArgs e)
        {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            // 항상 선택만 가능하도록 설정한다.
            db.postViewAdapter.SetFlowArbitraryType((int)ARIB_TYPE.ARIB_P2);

            txtPoint2.BackColor = Color.PaleGreen;
        }

        /// <summary>
        /// Disarms picking and clears the marker. The typed coordinates are then converted with
        /// ConvertUnitLengthIn and sent to the viewer as point 1, and a redraw follows so the
        /// marker follows the box.
        /// </summary>
        private void txtPoint1_Leave(object sender, EventArgs e)
        {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            // 항상 선택만 가능하도록 설정한다.
            db.postViewAdapter.SetFlowArbitraryType((int)ARIB_TYPE.ARIB_NONE);

            txtPoint1.BackColor = SystemColors.Window;

            double x1 = 0;
            double y1 = 0;

            // DB 좌표계 => Viewer 좌표계
            x1 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint1.X);
            y1 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint1.Z);

            db.postViewAdapter.SetFlowArbitraryPos((int)ARIB_TYPE.ARIB_P1, x1, y1);
            db.postViewAdapter.Redraw();
        }

        /// <summary>
        /// Same as txtPoint1_Leave, but for point 2.
        /// </summary>
        private void txtPoint2_Leave(object sender, EventArgs e)
        {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            // 항상 선택만 가능하도록 설정한다.
            db.postViewAdapter.SetFlowArbitraryType((int)ARIB_TYPE.ARIB_NONE);

            txtPoint2.BackColor = SystemColors.Window;

            double x1 = 0;
            double y1 = 0;

            // DB 좌표계 => Viewer 좌표계
            x1 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint2.X);
            y1 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint2.Z);

            db.postViewAdapter.SetFlowArbitraryPos((int)ARIB_TYPE.ARIB_P2, x1, y1);
            db.postViewAdapter.Redraw();
        }

        /// <summary>
        /// Builds a definition from the current mode: the selected node keys, or the two points.
        /// Only indices 0 and 2 of each point array are filled, with the X and Z values exactly as
        /// shown in the boxes. The list is refreshed through the _BUFFER_AFTER notification, not
        /// here.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            CALC_TYPE type = (CALC_TYPE)(int)cmbCalcType.GetCurSelKey();
            T_FLOWQ_CS flowQ = new T_FLOWQ_CS();
            flowQ.strName = txtName.Text;
            flowQ.nType = (int)type;
            
            if (type == CALC_TYPE.CALC_NODE) {
                // 절점 지정
                UInt32[] keyList = postMouseEdit.GetSelectedKeyList();
                int nSize = keyList.Count();
                for (int i = 0; i < nSize; ++i) {
                    flowQ.aNodeK.Add(keyList[i]);
                }
            } else {
                // 임의의 2지점 설정
                flowQ.point1[0] = txtPoint1.X;
                flowQ.point1[2] = txtPoint1.Z;

                flowQ.point2[0] = txtPoint2.X;
                flowQ.point2[2] = txtPoint2.Z;
            }

            db.postAdapter.AddFlowQ(flowQ);
        }

        /// <summary>
        /// The definition is built the same way as in btnAdd. The selected list item's text picks
        /// which stored definition to replace, while txtName supplies its new name. If nothing is
        /// selected, no change is made.
        /// </summary>
        private void btnMod_Click(object sender, EventArgs e) {
            DBAdapter db = DBAdapter.GetDocPoint();

            ListView.SelectedListViewItemCollection items = lstFlowQ.SelectedItems;
            int nCnt = items.Count;
            if (nCnt == 0) {
                return;
            }

            CALC_TYPE type = (CALC_TYPE)(int)cmbCalcType.GetCurSelKey();
            T_FLOWQ_CS flowQ = new T_FLOWQ_CS();
            flowQ.strName = txtName.Text;
            flowQ.nType = (int)type;

            if (type == CALC_TYPE.CALC_NODE) {
                // 절점 지정
                UInt32[] keyList = postMouseEdit.GetSelectedKeyList();
                int nSize = keyList.Count();
                for (int i = 0; i < nSize; ++i)
                {
                    flowQ.aNodeK.Add(keyList[i]);
                }
            }
            else {
                // 임의의 2지점 설정
                flowQ.point1[0] = txtPoint1.X;
                flowQ.point1[2] = txtPoint1.Z;

                flowQ.point2[0] = txtPoint2.X;
                flowQ.point2[2] = txtPoint2.Z;
            }

            // Select된 이름으로 변경한다.
            ListViewItem item = items[0];
            db.postAdapter.ModFlowQ(item.Text, flowQ);            
        }

        /// <summary>
        /// Deletes the stored definition whose name matches the selected item; if nothing is
        /// selected, nothing happens.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e) {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            ListView.SelectedListViewItemCollection items = lstFlowQ.SelectedItems;
            int nCnt = items.Count;
            if (nCnt == 0) {
                return;
            }

            // Select된 이름으로 삭제한다.
            ListViewItem item = items[0];
            db.postAdapter.DelFlowQ(item.Text);
        }

        /// <summary>
        /// Clears only the displayed flow and the viewer's entity selection; the coordinate boxes
        /// keep their values.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // 선택 Entity 초기화
            textFlowQuantity.Text = "0.0";

            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB())
                db.PostSelectControl.DeselectAll();
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            // 유량 계산
            ShowFlowQuantity();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes the help request to the main form when it is available.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == true)
            {
                FormMainBase f = db.CtrlManager.FormMain;
                if (f != null)
                {
                    f.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Looks up the clicked definition's key from its name and loads it back into the dialog.
        /// </summary>
        private void lstFlowQ_Click(object sender, EventArgs e) {
            if (!IsConnectDB()) return;

            DBAdapter db = DBAdapter.GetDocPoint();

            if (lstFlowQ.SelectedItems.Count == 0) { return; }
            ListViewItem item = lstFlowQ.SelectedItems[0];
            UInt32 keyFlowQ = db.postAdapter.GetKeyFlowQ(item.Text);

            T_FLOWQ_CS flowQ = new T_FLOWQ_CS();
            if (!db.postAdapter.GetFlowQ(keyFlowQ, flowQ)) { return; }

            txtName.Text = flowQ.strName;

            UInt32 curKey = cmbCalcType.GetCurSelKey();
            // Switching the combo raises cmbCalcType_SelectedIndexChanged, which swaps the visible
            // group and the viewer mode before the stored data is applied below.
            if ((UInt32)flowQ.nType != curKey) {
                cmbCalcType.SetCurrentSelByKey((UInt32)flowQ.nType);
            }

            CALC_TYPE type = (CALC_TYPE)flowQ.nType;
            if (type == CALC_TYPE.CALC_NODE) {
                // 절점 지정
                db.PostSelectControl.DeselectAll();
                // The viewer selection is replaced by the stored nodes instead of being added to
                // it.
                db.PostSelectControl.AddSelectedKey(PostSelectType.Node, flowQ.aNodeK.ToArray());                
            }
            else {
                // 임의의 2지점 설정
                txtPoint1.SetCoordinate(flowQ.point1[0], flowQ.point1[2]);
                txtPoint2.SetCoordinate(flowQ.point2[0], (flowQ.point2[2]));

                // Both points are sent to the viewer with the same ConvertUnitLengthIn conversion
                // the Leave handlers use, then a single redraw follows.
                double x1 = 0;
                double y1 = 0;
                // DB 좌표계 => Viewer 좌표계
                x1 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint1.X);
                y1 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint1.Z);
                db.postViewAdapter.SetFlowArbitraryPos((int)ARIB_TYPE.ARIB_P1, x1, y1);

                double x2 = 0;
                double y2 = 0;
                // DB 좌표계 => Viewer 좌표계
                x2 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint2.X);
                y2 = db.mainAdapter.ConvertUnitLengthIn((double)txtPoint2.Z);
                db.postViewAdapter.SetFlowArbitraryPos((int)ARIB_TYPE.ARIB_P2, x2, y2);

                db.postViewAdapter.Redraw();
            }
        }
    }
}
