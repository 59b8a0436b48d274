/*
 * A Windows Forms dialog that lists, adds, modifies and deletes output node set records through
 * DBAdapter's stagAdapter. On load, InitCtrls fills the result-type and result-component combos
 * and builds the list from every key GetNoutKeyList returns, and then Data2Dlg shows the record
 * for SelKey. The buttons copy the controls into the shared _data buffer with Dlg2Data and call
 * AddNout, ModifyNout or DelNout without editing the list themselves. The list changes only
 * through notifyUpdate. Each row keeps its record key as text in its third sub-item, and
 * DeleteItem and ModifyItem parse that text to find rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;
namespace TortaBex
{
    /// <summary>
    /// Implements DBUpdateConnector so that NotifyCtrl can call notifyUpdate once the handle is
    /// connected in OnHandleCreated.
    /// </summary>
    public class NodeOutSetLiqcaForm : SFormBase, DBUpdateConnector
    {
        private IContainer components;
        private Label lblName;
        private TextBox txtName;
        private SelectButton btnSelectNode;
        private GroupBox grpGroup;
        private GroupBox grpTime;
        private Label lblResultComp;
        private MComboBoxStrNData cmbResultComp;
        private Label lblResultType;
        private MComboBoxStrNData cmbResultType;
        private GroupBox grpNodeOutset;
        private Button btnDelete;
        private Button btnModify;
        private Button btnAdd;
        private ListView lstOutset;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnClose;

        /// <summary>
        /// One record buffer shared by Data2Dlg, Dlg2Data, InitList, InsertItem and ModifyItem;
        /// each database read overwrites it, so it holds whatever was read last.
        /// </summary>
        T_NOUT_CS _data = new T_NOUT_CS();

        internal uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }
        /// <summary>
        /// Key of the record shown in the controls; Data2Dlg treats any value below 1 as no record
        /// and resets _data to defaults.
        /// </summary>
        uint _selKey;
        /// <summary>
        /// Raised while DeleteItem clears selections, so OnSelectedIndexChangedLsgOutset does not
        /// reload the record for every deselected row.
        /// </summary>
        bool _isListChanging;

        public NodeOutSetLiqcaForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the TM._LS texts replace the texts set in the
            // designer.
            ApplyLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NodeOutSetLiqcaForm));
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnSelectNode = new SelectButton();
            this.grpGroup = new GroupBox();
            this.grpTime = new GroupBox();
            this.lblResultComp = new Label();
            this.cmbResultComp = new MComboBoxStrNData(this.components);
            this.lblResultType = new Label();
            this.cmbResultType = new MComboBoxStrNData(this.components);
            this.grpNodeOutset = new GroupBox();
            this.lstOutset = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btnDelete = new Button();
            this.btnModify = new Button();
            this.btnAdd = new Button();
            this.btnClose = new Button();
            this.grpGroup.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.grpNodeOutset.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(60, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(220, 21);
            this.txtName.TabIndex = 1;
            // 
            // btnSelectNode
            // 
            this.btnSelectNode.Appearance = Appearance.Button;
            this.btnSelectNode.Checked = true;
            this.btnSelectNode.GroupControl = null;
            this.btnSelectNode.GroupMode = true;
            this.btnSelectNode.Image = (Image)resources.GetObject("btnSelectNode.Image");
            this.btnSelectNode.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectNode.InActiveForm = true;
            this.btnSelectNode.Location = new Point(6, 20);
            this.btnSelectNode.MultiSelectionMode = true;
            this.btnSelectNode.Name = "btnSelectNode";
            this.btnSelectNode.OrgText = "";
            this.btnSelectNode.SelectMode = true;
            this.btnSelectNode.SelectType = SelectType._NODE;
            this.btnSelectNode.Size = new Size(256, 22);
            this.btnSelectNode.TabIndex = 0;
            this.btnSelectNode.TabStop = true;
            this.btnSelectNode.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelectNode.UseVisualStyleBackColor = true;
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(this.btnSelectNode);
            this.grpGroup.Location = new Point(12, 41);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new Size(268, 49);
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
            this.grpTime.Location = new Point(12, 97);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new Size(268, 74);
            this.grpTime.TabIndex = 3;
            this.grpTime.TabStop = false;
            // 
            // lblResultComp
            // 
            this.lblResultComp.AutoSize = true;
            this.lblResultComp.Location = new Point(6, 50);
            this.lblResultComp.Name = "lblResultComp";
            this.lblResultComp.Size = new Size(53, 12);
            this.lblResultComp.TabIndex = 3;
            this.lblResultComp.Text = "결과성분";
            // 
            // cmbResultComp
            // 
            this.cmbResultComp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResultComp.FormattingEnabled = true;
            this.cmbResultComp.IsMeasuring = true;
            this.cmbResultComp.Location = new Point(78, 46);
            this.cmbResultComp.Name = "cmbResultComp";
            this.cmbResultComp.Size = new Size(184, 20);
            this.cmbResultComp.TabIndex = 4;
            // 
            // lblResultType
            // 
            this.lblResultType.AutoSize = true;
            this.lblResultType.Location = new Point(6, 25);
            this.lblResultType.Name = "lblResultType";
            this.lblResultType.Size = new Size(53, 12);
            this.lblResultType.TabIndex = 1;
            this.lblResultType.Text = "결과종류";
            // 
            // cmbResultType
            // 
            this.cmbResultType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResultType.FormattingEnabled = true;
            this.cmbResultType.IsMeasuring = true;
            this.cmbResultType.Location = new Point(78, 20);
            this.cmbResultType.Name = "cmbResultType";
            this.cmbResultType.Size = new Size(184, 20);
            this.cmbResultType.TabIndex = 2;
            this.cmbResultType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedResultType);
            // 
            // grpNodeOutset
            // 
            this.grpNodeOutset.Controls.Add(this.lstOutset);
            this.grpNodeOutset.Controls.Add(this.btnDelete);
            this.grpNodeOutset.Controls.Add(this.btnModify);
            this.grpNodeOutset.Controls.Add(this.btnAdd);
            this.grpNodeOutset.Location = new Point(12, 177);
            this.grpNodeOutset.Name = "grpNodeOutset";
            this.grpNodeOutset.Size = new Size(268, 257);
            this.grpNodeOutset.TabIndex = 4;
            this.grpNodeOutset.TabStop = false;
            this.grpNodeOutset.Text = "출력절점세트";
            // 
            // lstOutset
            // 
            this.lstOutset.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstOutset.FullRowSelect = true;
            this.lstOutset.GridLines = true;
            this.lstOutset.HideSelection = false;
            this.lstOutset.ShowItemToolTips = true;
            this.lstOutset.Location = new Point(8, 50);
            this.lstOutset.Name = "lstOutset";
            this.lstOutset.Size = new Size(254, 201);
            this.lstOutset.TabIndex = 3;
            this.lstOutset.UseCompatibleStateImageBehavior = false;
            this.lstOutset.View = View.Details;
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
            this.btnDelete.Location = new Point(182, 21);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(80, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new Point(95, 21);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(80, 23);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(8, 21);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(205, 442);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // NodeOutSetLiqcaForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 474);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpNodeOutset);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "NodeOutSetLiqcaForm";
            this.Text = "출력절점세트";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpGroup.ResumeLayout(false);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpNodeOutset.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");
            btnSelectNode.Text = TM._LS("IDS_ADP_SELECBTN_SELC_NAME_");

            grpGroup.Text = TM._LS("IDS_CMD_NODE_SELECT");

            lblResultType.Text = TM._LS("IDS_DYNA_THRESULTRS_TYPE");
            lblResultComp.Text = TM._LS("IDS_CMD_RESULT_COMPO");
            grpNodeOutset.Text = TM._LS("IDS_NODE_OUTSET");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");

            columnHeader1.Text = TM._LS("IDS_NAME");
            columnHeader2.Text = TM._LS("IDS_RESULT");

            btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_NODE_OUTSET");
        }

        /// <summary>
        /// The combo keys are the enum values cast to uint; GetCurSelKey later returns these same
        /// values into _data.
        /// </summary>
        public override void InitCtrls()
        {
            // 결과종류
            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_RELA_DISP, TM._LS("IDS_DYNA_THRESULTRS_RELADISP"));
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_RELA_VEL, TM._LS("IDS_RELATIVE_VELOCITY"));
            cmbResultType.AddItem((uint)D_NOUT_TYPE._NODE_ABSO_ACCE, TM._LS("IDS_DYNA_THRESULTRS_ABSACCEL"));

            // 결과성분
            cmbResultComp.ResetItem();
            cmbResultComp.AddItem((uint)D_NOUT_RES_COMP._X, "X");
            cmbResultComp.AddItem((uint)D_NOUT_RES_COMP._Z, "Z");
            
            InitList();
        }

        /// <summary>
        /// Order matters: the type is selected first, SetCmbResultType rebuilds the component items
        /// for that type, and only then is the saved component selected.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // 아웃셋 선택여부
            if( this.SelKey > 0 )
            {
                // GetNout fills _data in place for the selected key.
                adapter.stagAdapter.GetNout(this.SelKey, _data);
            }

            if( this.SelKey < 1 )
                _data.Initialize();

            txtName.Text = _data.strName;
            btnSelectNode.SetSelectedKeyList(_data.aNodeK);

            // 결과성분
            UInt32 nResultComp = _data.nResultComponent;
            // Selecting the type can raise SelectedIndexChanged, whose handler also rebuilds the
            // component combo; the component value was already copied into a local.
            cmbResultType.SetCurrentSelByKey(_data.nResultType);

            SetCmbResultType(_data.nResultType);

            cmbResultComp.SetCurrentSelByKey(nResultComp);
        }

        /// <summary>
        /// Always returns true; setting bOutResult makes GetCurResultName show the type name
        /// instead of "-".
        /// </summary>
        public override bool Dlg2Data()
        {
            // 결과성분
            _data.strName = txtName.Text;
            _data.aNodeK = btnSelectNode.GetSelectedKeyList();
            _data.bOutResult = true;
            _data.nResultType = cmbResultType.GetCurSelKey();
            _data.nResultComponent = cmbResultComp.GetCurSelKey();

            return true;
        }

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer hint is handled; every other hint is ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        /// <summary>
        /// Walks the adapter's parallel UpdateCommand and UpdateKey arrays in order, so each
        /// command is paired with its key.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter == null)
                return;
            if (adapter.NCurrentBufferSize < 1)
                return;

            uint key = 0;
            // Holds the key from an NOUT_MFD entry until the next NOUT_MFS entry. For example,
            // buffer [MFD 5, MFS 7] calls ModifyItem(5, 7), which finds the row keyed 5 and fills
            // it from record 7.
            uint modKey = 0;  // MFD에 저장
            for (int i = 0; i < adapter.NCurrentBufferSize; i++)
            {
                int command = adapter.UpdateCommand[i];
                key = (uint)adapter.UpdateKey[i];

                if (command == D_CMD.NOUT_ADD)
                    InsertItem(key);
                else if (command == D_CMD.NOUT_DEL)
                    DeleteItem(key);
                else if (command == D_CMD.NOUT_MFS)
                {
                    // ModifyItem takes (oldKey, newKey), so here the MFD key is matched against
                    // the list's stored key and the MFS key is the one loaded from the database
                    // and written back into the row.
                    ModifyItem(modKey, key);
                    // Cleared so each MFD key is used by one MFS entry only.
                    modKey = 0;
                }
                else if (command == D_CMD.NOUT_MFD)
                    modKey = key;
            }
        }
        /// <summary>
        /// Rows are appended to whatever the list already holds; it does not clear the list first.
        /// </summary>
        private void InitList()
        {
            // 전체 조건 key
            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            uint[] keyArray;
            int iSize = adapter.stagAdapter.GetNoutKeyList(out keyArray);
            if (iSize > 0)
            {
                ListViewItem lvi = new ListViewItem();
                foreach (uint key in keyArray)
                {
                    // Resets _data before each read, so each row starts from default values.
                    _data.Initialize();
                    adapter.stagAdapter.GetNout(key, _data);

                    lvi = new ListViewItem();
                    lvi.Text = _data.strName;
                    lvi.SubItems.Add(GetCurResultName());
                    lvi.SubItems.Add(key.ToString());

                    lstOutset.Items.Add(lvi);
                }
                // Makes the first record the one Data2Dlg shows on load; with no records SelKey
                // keeps its value (0 by default), and Data2Dlg then shows defaults.
                SelKey = keyArray[0];
            }
        }

        /// <summary>
        /// Reads _data, so the caller must load the wanted record first; it returns "-" when
        /// bOutResult is false or the type is not one of the three known types.
        /// </summary>
        private string GetCurResultName()
        {
            if(_data.bOutResult == false)
                return "-";

            switch ((D_NOUT_TYPE)_data.nResultType)
            {
                case D_NOUT_TYPE._NODE_RELA_DISP: { return TM._LS("IDS_DYNA_THRESULTRS_RELADISP"); }
                case D_NOUT_TYPE._NODE_RELA_VEL: { return TM._LS("IDS_RELATIVE_VELOCITY"); }
                case D_NOUT_TYPE._NODE_ABSO_ACCE: { return TM._LS("IDS_DYNA_THRESULTRS_ABSACCEL"); }
                default: { return "-"; }
            }
        }
        private void InsertItem(uint key)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
                return;

            // If the read fails, no row is added.
            if (adapter.stagAdapter.GetNout(key, _data) == false)
                return;

            ListViewItem lvi = new ListViewItem();
            lvi.Text = _data.strName;
            lvi.SubItems.Add(GetCurResultName());
            lvi.SubItems.Add(key.ToString());
            lstOutset.Items.Add(lvi);
            // Scrolls to the row just appended.
            lstOutset.EnsureVisible(lstOutset.Items[lstOutset.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes every row whose stored key equals key, then moves the selection to a
        /// neighbouring row.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int iSize = lstOutset.Items.Count;
            if (iSize < 1)
                return; // 아이템 선택 오류

            List<int> list = new List<int>();

            uint lvKey = 0;
            for (int i = 0; i < lstOutset.Items.Count; i++)
            {
                if (uint.TryParse(lstOutset.Items[i].SubItems[2].Text, out lvKey) && key == lvKey)
                {
                    list.Add(i);
                }
            }

            // 반드시 오른쪽부터 역순으로 지울 것
            list.Sort();
            for (int j = (list.Count - 1); j >= 0; j--)
            {
                lstOutset.Items.RemoveAt(list[j]);
            }

            lstOutset.Update();

            // 포커스 제거
            _isListChanging = true;  // 속도를 위해 전체 조건이 재설정 되지 않도록 한다.
            foreach (ListViewItem item in lstOutset.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;

            // key 리스트가 비어있지 않고, 리스트박스 아이템이 비지 않은 경우
            int nextIndex = -1;
            // Picks the row that slid into the first deleted slot, or the last row if the deletion
            // was at the end. With 5 rows and index 4 deleted, 4 remain and 4 is not below 3, so
            // row 3 is chosen; with index 1 deleted, row 1 is chosen.
            if (list.Count > 0 && lstOutset.Items.Count > 0)
            {
                if (list[0] < lstOutset.Items.Count - 1)
                {
                    nextIndex = list[0];
                }
                else
                {
                    nextIndex = lstOutset.Items.Count - 1;
                }
            }

            if (nextIndex >= 0)
            {
                // _isListChanging is already false here, so this selection loads that record into
                // the controls.
                lstOutset.Items[nextIndex].Selected = true;
                lstOutset.EnsureVisible(nextIndex);
            }
        }
        /// <summary>
        /// Refreshes every row keyed oldKey from the newKey record, including its stored key text.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
                return;

            uint lvKey = 0;
            for (int i = 0; i < lstOutset.Items.Count; i++)
            {
                if (uint.TryParse(lstOutset.Items[i].SubItems[2].Text, out lvKey) && oldKey == lvKey)
                {
                    if (adapter.stagAdapter.GetNout(newKey, _data) == true)
                    {
                        lstOutset.Items[i].Text = _data.strName;
                        lstOutset.Items[i].SubItems[1].Text = GetCurResultName();
                        lstOutset.Items[i].SubItems[2].Text = newKey.ToString();
                        lstOutset.EnsureVisible(i);
                    }
                }
            }
            lstOutset.Update();
        }

        #region Event
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registration is tied to the window handle's life; OnHandleDestroyed undoes it.
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }
        /// <summary>
        /// Each of the three known types gets X and Z; any other type leaves the component combo
        /// empty.
        /// </summary>
        private void SetCmbResultType(uint nType)
        {
            cmbResultComp.ResetItem();

            switch((D_NOUT_TYPE)nType)
            {
                case D_NOUT_TYPE._NODE_RELA_DISP:
                case D_NOUT_TYPE._NODE_RELA_VEL:
                case D_NOUT_TYPE._NODE_ABSO_ACCE:
                    cmbResultComp.AddItem((uint)D_NOUT_RES_COMP._X, "X");
                    cmbResultComp.AddItem((uint)D_NOUT_RES_COMP._Z, "Z");
                    break;
            }
        }
        private void OnSelectedIndexChangedResultType(object sender, EventArgs e)
        {
            D_NOUT_TYPE nType = (D_NOUT_TYPE)cmbResultType.GetCurSelKey();
            SetCmbResultType((uint)nType);
            // Restores the component saved in _data after the items were rebuilt.
            cmbResultComp.SetCurrentSelByKey(_data.nResultComponent);
        }
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if(!Dlg2Data())
                return;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // Only the node selection is cleared here; any new row arrives through notifyUpdate.
            if(adapter.stagAdapter.AddNout(_data) == true)
                btnSelectNode.DeselectSelectedKeys();
        }
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if(lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if(!Dlg2Data())
                return;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // The key is found by looking up the row's displayed name, not by reading the key
            // stored in the row.
            SelKey = adapter.stagAdapter.GetNoutKey(lstOutset.SelectedItems[0].Text);
            if(adapter.stagAdapter.ModifyNout(SelKey, _data) == true)
                btnSelectNode.DeselectSelectedKeys();
        }

        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            List<uint> delKeyList = new List<uint>();
            uint key = 0;
            // Keys below 1 are skipped, and every other selected row goes to one DelNout call.
            foreach (ListViewItem item in lstOutset.SelectedItems)
            {
                key = adapter.stagAdapter.GetNoutKey(item.Text);
                if (key >= 1)
                    delKeyList.Add(key);
            }

            if (adapter.stagAdapter.DelNout(delKeyList.ToArray()) == true)
                btnSelectNode.DeselectSelectedKeys();
        }
        private void OnSelectedIndexChangedLsgOutset(object sender, EventArgs e)
        {
            // Skips events raised while DeleteItem clears selections, and events where the
            // selection became empty.
            if (_isListChanging)
                return;

            if (lstOutset.SelectedItems.Count == 0)
                return;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            SelKey = adapter.stagAdapter.GetNoutKey(lstOutset.SelectedItems[0].Text);

            Data2Dlg();
        }

        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // The form closes with a Cancel result.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        #endregion
    }
}
