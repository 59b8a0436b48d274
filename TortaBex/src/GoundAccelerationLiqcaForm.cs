/*
 * Shows a dialog that lists FTGA records from the document database and edits one record at a
 * time. Each record has a name, horizontal and vertical on/off flags, a wave selection for each
 * direction, and a horizontal start and end time. Add, Modify and Delete only send requests
 * through dynaAdapter. The list changes later, when the form receives a _BUFFER_AFTER notification
 * and replays the buffered add, delete and modify commands; it is registered with NotifyCtrl only
 * while its handle exists. Data2Dlg copies the shared _data record into the controls and Dlg2Data
 * copies the controls back, while the list refresh helpers reuse that same _data as scratch space.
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
    /// <summary>
    /// 지반가속도 파일 입력
    /// </summary>
    public class GoundAccelerationLiqcaForm : SFormBase, DBUpdateConnector
    {
        #region declare variables
        /// <summary>
        /// Key of the record shown in the fields. Any value below 1 makes Data2Dlg reset _data to
        /// defaults with an empty name. The caller can set it before the form loads, and selecting
        /// a list row also sets it.
        /// </summary>
        private uint _selKey = 0;
        public uint SelKey { get { return _selKey; } set { _selKey = value; } }
        /// <summary>
        /// Raised while DeleteItem clears the selection, so OnSelectedIndexChangedLstData ignores
        /// the events that the clearing fires.
        /// </summary>
        private bool _isListChanging = false;
        /// <summary>
        /// Single working record shared by the whole form. Data2Dlg and Dlg2Data move it between
        /// the controls and the database, and InitList, InsertItem and ModifyItem also fill it with
        /// each record they read, so after a list refresh it holds the last record fetched.
        /// </summary>
        T_FTGA_CS _data = new T_FTGA_CS();
        #endregion
        #region Ctor
        /// <summary>
        /// Constructor
        /// </summary>
        public GoundAccelerationLiqcaForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts replace the Korean texts the
            // designer sets.
            ApplyLanguage();
        }
        protected override void ApplyLanguage()
        {
            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.lblFtfc.Text = TM._LS("IDS_DYNA_EARTHQUAKE");
            this.label1.Text = TM._LS("IDS_DYNA_EARTHQUAKE");
            this.chkXdir.Text = TM._LS("IDS_HORIZONTAL_DIR");
            this.lblXStartTime.Text = TM._LS("IDS_TMST");
            this.lblXEndTime.Text = TM._LS("IDS_TMED");
            this.chkZdir.Text = TM._LS("IDS_VERTICAL_DIR");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_DYNA_GROUNDACCEL"); 
        }
        #endregion
        #region
        private void CmdBatch()
        {
        }
        #endregion
        #region Methods
        public override void InitCtrls()
        {
            this.cmbXFtfc.Initialize();
            this.cmbZFtfc.Initialize();
            edtXStartTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtXEndTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }
        public override void Data2Dlg()
        {
            DBAdapter.GetDocPoint().isConnectDB();
            string name = string.Empty;
            // A failed lookup drops SelKey to 0, so the next check takes the reset branch and the
            // fields show a blank record rather than partly read data.
            if (SelKey > 0 && !DBAdapter.GetDocPoint().dynaAdapter.GetFtga(SelKey, ref name, _data))
                SelKey = 0;
            if (SelKey < 1)
                _data.Initialize();
            // name stays empty whenever no record was read.
            txtName.Text = name;
            cmbXFtfc.SetCurrentSelByKey(_data.XFtfcK);
            chkXdir.Checked = _data.bXDir;
            edtXStartTime.SetValue(_data.dX_TMST);
            edtXEndTime.SetValue(_data.dX_TMED);
            cmbZFtfc.SetCurrentSelByKey(_data.ZFtfcK);
            chkZdir.Checked = _data.bZDir;
            // The enabled states follow the loaded flags the same way the checkbox click handlers
            // do. The horizontal flag governs its wave combo and both time fields with their
            // labels and units; the vertical flag governs only its combo.
            cmbXFtfc.Enabled = chkXdir.Checked;
            lblXStartTime.Enabled = chkXdir.Checked;
            edtXStartTime.Enabled = chkXdir.Checked;
            untXStartTime.Enabled = chkXdir.Checked;
            lblXEndTime.Enabled = chkXdir.Checked;
            edtXEndTime.Enabled = chkXdir.Checked;
            untXEndTime.Enabled = chkXdir.Checked;
            cmbZFtfc.Enabled = chkZdir.Checked;
        }
        public override bool Dlg2Data()
        {
            // Copies every control into _data without validation and returns true in every case,
            // so the guards in the Add and Modify handlers never stop a request.
            _data.XFtfcK = cmbXFtfc.GetCurSelKey();
            _data.bXDir = chkXdir.Checked;
            _data.dX_TMST = edtXStartTime.GetValue();
            _data.dX_TMED = edtXEndTime.GetValue();
            _data.ZFtfcK = cmbZFtfc.GetCurSelKey();
            _data.bZDir = chkZdir.Checked;
            return true;
        }
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer hint triggers a refresh; all other hints are ignored, and so
            // are the DBID, command and label arguments.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            UpdateBuffer();
        }
        private void UpdateBuffer()
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (pDoc == null) return;
            if (pDoc.NCurrentBufferSize < 1) return;      // no updated record.
            //DB 데이터 Update.
            uint key = 0;
            uint oldKey = 0;
            // Entries are replayed in buffer order, which matters because a modify is written as
            // an MFD entry followed by its MFS entry. Example: the buffer [MFD 7, MFS 9] gives the
            // row keyed 7 the name of record 9 and the key 9.
            for (int i = 0; i < pDoc.NCurrentBufferSize; i++)
            {
                int command = pDoc.UpdateCommand[i];
                key = (uint)pDoc.UpdateKey[i];
                if (command == D_CMD.FTGA_ADD) InsertItem(key);
                else if (command == D_CMD.FTGA_DEL) DeleteItem(key);
                else if (command == D_CMD.FTGA_MFS)
                {
                    // An FTGA_MFD entry only records its key in oldKey. The FTGA_MFS entry that
                    // follows passes that recorded key and its own key to ModifyItem, then clears
                    // oldKey so the next pair starts fresh.
                    ModifyItem(oldKey, key);
                    oldKey = 0;
                }
                else if (command == D_CMD.FTGA_MFD) oldKey = key;
            }
        }
        private void InitList()
        {
            DBAdapter.GetDocPoint().isConnectDB();
            uint[] keyList;
            // Builds rows only from the returned keys. The list is not cleared first, so each call
            // appends to what is already there.
            int nCount = DBAdapter.GetDocPoint().dynaAdapter.GetFtgaKeyList(out keyList);
            if (nCount > 0)
            {
                ListViewItem item = new ListViewItem();
                string name = string.Empty;
                foreach (uint key in keyList)
                {
                    _data.Initialize();
                    // Each row shows the name in its first column and carries the key as text in
                    // sub-item 1, which DeleteItem and ModifyItem parse to find rows.
                    DBAdapter.GetDocPoint().dynaAdapter.GetFtga(key, ref name, _data);
                    item = new ListViewItem();
                    item.Text = name;
                    item.SubItems.Add(key.ToString());
                    this.lstFtga.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Item 추가.
        /// </summary>
        private void InsertItem(uint key)
        {
            if (!DBAdapter.GetDocPoint().isConnectDB()) return;
            string name = string.Empty;
            // Nothing is added when the record cannot be read; on success the new row goes to the
            // end and is scrolled into view.
            if (!DBAdapter.GetDocPoint().dynaAdapter.GetFtga(key, ref name, _data)) return;
            ListViewItem item = new ListViewItem();
            item.Text = name;
            item.SubItems.Add(key.ToString());
            this.lstFtga.Items.Add(item);
            this.lstFtga.EnsureVisible(lstFtga.Items[lstFtga.Items.Count - 1].Index);
        }
        private void DeleteItem(uint key)
        {
            int itemCount = this.lstFtga.Items.Count;
            if (itemCount < 1) return;
            //delete item
            List<int> itemIndex = new List<int>();
            uint itemKey = 0;
            // Every row whose stored key matches is collected, so duplicate rows for one key are
            // all removed.
            for (int i = 0; i < this.lstFtga.Items.Count; i++)
            {
                if (uint.TryParse(lstFtga.Items[i].SubItems[1].Text, out itemKey) && key == itemKey)
                    itemIndex.Add(i);
            }
            itemIndex.Sort();
            // Removing from the highest index down keeps the lower indices valid while rows shift.
            for (int i = itemIndex.Count - 1; i >= 0; i--)
                lstFtga.Items.RemoveAt(itemIndex[i]);
            lstFtga.Update();
            //기존의 선택 상태를 없앤다.
            _isListChanging = true;
            foreach (ListViewItem item in lstFtga.Items)
                item.Selected = false;
            _isListChanging = false;
            // Picks the row now sitting where the first removed row was, or the last row if that
            // position is past the end. Example: with 5 rows, removing index 2 leaves 4, and since
            // 2 < 3, index 2 is chosen. Removing index 4 leaves 4, and since 4 < 3 fails, index 3
            // is chosen.
            int nextSel = -1;
            if (itemIndex.Count > 0 && lstFtga.Items.Count > 0)
            {
                if (itemIndex[0] < lstFtga.Items.Count - 1)
                    nextSel = itemIndex[0];
                else nextSel = lstFtga.Items.Count - 1;
            }
            if (nextSel >= 0)
            {
                // This selection is made while _isListChanging is false, so the selection handler
                // loads that row's record into the fields.
                lstFtga.Items[nextSel].Selected = true;
                lstFtga.EnsureVisible(nextSel);
            }
        }
        private void ModifyItem(uint oldKey, uint newKey)
        {
            if (!DBAdapter.GetDocPoint().isConnectDB()) return;
            uint itemKey = 0;
            string name = string.Empty;
            for (int i = 0; i < this.lstFtga.Items.Count; i++)
            {
                // Short-circuit && means the newKey record is read only for rows whose key matches
                // oldKey. A failed read leaves that row unchanged.
                if (uint.TryParse(lstFtga.Items[i].SubItems[1].Text, out itemKey) && oldKey == itemKey && DBAdapter.GetDocPoint().dynaAdapter.GetFtga(newKey, ref name, _data))
                {
                    lstFtga.Items[i].Text = name;
                    lstFtga.Items[i].SubItems[1].Text = newKey.ToString();
                    lstFtga.EnsureVisible(i);
                }
            }
            this.lstFtga.Update();
        }
        #endregion
        #region Event Handler

        /// <summary>
        /// 핸들 생성시.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registering once the handle exists, and unregistering when it is destroyed, limits
            // notifyUpdate callbacks to the time the form has a live window.
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        /// <summary>
        /// Load시.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Order matters: the controls are set up and the list is filled before Data2Dlg loads
            // the SelKey record into them.
            InitCtrls();
            InitList();
            Data2Dlg();
            // A combo left without a selection after loading (a negative key) falls back to key 0.
            if (cmbXFtfc.GetCurSelKey() < 0)
                cmbXFtfc.SetCurrentSelByKey(0);
            if (cmbZFtfc.GetCurSelKey() < 0)
                cmbZFtfc.SetCurrentSelByKey(0);
        }
        private void OnClickedChkXdir(object sender, EventArgs e)
        {
            cmbXFtfc.Enabled = chkXdir.Checked;
            lblXStartTime.Enabled = chkXdir.Checked;
            edtXStartTime.Enabled = chkXdir.Checked;
            untXStartTime.Enabled = chkXdir.Checked;
            lblXEndTime.Enabled = chkXdir.Checked;
            edtXEndTime.Enabled = chkXdir.Checked;
            untXEndTime.Enabled = chkXdir.Checked;
        }
        private void OnClickedChkZdir(object sender, EventArgs e)
        {
            cmbZFtfc.Enabled = chkZdir.Checked;
        }
        private void OnSelectedIndexChangedLstData(object sender, EventArgs e)
        {
            // Skips events raised while DeleteItem clears the selection, and the moment during a
            // selection change when nothing is selected.
            if (_isListChanging) return;
            if (lstFtga.SelectedItems.Count == 0)
                return;
            DBAdapter pdb = DBAdapter.GetDocPoint();
            pdb.isConnectDB();
            // The key comes from GetThlcKey using the row's displayed name, not from the key text
            // stored in the row.
            _selKey = pdb.dynaAdapter.GetThlcKey(lstFtga.SelectedItems[0].Text);
            Data2Dlg();
        }
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            // The record is only requested here; the new row appears when the update notification
            // reaches UpdateBuffer.
            if (!Dlg2Data()) return;
            DBAdapter pdb = DBAdapter.GetDocPoint();
            pdb.isConnectDB();
            pdb.dynaAdapter.AddFtga(txtName.Text, _data);
        }
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (lstFtga.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }
            if (!Dlg2Data()) return;
            DBAdapter pdb = DBAdapter.GetDocPoint();
            pdb.isConnectDB();
            // Only the first selected row is modified, and its key is found by its name.
            uint key = pdb.dynaAdapter.GetThlcKey(lstFtga.SelectedItems[0].Text);
            pdb.dynaAdapter.ModifyFtga(key, txtName.Text, _data);
        }
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (lstFtga.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }
            DBAdapter pdb = DBAdapter.GetDocPoint();
            pdb.isConnectDB();
            // Keys below 1 from the name lookup are dropped. The rows leave the list only when the
            // delete notification arrives and DeleteItem runs.
            List<uint> key = new List<uint>();
            uint keyItem;
            foreach (ListViewItem item in lstFtga.SelectedItems)
            {
                keyItem = pdb.dynaAdapter.GetThlcKey(item.Text);
                if (keyItem >= 1) key.Add(keyItem);
            }
            pdb.dynaAdapter.DelFtga(key.ToArray());
        }
        private void OnClickedBtnFtfc(object sender, EventArgs e)
        {
            // Both "..." buttons open this same form modally, whichever direction group they sit
            // in.
            THFunctionLiqcaForm ftfg = new THFunctionLiqcaForm();
            ftfg.SetInitPos(MFormBaseInitPos._PARENT_CENTER);
            ftfg.ShowDialog(this);
        }
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // Closing always reports Cancel, because the buttons have already sent every change to
            // the database.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Has a single column header, for the name; the key text in sub-item 1 has no column of
        /// its own.
        /// </summary>
        private System.Windows.Forms.ListView lstFtga;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblFtfc;
        private System.Windows.Forms.GroupBox grpXdir;
        private GTS2D_adp.FtfcComboBox cmbXFtfc;
        private System.Windows.Forms.CheckBox chkXdir;
        private System.Windows.Forms.Label lblXEndTime;
        private System.Windows.Forms.Label lblXStartTime;
        private System.Windows.Forms.Label untXEndTime;
        private System.Windows.Forms.Label untXStartTime;
        private GTS2D_adp.UnitText edtXEndTime;
        private GTS2D_adp.UnitText edtXStartTime;
        private System.Windows.Forms.GroupBox grpZdir;
        private GTS2D_adp.FtfcComboBox cmbZFtfc;
        private System.Windows.Forms.CheckBox chkZdir;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnXFtfc;
        private System.Windows.Forms.Button btnZFtfc;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstFtga = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFtfc = new System.Windows.Forms.Label();
            this.grpXdir = new System.Windows.Forms.GroupBox();
            this.chkXdir = new System.Windows.Forms.CheckBox();
            this.btnXFtfc = new System.Windows.Forms.Button();
            this.lblXEndTime = new System.Windows.Forms.Label();
            this.lblXStartTime = new System.Windows.Forms.Label();
            this.edtXEndTime = new GTS2D_adp.UnitText(this.components);
            this.edtXStartTime = new GTS2D_adp.UnitText(this.components);
            this.untXEndTime = new System.Windows.Forms.Label();
            this.untXStartTime = new System.Windows.Forms.Label();
            this.grpZdir = new System.Windows.Forms.GroupBox();
            this.chkZdir = new System.Windows.Forms.CheckBox();
            this.btnZFtfc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbXFtfc = new GTS2D_adp.FtfcComboBox(this.components);
            this.cmbZFtfc = new GTS2D_adp.FtfcComboBox(this.components);
            this.grpXdir.SuspendLayout();
            this.grpZdir.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFtga
            // 
            this.lstFtga.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFtga.FullRowSelect = true;
            this.lstFtga.GridLines = true;
            this.lstFtga.HideSelection = false;
            this.lstFtga.ShowItemToolTips = true;
            this.lstFtga.Location = new System.Drawing.Point(13, 13);
            this.lstFtga.Name = "lstFtga";
            this.lstFtga.Size = new System.Drawing.Size(207, 210);
            this.lstFtga.TabIndex = 0;
            this.lstFtga.UseCompatibleStateImageBehavior = false;
            this.lstFtga.View = System.Windows.Forms.View.Details;
            this.lstFtga.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstData);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 177;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(285, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(223, 21);
            this.txtName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(227, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "이름";
            // 
            // lblFtfc
            // 
            this.lblFtfc.AutoSize = true;
            this.lblFtfc.Location = new System.Drawing.Point(7, 28);
            this.lblFtfc.Name = "lblFtfc";
            this.lblFtfc.Size = new System.Drawing.Size(41, 12);
            this.lblFtfc.TabIndex = 3;
            this.lblFtfc.Text = "지진파";
            // 
            // grpXdir
            // 
            this.grpXdir.Controls.Add(this.chkXdir);
            this.grpXdir.Controls.Add(this.cmbXFtfc);
            this.grpXdir.Controls.Add(this.btnXFtfc);
            this.grpXdir.Controls.Add(this.lblFtfc);
            this.grpXdir.Location = new System.Drawing.Point(231, 45);
            this.grpXdir.Name = "grpXdir";
            this.grpXdir.Size = new System.Drawing.Size(277, 53);
            this.grpXdir.TabIndex = 6;
            this.grpXdir.TabStop = false;
            // 
            // chkXdir
            // 
            this.chkXdir.AutoSize = true;
            this.chkXdir.Location = new System.Drawing.Point(7, 0);
            this.chkXdir.Name = "chkXdir";
            this.chkXdir.Size = new System.Drawing.Size(72, 16);
            this.chkXdir.TabIndex = 0;
            this.chkXdir.Text = "수평방향";
            this.chkXdir.UseVisualStyleBackColor = true;
            this.chkXdir.Click += new System.EventHandler(this.OnClickedChkXdir);
            // 
            // cmbXFtfc
            // 
            this.cmbXFtfc.FormattingEnabled = true;
            this.cmbXFtfc.IsMeasuring = true;
            this.cmbXFtfc.Location = new System.Drawing.Point(50, 23);
            this.cmbXFtfc.Name = "cmbXFtfc";
            this.cmbXFtfc.Size = new System.Drawing.Size(192, 20);
            this.cmbXFtfc.TabIndex = 1;
            // 
            // btnXFtfc
            // 
            this.btnXFtfc.Location = new System.Drawing.Point(247, 22);
            this.btnXFtfc.Name = "btnXFtfc";
            this.btnXFtfc.Size = new System.Drawing.Size(25, 23);
            this.btnXFtfc.TabIndex = 2;
            this.btnXFtfc.Text = "...";
            this.btnXFtfc.UseVisualStyleBackColor = true;
            this.btnXFtfc.Click += new System.EventHandler(this.OnClickedBtnFtfc);
            // 
            // lblXEndTime
            // 
            this.lblXEndTime.AutoSize = true;
            this.lblXEndTime.Location = new System.Drawing.Point(242, 207);
            this.lblXEndTime.Name = "lblXEndTime";
            this.lblXEndTime.Size = new System.Drawing.Size(102, 12);
            this.lblXEndTime.TabIndex = 4;
            this.lblXEndTime.Text = "도달시간 (TMED)";
            // 
            // lblXStartTime
            // 
            this.lblXStartTime.AutoSize = true;
            this.lblXStartTime.Location = new System.Drawing.Point(242, 178);
            this.lblXStartTime.Name = "lblXStartTime";
            this.lblXStartTime.Size = new System.Drawing.Size(102, 12);
            this.lblXStartTime.TabIndex = 1;
            this.lblXStartTime.Text = "시작시간 (TMST)";
            // 
            // edtXEndTime
            // 
            this.edtXEndTime.Location = new System.Drawing.Point(365, 202);
            this.edtXEndTime.Name = "edtXEndTime";
            this.edtXEndTime.Size = new System.Drawing.Size(100, 21);
            this.edtXEndTime.TabIndex = 4;
            this.edtXEndTime.Text = "0";
            this.edtXEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtXEndTime.TransValue = true;
            this.edtXEndTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtXEndTime.UnitValue = 0;
            this.edtXEndTime.valueTypeDouble = true;
            // 
            // edtXStartTime
            // 
            this.edtXStartTime.Location = new System.Drawing.Point(365, 173);
            this.edtXStartTime.Name = "edtXStartTime";
            this.edtXStartTime.Size = new System.Drawing.Size(100, 21);
            this.edtXStartTime.TabIndex = 3;
            this.edtXStartTime.Text = "0";
            this.edtXStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtXStartTime.TransValue = true;
            this.edtXStartTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtXStartTime.UnitValue = 0;
            this.edtXStartTime.valueTypeDouble = true;
            // 
            // untXEndTime
            // 
            this.untXEndTime.AutoSize = true;
            this.untXEndTime.Location = new System.Drawing.Point(468, 207);
            this.untXEndTime.Name = "untXEndTime";
            this.untXEndTime.Size = new System.Drawing.Size(26, 12);
            this.untXEndTime.TabIndex = 6;
            this.untXEndTime.Text = "sec";
            // 
            // untXStartTime
            // 
            this.untXStartTime.AutoSize = true;
            this.untXStartTime.Location = new System.Drawing.Point(468, 178);
            this.untXStartTime.Name = "untXStartTime";
            this.untXStartTime.Size = new System.Drawing.Size(26, 12);
            this.untXStartTime.TabIndex = 3;
            this.untXStartTime.Text = "sec";
            // 
            // grpZdir
            // 
            this.grpZdir.Controls.Add(this.chkZdir);
            this.grpZdir.Controls.Add(this.cmbZFtfc);
            this.grpZdir.Controls.Add(this.btnZFtfc);
            this.grpZdir.Controls.Add(this.label1);
            this.grpZdir.Location = new System.Drawing.Point(231, 107);
            this.grpZdir.Name = "grpZdir";
            this.grpZdir.Size = new System.Drawing.Size(277, 53);
            this.grpZdir.TabIndex = 7;
            this.grpZdir.TabStop = false;
            // 
            // chkZdir
            // 
            this.chkZdir.AutoSize = true;
            this.chkZdir.Location = new System.Drawing.Point(7, 0);
            this.chkZdir.Name = "chkZdir";
            this.chkZdir.Size = new System.Drawing.Size(72, 16);
            this.chkZdir.TabIndex = 5;
            this.chkZdir.Text = "연직방향";
            this.chkZdir.UseVisualStyleBackColor = true;
            this.chkZdir.Click += new System.EventHandler(this.OnClickedChkZdir);
            // 
            // cmbZFtfc
            // 
            this.cmbZFtfc.FormattingEnabled = true;
            this.cmbZFtfc.IsMeasuring = true;
            this.cmbZFtfc.Location = new System.Drawing.Point(50, 23);
            this.cmbZFtfc.Name = "cmbZFtfc";
            this.cmbZFtfc.Size = new System.Drawing.Size(192, 20);
            this.cmbZFtfc.TabIndex = 6;
            // 
            // btnZFtfc
            // 
            this.btnZFtfc.Location = new System.Drawing.Point(247, 22);
            this.btnZFtfc.Name = "btnZFtfc";
            this.btnZFtfc.Size = new System.Drawing.Size(25, 23);
            this.btnZFtfc.TabIndex = 7;
            this.btnZFtfc.Text = "...";
            this.btnZFtfc.UseVisualStyleBackColor = true;
            this.btnZFtfc.Click += new System.EventHandler(this.OnClickedBtnFtfc);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "지진파";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(187, 234);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(269, 234);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 11;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(351, 234);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(433, 234);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // GoundAccelerationLiqcaForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(522, 266);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblXEndTime);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.lblXStartTime);
            this.Controls.Add(this.edtXEndTime);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.edtXStartTime);
            this.Controls.Add(this.grpZdir);
            this.Controls.Add(this.untXEndTime);
            this.Controls.Add(this.grpXdir);
            this.Controls.Add(this.untXStartTime);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lstFtga);
            this.Name = "GoundAccelerationLiqcaForm";
            this.Text = "지반가속도";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpXdir.ResumeLayout(false);
            this.grpXdir.PerformLayout();
            this.grpZdir.ResumeLayout(false);
            this.grpZdir.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
