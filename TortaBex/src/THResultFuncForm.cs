/*
 * Drives a dialog that lists time-history result function sets and adds, modifies or deletes them
 * through dynaAdapter. On load it builds the analysis-case combo and four option pages, fills the
 * set list, then copies the selected set (or defaults) into _data and onto the controls. Picking
 * an analysis case rebuilds the function-type list, and picking a function type shows the matching
 * page and resets the selection button. Writes go from the controls into _data through Dlg2Data
 * before each add or modify. The list is rebuilt when a database update notice carries a TSET or
 * THRD command, and the _isAcasChanging and _isFuncChanging flags stop the combo handlers from
 * running while the code itself repopulates them.
 */
using GTS2D_adp;
using MLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TortaBex
{
    public partial class THResultFuncForm : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Working record for the function being edited: Data2Dlg loads it from the database or
        /// resets it, the pages read and write it, and Add and Modify pass it to dynaAdapter.
        /// </summary>
        private gdbAdapter.T_THRD_CS _data = new gdbAdapter.T_THRD_CS();

        public THResultFuncForm()
        {
            this.InitializeComponent();
            // InitCustomCtrl uses components and grpAcas, which only exist after
            // InitializeComponent, so the order matters; ApplyLanguage runs last so its localized
            // texts replace the designer's fixed ones.
            this.InitCustomCtrl();
            ApplyLanguage();
        }

        ~THResultFuncForm()
        {
        }

        //! 언어 설정을 적용
        protected override void ApplyLanguage()
        {
            this.grpFuncType.Text = TM._LS("IDS_DYNA_THRESULT_FUNCTIONTYPE");
            this.grpFuncData.Text = TM._LS("IDS_DYNA_THRESULT_FUNCTIONDATA");

            this.btnSelect.Text = TM._LS("IDS_SWX_PROP_DEFORM_SELECT_NODE");
            this.lblName.Text = TM._LS("시간이력결과함수 세트", "IDS_DYNA_TH_RES_FUNC_SET");

            this.grpAcas.Text = TM._LS("IDS_ANALCASE");

            this.clmName.Text = TM._LS("시간이력결과함수 세트", "IDS_DYNA_TH_RES_FUNC_SET");
            this.clmResType.Text = TM._LS("결과 종류", "IDS_DYNA_RESULT");

            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");

            this.Text = TM._LS("IDS_DYNA_THRESULT");
        }

        /// <summary>
        /// cmbAcas is declared in the designer part but created only here, so it is null until the
        /// constructor reaches this call.
        /// </summary>
        private void InitCustomCtrl()
        {
            this.cmbAcas = new AcasComboBox(this.components);
            this.grpAcas.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAcas
            // 
            this.grpAcas.Controls.Add(this.cmbAcas);
            this.cmbAcas.DisplayMember = "strValue";
            this.cmbAcas.DropDownHeight = 200;
            this.cmbAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAcas.FormattingEnabled = true;
            this.cmbAcas.IntegralHeight = false;
            this.cmbAcas.Location = new System.Drawing.Point(7, 21);
            this.cmbAcas.Name = "cmbAcas";
            this.cmbAcas.Size = new System.Drawing.Size(281, 20);
            this.cmbAcas.TabIndex = 0;
            this.cmbAcas.ValueMember = "Key";
            // Every selection change of this combo rebuilds the function-type list; code that sets
            // the selection itself raises _isAcasChanging first so that rebuild returns early.
            this.cmbAcas.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeCmbAcas);
            this.grpAcas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //! 컨트롤러를 초기화
        public override void InitCtrls()
        {
            this.cmbTHSet.Initialize();

            // Restricts the analysis-case list to cases of the THFNS and THNL analysis types.
            List<gdbAdapter.D_ANAL_TYPE> types = new List<gdbAdapter.D_ANAL_TYPE>();
            types.Add(gdbAdapter.D_ANAL_TYPE.THFNS);
            types.Add(gdbAdapter.D_ANAL_TYPE.THNL);

            // The pages are not created yet at this point, and InitFuncTypeCmb writes to
            // _elemPage, so a rebuild triggered while the case list is filled must be suppressed.
            _isAcasChanging = true;
            this.cmbAcas.ChangeAnalType(types, true);
            _isAcasChanging = false;

            // Each page is built with _data; all four share one panel, and ChangeFuncType keeps
            // only the page for the current function type visible.
            this._dispPage = new THResultFuncDispPage(this._data);
            this._elemPage = new THResultFuncElemPage(this._data);
            this._rsPage = new THResultFuncRSPage(this._data);
            this._fampPage = new THResultFuncFampPage(this._data);

            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this._dispPage);
            this.panel.Controls.Add(this._elemPage);
            this.panel.Controls.Add(this._rsPage);
            this.panel.Controls.Add(this._fampPage);

            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //! Database에서 대화상자로 데이터 가져오기
        public override void Data2Dlg()
        {
            DBAdapter docP = DBAdapter.GetDocPoint();
            docP.isConnectDB();

            List<UInt32> nodeKeys = new System.Collections.Generic.List<UInt32>();

            // A SelKey above zero means an existing set is being shown. Only the first result
            // function of the set is loaded into _data, together with the set's node keys; if the
            // set has no function or the load fails, SelKey drops to 0 and the record is reset
            // below.
            if (this.SelKey > 0)
            {
                this.cmbTHSet.SetCurrentSelByKey(this.SelKey);

                List<UInt32> funcKeys = new System.Collections.Generic.List<UInt32>();
                int nRes = docP.dynaAdapter.GetKeyListByTsetThrd(this.SelKey, funcKeys);

                if (nRes > 0 && docP.dynaAdapter.GetThrd(funcKeys[0], this._data) == true)
                {
                    docP.dynaAdapter.GetNodeKListByTset(this.SelKey, nodeKeys);
                }
                else
                {
                    this.SelKey = 0;
                }
            }

            if (this.SelKey < 1)
            {
                // No set to show, so _data gets its default values for a new entry.
                this._data.Initialize();
            }

            // The case is selected under the guard, and InitFuncTypeCmb is then called once
            // explicitly, so the function-type list is rebuilt for the final case only.
            _isAcasChanging = true;
            this.cmbAcas.SetCurrentSelByKey(this._data.AcasK);
            _isAcasChanging = false;
            InitFuncTypeCmb();

            // Reads the key back so _data holds the case the combo actually shows, whatever
            // SetCurrentSelByKey did with the stored key.
            this._data.AcasK = cmbAcas.GetCurSelKey();

            // If this selection fires OnSelchangeCmbFuncType, ChangeFuncType clears the selection
            // button, which is why the stored node keys are applied only after this point.
            this.cmbFuncType.SetCurrentSelByKey((UInt32)this._data.nFunctionType);

            // TRUSS, BEAM, GND and HIGH_GND all use the element page, told apart by ElemType,
            // which is set before its Data2Dlg.
            switch (this._data.nFunctionType)
            {
                case (int)gdbAdapter.D_THRD_TYPE.DISP: this._dispPage.Data2Dlg(this._data); break;
                case (int)gdbAdapter.D_THRD_TYPE.TRUSS:
                case (int)gdbAdapter.D_THRD_TYPE.BEAM:
                case (int)gdbAdapter.D_THRD_TYPE.GND:
                case (int)gdbAdapter.D_THRD_TYPE.HIGH_GND:
                    this._elemPage.ElemType = (UInt32)this._data.nFunctionType;
                    this._elemPage.Data2Dlg(this._data); break;
                case (int)gdbAdapter.D_THRD_TYPE.RS: this._rsPage.Data2Dlg(this._data); break;
                case (int)gdbAdapter.D_THRD_TYPE.FOURIER: this._fampPage.Data2Dlg(this._data); break;
            }

            if (nodeKeys.Count > 0)
            {
                // The handler is called directly with null arguments, which it ignores, so
                // txtSelID shows the restored keys.
                this.btnSelect.SetSelectedKeyList(nodeKeys);
                OnSelectedKeyListChangedBtnSelect(null, null);
            }
            else
            {
                // With no stored nodes, the button is armed and focused so the user can start
                // picking at once.
                this.btnSelect.Checked = true;
                this.btnSelect.Focus();
            }
        }

        //! 대화상자에서 Database로 데이터 가져오기
        public override bool Dlg2Data()
        {
            // Case and function type are stored first, then the page for that type validates and
            // writes its own fields; a page that rejects its input makes this return false, and a
            // type matching no branch returns true with only these two fields set.
            this._data.AcasK = cmbAcas.GetCurSelKey();
            this._data.nFunctionType = (int)this.cmbFuncType.GetCurSelKey();

            if (this._data.nFunctionType == (int)gdbAdapter.D_THRD_TYPE.DISP)
            {
                if (this._dispPage.Dlg2Data(ref this._data) == false)
                {
                    return false;
                }
            }
            else if (this._data.nFunctionType >= (int)gdbAdapter.D_THRD_TYPE.TRUSS && this._data.nFunctionType <= (int)gdbAdapter.D_THRD_TYPE.HIGH_GND)
            {
                if (this._elemPage.Dlg2Data(ref this._data) == false)
                {
                    return false;
                }
            }
            else if (this._data.nFunctionType == (int)gdbAdapter.D_THRD_TYPE.RS)
            {
                if (this._rsPage.Dlg2Data(ref this._data) == false)
                {
                    return false;
                }
            }
            else if (this._data.nFunctionType == (int)gdbAdapter.D_THRD_TYPE.FOURIER)
            {
                if (this._fampPage.Dlg2Data(ref this._data) == false)
                {
                    return false;
                }
            }

            return true;
        }

        // 공통 업데이트 상황 적용
        //! database 업데이트 알림
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the hint sent after the command buffer is filled is handled; every other hint
            // is ignored.
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            this.UpdateBuffer();
        }

        //! 업데이트를 위한 command buffer 를 체크하여 데이터베이스의 변경상황 판단
        private void UpdateBuffer()
        {
            DBAdapter docP = DBAdapter.GetDocPoint();

            if (docP == null)
            {
                return;
            }

            // An empty buffer holds no command that could touch the list.
            if (docP.NCurrentBufferSize < 1)
            {
                return;
            }

            bool bChangeList = false;

            // Every buffered command is checked, but the list is rebuilt at most once however many
            // TSET or THRD add, delete or modify commands are found.
            for (int i = 0; i < docP.NCurrentBufferSize; i++)
            {
                int cmd = docP.UpdateCommand[i];

                if (cmd == gdbAdapter.D_CMD.TSET_ADD
                    || cmd == gdbAdapter.D_CMD.TSET_DEL
                    || cmd == gdbAdapter.D_CMD.TSET_MFS
                    || cmd == gdbAdapter.D_CMD.TSET_MFD
                    || cmd == gdbAdapter.D_CMD.THRD_ADD
                    || cmd == gdbAdapter.D_CMD.THRD_DEL
                    || cmd == gdbAdapter.D_CMD.THRD_MFS
                    || cmd == gdbAdapter.D_CMD.THRD_MFD)
                {
                    bChangeList = true;
                }
            }

            if (bChangeList == true)
            {
                this.InitList();
            }
        }

        //! 목록 리스트 초기화
        private void InitList()
        {
            DBAdapter docP = DBAdapter.GetDocPoint();
            docP.isConnectDB();

            // The first selected set's key is kept so the same set can be selected again after the
            // list is rebuilt; 0 means nothing was selected.
            UInt32 selKey = 0;
            if (this.lstTset.SelectedItems.Count > 0)
            {
                selKey = (UInt32)this.lstTset.SelectedItems[0].Tag;
            }

            this.lstTset.Items.Clear();

            UInt32[] tsetKList;
            // Neither InitList nor UpdateBuffer is called by the Add, Modify or Delete handlers,
            // so the list changes only on load or when an update notice reports a TSET or THRD
            // command.
            int nTset = docP.dynaAdapter.GetTsetKeyList(out tsetKList);

            if (nTset > 0)
            {
                System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem();
                gdbAdapter.T_TSET_CS tset = new gdbAdapter.T_TSET_CS();
                List<UInt32> thFuncKList = new System.Collections.Generic.List<uint>();

                foreach (UInt32 kTset in tsetKList)
                {
                    docP.dynaAdapter.GetTset(kTset, tset);
                    int nThFunc = docP.dynaAdapter.GetKeyListByTsetThrd(kTset, thFuncKList);

                    // Sets without any result function are left out of the list; the second column
                    // shows the result type of the set's first function.
                    if (nThFunc >= 1)
                    {
                        lvItem = new System.Windows.Forms.ListViewItem();
                        lvItem.Text = tset.strName;
                        lvItem.SubItems.Add(docP.dynaAdapter.GetResultTypeName(thFuncKList[0]));
                        // The Tag holds the TSET key, which the list and button handlers cast back
                        // to UInt32.
                        lvItem.Tag = kTset;

                        if (kTset == selKey)
                        {
                            lvItem.Selected = true;
                        }

                        this.lstTset.Items.Add(lvItem);
                    }
                }
            }
        }

        //! FuncType 항목 업데이트 초기화
        private void InitFuncTypeCmb()
        {
            // Skipped while the case combo is filled or set from code; the caller then runs this
            // itself.
            if (_isAcasChanging == true) { return; }

            // NORMAL is used when no case is selected, the database is not connected, or the
            // lookup returns a negative value.
            int nType = (int)gdbAdapter.D_STAG_PTYP.NORMAL;
            UInt32 acasK = cmbAcas.GetCurSelKey();
            if (acasK > 0)
            {
                DBAdapter docP = DBAdapter.GetDocPoint();
                if (docP.isConnectDB() == true)
                {
                    nType = docP.stagAdapter.GetThlcAnalTypeByAcasK(acasK);
                }
            }

            if (nType < 0)
            {
                nType = (int)gdbAdapter.D_STAG_PTYP.NORMAL;
            }

            this._elemPage.ThlcAnalType = nType;

            // The current function type is kept so it can be selected again after the items are
            // replaced.
            UInt32 kFuncType = this.cmbFuncType.GetCurSelKey();

            // Stops ResetItem and AddItem from running ChangeFuncType on a half-built list.
            this._isFuncChanging = true;

            this.cmbFuncType.ResetItem();

            // A NORMAL case offers DISP, TRUSS, BEAM, GND and HIGH_GND; any other type offers
            // DISP, BEAM, GND, RS and FOURIER, so TRUSS and HIGH_GND appear only for NORMAL and RS
            // and FOURIER only for the others.
            if (nType == (int)gdbAdapter.D_STAG_PTYP.NORMAL)
            {
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.DISP, TM._LS("IDS_DYNA_THRESULT_DISP"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.TRUSS, TM._LS("IDS_DYNA_THRESULT_TRUSS"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.BEAM, TM._LS("IDS_DYNA_THRESULT_BEAM"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.GND, TM._LS("IDS_DYNA_THRESULT_GROUND"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.HIGH_GND, TM._LS("IDS_DYNA_THRESULT_HIGH_GROUND"));
            }
            else
            {
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.DISP, TM._LS("IDS_DYNA_THRESULT_DISP"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.BEAM, TM._LS("IDS_DYNA_THRESULT_BEAM"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.GND, TM._LS("IDS_DYNA_THRESULT_GROUND"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.RS, TM._LS("IDS_DYNA_THRESULT_RS"));
                this.cmbFuncType.AddItem((uint)gdbAdapter.D_THRD_TYPE.FOURIER, TM._LS("IDS_DYNA_THRESULT_FOURIER"));
            }

            this._isFuncChanging = false;

            this.cmbFuncType.SetCurrentSelByKey(kFuncType);

            // Called explicitly so the visible page and selection mode match the rebuilt list even
            // when no selection event was raised.
            this.ChangeFuncType();
        }

        //! 핸들이 생성 될 경우
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registering once the window handle exists lets notifyUpdate receive database
            // updates; the registration is removed when the handle is destroyed.
            NotifyCtrl.connect(this);
        }//OnHandleCreated

        //! 핸들이 파괴 될 경우
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }//OnHandleDestroyed

        //! 폼이 로드 될 경우
        private void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter docP = DBAdapter.GetDocPoint();
            // Without a database connection the form stays uninitialised: no pages are created and
            // the list stays empty.
            if (!docP.isConnectDB())
            {
                return;
            }

            // In post mode the main window is switched to the model view, and _isModeChange
            // records this so OnClosedForm can switch back.
            if (docP.mainAdapter.IsPostMode() == true)
            {
                FormMainBase main = docP.CtrlManager.FormMain;

                if (main != null)
                {
                    main.ActiveModelView(true);
                    _isModeChange = true;
                }
            }

            // InitCtrls must come first because it creates the pages and the case list that
            // Data2Dlg fills.
            InitCtrls();
            InitList();
            Data2Dlg();
        }//OnLoadForm

        //! FuncType에 대한 변경 적용
        private void ChangeFuncType()
        {
            // Exactly one page is shown for the selected type, and the selection button is cleared
            // and switched to what that type picks: nodes for DISP, RS and FOURIER, 1D elements
            // for TRUSS and BEAM, 2D elements for GND and HIGH_GND. A type matching no branch
            // leaves everything as it was.
            uint nType = this.cmbFuncType.GetCurSelKey();

            if (nType == (uint)gdbAdapter.D_THRD_TYPE.DISP)
            {
                this._dispPage.Show();
                this._elemPage.Hide();
                this._rsPage.Hide();
                this._fampPage.Hide();

                this.btnSelect.Checked = true;
                this.btnSelect.DeselectSelectedKeys();
                this.btnSelect.SelectType = SelectType._NODE;
                this.txtSelID.Text = string.Empty;
            }
            else if (nType >= (uint)gdbAdapter.D_THRD_TYPE.TRUSS && nType <= (uint)gdbAdapter.D_THRD_TYPE.HIGH_GND)
            {
                this._elemPage.ElemType = nType;
                this._dispPage.Hide();
                this._elemPage.Show();
                this._rsPage.Hide();
                this._fampPage.Hide();

                this.btnSelect.Checked = true;
                this.btnSelect.DeselectSelectedKeys();
                if (nType == (uint)gdbAdapter.D_THRD_TYPE.TRUSS || nType == (uint)gdbAdapter.D_THRD_TYPE.BEAM)
                {
                    this.btnSelect.SelectType = SelectType._1D_ELEM;
                }
                else
                {
                    this.btnSelect.SelectType = SelectType._2D_ELEM;
                }
                this.txtSelID.Text = string.Empty;
            }
            else if (nType == (uint)gdbAdapter.D_THRD_TYPE.RS)
            {
                this._dispPage.Hide();
                this._elemPage.Hide();
                this._rsPage.Show();
                this._fampPage.Hide();

                // The RS page refills its damping and component choices from the current analysis
                // case each time it is shown.
                this._rsPage.SetCmbDampingAndCompo(this.cmbAcas.GetCurSelKey());

                this.btnSelect.Checked = true;
                this.btnSelect.DeselectSelectedKeys();
                this.btnSelect.SelectType = SelectType._NODE;
                this.txtSelID.Text = string.Empty;
            }
            else if (nType == (uint)gdbAdapter.D_THRD_TYPE.FOURIER)
            {
                this._dispPage.Hide();
                this._elemPage.Hide();
                this._rsPage.Hide();
                this._fampPage.Show();
                // The Fourier page is reloaded from _data each time it is shown.
                this._fampPage.Data2Dlg(this._data);

                this.btnSelect.Checked = true;
                this.btnSelect.DeselectSelectedKeys();
                this.btnSelect.SelectType = SelectType._NODE;
                this.txtSelID.Text = string.Empty;
            }
        }

        private void OnSelchangeCmbFuncType(object sender, EventArgs e)
        {
            // Ignores selection changes raised while InitFuncTypeCmb replaces the items.
            if (this._isFuncChanging == true) { return; }
            this.ChangeFuncType();
        }

        //! 해석 케이스 목록 변경 시
        private void OnSelchangeCmbAcas(object sender, EventArgs e)
        {
            this.InitFuncTypeCmb();
        }

        //! 항목 리스트 변경 시
        private void OnSelchangedLstTset(object sender, EventArgs e)
        {
            if (this._isListChanging == true) { return; }
            // A selection change can leave no item selected; there is then nothing to load.
            if (this.lstTset.SelectedItems.Count == 0) { return; }

            DBAdapter docP = DBAdapter.GetDocPoint();
            docP.isConnectDB();
            // The clicked set becomes SelKey and its data replaces the dialog contents.
            this.SelKey = (UInt32)this.lstTset.SelectedItems[0].Tag;
            this.Data2Dlg();
        }

        //! 추가 버튼 클릭
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            // Nothing is written if a page rejects its input.
            if (!Dlg2Data())
            {
                return;
            }

            DBAdapter docP = DBAdapter.GetDocPoint();
            docP.isConnectDB();

            // ThgoK is zeroed before the record is passed to AddThrd.
            this._data.ThgoK = 0;

            List<uint> nodeKList = this.btnSelect.GetSelectedKeyList();

            // The text in cmbTHSet is sent as the set name together with the picked keys.
            docP.dynaAdapter.AddThrd(nodeKList, this._data, this.cmbTHSet.Text);
        }

        //! 수정 버튼 클릭
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (lstTset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter docP = DBAdapter.GetDocPoint();
            docP.isConnectDB();

            // The first selected set becomes the target, and the current dialog contents, not the
            // stored record, are written to it.
            this.SelKey = (UInt32)this.lstTset.SelectedItems[0].Tag;

            if (!Dlg2Data())
            {
                return;
            }

            List<uint> nodeKList = this.btnSelect.GetSelectedKeyList();

            docP.dynaAdapter.ModifyThrd(this.SelKey, nodeKList, this._data, this.cmbTHSet.Text);
        }

        //! 삭제 버튼 클릭
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (this.lstTset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter docP = DBAdapter.GetDocPoint();
            docP.isConnectDB();

            List<UInt32> delKeys = new System.Collections.Generic.List<uint>();

            // Every selected set is collected, so all of them are deleted in one call.
            foreach (System.Windows.Forms.ListViewItem lvItem in this.lstTset.SelectedItems)
            {
                delKeys.Add((UInt32)lvItem.Tag);
            }

            docP.dynaAdapter.DelTset(delKeys.ToArray());
        }

        //! 닫기 버튼 클릭
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // Closing through the button reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //! 폼이 닫힐 경우
        private void OnClosedForm(object sender, FormClosedEventArgs e)
        {
            // The post view is restored only if OnLoadForm switched to the model view and post
            // mode is still enabled.
            if (this._isModeChange == true)
            {
                DBAdapter docP = DBAdapter.GetDocPoint();
                if (!docP.isConnectDB())
                {
                    return;
                }

                if (docP.mainAdapter.IsPostEnable() == true)
                {
                    FormMainBase main = docP.CtrlManager.FormMain;

                    if (main != null)
                    {
                        main.ActivePostView(true);
                    }
                }
            }
        }

        //! 선택 버튼 선택 항목 변경 시
        private void OnSelectedKeyListChangedBtnSelect(object sender, EventArgs e)
        {
            // Keys are sorted ascending and joined with ", "; for picked keys 7, 3 and 12 the box
            // shows "3, 7, 12", and an empty list leaves it blank.
            List<UInt32> keyList = this.btnSelect.GetSelectedKeyList();
            this.txtSelID.Text = string.Empty;
            StringBuilder sb = new StringBuilder();
            int i = 0;
            int nCount = keyList.Count;

            keyList.Sort();

            if (nCount >= 1)
            {
                sb.Append(keyList[i++].ToString());

                while (i != nCount)
                {
                    sb.Append(", " + keyList[i++].ToString());
                }
            }

            this.txtSelID.Text = sb.ToString();
        }

        //! 도움말 버튼 클릭 시
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded to the main form only when the database is connected and the main
            // form exists.
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() == true)
            {
                FormMainBase main = adp.CtrlManager.FormMain;
                if (main != null) main.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        /// <summary>
        /// Key of the TSET shown in the dialog; 0 means no set is loaded and the dialog holds
        /// defaults for a new one.
        /// </summary>
        private uint _selKey;
        public uint SelKey
        {
            get { return this._selKey; }
            set { this._selKey = value; }
        }

        /// <summary>
        /// Created in InitCtrls and null before it; each covers one group of function types.
        /// </summary>
        private THResultFuncDispPage        _dispPage;
        private THResultFuncElemPage        _elemPage;
        private THResultFuncRSPage          _rsPage;
        private THResultFuncFampPage        _fampPage;

        private bool _isListChanging;

        /// <summary>
        /// Raised while InitFuncTypeCmb replaces the function-type items, so OnSelchangeCmbFuncType
        /// ignores those changes.
        /// </summary>
        private bool _isFuncChanging;
        /// <summary>
        /// Raised while the case combo is filled or set from code, so InitFuncTypeCmb returns
        /// early.
        /// </summary>
        private bool _isAcasChanging;
        /// <summary>
        /// Set when OnLoadForm switched the main window out of post mode, so closing switches it
        /// back.
        /// </summary>
        private bool _isModeChange;
    }//class THResultFuncForm
}//namespace TortaBex
