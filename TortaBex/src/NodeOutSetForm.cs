/*
 * Lets the user add, modify and delete node output sets and edit one set's name, nodes and
 * time-history result settings, working through the stagAdapter of the shared DBAdapter. On load
 * the combo boxes and list are filled from the database, then the set whose key is in SelKey is
 * shown in the controls. The Add, Modify and Delete buttons copy the controls into _data through
 * Dlg2Data and call stagAdapter, but they never touch the list. The list changes only when
 * notifyUpdate replays the update buffer into InsertItem, DeleteItem and ModifyItem, which match
 * rows by the key kept in each row's third cell. If the application was in post mode at load, the
 * form switches to the model view and goes back to the post view when it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using gdbAdapter;
using GTS2D_adp;
using GTS2D_cmd;
using static GTS2D_adp.TM;
using static GTS2D_adp.DBAdapter;

namespace TortaBex
{
    /// <summary>
    /// Implements DBUpdateConnector so that NotifyCtrl can call notifyUpdate after database
    /// commands run.
    /// </summary>
    public class NodeOutSetForm : SFormBase, DBUpdateConnector
    {

#region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private GTS2D_adp.SelectButton btnSelectNode;
        private System.Windows.Forms.GroupBox grpGroup;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Label lblResultComp;
        private MLib.MComboBoxStrNData cmbResultComp;
        private System.Windows.Forms.Label lblResultType;
        private MLib.MComboBoxStrNData cmbResultType;
        private System.Windows.Forms.CheckBox chkTimeOut;
        private System.Windows.Forms.GroupBox grpNodeOutset;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView lstOutset;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeOutSetForm));
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSelectNode = new GTS2D_adp.SelectButton();
            this.grpGroup = new System.Windows.Forms.GroupBox();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.lblResultComp = new System.Windows.Forms.Label();
            this.cmbResultComp = new MLib.MComboBoxStrNData(this.components);
            this.lblResultType = new System.Windows.Forms.Label();
            this.cmbResultType = new MLib.MComboBoxStrNData(this.components);
            this.chkTimeOut = new System.Windows.Forms.CheckBox();
            this.grpNodeOutset = new System.Windows.Forms.GroupBox();
            this.lstOutset = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpGroup.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.grpNodeOutset.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 1;
            // 
            // btnSelectNode
            // 
            this.btnSelectNode.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode.Checked = true;
            this.btnSelectNode.GroupControl = null;
            this.btnSelectNode.GroupMode = true;
            this.btnSelectNode.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNode.Image")));
            this.btnSelectNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNode.InActiveForm = true;
            this.btnSelectNode.Location = new System.Drawing.Point(6, 20);
            this.btnSelectNode.MultiSelectionMode = true;
            this.btnSelectNode.Name = "btnSelectNode";
            this.btnSelectNode.OrgText = "";
            this.btnSelectNode.SelectMode = true;
            this.btnSelectNode.SelectType = GTS2D_adp.SelectType._NODE;
            this.btnSelectNode.Size = new System.Drawing.Size(256, 22);
            this.btnSelectNode.TabIndex = 0;
            this.btnSelectNode.TabStop = true;
            this.btnSelectNode.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNode.UseVisualStyleBackColor = true;
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(this.btnSelectNode);
            this.grpGroup.Location = new System.Drawing.Point(12, 41);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(268, 49);
            this.grpGroup.TabIndex = 2;
            this.grpGroup.TabStop = false;
            this.grpGroup.Text = "절점선택";
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.lblResultComp);
            this.grpTime.Controls.Add(this.cmbResultComp);
            this.grpTime.Controls.Add(this.lblResultType);
            this.grpTime.Controls.Add(this.cmbResultType);
            this.grpTime.Controls.Add(this.chkTimeOut);
            this.grpTime.Location = new System.Drawing.Point(12, 97);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(268, 74);
            this.grpTime.TabIndex = 3;
            this.grpTime.TabStop = false;
            // 
            // lblResultComp
            // 
            this.lblResultComp.AutoSize = true;
            this.lblResultComp.Location = new System.Drawing.Point(6, 50);
            this.lblResultComp.Name = "lblResultComp";
            this.lblResultComp.Size = new System.Drawing.Size(53, 12);
            this.lblResultComp.TabIndex = 3;
            this.lblResultComp.Text = "결과성분";
            // 
            // cmbResultComp
            // 
            this.cmbResultComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultComp.FormattingEnabled = true;
            this.cmbResultComp.IsMeasuring = true;
            this.cmbResultComp.Location = new System.Drawing.Point(78, 46);
            this.cmbResultComp.Name = "cmbResultComp";
            this.cmbResultComp.Size = new System.Drawing.Size(184, 20);
            this.cmbResultComp.TabIndex = 4;
            // 
            // lblResultType
            // 
            this.lblResultType.AutoSize = true;
            this.lblResultType.Location = new System.Drawing.Point(6, 25);
            this.lblResultType.Name = "lblResultType";
            this.lblResultType.Size = new System.Drawing.Size(53, 12);
            this.lblResultType.TabIndex = 1;
            this.lblResultType.Text = "결과종류";
            // 
            // cmbResultType
            // 
            this.cmbResultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultType.FormattingEnabled = true;
            this.cmbResultType.IsMeasuring = true;
            this.cmbResultType.Location = new System.Drawing.Point(78, 20);
            this.cmbResultType.Name = "cmbResultType";
            this.cmbResultType.Size = new System.Drawing.Size(184, 20);
            this.cmbResultType.TabIndex = 2;
            this.cmbResultType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedResultType);
            // 
            // chkTimeOut
            // 
            this.chkTimeOut.AutoSize = true;
            this.chkTimeOut.Location = new System.Drawing.Point(6, -1);
            this.chkTimeOut.Name = "chkTimeOut";
            this.chkTimeOut.Size = new System.Drawing.Size(88, 16);
            this.chkTimeOut.TabIndex = 0;
            this.chkTimeOut.Text = "시간력 출력";
            this.chkTimeOut.UseVisualStyleBackColor = true;
            this.chkTimeOut.Click += new System.EventHandler(this.OnClickedChkTimeOut);
            // 
            // grpNodeOutset
            // 
            this.grpNodeOutset.Controls.Add(this.lstOutset);
            this.grpNodeOutset.Controls.Add(this.btnDelete);
            this.grpNodeOutset.Controls.Add(this.btnModify);
            this.grpNodeOutset.Controls.Add(this.btnAdd);
            this.grpNodeOutset.Location = new System.Drawing.Point(12, 177);
            this.grpNodeOutset.Name = "grpNodeOutset";
            this.grpNodeOutset.Size = new System.Drawing.Size(268, 257);
            this.grpNodeOutset.TabIndex = 4;
            this.grpNodeOutset.TabStop = false;
            this.grpNodeOutset.Text = "출력절점세트";
            // 
            // lstOutset
            // 
            this.lstOutset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstOutset.FullRowSelect = true;
            this.lstOutset.GridLines = true;
            this.lstOutset.HideSelection = false;
            this.lstOutset.ShowItemToolTips = true;
            this.lstOutset.Location = new System.Drawing.Point(8, 50);
            this.lstOutset.Name = "lstOutset";
            this.lstOutset.Size = new System.Drawing.Size(254, 201);
            this.lstOutset.TabIndex = 3;
            this.lstOutset.UseCompatibleStateImageBehavior = false;
            this.lstOutset.View = System.Windows.Forms.View.Details;
            this.lstOutset.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLsgOutset);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 149;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "결과";
            this.columnHeader2.Width = 80;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(182, 21);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(95, 21);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 23);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 21);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(205, 442);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // NodeOutSetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 474);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpNodeOutset);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "NodeOutSetForm";
            this.Text = "출력절점세트";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosedForm);
            this.grpGroup.ResumeLayout(false);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpNodeOutset.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion

#region Member Variables
        /// <summary>
        /// The single working record that every method shares: Data2Dlg, Dlg2Data, InitList,
        /// InsertItem and ModifyItem all read into or write from it. After a list refresh it holds
        /// the last record read, which may not be the set shown in the controls.
        /// </summary>
        private T_NOUT_CS _data = new T_NOUT_CS();
        /// <summary>
        /// Key of the set that Data2Dlg shows. A value of 0 makes Data2Dlg reset _data to defaults
        /// instead of reading from the database.
        /// </summary>
        private UInt32 _selKey = 0;
        internal UInt32 SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }

        /// <summary>
        /// Set while DeleteItem clears selections in code, so OnSelectedIndexChangedLsgOutset
        /// ignores those changes and does not reload the dialog for each row.
        /// </summary>
        private bool _isListChanging = false;
        /// <summary>
        /// True only when OnLoadForm switched from the post view to the model view. OnClosedForm
        /// uses it to switch back.
        /// </summary>
        private bool _isModeChange = false; 
#endregion


#region Constructor

        public NodeOutSetForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's fixed
            // texts.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            lblName.Text = _LS("IDS_NAME");
            btnSelectNode.Text = _LS("IDS_ADP_SELECBTN_SELC_NAME_");
            grpGroup.Text = _LS("IDS_CMD_NODE_SELECT");
            chkTimeOut.Text = _LS("IDS_CMD_TH_OUT");
            lblResultType.Text = _LS("IDS_DYNA_THRESULTRS_TYPE");
            lblResultComp.Text = _LS("IDS_CMD_RESULT_COMPO");

            grpNodeOutset.Text = _LS("IDS_NODE_OUTSET");
            btnAdd.Text = _LS("IDS_ADD");
            btnModify.Text = _LS("IDS_MODIFY");
            btnDelete.Text = _LS("IDS_DEL");
            columnHeader1.Text = _LS("IDS_NAME");
            columnHeader2.Text = _LS("IDS_RESULT");

            btnClose.Text = _LS("IDS_CLOSE");
            this.Text = _LS("IDS_NODE_OUTSET");
        }
#endregion

#region DBUpdateConnector members

        /// <summary>
        /// Only the _BUFFER_AFTER hint is acted on. The database ID, command and draw flag are not
        /// used, because UpdateBuffer reads the commands from the adapter's buffer itself.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;
            UpdateBuffer();

        }

#endregion

#region Event Handling

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Connecting here and disconnecting in OnHandleDestroyed means update notifications
            // reach the form only while its window handle exists.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            // If there is no database connection the handler returns before InitCtrls, and the
            // combo boxes and list stay empty.
            if (!dbApp.isConnectDB())
                return;
            if (dbApp.mainAdapter.IsPostMode())
            {
                FormMainBase main = dbApp.CtrlManager.FormMain;
                if (main != null)
                { 
                    main.ActiveModelView(true);
                    _isModeChange = true;
                }
            }

            // InitCtrls must run first: Data2Dlg selects combo items by key, so those items have
            // to exist. InitList also sets SelKey to the first stored set.
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Enables the result controls only while time-history output is checked. Pore pressure and
        /// flip flux have no direction component, so for those types the component combo stays
        /// disabled even when the box is checked.
        /// </summary>
        private void OnClickedChkTimeOut(object sender, EventArgs e)
        {
            lblResultType.Enabled = chkTimeOut.Checked;
            cmbResultType.Enabled = chkTimeOut.Checked;
            lblResultComp.Enabled = chkTimeOut.Checked;
            D_NOUT_TYPE resType = (D_NOUT_TYPE)cmbResultType.GetCurSelKey();
            bool isEnabled = (resType == D_NOUT_TYPE._NODE_PORE_PRES
                            || resType == D_NOUT_TYPE._NODE_FLIP_FLUX) ? false : true;
            cmbResultComp.Enabled = chkTimeOut.Checked && isEnabled;
        }

        private void OnSelectedIndexChangedResultType(object sender, EventArgs e)
        {
            // Repeats the component-enable rule from OnClickedChkTimeOut so that changing the
            // result type updates the component combo at once.
            D_NOUT_TYPE resType = (D_NOUT_TYPE)cmbResultType.GetCurSelKey();
            bool isEnabled = (resType == D_NOUT_TYPE._NODE_PORE_PRES
                            || resType == D_NOUT_TYPE._NODE_FLIP_FLUX) ? false : true;
            cmbResultComp.Enabled = chkTimeOut.Checked && isEnabled;
        }

        /// <summary>
        /// The new row is not added here. It appears only when UpdateBuffer later sees a NOUT_ADD
        /// entry for the new key. After a successful add the node selection is cleared, ready for
        /// the next set.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (Dlg2Data() == false)
                return;
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            dbApp.isConnectDB();
            if (dbApp.stagAdapter.AddNout(_data))
            {
                btnSelectNode.DeselectSelectedKeys();                
            }            
        }

        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            // Only the first selected row is modified, and it is overwritten with the values now
            // in the controls.
            if (lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(_LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }
            if (Dlg2Data() == false)
                return;

            DBAdapter dbApp = DBAdapter.GetDocPoint();
            dbApp.isConnectDB();
            // The key is looked up from the row's name text, not from the key stored in the row's
            // third cell.
            SelKey = dbApp.stagAdapter.GetNoutKey(lstOutset.SelectedItems[0].Text);
            if (dbApp.stagAdapter.ModifyNout(SelKey, _data))
                btnSelectNode.DeselectSelectedKeys(); 
        }

        /// <summary>
        /// Every selected row is deleted. A name that resolves to a key below 1 is skipped rather
        /// than stopping the delete.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            var selItem = lstOutset.SelectedItems;
            if (selItem.Count < 1)
            {
                MessageBox.Show(_LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            dbApp.isConnectDB();
            List<uint> keyList = new List<uint>();
            UInt32 key = 0;
            foreach (ListViewItem item in selItem)
            {
                key = dbApp.stagAdapter.GetNoutKey(item.Text);
                if (key < 1) continue;
                keyList.Add(key);
            }
            if (dbApp.stagAdapter.DelNout(keyList.ToArray()))
                btnSelectNode.DeselectSelectedKeys();              
        }

        private void OnSelectedIndexChangedLsgOutset(object sender, EventArgs e)
        {
            // Selecting a row loads the first selected set into the controls. Clearing the
            // selection leaves the controls as they are.
            if (_isListChanging)
                return;
            if (lstOutset.SelectedItems.Count == 0)
                return;
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            dbApp.isConnectDB();
            SelKey = dbApp.stagAdapter.GetNoutKey(lstOutset.SelectedItems[0].Text);
            Data2Dlg();
        }

        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // The form reports Cancel on closing, since its changes have already been written to
            // the database by the buttons.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnClosedForm(object sender, FormClosedEventArgs e)
        {
            // The post view is restored only if this form left it and post processing is still
            // enabled when it closes.
            if (_isModeChange)
            {
                DBAdapter dbApp = DBAdapter.GetDocPoint();
                if (!dbApp.isConnectDB())
                    return;

                if (dbApp.mainAdapter.IsPostEnable())
                {
                    FormMainBase main = dbApp.CtrlManager.FormMain;
                    if (main != null)
                        main.ActivePostView(true);
                }
            }
        }

#endregion


#region DBSyncInterface Method

        public override void InitCtrls()
        {
            // Combo item keys are the D_NOUT_TYPE values, so GetCurSelKey and SetCurrentSelByKey
            // move values straight between _data and the combo. The component keys 1, 2 and 3
            // stand for X, Z and RY.
            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_RELA_DISP, _LS("IDS_DYNA_THRESULTRS_RELADISP"));
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_RELA_VEL, _LS("IDS_RELATIVE_VELOCITY"));
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_ABSO_ACCE, _LS("IDS_DYNA_THRESULTRS_ABSACCEL"));
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_PORE_PRES, _LS("IDS_HYDRO_PRES"));
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_FLIP_FLUX, _LS("IDS_FLIP_PORE_WATER_PRESSURE_DRAIN"));
            cmbResultComp.ResetItem();
            cmbResultComp.AddItem(1, "X");
            cmbResultComp.AddItem(2, "Z");
            cmbResultComp.AddItem(3, "RY");
            InitList();
        }

        public override void Data2Dlg()
        {
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            dbApp.isConnectDB();
            // With a nonzero SelKey the record is read from the database into _data. With 0 the
            // defaults from Initialize are shown.
            if (this.SelKey > 0)
            {
                dbApp.stagAdapter.GetNout(this.SelKey, this._data);
            }
            else if (this.SelKey < 1)
            {
                _data.Initialize();
            }
            txtName.Text = _data.strName;

            btnSelectNode.SetSelectedKeyList(_data.aNodeK);
            chkTimeOut.Checked = _data.bOutResult;
            cmbResultType.SetCurrentSelByKey(_data.nResultType);
            cmbResultComp.SetCurrentSelByKey(_data.nResultComponent);

            lblResultType.Enabled = chkTimeOut.Checked;
            cmbResultType.Enabled = chkTimeOut.Checked;
            lblResultComp.Enabled = chkTimeOut.Checked;
            // The enable rule here uses the stored result type rather than the combo, so it still
            // holds if the combo has no item for that key.
            bool isEnabled = (_data.nResultType == (UInt32)D_NOUT_TYPE._NODE_PORE_PRES
                            || _data.nResultType == (UInt32)D_NOUT_TYPE._NODE_FLIP_FLUX) ? false : true;
            cmbResultComp.Enabled = chkTimeOut.Checked && isEnabled;
        }

        /// <summary>
        /// Copies every control into _data and always returns true. The callers' false branches
        /// exist only for a check that is never made here.
        /// </summary>
        public override bool Dlg2Data()
        {
            _data.strName = txtName.Text;

            _data.aNodeK = btnSelectNode.GetSelectedKeyList();
            _data.bOutResult = chkTimeOut.Checked;
            _data.nResultType = cmbResultType.GetCurSelKey();
            _data.nResultComponent = cmbResultComp.GetCurSelKey();
            // The component combo is disabled for pore pressure and flip flux, so its stale
            // selection is replaced with 1 to keep the stored value fixed for those types.
            if (_data.nResultType == (UInt32)D_NOUT_TYPE._NODE_PORE_PRES
                || _data.nResultType == (UInt32)D_NOUT_TYPE._NODE_FLIP_FLUX)
            {
                _data.nResultComponent = 1;
            }
            return true;
        }

#endregion

#region Implementation

        /// <summary>
        /// Walks the parallel UpdateCommand and UpdateKey arrays for NCurrentBufferSize entries, in
        /// order. A modify arrives as an MFD entry carrying the old key, followed by an MFS entry
        /// carrying the new key. For example, the buffer [MFD 5, MFS 8] sets preKey to 5 and then
        /// calls ModifyItem(5, 8), which moves the row keyed 5 to key 8.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            if (dbApp == null)
                return;
            if (dbApp.NCurrentBufferSize < 1)
                return;

            UInt32 key = 0;
            UInt32 preKey = 0;
            for (int i = 0; i < dbApp.NCurrentBufferSize; i++)
            {
                uint ncmd = (uint)dbApp.UpdateCommand[i];
                key = (UInt32)dbApp.UpdateKey[i];
                if (ncmd == D_CMD.NOUT_ADD)
                {
                    InsertItem(key);
                }
                else if (ncmd == D_CMD.NOUT_DEL)
                {
                    DeleteItem(key);
                }
                else if (ncmd == D_CMD.NOUT_MFS)
                {
                    // The stored MFD key is passed as the key to look up in the list, and the MFS
                    // key as the key to reload and write back. If no MFD entry came before, preKey
                    // is 0.
                    ModifyItem(preKey, key);
                    preKey = 0;
                }
                else if (ncmd == D_CMD.NOUT_MFD)
                {
                    preKey = key;
                }
            }
        }

        /// <summary>
        /// Each stored set is read into _data and appended as a row of name, result name and key.
        /// The key has no column header, so it is not displayed, but DeleteItem and ModifyItem use
        /// it to find rows.
        /// </summary>
        private void InitList()
        {            
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            dbApp.isConnectDB();
            uint[] keys;
            int cnt = dbApp.stagAdapter.GetNoutKeyList(out keys);
            // With no stored sets the method returns before setting SelKey, so SelKey keeps its
            // earlier value, which is 0 on first load.
            if (cnt <1)
                return;
            ListViewItem lvItem = new ListViewItem();
            foreach (UInt32 skey in keys)
            {
                this._data.Initialize();
                dbApp.stagAdapter.GetNout(skey, _data);
                lvItem = new ListViewItem();
                lvItem.Text = _data.strName;
                lvItem.SubItems.Add(getCurResultName());
                lvItem.SubItems.Add(skey.ToString());
                lstOutset.Items.Add(lvItem);
            }

            // Points SelKey at the first set so that the following Data2Dlg shows it.
            SelKey = keys[0];
        }

        /// <summary>
        /// Reads _data, so it must be called right after the row's record has been loaded into
        /// _data. Returns "-" when time-history output is off or the type is not recognized.
        /// </summary>
        private string getCurResultName()
        {
            if (!_data.bOutResult)
                return "-";
            switch (_data.nResultType)
            {
                case (uint)D_NOUT_TYPE._NODE_RELA_DISP:
                    return _LS("IDS_DYNA_THRESULTRS_RELADISP");
                case (uint)D_NOUT_TYPE._NODE_RELA_VEL:
                    return _LS("IDS_RELATIVE_VELOCITY");
                case (uint)D_NOUT_TYPE._NODE_ABSO_ACCE:
                    return _LS("IDS_DYNA_THRESULTRS_ABSACCEL");
                case (uint)D_NOUT_TYPE._NODE_PORE_PRES:
                    return _LS("IDS_HYDRO_PRES");
                case (uint)D_NOUT_TYPE._NODE_FLIP_FLUX:
                    return _LS("IDS_FLIP_PORE_WATER_PRESSURE_DRAIN");
                default:
                    return "-";
            }            
        }

        private void InsertItem(UInt32 key)
        {
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            if (!dbApp.isConnectDB())
                return;

            // GetNout overwrites the shared _data with the new set but does not refresh the
            // controls. If the read fails, no row is added.
            if (dbApp.stagAdapter.GetNout(key, _data) == false)
                return;

            ListViewItem item = new ListViewItem();
            item.Text = _data.strName;
            item.SubItems.Add(getCurResultName());
            item.SubItems.Add(key.ToString());
            lstOutset.Items.Add(item);
            // Scrolls to the appended row, which is always the last one.
            lstOutset.EnsureVisible(lstOutset.Items[lstOutset.Items.Count - 1].Index);
        }

        private void DeleteItem(UInt32 key)
        {
            if (lstOutset.Items.Count < 1)
                return;
            List<Int32> deleteList = new List<Int32>();
            UInt32 skey = 0;
            // Collects the index of every row whose third cell parses to the deleted key. Rows
            // whose cell does not parse are skipped.
            for (int i = 0; i < lstOutset.Items.Count; i++)
            {
                if (UInt32.TryParse(lstOutset.Items[i].SubItems[2].Text, out skey))
                {
                    if (key == skey)
                    {
                        deleteList.Add(i);
                    }
                }
            }
            deleteList.Sort();
            // Removes rows from the highest index down so that the indices still waiting to be
            // removed stay valid. For example, with matches [1, 3], row 3 is removed before row 1.
            for (int i = deleteList.Count - 1; i >= 0; i--)
            {
                lstOutset.Items.RemoveAt(deleteList[i]);
            }

            lstOutset.Update();

            // Clears every selection under the flag so these changes do not reload the dialog.
            _isListChanging = true;
            foreach (ListViewItem item in lstOutset.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;

            Int32 selIndex = -1;
            if (deleteList.Count > 0 && lstOutset.Items.Count > 0)
            {
                // Selects the row that moved into the first deleted position, or the last row if
                // that position is now at or past the end. For example, deleting index 1 of 5 rows
                // selects index 1, while deleting index 4 of 5 selects index 3.
                if (deleteList[0] < lstOutset.Items.Count - 1)
                    selIndex = deleteList[0];
                else
                    selIndex = lstOutset.Items.Count - 1;
            }
            if (selIndex >= 0)
            {
                // This selection happens outside the flag, so it fires
                // OnSelectedIndexChangedLsgOutset and loads the newly selected set into the
                // controls.
                lstOutset.Items[selIndex].Selected = true;
                lstOutset.EnsureVisible(selIndex);
            }            
        }

        private void ModifyItem(UInt32 oldKey, UInt32 newKey)
        {
            DBAdapter dbApp = DBAdapter.GetDocPoint();
            if (!dbApp.isConnectDB())
                return;

            UInt32 skey = 0;
            // Every row stored under oldKey is reloaded from newKey, and all three cells are
            // rewritten, including the key, so later buffer entries find the row under its new
            // key. If the read fails, the row stays unchanged.
            for (int i = 0; i < lstOutset.Items.Count; i++)
            {
                if (UInt32.TryParse(lstOutset.Items[i].SubItems[2].Text, out skey))
                {
                    if (oldKey == skey)
                    {
                        if (dbApp.stagAdapter.GetNout(newKey, _data))
                        {
                            lstOutset.Items[i].Text = _data.strName;
                            lstOutset.Items[i].SubItems[1].Text = getCurResultName();
                            lstOutset.Items[i].SubItems[2].Text 
                                = newKey.ToString();
                            lstOutset.EnsureVisible(i);
                        }
                    }
                }
            }
            lstOutset.Update();
        }

#endregion
    }
}
