/*
 * Drives flow-path drawing in the post-processing view through doc.postViewAdapter. On load it
 * reads the current settings from the adapter into its controls. Each later control change is
 * written straight back through the adapter, instead of being gathered for Dlg2Data. Creating the
 * window handle turns flow-path mode on, destroying it turns the mode off, and each activation
 * re-activates it. Choosing an analysis case refills the stage/step list, and the chosen step key
 * becomes the current flow-path step. Paths are added at a typed coordinate, cleared all at once,
 * or listed in a floating docking pane held in one field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using GTS2D_cmd;
using GTS2D_post;
using gdbAdapter;
using BCGSoft.ControlBars;
using MAF.UI.Forms.Grid;
using System.Drawing;

namespace GTS2D_post
{
    public partial class CreateFlowPath : SFormBase
    {
        #region Field
        /// <summary>
        /// Floating pane that lists flow paths. The list button creates it while this field is null
        /// or disposed, and otherwise shows the existing pane again.
        /// </summary>
        private DockingPane _dpFlowPathInfo = null;
        #endregion

        public CreateFlowPath()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts replace the designer's default
            // captions.
            ApplyLanguage();
        }

        #region Override

        protected override void ApplyLanguage()
        {
            this.Text           = TM._LS("유선망", "IDS_POST_FLOWPATH");

            this.label1.Text    = TM._LS("해석 케이스", "IDS_ANALCASE");
            this.label2.Text    = TM._LS("단계 / 스텝", "IDS_TB_STAGSTEP");

            this.btnClose.Text  = TM._LS("닫기", "IDS_CLOSE");
            this.btnCreate.Text = TM._LS("그리기", "IDS_DRAW");

            this.grpLocation.Text   = TM._LS("위치", "IDS_POSITION");
            this.grpOption.Text     = TM._LS("유선 옵션", "IDS_POST_FLOWPATH_OPTION");

            this.label4.Text    = TM._LS("색상", "IDS_COLOR");
            this.label3.Text    = TM._LS("두께", "IDS_THICKNESS");
            this.label5.Text    = TM._LS("크기", "IDS_SIZE");

            this.grpArrowOption.Text    = TM._LS("화살표 옵션", "IDS_POST_FLOWPATH_ARROW_OPTION");
            this.label6.Text            = TM._LS("개수", "IDS_COUNT");

            this.chkNoRemoveFlowPath.Text   = TM._LS("이전 유선 남기기", "IDS_POST_FLOWPATH_REMAIN_OPT");

            this.chkPreView.Text = TM._LS("미리보기", "IDS_PREVIEW");
        }

        /// <summary>
        /// Order matters: the stage/step list is built from the case that UpdateCmbAnalysis
        /// selects. The option controls do not depend on either list.
        /// </summary>
        public override void Data2Dlg()
        {
            UpdateCmbAnalysis();
            UpdateCmbStageStep();
            UpdateOptions();
        }

        /// <summary>
        /// Returns false and stores nothing, because the handlers below push every setting to the
        /// adapter as soon as it changes.
        /// </summary>
        public override bool Dlg2Data()
        {
            return false;
        }

        #endregion

        #region Method

        /// <summary>
        /// Adds one item for each POsif key whose record loads. It then selects the case that owns
        /// the current flow-path step, or the first key when no step is current.
        /// </summary>
        private void UpdateCmbAnalysis()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // 기존 아이템 삭제

            if (cmbAnalysisCase.Items.Count > 0)
                cmbAnalysisCase.ResetItem();

            // 리스트 추가

            uint[] posifKeyList = null;

            // A return below 1 is treated as no cases, leaving the combo empty.
            int retInt = doc.postAdapter.GetPOsifKeyList(out posifKeyList);
            if (retInt < 1)
                return;

            // One record object is reused for every key; its name is read right after each fetch.
            T_POSIF_CS posif = new T_POSIF_CS();

            foreach (var posifK in posifKeyList)
            {
                if (doc.postAdapter.GetPOsif(posifK, posif))
                    cmbAnalysisCase.AddItem(posifK, posif.strName);
            }

            if (cmbAnalysisCase.Items.Count == 0) return;

            uint selPOsifK = posifKeyList[0];

            // A current step key of 0 means none is set. Otherwise the case is taken from that
            // step's POsifK, so the dialog reopens on the same case. If the step record cannot be
            // read, the method returns without selecting anything.
            uint curPLsifK = doc.postViewAdapter.GetCurFlowPathPLsifK();
            if (curPLsifK > 0)
            {
                T_PLSIF_CS plsif = new T_PLSIF_CS();
                if (false == doc.postAdapter.GetPLsif(curPLsifK, plsif)) return;

                selPOsifK = plsif.POsifK;
            }

            cmbAnalysisCase.SetCurrentSelByKey(selPOsifK);
        }

        private void UpdateCmbStageStep()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // Cleared every time, so steps from a previously selected case never remain in the
            // list.
            cmbStageStep.ResetItem();

            uint posifK = cmbAnalysisCase.GetCurSelKey();

            // A key of 0 is treated as no case selected, and the step list stays empty.
            if (posifK == 0) return;

            // 리스트 추가

            uint[] plsifKeyList = null;

            int retInt = doc.postAdapter.GetPLsifKeyListByPOsifK(posifK, out plsifKeyList);
            // Only a return of exactly 0 stops here, while the case list stops on any value below
            // 1.
            if (retInt == 0)
                return;

            T_PLSIF_CS plsif = new T_PLSIF_CS();

            foreach (var plsifK in plsifKeyList)
            {
                if (doc.postAdapter.GetPLsif(plsifK, plsif))
                    cmbStageStep.AddItem(plsifK, plsif.strName);
            }

            if (cmbStageStep.Items.Count == 0) return;

            uint selPLsifK = doc.postViewAdapter.GetCurFlowPathPLsifK();

            // The stored step is kept if it belongs to this case. Otherwise the first step is
            // chosen; setting SelectedIndex raises SelectedIndexChanged, whose handler stores that
            // step as the current flow-path step.
            if (plsifKeyList.Contains(selPLsifK))
            {
                cmbStageStep.SetCurrentSelByKey(selPLsifK);

            }
            else
            {
                cmbStageStep.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clamps stored values before showing them: thickness to at least 1, arrow count and size
        /// to at least 0. Example: a stored thickness of 0 shows as 1. That equals the designer's
        /// initial value, so ValueChanged does not fire and the adapter keeps 0. The designer
        /// leaves the NumericUpDown default range of 0 to 100, and assigning a value above Maximum
        /// throws.
        /// </summary>
        private void UpdateOptions()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // 두께
            int thick = doc.postViewAdapter.GetFlowPathThick();
            if (thick < 1)
                thick = 1;

            this.numFlowPathThick.Value = thick;

            // 색상
            uint color = doc.postViewAdapter.GetFlowPathColor();
            this.btnFlowPathColor.SetColor(DBAdapter.ConvertColor(color));

            // 개수
            int count = doc.postViewAdapter.GetFlowPathArrowCount();
            if(count < 0)
                count = 0;

            this.numArrowCount.Value = count;

            // 크기
            int size = doc.postViewAdapter.GetFlowPathArrowSize();
            if (size < 0)
                size = 0;

            this.numArrowSize.Value = size;

            // 이전 유선망 지우기
            bool singleMode = doc.postViewAdapter.GetFlowPathSingleMode();
            // The checkbox is the inverse of single mode: checked means earlier paths stay when a
            // new one is drawn.
            this.chkNoRemoveFlowPath.Checked = false == singleMode;

            // 미리보기 사용여부
            bool preView = doc.postViewAdapter.GetFlowPathUsePreView();
            this.chkPreView.Checked = preView;
        }

        /// <summary>
        /// Returns false with no message when there is no connection or the position box cannot be
        /// parsed into x and y. When the adapter rejects the point, error type 1 reports a bad
        /// coordinate and type 2 reports no flow or too little velocity. Any other type fails
        /// silently.
        /// </summary>
        private bool AddFlowPath()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB())
                return false;

            double x, y;
            if (false == this.txtMousePosition.GetPosition(out x, out y))
                return false;


            if (false == doc.postViewAdapter.AddFlowPath(x, y))
            {
                int errType = doc.postViewAdapter.GetFlowPathErrorType();

                switch(errType)
                {
                    case 1:
                        MessageBox.Show(TM._LS("입력된 좌표에 오류가 있습니다.", "IDS_POST_FLOWPATH_ERR_WRONG_COORD"), DBAdapter.GetProductName());
                        break;

                    case 2:
                        MessageBox.Show(TM._LS("흐름이 발생하지 않는 영역이거나 유속이 작아 유선망을 작도할 수 없습니다.", "IDS_POST_FLOWPATH_ERR_NO_FLOW"), DBAdapter.GetProductName());
                        break;
                }

                return false;
            }

            return true;
        }

        #endregion

        #region Event

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Filling the controls at load makes them match the adapter's stored state before the
            // user edits anything.
            Data2Dlg();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // Paired with OnHandleDestroyed, so flow-path mode is on for exactly as long as this
            // window's handle exists.
            doc.postViewAdapter.SetFlowPathMode(true);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            doc.postViewAdapter.SetFlowPathMode(false);

            // The list pane is closed along with the dialog, but only when it exists and is
            // visible.
            if (null != _dpFlowPathInfo && _dpFlowPathInfo.Visible)
                _dpFlowPathInfo.Close();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            DBAdapter doc = DBAdapter.GetDocPoint();

            // Runs on every activation, so returning to this window turns flow-path mode back on
            // in the view.
            doc.postViewAdapter.ActiveFlowPathMode();
        }

        private void cmbAnalysisCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores an index of -1 (no selection) or one past the items, which can occur while
            // the list is being reset.
            if (cmbAnalysisCase.Items.Count <= cmbAnalysisCase.SelectedIndex || cmbAnalysisCase.SelectedIndex < 0)
                return;

            UpdateCmbStageStep();
        }

        private void cmbStageStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            uint plsifK = this.cmbStageStep.GetCurSelKey();
            // A key of 0 means no valid step and leaves the adapter's current step unchanged.
            if (plsifK == 0) return;

            doc.postViewAdapter.SetCurFlowPathPLsifK(plsifK);
        }

        private void txtLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            AddFlowPath();
        }

        private void numFlowPathThick_ValueChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // The decimal Value is cast to int; with the default DecimalPlaces of 0 it holds whole
            // numbers anyway.
            int thick = (int)this.numFlowPathThick.Value;

            doc.postViewAdapter.SetFlowPathThick(thick);
        }

        private void btnFlowPathColor_SelectedColorChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            Color convColor = btnFlowPathColor.GetColor();

            // The picked System.Drawing.Color is converted to the adapter's uint form, the reverse
            // of the conversion in UpdateOptions.
            doc.postViewAdapter.SetFlowPathColor(DBAdapter.ConvertColor(convColor));
        }

        private void numArrowSize_ValueChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            int size = (int)this.numArrowSize.Value;

            doc.postViewAdapter.SetFlowPathArrowSize(size);
        }

        private void numArrowCount_ValueChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            int count = (int)this.numArrowCount.Value;

            doc.postViewAdapter.SetFlowPathArrowCount(count);
        }

        private void chkNoRemoveFlowPath_CheckedChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // Inverted as in UpdateOptions: keeping previous paths means single mode is off.
            var singleMode = !chkNoRemoveFlowPath.Checked;

            doc.postViewAdapter.SetFlowPathSingleMode(singleMode);
        }

        private void btnFlowPathList_Click(object sender, EventArgs e)
        {
            if (null == _dpFlowPathInfo
                || true == _dpFlowPathInfo.IsDisposed)
            {
                DockingPaneManager dm = DockingPaneManager.GetInstance();

                // The list control is built on the shared command bar manager; its grid and
                // toolbar become the pane's content.
                FlowPathInfo flowPathInfo = new FlowPathInfo(dm.CommandBarManager);

                NORBEVIAGridPreComponent gridCompo = flowPathInfo.Table;

                // Initial pane size in pixels, 370 wide by 256 high.
                Size gridSize = new Size(370, 256);

                Toolbar tb = flowPathInfo.Toolbar;

                _dpFlowPathInfo = DockingPaneManager.GetInstance().CreateDockingPane(gridCompo, null, tb, gridSize);

                // Attached as floating, so the list opens as its own window and is not docked into
                // the main frame.
                dm.AttachDockingPane(DockingPaneState.Floating, _dpFlowPathInfo);
                
                dm.DisposeWhenClose(_dpFlowPathInfo);
            }
            else
            {
                _dpFlowPathInfo.Show();
            }
        }

        private void chkPreView_CheckedChanged(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            var usePreView = chkPreView.Checked;

            doc.postViewAdapter.SetFlowPathUsePreView(usePreView);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (false == doc.isConnectDB()) return;

            // Clears every drawn flow path, whatever the "keep previous" checkbox says.
            doc.postViewAdapter.RemoveAllFlowPath();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Both this button and the adapter's own checks decide whether a path is drawn; the
            // bool result is not used here.
            AddFlowPath();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();

            if (doc.isConnectDB())
            {
                // Help is forwarded to the main form only when a database is connected and the
                // main form exists; otherwise F1 does nothing here.
                FormMainBase mainForm = doc.CtrlManager.FormMain;

                if (null != mainForm)
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #endregion Event
    }
}
