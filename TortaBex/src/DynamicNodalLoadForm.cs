/*
 * Edits one dynamic nodal load record held in _data: the form copies it into the controls on load
 * and reads the controls back into it before each add, replace or delete. On load, InitCtrls
 * prepares the combo boxes and numeric fields, Data2Dlg shows the record, and ChangeThfcDataType
 * sets the load-type label from the chosen function. Add, replace and delete each send the
 * refreshed record and the keys picked in grpSelect to the document's dynaAdapter. If nothing is
 * picked, they show a message instead.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using GTS2D_cmd;

namespace TortaBex
{
    public class DynamicNodalLoadForm : SFormBase
    {
        private IContainer components;
        GroupBox grpThlc;
        Button btnThlc;
        ThlcComboBox cmbThlc;
        GroupBox grpData;
        Label txtLoadType;
        Label lblLoadtype;
        Label lblThfc;
        Button btnThfc;
        ThfcComboBox cmbThfc;
        Label lblScale;
        UnitText edtScale;
        Label lblTimeSec;
        Label lblTime;
        UnitText edtTime;
        Label lblDir;
        RadioButton rdoZ;
        RadioButton rdoX;
        Button btnClose;
        GroupSelectObject grpSelect;
        Button btnAdd;
        Button btnReplace;
        Button btnDelete;
        /// <summary>
        /// This one instance is shared by Data2Dlg and Dlg2Data, and is passed as-is to AddThnl,
        /// ReplaceThnl and DelThnl.
        /// </summary>
        T_THNL_CS _data = new T_THNL_CS();
        /// <summary>
        /// ChangeThfcDataType refills this on each call through GetThfc; only nThlcDataType is read
        /// from it.
        /// </summary>
        T_THFC_CS _dataThfc = new T_THFC_CS();

        public DynamicNodalLoadForm()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it overwrites the designer's
            // default texts with localized strings.
            ApplyLanguage();
        }

        #region Windows Form Disigner generated code

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
            this.grpThlc = new System.Windows.Forms.GroupBox();
            this.btnThlc = new System.Windows.Forms.Button();
            this.cmbThlc = new GTS2D_adp.ThlcComboBox(this.components);
            this.grpData = new System.Windows.Forms.GroupBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.edtScale = new GTS2D_adp.UnitText(this.components);
            this.lblTimeSec = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.edtTime = new GTS2D_adp.UnitText(this.components);
            this.lblDir = new System.Windows.Forms.Label();
            this.rdoZ = new System.Windows.Forms.RadioButton();
            this.rdoX = new System.Windows.Forms.RadioButton();
            this.txtLoadType = new System.Windows.Forms.Label();
            this.lblLoadtype = new System.Windows.Forms.Label();
            this.lblThfc = new System.Windows.Forms.Label();
            this.btnThfc = new System.Windows.Forms.Button();
            this.cmbThfc = new GTS2D_adp.ThfcComboBox(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSelect = new GTS2D_cmd.GroupSelectObject();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpThlc.SuspendLayout();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpThlc
            // 
            this.grpThlc.Controls.Add(this.btnThlc);
            this.grpThlc.Controls.Add(this.cmbThlc);
            this.grpThlc.Location = new System.Drawing.Point(13, 13);
            this.grpThlc.Name = "grpThlc";
            this.grpThlc.Size = new System.Drawing.Size(258, 50);
            this.grpThlc.TabIndex = 0;
            this.grpThlc.TabStop = false;
            this.grpThlc.Text = "시간이력 하중세트";
            // 
            // btnThlc
            // 
            this.btnThlc.Location = new System.Drawing.Point(227, 19);
            this.btnThlc.Name = "btnThlc";
            this.btnThlc.Size = new System.Drawing.Size(23, 23);
            this.btnThlc.TabIndex = 1;
            this.btnThlc.Text = "...";
            this.btnThlc.UseVisualStyleBackColor = true;
            this.btnThlc.Click += new System.EventHandler(this.OnClickBtnThlc);
            // 
            // cmbThlc
            // 
            this.cmbThlc.DisplayMember = "strValue";
            this.cmbThlc.DropDownHeight = 200;
            this.cmbThlc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThlc.FormattingEnabled = true;
            this.cmbThlc.IntegralHeight = false;
            this.cmbThlc.Location = new System.Drawing.Point(7, 21);
            this.cmbThlc.Name = "cmbThlc";
            this.cmbThlc.Size = new System.Drawing.Size(214, 20);
            this.cmbThlc.TabIndex = 0;
            this.cmbThlc.ValueMember = "Key";
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.lblScale);
            this.grpData.Controls.Add(this.edtScale);
            this.grpData.Controls.Add(this.lblTimeSec);
            this.grpData.Controls.Add(this.lblTime);
            this.grpData.Controls.Add(this.edtTime);
            this.grpData.Controls.Add(this.lblDir);
            this.grpData.Controls.Add(this.rdoZ);
            this.grpData.Controls.Add(this.rdoX);
            this.grpData.Controls.Add(this.txtLoadType);
            this.grpData.Controls.Add(this.lblLoadtype);
            this.grpData.Controls.Add(this.lblThfc);
            this.grpData.Controls.Add(this.btnThfc);
            this.grpData.Controls.Add(this.cmbThfc);
            this.grpData.Location = new System.Drawing.Point(12, 151);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(258, 159);
            this.grpData.TabIndex = 2;
            this.grpData.TabStop = false;
            this.grpData.Text = "함수와 방향";
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(8, 131);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(76, 12);
            this.lblScale.TabIndex = 11;
            this.lblScale.Text = "스케일팩터";
            // 
            // edtScale
            // 
            this.edtScale.Location = new System.Drawing.Point(92, 126);
            this.edtScale.Name = "edtScale";
            this.edtScale.Size = new System.Drawing.Size(129, 21);
            this.edtScale.TabIndex = 12;
            this.edtScale.Text = "1";
            this.edtScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScale.TransValue = false;
            this.edtScale.UnitType = 0;
            this.edtScale.UnitValue = 1D;
            this.edtScale.valueTypeDouble = true;
            // 
            // lblTimeSec
            // 
            this.lblTimeSec.AutoSize = true;
            this.lblTimeSec.Location = new System.Drawing.Point(224, 103);
            this.lblTimeSec.Name = "lblTimeSec";
            this.lblTimeSec.Size = new System.Drawing.Size(26, 12);
            this.lblTimeSec.TabIndex = 10;
            this.lblTimeSec.Text = "sec";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(8, 103);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(73, 12);
            this.lblTime.TabIndex = 8;
            this.lblTime.Text = "도달시간";
            // 
            // edtTime
            // 
            this.edtTime.Location = new System.Drawing.Point(92, 98);
            this.edtTime.Name = "edtTime";
            this.edtTime.Size = new System.Drawing.Size(129, 21);
            this.edtTime.TabIndex = 9;
            this.edtTime.Text = "0";
            this.edtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTime.TransValue = false;
            this.edtTime.UnitType = 0;
            this.edtTime.UnitValue = 0D;
            this.edtTime.valueTypeDouble = true;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(8, 77);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(54, 12);
            this.lblDir.TabIndex = 5;
            this.lblDir.Text = "방향";
            // 
            // rdoZ
            // 
            this.rdoZ.AutoSize = true;
            this.rdoZ.Location = new System.Drawing.Point(144, 74);
            this.rdoZ.Name = "rdoZ";
            this.rdoZ.Size = new System.Drawing.Size(31, 16);
            this.rdoZ.TabIndex = 7;
            this.rdoZ.Text = "Z";
            this.rdoZ.UseVisualStyleBackColor = true;
            // 
            // rdoX
            // 
            this.rdoX.AutoSize = true;
            this.rdoX.Checked = true;
            this.rdoX.Location = new System.Drawing.Point(92, 74);
            this.rdoX.Name = "rdoX";
            this.rdoX.Size = new System.Drawing.Size(31, 16);
            this.rdoX.TabIndex = 6;
            this.rdoX.TabStop = true;
            this.rdoX.Text = "X";
            this.rdoX.UseVisualStyleBackColor = true;
            // 
            // txtLoadType
            // 
            this.txtLoadType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLoadType.Location = new System.Drawing.Point(92, 46);
            this.txtLoadType.Name = "txtLoadType";
            this.txtLoadType.Size = new System.Drawing.Size(158, 20);
            this.txtLoadType.TabIndex = 4;
            this.txtLoadType.Text = "하중종류";
            this.txtLoadType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoadtype
            // 
            this.lblLoadtype.AutoSize = true;
            this.lblLoadtype.Location = new System.Drawing.Point(8, 51);
            this.lblLoadtype.Name = "lblLoadtype";
            this.lblLoadtype.Size = new System.Drawing.Size(66, 12);
            this.lblLoadtype.TabIndex = 3;
            this.lblLoadtype.Text = "하중종류";
            // 
            // lblThfc
            // 
            this.lblThfc.AutoSize = true;
            this.lblThfc.Location = new System.Drawing.Point(8, 25);
            this.lblThfc.Name = "lblThfc";
            this.lblThfc.Size = new System.Drawing.Size(53, 12);
            this.lblThfc.TabIndex = 0;
            this.lblThfc.Text = "함수";
            // 
            // btnThfc
            // 
            this.btnThfc.Location = new System.Drawing.Point(227, 19);
            this.btnThfc.Name = "btnThfc";
            this.btnThfc.Size = new System.Drawing.Size(23, 23);
            this.btnThfc.TabIndex = 2;
            this.btnThfc.Text = "...";
            this.btnThfc.UseVisualStyleBackColor = true;
            this.btnThfc.Click += new System.EventHandler(this.OnClickBtnThfc);
            // 
            // cmbThfc
            // 
            this.cmbThfc.DisplayMember = "strValue";
            this.cmbThfc.DropDownHeight = 200;
            this.cmbThfc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThfc.FormattingEnabled = true;
            this.cmbThfc.IntegralHeight = false;
            this.cmbThfc.Location = new System.Drawing.Point(92, 21);
            this.cmbThfc.Name = "cmbThfc";
            this.cmbThfc.Size = new System.Drawing.Size(129, 20);
            this.cmbThfc.TabIndex = 1;
            this.cmbThfc.ValueMember = "Key";
            this.cmbThfc.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeCmbThfc);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(210, 317);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(61, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // grpSelect
            // 
            this.grpSelect.AutoSize = true;
            this.grpSelect.Location = new System.Drawing.Point(12, 69);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.SelectedIndex = -1;
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType._NODE);
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType._1D_ELEM);
            this.grpSelect.Size = new System.Drawing.Size(258, 76);
            this.grpSelect.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 317);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(61, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(78, 317);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(61, 23);
            this.btnReplace.TabIndex = 8;
            this.btnReplace.Text = "수정";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.OnClickBtnReplace);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(144, 317);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(61, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // DynamicNodalLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(285, 347);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.grpThlc);
            this.Name = "DynamicNodalLoadForm";
            this.Text = "동적 절점하중";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpThlc.ResumeLayout(false);
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected override void ApplyLanguage()
        {
            this.grpThlc.Text = TM._LS("IDS_THLC");
            this.grpData.Text = TM._LS("IDS_DYNA_FUNCTIONDIR");
            this.lblScale.Text = TM._LS("IDS_SCALE_FACTOR");
            this.lblTime.Text = TM._LS("IDS_ARRIVAL_TIME");
            this.lblDir.Text = TM._LS("IDS_DIRECTION");
            this.txtLoadType.Text = TM._LS("IDS_LOADTYPE");
            this.lblLoadtype.Text = TM._LS("IDS_LOADTYPE");
            this.lblThfc.Text = TM._LS("IDS_FUNCTION");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnReplace.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.Text = TM._LS("IDS_DYNA_NODALLOAD");
        }

        public override void InitCtrls()
        {
            this.cmbThlc.Initialize();
            this.cmbThfc.ChangeType(1);
            // Both fields get no unit, so time and scale are read and shown as plain numbers.
            this.edtTime.SetUnitType(D_UNITSYS._NONE);
            this.edtScale.SetUnitType(D_UNITSYS._NONE);
        }

        public override void Data2Dlg()
        {
            cmbThlc.SetCurrentSelByKey(this._data.ThlcK);
            cmbThfc.SetCurrentSelByKey(this._data.ThfcK);
            // nDirection 0 checks X and 1 checks Z. Any other value unchecks both, and Dlg2Data
            // would then read it back as 1.
            rdoX.Checked = (this._data.nDirection == 0);
            rdoZ.Checked = (this._data.nDirection == 1);
            edtTime.SetValue(_data.dArrivalTime);
            edtScale.SetValue(_data.dScaleFactor);
            // nObjectType is used directly as the index into SelectTypeList: 0 is _NODE and 1 is
            // _1D_ELEM, matching what Dlg2Data writes.
            grpSelect.SelectedIndex = _data.nObjectType;
        }

        public override bool Dlg2Data()
        {
            _data.ThlcK = cmbThlc.GetCurKey();
            // Every selected type other than _NODE is stored as 1.
            _data.nObjectType = grpSelect.SelectedType == SelectType._NODE ? 0 : 1;
            _data.ThfcK = cmbThfc.GetCurKey();
            // This is the inverse of Data2Dlg: a checked X gives 0, and anything else gives 1.
            _data.nDirection = (rdoX.Checked == true) ? 0 : 1;
            _data.dArrivalTime = edtTime.GetValue();
            _data.dScaleFactor = edtScale.GetValue();
            return true;
        }

        void ChangeThfcDataType()
        {
            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            // If GetThfc returns false, the label keeps whatever text it had before.
            if (doc.dynaAdapter.GetThfc(this.cmbThfc.GetCurKey(), this._dataThfc))
            {
                string strLoadType = string.Empty;
                // For example, a function with data type 3 shows "Moment". Types other than 2 or 3
                // show the localized generic load-type text.
                switch (this._dataThfc.nThlcDataType)
                {
                    case 2:
                        strLoadType = "Force";
                        break;
                    case 3:
                        strLoadType = "Moment";
                        break;
                    default:
                        strLoadType = TM._LS("IDS_DYNA_NODALLOAD_TYPE");
                        break;
                }

                this.txtLoadType.Text = strLoadType;
            }
        }

        private void OnLoadForm(object sender, System.EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
            // This runs after Data2Dlg so the label reflects the function key that was just
            // restored from the record.
            ChangeThfcDataType();
        }

        private void OnSelchangeCmbThfc(object sender, System.EventArgs e)
        {
            ChangeThfcDataType();
        }

        private void OnClickBtnThlc(object sender, System.EventArgs e)
        {
            // The load-set editor opens modally over this form; this handler does nothing with its
            // result.
            THLoadSetForm dlg = new THLoadSetForm();
            dlg.SetInitPos(MLib.MFormBaseInitPos._PARENT_CENTER);
            dlg.ShowDialog(this);
        }

        private void OnClickBtnThfc(object sender, System.EventArgs e)
        {
            THFunctionForm dlg = new THFunctionForm();
            dlg.SetInitPos(MLib.MFormBaseInitPos._PARENT_CENTER);
            dlg.ShowDialog(this);
        }

        private void OnClickBtnAdd(object sender, System.EventArgs e)
        {
            // The controls are copied into _data first, so the adapter receives the values
            // currently on screen.
            if (false == this.Dlg2Data()) return;

            List<uint> selectedKeyList = grpSelect.GetSelectedKeyList();
            // With no selected keys, the message uses the product name as its caption and the
            // adapter is not called.
            if (selectedKeyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            doc.dynaAdapter.AddThnl(this._data, selectedKeyList);
        }

        private void OnClickBtnReplace(object sender, System.EventArgs e)
        {
            // This follows the same steps as the add handler and differs only in calling
            // ReplaceThnl.
            if (false == this.Dlg2Data()) return;

            List<uint> selectedKeyList = grpSelect.GetSelectedKeyList();
            if (selectedKeyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            doc.dynaAdapter.ReplaceThnl(this._data, selectedKeyList);
        }

        private void OnClickBtnDelete(object sender, System.EventArgs e)
        {
            // Deletion also refreshes _data from the controls, so the current load set, function
            // and direction go to DelThnl along with the keys.
            if (false == this.Dlg2Data()) return;

            List<uint> selectedKeyList = grpSelect.GetSelectedKeyList();
            if (selectedKeyList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            doc.dynaAdapter.DelThnl(this._data, selectedKeyList);
        }

        private void OnClickBtnClose(object sender, System.EventArgs e)
        {
            // Setting Cancel before Close lets a ShowDialog caller tell this close apart from
            // other results.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            // Help is forwarded to the main form only when a database is connected and a main form
            // exists; otherwise the request is ignored.
            if (doc.isConnectDB())
            {
                GTS2D_adp.FormMainBase formMain = doc.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
