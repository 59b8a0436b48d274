/*
 * Edits FTGA records held in the document database. A list on the left shows each record's title;
 * the right side shows one record's horizontal and vertical settings, each with a wave selection
 * and start and end times that a check box enables. On load the controls are set up, the list is
 * filled from the database, and the SelKey record (or defaults) is shown. Add, Modify and Delete
 * only send commands to the database adapter; the list changes later, when the database calls
 * notifyUpdate and UpdateBuffer replays its command buffer as insert, delete and modify steps.
 */
using gdbAdapter;
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TortaBex {
    public partial class FLIPGoundAccelerationForm: SFormBase, DBUpdateConnector {
        /// <summary>
        /// Backing field for SelKey; 0 means no record is chosen, and Data2Dlg resets it to 0 when
        /// the key cannot be loaded.
        /// </summary>
        private uint _selKey = 0;
        /// <summary>
        /// Set while DeleteItem clears the selection, so the SelectedIndexChanged handler skips
        /// those deselect events instead of reloading the dialog for each one.
        /// </summary>
        private bool _isListChanging;

        public uint SelKey { 
            get { return this._selKey; } 
            set { this._selKey = value; }
        }

        /// <summary>
        /// Working record shared by every read and write on the form; InitList, InsertItem,
        /// ModifyItem and Data2Dlg all load into it through GetFtga, so after a list update it
        /// holds the last record fetched.
        /// </summary>
        private gdbAdapter.T_FTGA_CS _data = new gdbAdapter.T_FTGA_CS();

        public FLIPGoundAccelerationForm() {
            InitializeComponent();
            this.ApplyLanguage();
        }

        /// <summary>
        /// Replaces the designer captions with localized strings looked up by resource id; the
        /// constructor calls it right after InitializeComponent, so the controls already exist.
        /// </summary>
        protected override void ApplyLanguage() {
            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.chkXdir.Text = TM._LS("IDS_HORIZONTAL_DIR");
            this.lblXFtfc.Text = TM._LS("IDS_DYNA_EARTHQUAKE");
            this.lblXStartTime.Text = TM._LS("IDS_TMST");
            this.lblXEndTime.Text = TM._LS("IDS_TMED");
            this.chkZdir.Text = TM._LS("IDS_VERTICAL_DIR");
            this.lblZFtfc.Text = TM._LS("IDS_DYNA_EARTHQUAKE");
            this.lblZEndTime.Text = TM._LS("IDS_TMED");
            this.lblZStartTime.Text = TM._LS("IDS_TMST");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_DYNA_GROUNDACCEL");
        }

        private void CmdBatch() {
        }
        /// <summary>
        /// Sets up both wave combos and puts all four time fields on unit type 0, the same type the
        /// designer assigned.
        /// </summary>
        public override void InitCtrls() {
            this.cmbXFtfc.Initialize();
            this.cmbZFtfc.Initialize();

            this.edtXStartTime.SetUnitType(0);
            this.edtXEndTime.SetUnitType(0);

            this.edtZStartTime.SetUnitType(0);
            this.edtZEndTime.SetUnitType(0);
        }
        /// <summary>
        /// Shows SelKey's record, or defaults when SelKey is 0 or its lookup fails. Example: SelKey
        /// 12 with no readable record makes GetFtga return false, so SelKey becomes 0 and
        /// _data.Initialize() supplies the values shown.
        /// </summary>
        public override void Data2Dlg() {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            string titleText = string.Empty;
            if (this.SelKey > 0 && !pDB.dynaAdapter.GetFtga(this.SelKey, ref titleText, this._data))
                this.SelKey = 0;

            if (this.SelKey < 1)
                this._data.Initialize();

            this.txtName.Text = titleText;

            this.cmbXFtfc.SetCurrentSelByKey(this._data.XFtfcK);

            this.chkXdir.Checked = this._data.bXDir;
            this.edtXStartTime.SetValue(this._data.dX_TMST);
            this.edtXEndTime.SetValue(this._data.dX_TMED);

            this.cmbZFtfc.SetCurrentSelByKey(this._data.ZFtfcK);

            this.chkZdir.Checked = this._data.bZDir;
            this.edtZStartTime.SetValue(this._data.dZ_TMST);
            this.edtZEndTime.SetValue(this._data.dZ_TMED);

            // Enabling is derived from the check box values set just above; each check box click
            // applies the same rule.
            this.cmbXFtfc.Enabled = this.chkXdir.Checked;
            this.lblXStartTime.Enabled = this.chkXdir.Checked;
            this.edtXStartTime.Enabled = this.chkXdir.Checked;
            this.untXStartTime.Enabled = this.chkXdir.Checked;
            this.lblXEndTime.Enabled = this.chkXdir.Checked;
            this.edtXEndTime.Enabled = this.chkXdir.Checked;
            this.untXEndTime.Enabled = this.chkXdir.Checked;

            this.cmbZFtfc.Enabled = this.chkZdir.Checked;
            this.lblZStartTime.Enabled = this.chkZdir.Checked;
            this.edtZStartTime.Enabled = this.chkZdir.Checked;
            this.untZStartTime.Enabled = this.chkZdir.Checked;
            this.lblZEndTime.Enabled = this.chkZdir.Checked;
            this.edtZEndTime.Enabled = this.chkZdir.Checked;
            this.untZEndTime.Enabled = this.chkZdir.Checked;
        }
        /// <summary>
        /// Copies the control values into _data for Add and Modify; the name is not stored here but
        /// passed separately from txtName. It returns true in every case.
        /// </summary>
        public override bool Dlg2Data() {
            this._data.XFtfcK = this.cmbXFtfc.GetCurSelKey();
            this._data.bXDir = this.chkXdir.Checked;
            this._data.dX_TMST = this.edtXStartTime.GetValue();
            this._data.dX_TMED = this.edtXEndTime.GetValue();

            this._data.ZFtfcK = this.cmbZFtfc.GetCurSelKey();
            this._data.bZDir = this.chkZdir.Checked;
            this._data.dZ_TMST = this.edtZStartTime.GetValue();
            this._data.dZ_TMED = this.edtZEndTime.GetValue();
            return true;
        }

        /// <summary>
        /// Only the _BUFFER_AFTER hint triggers a refresh; the other arguments are not used.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            this.UpdateBuffer();
        }
        /// <summary>
        /// Walks the database's current command buffer in order, pairing UpdateCommand[i] with
        /// UpdateKey[i], and applies each FTGA command to the list; other commands are skipped.
        /// </summary>
        private void UpdateBuffer() {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (pDB == null)
                return;

            // An empty buffer leaves the list unchanged.
            if (pDB.NCurrentBufferSize < 1)
                return;

            // bfKey carries the key of an FTGA_MFD entry forward to the FTGA_MFS entry after it.
            // For a buffer of [MFD 7, MFS 5] this calls ModifyItem(7, 5). An MFS with no MFD
            // before it passes 0.
            uint key = 0, bfKey = 0;
            for (int i = 0; i < pDB.NCurrentBufferSize; i++) {
                int nCMD = pDB.UpdateCommand[i];
                key = (uint)pDB.UpdateKey[i];

                if (nCMD == gdbAdapter.D_CMD.FTGA_ADD) {
                    this.InsertItem(key);
                }
                else if (nCMD == gdbAdapter.D_CMD.FTGA_DEL) {
                    this.DeleteItem(key);
                }
                else if (nCMD == gdbAdapter.D_CMD.FTGA_MFS) {
                    this.ModifyItem(bfKey, key);
                    // Reset so that a later MFS without its own MFD does not reuse this key.
                    bfKey = 0;
                }
                else if (nCMD == gdbAdapter.D_CMD.FTGA_MFD) {
                    bfKey = key;
                }
            }
        }
        #region LIST 처리
        /// <summary>
        /// Fills the list on load with every key from GetFtgaKeyList. Each row's text is the title,
        /// and its second subitem holds the key as decimal text, which DeleteItem and ModifyItem
        /// parse back to find rows. The list has one column, so the key is not displayed.
        /// </summary>
        private void InitList() {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            uint[] keyList;
            int nListCount = pDB.dynaAdapter.GetFtgaKeyList(out keyList);
            if (nListCount > 0) {
                ListViewItem item = new ListViewItem();
                string title = string.Empty;
                foreach (uint key in keyList) {
                    this._data.Initialize();
                    pDB.dynaAdapter.GetFtga(key, ref title, this._data);

                    item = new ListViewItem();
                    item.Text = title;
                    item.SubItems.Add(key.ToString());
                    this.lstFtga.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Appends a row for a newly added record and scrolls to it; if the lookup fails, no row is
        /// added.
        /// </summary>
        private void InsertItem(uint key) {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (!pDB.isConnectDB())
                return;

            string title = string.Empty;
            if (!pDB.dynaAdapter.GetFtga(key, ref title, this._data))
                return;

            ListViewItem item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add(key.ToString());

            this.lstFtga.Items.Add(item);
            this.lstFtga.EnsureVisible(this.lstFtga.Items[this.lstFtga.Items.Count - 1].Index);
        }
        /// <summary>
        /// Removes every row whose stored key equals key, then selects a neighbouring row.
        /// </summary>
        private void DeleteItem(uint key) {
            int nItem = this.lstFtga.Items.Count;
            if (nItem < 1)
                return;

            List<int> delIndex = new List<int>();
            uint parseKey = 0;
            for (int i = 0; i < this.lstFtga.Items.Count; i++) {
                if (uint.TryParse(this.lstFtga.Items[i].SubItems[1].Text, out parseKey)) {
                    if (key == parseKey)
                        delIndex.Add(i);
                }
            }

            // Removing from the highest index down keeps the remaining indices valid; for rows 1
            // and 3, removing 1 first would shift old row 3 to index 2.
            delIndex.Sort();
            for (int i = delIndex.Count - 1; i >= 0; i--)
                this.lstFtga.Items.RemoveAt(delIndex[i]);

            this.lstFtga.Update();

            this._isListChanging = true;
            foreach (ListViewItem item in this.lstFtga.Items)
                item.Selected = false;
            
            this._isListChanging = false;
            // Example: with five rows, deleting row 2 leaves four; 2 < 3, so row 2 (formerly row
            // 3) is selected. Deleting row 4 instead gives 4 < 3 false, so the last row, 3, is
            // selected. Setting Selected fires the list handler, which loads that row's record
            // into the dialog.
            int selIndex = -1;
            if (delIndex.Count > 0 && this.lstFtga.Items.Count > 0) {
                if (delIndex[0] < this.lstFtga.Items.Count - 1)
                    selIndex = delIndex[0];
                else
                    selIndex = this.lstFtga.Items.Count - 1;
            }

            if (selIndex >= 0) {
                this.lstFtga.Items[selIndex].Selected = true;
                this.lstFtga.EnsureVisible(selIndex);
            }
        }
        /// <summary>
        /// Finds the rows holding oldKey and rewrites their title and key from newKey's record; a
        /// row stays unchanged if newKey cannot be read. With oldKey 0 (an MFS with no MFD), only a
        /// row whose key text parses to 0 would match.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey) {
            DBAdapter pDB = DBAdapter.GetDocPoint();
            if (!pDB.isConnectDB())
                return;

            uint parseKey = 0;
            string title = string.Empty;
            for (int i = 0; i < this.lstFtga.Items.Count; i++) {
                if (uint.TryParse(this.lstFtga.Items[i].SubItems[1].Text, out parseKey) && oldKey == parseKey) {
                    if (pDB.dynaAdapter.GetFtga(newKey, ref title, this._data)) {
                        this.lstFtga.Items[i].Text = title;
                        this.lstFtga.Items[i].SubItems[1].Text = newKey.ToString();

                        this.lstFtga.EnsureVisible(i);
                    }
                }
            }
            this.lstFtga.Update();
        }
        #endregion
        /// <summary>
        /// Registers for database notifications once the window handle exists and unregisters when
        /// the handle is destroyed, so notifyUpdate only reaches a live form.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        /// <summary>
        /// InitCtrls runs first so the combos are set up before Data2Dlg selects entries in them by
        /// key, and the list is filled before the first record is shown.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e) {
            this.InitCtrls();
            this.InitList();
            this.Data2Dlg();
        }
        private void OnClickedChkXdir(object sender, EventArgs e) {
            this.cmbXFtfc.Enabled = this.chkXdir.Checked;
            this.lblXStartTime.Enabled = this.chkXdir.Checked;
            this.edtXStartTime.Enabled = this.chkXdir.Checked;
            this.untXStartTime.Enabled = this.chkXdir.Checked;
            this.lblXEndTime.Enabled = this.chkXdir.Checked;
            this.edtXEndTime.Enabled = this.chkXdir.Checked;
            this.untXEndTime.Enabled = this.chkXdir.Checked;
        }
        private void OnClickedChkZdir(object sender, EventArgs e) {
            this.cmbZFtfc.Enabled = this.chkZdir.Checked;
            this.lblZStartTime.Enabled = this.chkZdir.Checked;
            this.edtZStartTime.Enabled = this.chkZdir.Checked;
            this.untZStartTime.Enabled = this.chkZdir.Checked;
            this.lblZEndTime.Enabled = this.chkZdir.Checked;
            this.edtZEndTime.Enabled = this.chkZdir.Checked;
            this.untZEndTime.Enabled = this.chkZdir.Checked;
        }
        /// <summary>
        /// Ignores the deselection done inside DeleteItem and empty selections, then resolves the
        /// selected row's title to a key through GetThlcKey and shows that record.
        /// </summary>
        private void OnSelectedIndexChangedLstData(object sender, EventArgs e) {
            if (this._isListChanging)
                return;

            if (this.lstFtga.SelectedItems.Count == 0)
                return;

            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            this.SelKey = pDB.dynaAdapter.GetThlcKey(this.lstFtga.SelectedItems[0].Text);

            this.Data2Dlg();
        }
        /// <summary>
        /// Sends the new record to the database; its list row appears only when the FTGA_ADD
        /// command comes back through notifyUpdate.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e) {
            if (!this.Dlg2Data())
                return;

            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            pDB.dynaAdapter.AddFtga(this.txtName.Text, this._data);
        }
        /// <summary>
        /// Resolves the first selected row's title to a key and sends the modified record; the row
        /// itself is refreshed only through notifyUpdate.
        /// </summary>
        private void OnClickedBtnModify(object sender, EventArgs e) {
            if (this.lstFtga.SelectedItems.Count < 1) {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!this.Dlg2Data())
                return;

            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            uint key = pDB.dynaAdapter.GetThlcKey(this.lstFtga.SelectedItems[0].Text);
            pDB.dynaAdapter.ModifyFtga(key, this.txtName.Text, this._data);
        }
        /// <summary>
        /// Collects a key for each selected row, skipping titles that resolve to 0, and deletes
        /// them all in one call; rows leave the list when FTGA_DEL commands arrive.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e) {
            if (this.lstFtga.SelectedItems.Count < 1) {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            List<uint> Keys = new List<uint>();

            uint Key = 0;
            foreach (ListViewItem item in this.lstFtga.SelectedItems) {
                Key = pDB.dynaAdapter.GetThlcKey(item.Text);
                if (Key >= 1)
                    Keys.Add(Key);
            }

            pDB.dynaAdapter.DelFtga(Keys.ToArray());
        }

        /// <summary>
        /// Shared by the X and Z "..." buttons; opens the function form as a modal child centred on
        /// this form and does not change either combo selection itself.
        /// </summary>
        private void OnClickedBtnFtfc(object sender, EventArgs e) {
            FLIPTHFunctionForm form = new FLIPTHFunctionForm();
            form.SetInitPos(MLib.MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
            form.ShowDialog(this);
        }

        /// <summary>
        /// Closes with Cancel; Add, Modify and Delete have already written their changes to the
        /// database.
        /// </summary>
        private void OnClickedBtnClose(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
