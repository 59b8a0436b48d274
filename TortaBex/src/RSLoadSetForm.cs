/*
 * Edits response-spectrum load sets. The list on the left shows each stored set by name and keeps
 * its key in a second sub-item, which has no column of its own. The fields on the right show one
 * set. OnLoadForm prepares the controls, fills the list and then loads SelKey's set into the
 * fields. Picking a row looks up its key by name and reloads the fields through Data2Dlg. Add,
 * Modify and Delete write _data through dynaAdapter without touching the list; rows change only
 * when notifyUpdate passes the update buffer to UpdateBuffer. _data is one record buffer shared by
 * loading, list-building and saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;

namespace TortaBex
{
    public partial class RSLoadSetForm : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key of the set shown in the fields; Data2Dlg treats any value below 1 as a new,
        /// default-initialized set.
        /// </summary>
        private uint _selKey;
        /// <summary>
        /// Set while DeleteItem clears the selection, so OnSelchangeLstSplc ignores the selection
        /// events that this raises.
        /// </summary>
        private bool _isListChanging;
        /// <summary>
        /// Record buffer. InitList, InsertItem and ModifyItem also load into it, so it holds
        /// whatever set was read last.
        /// </summary>
        private T_SPLC_CS _data = new T_SPLC_CS();
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }
        public RSLoadSetForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's fixed
            // texts.
            ApplyLanguage();
        }
        ~RSLoadSetForm()
        {

        }
        protected override void ApplyLanguage()
        {
            columnName.Text = TM._LS("IDS_NAME");
            
            lblName.Text = TM._LS("IDS_NAME");
            this.grpFunction.Text = TM._LS("IDS_DYNA_RSLOADSET_SPECTRUMFUNCTION");
            lblFactor.Text = TM._LS("IDS_DYNA_RSLOADSET_PREIODFACTOR");
            lblScale.Text = TM._LS("IDS_SCALE_FACTOR");
            lblDir.Text = TM._LS("IDS_DIRECTION");
            lblSpfc.Text = TM._LS("IDS_FUNCTION");
            grpDamp.Text = TM._LS("IDS_DYNA_RSLOADSET_DAMP");
            // Placeholder only; ChangeDamping overwrites this label whenever Data2Dlg runs.
            lblDampMethod.Text = TM._LS("IDS_DYNA_RSLOADSET_DAMP_METHOD");
            chkCorrection.Text = TM._LS("IDS_DYNA_RSLOADSET_DAMP_CORRECT");
            lblRatio.Text = TM._LS("IDS_DYNA_DAMPINGRATIO");
            grpInter.Text = TM._LS("IDS_DYNA_RSLOADSET_INTER");
            rdoLog.Text = TM._LS("IDS_DYNA_RSLOADSET_LOG");
            rdoLinear.Text = TM._LS("IDS_LINEAR");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            


            this.Text = TM._LS("IDS_DYNA_RSLOADSET");
        }

        public override void InitCtrls()
        {
            cmbSpfc.Initialize();
            // With no unit system the three edits hold plain numbers, so scale, period factor and
            // damping ratio are never unit-converted.
            edtScale.SetUnitType(D_UNITSYS._NONE);
            edtFactor.SetUnitType(D_UNITSYS._NONE);
            edtRatio.SetUnitType(D_UNITSYS._NONE);
        }
        public override void Data2Dlg()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // Falls back to a new set when the key no longer exists, e.g. SelKey 7 after set 7 was
            // deleted: SelKey becomes 0 and the next line resets _data to defaults.
            if (SelKey > 0 && !dbAdapter.dynaAdapter.GetSplc(SelKey, _data))
            {
                SelKey = 0;
            }
            // Also needed on first load, because InitList leaves the last listed record in _data.
            if (SelKey < 1) _data.Initialize();
            
            // 이름
            txtName.Text = _data.strName;

            // 스펙트럼함수
            cmbSpfc.SetCurrentSelByKey(_data.SpfcK);
            
            // 방향
            rdoX.Checked = (_data.nDirection == (int)D_SPFC_DIR._XDIR);
            // If nDirection matches neither enum value, both radio buttons end up unchecked.
            rdoZ.Checked = (_data.nDirection == (int)D_SPFC_DIR._ZDIR);

           
            // 스케일팩터
            edtScale.SetValue(_data.dFactor);
            // 주기수정계수
            edtFactor.SetValue(_data.dPeriodModFactor);

            // 감쇠비
            T_SPFC_CS spfcData = new T_SPFC_CS();
            // If the chosen function cannot be read, edtRatio keeps its previous value.
            if (dbAdapter.dynaAdapter.GetSpfc(_data.SpfcK, spfcData))
            {
                edtRatio.SetValue(spfcData.dDampingRatio);
            }
            // 감쇠 비를 수정하여 사용하고자 할 때 사용되는 적용값
            chkCorrection.Checked = _data.bCorrectDamping;
            
            // 스펙트럴 데이터 보간
            rdoLinear.Checked = (_data.nInterpolateType == (int)D_RSLOADSET_INTERPOLATE._LINEAR_INTER);
            // The two checks are separate, so an interpolation value other than linear or log
            // leaves both buttons unchecked.
            rdoLog.Checked = (_data.nInterpolateType == (int)D_RSLOADSET_INTERPOLATE._LOG_INTER);

            // Must follow the checkbox assignment, because it reads chkCorrection.Checked and
            // _data.nDampingType. Setting Checked in code does not raise Click, so the damping
            // dialog does not open here.
            ChangeDamping();
        }
        public override bool Dlg2Data()
        {
            // 이름
            _data.strName = txtName.Text;

            // 스펙트럼함수, 방향
            _data.SpfcK = cmbSpfc.GetCurSelKey();
            // Any state other than X checked is saved as Z, including both buttons unchecked.
            _data.nDirection = (rdoX.Checked) ? (int)D_SPFC_DIR._XDIR : (int)D_SPFC_DIR._ZDIR;
            // 스케일팩터
            _data.dFactor = edtScale.GetValue();
            // 주기수정계수
            _data.dPeriodModFactor = edtFactor.GetValue();

            // 감쇠 비를 수정하여 사용하고자 할 때 사용되는 적용값
            _data.bCorrectDamping = chkCorrection.Checked;

            // 감쇠비 수정하지 않음의 경우 감쇠데이터는 그대로 유지

            // 스펙트럴 데이터 보간
            _data.nInterpolateType = (rdoLinear.Checked) ? (int)D_RSLOADSET_INTERPOLATE._LINEAR_INTER : (int)D_RSLOADSET_INTERPOLATE._LOG_INTER;

            // No field is validated, so callers' checks on this result never stop them.
            return true;
        }
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Other update hints are ignored; only the after-buffer notification carries commands
            // to replay.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            UpdateBuffer();
        }
        private void UpdateBuffer()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter == null) return;
            if (dbAdapter.NCurrentBufferSize < 1) return;
            uint key = 0;
            uint oldKey = 0;
            // Replays the commands in buffer order, with UpdateCommand[i] and UpdateKey[i]
            // describing the same entry.
            for (int i = 0; i < dbAdapter.NCurrentBufferSize; i++)
            {
                int cmd = dbAdapter.UpdateCommand[i];
                key = (uint)dbAdapter.UpdateKey[i];

                if (cmd == D_CMD.SPLC_ADD)
                {
                    InsertItem(key);
                }
                else if (cmd == D_CMD.SPLC_DEL)
                {
                	DeleteItem(key);
                }
                else if (cmd == D_CMD.SPLC_MFS)
                {
                	// The MFS entry pairs with the MFD entry that came before it, which set
                	// oldKey, so the buffer must keep MFD before MFS. Because the arguments are
                	// passed as (oldKey, key), ModifyItem gets the MFD key as its first parameter
                	// and the MFS key as its second. oldKey is cleared after use so that a
                	// following MFS cannot reuse a stale key.
                	ModifyItem(oldKey, key);
                	oldKey = 0;
                }
                else if (cmd == D_CMD.SPLC_MFD)
                {
                	oldKey = key;
                }
            }

        }
        private void InitList()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            uint[] keyList = null;
            // The count gates the loop, so a zero or negative count leaves the list empty even if
            // keyList is filled.
            int count = dbAdapter.dynaAdapter.GetSplcKeyList(out keyList);
            if (count > 0)
            {
                ListViewItem lvi = new ListViewItem();

                foreach (uint key in keyList)
                {
                    // Reset first so a failed GetSplc leaves default values rather than the
                    // previous set's name.
                    _data.Initialize();
                    dbAdapter.dynaAdapter.GetSplc(key, _data);
                    lvi = new ListViewItem();
                    lvi.Text = _data.strName;
                    // The key is stored as text in sub-item 1, which DeleteItem and ModifyItem
                    // parse back to match rows.
                    lvi.SubItems.Add(key.ToString());
                    lstSplc.Items.Add(lvi);
                }
            }
        }
        private void InsertItem(uint key)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;
            // 해당 키를 찾지 못한 경우
            if (!dbAdapter.dynaAdapter.GetSplc(key, _data)) return;

            ListViewItem lvi = new ListViewItem();
            lvi.Text = _data.strName;
            lvi.SubItems.Add(key.ToString());
            lstSplc.Items.Add(lvi);
            // New rows go to the end, so the last row is the one scrolled into view.
            lstSplc.EnsureVisible(lstSplc.Items[lstSplc.Items.Count - 1].Index);
        }
        private void DeleteItem(uint key)
        {
            int selCount = lstSplc.Items.Count;
            if (selCount < 1) return;

            List<int> nums = new List<int>();
            uint res = 0;
            // Collects every row whose stored key matches, so duplicate rows for one key are all
            // removed.
            for (int i = 0; i < lstSplc.Items.Count; i++)
            {
                if (uint.TryParse(lstSplc.Items[i].SubItems[1].Text, out res))
                {
                    if (key == res)
                    {
                        nums.Add(i);
                    }
                }
            }
            nums.Sort();
            // Removes from the highest index down so earlier removals do not shift the indices
            // still to be removed.
            for (int i = nums.Count - 1; i >= 0; i--)
            {
                lstSplc.Items.RemoveAt(nums[i]);
            }
            lstSplc.Update();

            _isListChanging = true;
            foreach (ListViewItem item in lstSplc.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;

            // Selects the row that moved into the first removed position, or the last row if none
            // did. Example: deleting index 2 of 5 leaves 4 rows, and 2 < 3 selects index 2;
            // deleting index 4 leaves 4 rows and selects index 3.
            int index = -1;
            if (nums.Count > 0 && lstSplc.Items.Count > 0)
            {
                if (nums[0] < lstSplc.Items.Count - 1)
                {
                    index = nums[0];
                }
                else
                {
                    index = lstSplc.Items.Count - 1;
                }
            }
            if (index >= 0)
            {
                // The flag is already cleared, so this selection raises OnSelchangeLstSplc and
                // reloads the fields for the newly selected set.
                lstSplc.Items[index].Selected = true;
                lstSplc.EnsureVisible(index);
            }
        }
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;

            uint res = 0;
            for (int i = 0; i < lstSplc.Items.Count; i++)
            {
                if (uint.TryParse(lstSplc.Items[i].SubItems[1].Text, out res))
                {
                    if (oldKey == res)
                    {
                        // 해당 키를 찾은 경우에만 갱신
                        if (dbAdapter.dynaAdapter.GetSplc(newKey, _data))
                        {
                            // Rewrites both the name and the stored key, so later deletes and
                            // modifies match the new key.
                            lstSplc.Items[i].Text = _data.strName;
                            lstSplc.Items[i].SubItems[1].Text = newKey.ToString();
                            lstSplc.EnsureVisible(i);
                        }
                    }
                }
            }
            lstSplc.Update();
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Registers for database update notifications only while a window handle exists;
            // OnHandleDestroyed removes the registration.
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            // InitCtrls must come first so cmbSpfc holds its items before Data2Dlg selects one by
            // key.
            InitCtrls();
            InitList();
            #region DB데이터를 화면에 표시
            Data2Dlg();
            #endregion
        }
        private void OnClickSpfcBtn(object sender, EventArgs e)
        {
            RSFunctionForm dlg = new RSFunctionForm();
            dlg.SetInitPos(MFormBaseInitPos.RightMiddle, 0, 0, false);
            dlg.ShowDialog(this);
        }

        private void ChangeDamping()
        {
            // With correction off, the method label always shows the modal text and the ratio edit
            // stays editable; with it on, the label follows _data.nDampingType and the ratio edit
            // is locked.
            btnCorrection.Enabled = chkCorrection.Checked;
            String strVal = TM._LS("IDS_DYNA_DAMPING_MODAL");
            if(chkCorrection.Checked)
            {
                strVal = ( _data.nDampingType == (int)D_DAMPING._MODAL) ? TM._LS("IDS_DYNA_DAMPING_MODAL") : TM._LS("IDS_FIXED_MASSSTIFF");
            }
            lblDampMethod.Text = strVal;
            edtRatio.Enabled = !chkCorrection.Checked;
        }

        private void OnChangeCorrectionChk(object sender, EventArgs e)
        {
            ChangeDamping();
            if (chkCorrection.Checked)
            {
                // Turning correction on opens the damping dialog at once; turning it off only
                // updates the controls.
                OnClickCorrectionBtn(sender, e);
            }
        }

        private void OnClickCorrectionBtn(object sender, EventArgs e)
        {
            DampingForm dlg = new DampingForm();
            dlg.DampMethod = _data.nDampingType;
            dlg.DampAllRatio = _data.dDampAll;
            dlg.ModalData = _data.ModalDamping;
            dlg.MassData = _data.MassDamping;
            dlg.SetInitPos(MFormBaseInitPos.RightMiddle, 0, 0, false);
            // Cancelling leaves _data's damping fields unchanged.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _data.nDampingType = dlg.DampMethod;
                _data.dDampAll = dlg.DampAllRatio;
                _data.ModalDamping = dlg.ModalData;
                _data.MassDamping = dlg.MassData;
                lblDampMethod.Text = _data.nDampingType == (int)D_DAMPING._MODAL ? TM._LS("IDS_DYNA_DAMPING_MODAL") : TM._LS("IDS_FIXED_MASSSTIFF");
            }
        }
        private void OnClickAddBtn(object sender, EventArgs e)
        {
            // The list is not changed here; a new row appears through UpdateBuffer's SPLC_ADD
            // handling.
            if (!Dlg2Data()) return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            dbAdapter.dynaAdapter.AddSplc(_data);
        }
        private void OnClickModifyBtn(object sender, EventArgs e)
        {
            if (lstSplc.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data()) return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // The key is looked up by the first selected row's name, not by its stored sub-item.
            SelKey = dbAdapter.dynaAdapter.GetSplcKey(lstSplc.SelectedItems[0].Text);
            dbAdapter.dynaAdapter.ModifySplc(SelKey, _data);
        }
        private void OnClickDeleteBtn(object sender, EventArgs e)
        {
            if (lstSplc.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            List<uint> delKeys = new List<uint>();
            uint key = 0;
            foreach (ListViewItem item in lstSplc.SelectedItems)
            {
                // Names that resolve to a key below 1 are skipped; all found keys are deleted in a
                // single call.
                key = dbAdapter.dynaAdapter.GetSplcKey(item.Text);
                if (key < 1) continue;
                delKeys.Add(key);
            }
            dbAdapter.dynaAdapter.DelSplc(delKeys.ToArray());
        }
        private void OnClickCloseBtn(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void OnSelchangeLstSplc(object sender, EventArgs e)
        {
            // Ignores multi-selection beyond the first row and reloads the fields from that row's
            // set.
            if (_isListChanging) return;
            if (lstSplc.SelectedItems.Count == 0) return;
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            SelKey = dbAdapter.dynaAdapter.GetSplcKey(lstSplc.SelectedItems[0].Text);
            Data2Dlg();
        }
        private void OnSelchangedCmbSpfc(object sender, EventArgs e)
        {
            uint key = cmbSpfc.GetCurKey();
            // A key below 1 leaves the damping ratio as it is.
            if (key < 1)
                return;

            // 감쇠비
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            T_SPFC_CS spfcData = new T_SPFC_CS();
            if (dbAdapter.dynaAdapter.GetSpfc(key, spfcData))
            {
                edtRatio.SetValue(spfcData.dDampingRatio);
            }
        }
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // Help is forwarded only when the database is connected and a main form exists;
            // otherwise the request is dropped.
            if (dbAdapter.isConnectDB())
            {
                FormMainBase formMain = dbAdapter.CtrlManager.FormMain;
                if (formMain != null)
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
