/*
 * Edits the output element sets that DBAdapter's stagAdapter stores, in a form that pairs an
 * editor for one record with a list of all records. Data2Dlg copies the record named by SelKey, or
 * a blank one, into the controls. Dlg2Data copies the controls back into the shared _data buffer,
 * and the Add and Modify handlers then send that buffer with the element or mesh-set keys picked
 * by the selection method. After InitList fills the list, the list changes only when notifyUpdate
 * passes buffered add, delete and modify commands to InsertItem, DeleteItem and ModifyItem. The
 * list methods also use _data as scratch, so each of them overwrites whatever record the editor
 * had loaded.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace TortaBex
{
    public class ElemOutsetLiqcaForm : GTS2D_adp.SFormBase, DBUpdateConnector
    {

        #region "Controls"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpGroup;
        private SelectButton btnSelect;
        private MLib.MComboBoxStrNData cmbElemType;
        private MLib.MComboBoxStrNData cmbSelectMethod;
        private System.Windows.Forms.Label lblSelectMethod;
        private System.Windows.Forms.Label lblElemType;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.GroupBox grpXaxis;
        private MLib.MComboBoxStrNData cmbResultCompX;
        private System.Windows.Forms.GroupBox grpYaxis;
        private System.Windows.Forms.Label lblResultCompY;
        private MLib.MComboBoxStrNData cmbResultCompY;
        private System.Windows.Forms.Label lblResultCompX;
        private System.Windows.Forms.GroupBox grpElemOutset;
        private System.Windows.Forms.ListView lstOutset;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoStrain;
        private System.Windows.Forms.RadioButton rdoTime;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;

        /// <summary>
        /// Disposes the designer container that owns the MComboBoxStrNData and MeshSetComboBox
        /// instances created with it, then lets the base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 0은 입력되지 않은 상태.
        /// 입력했을 경우에는 1, 2 등의 Select가 오브젝트를 나타낸다.
        /// 우선 Undo/Redo는 구현하지 않는 Pure2d에서, 수정이 필요할 경우에도 Object 선택을 통해서 Key를 확보하고,
        /// Modify 신규 생성이 되도록 진행되어야할 것.
        /// </summary>
        uint _selKey = 0;
        /// <summary>
        /// Data2Dlg reads this key to decide between fetching a record and blanking _data. It is
        /// set from the selected list row's name by the list selection handler and by the Modify
        /// handler.
        /// </summary>
        internal uint SelKey { get { return this._selKey; } set { this._selKey = value; } }
        /// <summary>
        /// Set only while DeleteItem clears row selections, so that OnSelectedIndexChangedLstOutset
        /// ignores those intermediate changes and does not reload the editor for each one.
        /// </summary>
        bool _isListChanging = false;
        /// <summary>
        /// A single buffer shared by the editor and the list helpers. GetCurResultName reads it,
        /// and it must be filled by GetEout before each call.
        /// </summary>
        private gdbAdapter.T_EOUT_CS _data = new gdbAdapter.T_EOUT_CS();
        /// <summary>
        /// ApplyLanguage runs after InitializeComponent, so the localized captions replace the
        /// literal designer texts.
        /// </summary>
        public ElemOutsetLiqcaForm()
        {
            InitializeComponent();
            this.ApplyLanguage();
        }
        #region "Initialize"
        /// <summary>
        /// Builds the layout. btnSelect and cmbMeshSet occupy nearly the same spot in grpGroup, and
        /// SetSelectMethod shows one and hides the other. lstOutset has two column headers, so the
        /// third text cell each row receives, which holds the record key, has no visible column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElemOutsetForm));
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpGroup = new System.Windows.Forms.GroupBox();
            cmbMeshSet = new MeshSetComboBox(components);
            this.btnSelect = new GTS2D_adp.SelectButton();
            this.lblElemType = new System.Windows.Forms.Label();
            this.cmbSelectMethod = new MLib.MComboBoxStrNData(components);
            this.lblSelectMethod = new System.Windows.Forms.Label();
            this.cmbElemType = new MLib.MComboBoxStrNData(components);
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.grpYaxis = new System.Windows.Forms.GroupBox();
            this.lblResultCompY = new System.Windows.Forms.Label();
            this.cmbResultCompY = new MLib.MComboBoxStrNData(components);
            this.grpXaxis = new System.Windows.Forms.GroupBox();
            this.rdoStrain = new System.Windows.Forms.RadioButton();
            this.rdoTime = new System.Windows.Forms.RadioButton();
            this.lblResultCompX = new System.Windows.Forms.Label();
            this.cmbResultCompX = new MLib.MComboBoxStrNData(components);
            this.grpElemOutset = new System.Windows.Forms.GroupBox();
            this.lstOutset = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpGroup.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.grpYaxis.SuspendLayout();
            this.grpXaxis.SuspendLayout();
            this.grpElemOutset.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(cmbMeshSet);
            this.grpGroup.Controls.Add(this.btnSelect);
            this.grpGroup.Controls.Add(this.lblElemType);
            this.grpGroup.Controls.Add(this.cmbSelectMethod);
            this.grpGroup.Controls.Add(this.lblSelectMethod);
            this.grpGroup.Controls.Add(this.cmbElemType);
            this.grpGroup.Location = new System.Drawing.Point(12, 39);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(268, 107);
            this.grpGroup.TabIndex = 2;
            this.grpGroup.TabStop = false;
            this.grpGroup.Text = "요소선택";

            // 
            // cmbMeshSet
            // 
            cmbMeshSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMeshSet.FormattingEnabled = true;
            cmbMeshSet.IsMeasuring = true;
            cmbMeshSet.Location = new System.Drawing.Point(6, 77);
            cmbMeshSet.Name = "cmbMeshSet";
            cmbMeshSet.Size = new System.Drawing.Size(256, 20);
            cmbMeshSet.TabIndex = 5;
            cmbMeshSet.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChangedCmbMeshSet);

            // 
            // btnSelect
            // 
            this.btnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelect.Checked = true;
            this.btnSelect.GroupControl = null;
            this.btnSelect.GroupMode = true;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.InActiveForm = true;
            this.btnSelect.Location = new System.Drawing.Point(6, 74);
            this.btnSelect.MultiSelectionMode = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = ((GTS2D_adp.SelectType)((GTS2D_adp.SelectType._2D_ELEM | GTS2D_adp.SelectType._1D_ELEM)));
            this.btnSelect.Size = new System.Drawing.Size(256, 22);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            //
            // lblElemType
            // 
            this.lblElemType.AutoSize = true;
            this.lblElemType.Location = new System.Drawing.Point(6, 24);
            this.lblElemType.Name = "lblElemType";
            this.lblElemType.Size = new System.Drawing.Size(53, 12);
            this.lblElemType.TabIndex = 0;
            this.lblElemType.Text = "요소종류";
            // 
            // cmbSelectMethod
            // 
            this.cmbSelectMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectMethod.FormattingEnabled = true;
            this.cmbSelectMethod.IsMeasuring = true;
            this.cmbSelectMethod.Location = new System.Drawing.Point(80, 46);
            this.cmbSelectMethod.Name = "cmbSelectMethod";
            this.cmbSelectMethod.Size = new System.Drawing.Size(182, 20);
            this.cmbSelectMethod.TabIndex = 3;
            this.cmbSelectMethod.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbSelectMethod);
            // 
            // lblSelectMethod
            // 
            this.lblSelectMethod.AutoSize = true;
            this.lblSelectMethod.Location = new System.Drawing.Point(6, 50);
            this.lblSelectMethod.Name = "lblSelectMethod";
            this.lblSelectMethod.Size = new System.Drawing.Size(53, 12);
            this.lblSelectMethod.TabIndex = 2;
            this.lblSelectMethod.Text = "선택방법";
            // 
            // cmbElemType
            // 
            this.cmbElemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbElemType.FormattingEnabled = true;
            this.cmbElemType.IsMeasuring = true;
            this.cmbElemType.Location = new System.Drawing.Point(80, 20);
            this.cmbElemType.Name = "cmbElemType";
            this.cmbElemType.Size = new System.Drawing.Size(182, 20);
            this.cmbElemType.TabIndex = 1;
            this.cmbElemType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbElemType);
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.grpYaxis);
            this.grpTime.Controls.Add(this.grpXaxis);
            this.grpTime.Location = new System.Drawing.Point(12, 152);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(268, 156);
            this.grpTime.TabIndex = 3;
            this.grpTime.TabStop = false;

            // 
            // grpYaxis
            // 
            this.grpYaxis.Controls.Add(this.lblResultCompY);
            this.grpYaxis.Controls.Add(this.cmbResultCompY);
            this.grpYaxis.Location = new System.Drawing.Point(7, 100);
            this.grpYaxis.Name = "grpYaxis";
            this.grpYaxis.Size = new System.Drawing.Size(255, 48);
            this.grpYaxis.TabIndex = 2;
            this.grpYaxis.TabStop = false;
            this.grpYaxis.Text = "Y축";
            // 
            // lblResultCompY
            // 
            this.lblResultCompY.AutoSize = true;
            this.lblResultCompY.Location = new System.Drawing.Point(6, 23);
            this.lblResultCompY.Name = "lblResultCompY";
            this.lblResultCompY.Size = new System.Drawing.Size(53, 12);
            this.lblResultCompY.TabIndex = 0;
            this.lblResultCompY.Text = "결과성분";
            // 
            // cmbResultCompY
            // 
            this.cmbResultCompY.DropDownHeight = 300;
            this.cmbResultCompY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultCompY.FormattingEnabled = true;
            this.cmbResultCompY.IntegralHeight = false;
            this.cmbResultCompY.IsMeasuring = true;
            this.cmbResultCompY.Location = new System.Drawing.Point(73, 20);
            this.cmbResultCompY.Name = "cmbResultCompY";
            this.cmbResultCompY.Size = new System.Drawing.Size(176, 20);
            this.cmbResultCompY.TabIndex = 1;
            // 
            // grpXaxis
            // 
            this.grpXaxis.Controls.Add(this.rdoStrain);
            this.grpXaxis.Controls.Add(this.rdoTime);
            this.grpXaxis.Controls.Add(this.lblResultCompX);
            this.grpXaxis.Controls.Add(this.cmbResultCompX);
            this.grpXaxis.Location = new System.Drawing.Point(7, 20);
            this.grpXaxis.Name = "grpXaxis";
            this.grpXaxis.Size = new System.Drawing.Size(255, 74);
            this.grpXaxis.TabIndex = 1;
            this.grpXaxis.TabStop = false;
            this.grpXaxis.Text = "X축";
            // 
            // rdoStrain
            // 
            this.rdoStrain.AutoSize = true;
            this.rdoStrain.Location = new System.Drawing.Point(73, 20);
            this.rdoStrain.Name = "rdoStrain";
            this.rdoStrain.Size = new System.Drawing.Size(71, 16);
            this.rdoStrain.TabIndex = 1;
            this.rdoStrain.Text = "해석결과";
            this.rdoStrain.UseVisualStyleBackColor = true;
            this.rdoStrain.Click += new System.EventHandler(this.OnClickedRdoResultTypeX);
            // 
            // rdoTime
            // 
            this.rdoTime.AutoSize = true;
            this.rdoTime.Checked = true;
            this.rdoTime.Location = new System.Drawing.Point(7, 20);
            this.rdoTime.Name = "rdoTime";
            this.rdoTime.Size = new System.Drawing.Size(47, 16);
            this.rdoTime.TabIndex = 0;
            this.rdoTime.TabStop = true;
            this.rdoTime.Text = "시간";
            this.rdoTime.UseVisualStyleBackColor = true;
            this.rdoTime.Click += new System.EventHandler(this.OnClickedRdoResultTypeX);
            // 
            // lblResultCompX
            // 
            this.lblResultCompX.AutoSize = true;
            this.lblResultCompX.Location = new System.Drawing.Point(6, 49);
            this.lblResultCompX.Name = "lblResultCompX";
            this.lblResultCompX.Size = new System.Drawing.Size(53, 12);
            this.lblResultCompX.TabIndex = 2;
            this.lblResultCompX.Text = "결과성분";
            // 
            // cmbResultCompX
            // 
            this.cmbResultCompX.DropDownHeight = 300;
            this.cmbResultCompX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultCompX.FormattingEnabled = true;
            this.cmbResultCompX.IntegralHeight = false;
            this.cmbResultCompX.IsMeasuring = true;
            this.cmbResultCompX.Location = new System.Drawing.Point(73, 46);
            this.cmbResultCompX.Name = "cmbResultCompX";
            this.cmbResultCompX.Size = new System.Drawing.Size(176, 20);
            this.cmbResultCompX.TabIndex = 3;
            // 
            // grpElemOutset
            // 
            this.grpElemOutset.Controls.Add(this.lstOutset);
            this.grpElemOutset.Controls.Add(this.btnDelete);
            this.grpElemOutset.Controls.Add(this.btnModify);
            this.grpElemOutset.Controls.Add(this.btnAdd);
            this.grpElemOutset.Location = new System.Drawing.Point(12, 314);
            this.grpElemOutset.Name = "grpElemOutset";
            this.grpElemOutset.Size = new System.Drawing.Size(268, 257);
            this.grpElemOutset.TabIndex = 4;
            this.grpElemOutset.TabStop = false;
            this.grpElemOutset.Text = "출력요소세트";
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
            this.lstOutset.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstOutset);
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
            this.btnClose.Location = new System.Drawing.Point(205, 577);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // ElemOutsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 607);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpElemOutset);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "ElemOutsetForm";
            this.Text = "출력요소세트";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpGroup.ResumeLayout(false);
            this.grpGroup.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpYaxis.ResumeLayout(false);
            this.grpYaxis.PerformLayout();
            this.grpXaxis.ResumeLayout(false);
            this.grpXaxis.PerformLayout();
            this.grpElemOutset.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Replaces each caption with the string that TM._LS returns for its resource ID. The two
        /// result component labels share one ID.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblName.Text = TM._LS("IDS_NAME");
            this.grpGroup.Text = TM._LS("IDS_CMD_INITSTRS_SEL_ELEM");
            this.lblElemType.Text = TM._LS("IDS_SWX_COMM_ELEMENT_TYPE");
            this.lblSelectMethod.Text = TM._LS("IDS_SELECT_METHOD");

            this.grpYaxis.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG_Y");
            this.lblResultCompY.Text = TM._LS("IDS_CMD_RESULT_COMPO");
            this.rdoTime.Text = TM._LS("IDS_TIME");
            this.grpXaxis.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG_X");
            this.lblResultCompX.Text = TM._LS("IDS_CMD_RESULT_COMPO");
            this.rdoStrain.Text = TM._LS("IDS_ANAL_RESULT");
           
            this.grpElemOutset.Text = TM._LS("IDS_ELEM_OUTSET");
            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.columnHeader2.Text = TM._LS("IDS_RESULT");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_ELEM_OUTSET");
        }
        /// <summary>
        /// Fills the selection combos, each item keyed by its enum value, and then loads every
        /// stored record into the list. It must run before Data2Dlg, because Data2Dlg selects items
        /// by key in these combos.
        /// </summary>
        public override void InitCtrls()
        {
            cmbMeshSet.Initialize();
            cmbMeshSet.SetCurrentSelByKey(1);

            cmbElemType.ResetItem();
            cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_PLANE_TYPE, TM._LS("IDS_SWX_ELEMENT_PLANESTRAIN"));
            cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_BEAM_TYPE, TM._LS("IDS_BEAM_ELEM2"));
            cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_JOINT_TYPE, TM._LS("IDS_JOINT_ELEM"));
            cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_NSPR_TYPE, TM._LS("IDS_JOINT_NSPRING_ELEM"));

            cmbSelectMethod.ResetItem();
            cmbSelectMethod.AddItem((uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM, TM._LS("IDS_DIRECT_SELECT_ELEM"));
            cmbSelectMethod.AddItem((uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL, TM._LS("IDS_DIRECT_SELECT_MSET"));
            cmbSelectMethod.AddItem((uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL, TM._LS("IDS_LIST_SELECT_MSET"));

            // 리스트뷰 구성
            InitList();
        }
        /// <summary>
        /// The X component combo is enabled only when the time radio is not checked, because a time
        /// axis needs no component.
        /// </summary>
        private void SetResultCompXItems()
        {
            cmbResultCompX.Enabled = !this.rdoTime.Checked;
            SetResultCompItems(cmbResultCompX);
        }
        private void SetResultCompYItems()
        {
            SetResultCompItems(cmbResultCompY);
        }
        /// <summary>
        /// Rebuilds a component combo for the current element type and selects key 1. The keys
        /// restart at 1 for each type, so a stored key only has meaning together with nElemType:
        /// key 3 is the XZ strain for a plane element but curvature for a beam. An unlisted type
        /// leaves the combo empty.
        /// </summary>
        private void SetResultCompItems(MComboBoxStrNData combo)
        {
            combo.ResetItem();
            D_EOUT_ELTYP elemType = (D_EOUT_ELTYP)cmbElemType.GetCurSelKey();

            uint selKey = 1;
            switch (elemType)
            {
                case D_EOUT_ELTYP.eEOUT_PLANE_TYPE:
                    combo.AddItem(1, TM._LS("IDS_STRAIN_EX"));
                    combo.AddItem(2, TM._LS("IDS_STRAIN_EZ"));
                    combo.AddItem(3, TM._LS("IDS_STRAIN_EXZ"));

                    combo.AddItem(4, TM._LS("IDS_SWX_LIQCA_RESULT_EYEX"));
                    combo.AddItem(5, TM._LS("IDS_SWX_LIQCA_RESULT_RMAX"));
                    combo.AddItem(6, TM._LS("IDS_SWX_LIQCA_RESULT_RSTRAIN"));
                    combo.AddItem(7, TM._LS("IDS_SWX_LIQCA_RESULT_ESTRX"));
                    combo.AddItem(8, TM._LS("IDS_SWX_LIQCA_RESULT_ESTRY"));
                    combo.AddItem(9, TM._LS("IDS_SWX_LIQCA_RESULT_ESTRXY"));
                    combo.AddItem(10, TM._LS("IDS_SWX_LIQCA_RESULT_SSTR"));
                    combo.AddItem(11, TM._LS("IDS_SWX_LIQCA_RESULT_MSHEAR"));
                    combo.AddItem(12, TM._LS("IDS_SWX_LIQCA_RESULT_ZEFFSTR"));
                    combo.AddItem(13, TM._LS("IDS_SWX_LIQCA_RESULT_AVGSTR"));
                    combo.AddItem(14, TM._LS("IDS_SWX_LIQCA_RESULT_EFFRAT"));
                    combo.AddItem(15, TM._LS("IDS_SWX_LIQCA_RESULT_PW"));
                    combo.AddItem(16, TM._LS("IDS_SWX_LIQCA_RESULT_PWR"));
                    combo.AddItem(17, TM._LS("IDS_SWX_LIQCA_RESULT_STRRAT"));
                    combo.AddItem(18, TM._LS("IDS_SWX_LIQCA_RESULT_SAFETY"));
                    break;
                case D_EOUT_ELTYP.eEOUT_BEAM_TYPE:
                    combo.AddItem(1, TM._LS("IDS_SWX_LIQCA_RESULT_ASTRAIN"));
                    combo.AddItem(2, TM._LS("IDS_SWX_LIQCA_RESULT_SHEARSTRAIN"));
                    combo.AddItem(3, TM._LS("IDS_SWX_LIQCA_RESULT_CURV"));
                    combo.AddItem(4, TM._LS("IDS_SWX_LIQCA_RESULT_AXIS"));
                    combo.AddItem(5, TM._LS("IDS_SWX_LIQCA_RESULT_SHEAR"));
                    combo.AddItem(6, TM._LS("IDS_SWX_LIQCA_RESULT_MEMENT"));
                    break;
                case D_EOUT_ELTYP.eEOUT_JOINT_TYPE:
                    combo.AddItem(1, TM._LS("IDS_SWX_LIQCA_RESULT_ASTRRAT"));
                    combo.AddItem(2, TM._LS("IDS_SWX_LIQCA_RESULT_SHEARD"));
                    combo.AddItem(3, TM._LS("IDS_SWX_LIQCA_RESULT_CURV"));
                    combo.AddItem(4, TM._LS("IDS_SWX_LIQCA_RESULT_NORMALSTR"));
                    combo.AddItem(5, TM._LS("IDS_SWX_LIQCA_RESULT_SHEARSTR"));
                    combo.AddItem(6, TM._LS("IDS_SWX_LIQCA_RESULT_MEMENT"));
                    combo.AddItem(7, TM._LS("IDS_SWX_LIQCA_RESULT_STIFFS"));
                    combo.AddItem(8, TM._LS("IDS_SWX_LIQCA_RESULT_STIFFN"));
                    break;
                case D_EOUT_ELTYP.eEOUT_NSPR_TYPE:
                    combo.AddItem(1, TM._LS("IDS_SWX_LIQCA_RESULT_ASTRRAT"));
                    combo.AddItem(2, TM._LS("IDS_SWX_LIQCA_RESULT_SHEARD"));
                    combo.AddItem(3, TM._LS("IDS_SWX_LIQCA_RESULT_NORMALSTR"));
                    combo.AddItem(4, TM._LS("IDS_SWX_LIQCA_RESULT_SHEARSTR"));
                    break;
                default:
                    break;
            }
            combo.SetCurrentSelByKey(selKey);
        }
        /// <summary>
        /// Loads the record for SelKey, or a blank one when SelKey is 0, and pushes it into the
        /// controls.
        /// </summary>
        public override void Data2Dlg()
        {
            // DB에서 데이터를 fetch 한다.
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            
            if (this.SelKey > 0)
            {
                db.stagAdapter.GetEout(this.SelKey, _data);
            }
            else if (this.SelKey < 1)
            {
                _data.Initialize();
            }

            // Update Dlg.
            this.txtName.Text = _data.strName;

            // The element type is set before the component lists are rebuilt, and the component
            // selections are restored only afterwards. The rebuild resets each combo to key 1, so
            // restoring them earlier would be lost.
            this.cmbElemType.SetCurrentSelByKey(_data.nElemType);
            this.SetResultCompXItems();
            this.SetResultCompYItems();

            // The selection method always starts as direct element selection. SetSelectMethod may
            // then force mesh selection for joint and spring types.
            this.cmbSelectMethod.SetCurrentSelByKey((uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM);
            this.SetSelectMethod();
            this.btnSelect.SetSelectedKeyList(_data.aElemK);

            this.rdoTime.Checked = (_data.nXResultType == (uint)D_EOUT_TYPE.eTIME);
            this.rdoStrain.Checked = (_data.nXResultType == (uint)D_EOUT_TYPE.eSTRAIN);
            // The enabled state follows the stored X type, the same rule that the radio click
            // handler applies.
            this.cmbResultCompX.Enabled = this.rdoStrain.Checked;
            this.cmbResultCompX.SetCurrentSelByKey(_data.nXResultComponent);
            this.cmbResultCompY.SetCurrentSelByKey(_data.nZResultComponent);

        }

        /// <summary>
        /// Copies the editor controls into _data. The element or mesh keys are not copied here; the
        /// Add and Modify handlers fill those according to the selection method. The Y axis is
        /// stored in the nZ fields with its type fixed to strain, and this method always returns
        /// true.
        /// </summary>
        public override bool Dlg2Data()
        {
            // Update 데이터.
            _data.strName = this.txtName.Text;
            _data.nElemType = this.cmbElemType.GetCurSelKey();
            _data.bOutResult = true;
            _data.nXResultType = (uint)(this.rdoTime.Checked ? D_EOUT_TYPE.eTIME : D_EOUT_TYPE.eSTRAIN);
            _data.nXResultComponent = this.cmbResultCompX.GetCurSelKey();
            _data.nZResultType = (uint)D_EOUT_TYPE.eSTRAIN;
            _data.nZResultComponent = this.cmbResultCompY.GetCurSelKey();

            return true;
        }

        /// <summary>
        /// The first switch picks which element kinds btnSelect may pick: 2D for plane and 1D for
        /// beam. For joint and spring types it forces mesh-set selection and locks the combo. Types
        /// not listed keep the 2D and 1D combination. The second switch then shows btnSelect or
        /// cmbMeshSet for the method in effect.
        /// </summary>
        protected void SetSelectMethod()
        {
            D_EOUT_ELTYP elemType = (D_EOUT_ELTYP)cmbElemType.GetCurSelKey();
            SelectType sType = SelectType._2D_ELEM | SelectType._1D_ELEM;
            switch (elemType)
            {
                case D_EOUT_ELTYP.eEOUT_PLANE_TYPE:
                    sType = SelectType._2D_ELEM;
                    this.cmbSelectMethod.Enabled = true;
                    break;
                case D_EOUT_ELTYP.eEOUT_BEAM_TYPE:
                    sType = SelectType._1D_ELEM;
                    this.cmbSelectMethod.Enabled = true;
                    break;
                case D_EOUT_ELTYP.eEOUT_JOINT_TYPE:
                    this.cmbSelectMethod.SetCurrentSelByKey((uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL);
                    this.cmbSelectMethod.Enabled = false;
                    break;
                case D_EOUT_ELTYP.eEOUT_NSPR_TYPE:
                    this.cmbSelectMethod.SetCurrentSelByKey((uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL);
                    this.cmbSelectMethod.Enabled = false;
                    break;
                default:
                    break;
            }


            uint selKey = this.cmbSelectMethod.GetCurSelKey();
            switch (selKey)
            {
                // Only direct element selection uses the element kind from the first switch. Both
                // mesh methods switch btnSelect to mesh picking.
                case (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM:
                    this.btnSelect.Show();
                    this.cmbMeshSet.Hide();
                    this.btnSelect.SelectType = sType;
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL:
                    this.btnSelect.Show();
                    this.cmbMeshSet.Hide();
                    this.btnSelect.SelectType = (SelectType._MESH);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL:
                    this.btnSelect.Hide();
                    this.cmbMeshSet.Show();
                    this.btnSelect.SelectType = (SelectType._MESH);
                    break;
                default:
                    break;
            }
        }
        #region "DBUpdateConnector"
        /// <summary>
        /// Only the _BUFFER_AFTER hint is handled. Every other hint returns at once, so the list is
        /// refreshed once per buffered batch.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER) return;

            UpdateBuffer();
        }
        /// <summary>
        /// Walks the parallel UpdateCommand and UpdateKey arrays in order, which keeps each modify
        /// pair together. For example, the buffer [MFD 5, MFS 5] stores oldKey 5 and then calls
        /// ModifyItem(5, 5), which refreshes the row whose key is 5. An empty buffer or a null
        /// adapter does nothing.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db == null) return;
            if (db.NCurrentBufferSize < 1) return;

            uint key = 0, oldKey = 0;
            for (int i = 0; i < db.NCurrentBufferSize; i++)
            {
                int cmd = db.UpdateCommand[i];
                key = (uint)db.UpdateKey[i];
                if (cmd == D_CMD.EOUT_ADD)
                {
                    InsertItem(key);
                }
                else if (cmd == D_CMD.EOUT_DEL)
                {
                    DeleteItem(key);
                }
                else if (cmd == D_CMD.EOUT_MFS)
                {
                    // The key remembered from EOUT_MFD goes in as ModifyItem's first parameter and
                    // the key of this EOUT_MFS entry as its second, so the row matched is the
                    // one whose stored key equals the MFD key. oldKey is reset so a later MFS
                    // without a preceding MFD starts from zero.
                    ModifyItem(oldKey, key);
                    oldKey = 0;
                }
                else if (cmd == D_CMD.EOUT_MFD)
                {
                    oldKey = key;
                }
            }
        }
        #endregion
        /// <summary>
        /// Adds one row per stored key: the name, the result type from GetCurResultName, and the
        /// key as text. _data is reset before each fetch, so a fetch that fails leaves blank values
        /// rather than the previous record's values.
        /// </summary>
        private void InitList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            // 전체 Key 리스트를 가지고 온다.
            uint[] keyList;
            int count = db.stagAdapter.GetEoutKeyList(out keyList);
            if (count > 0)
            {
                ListViewItem item = new ListViewItem();
                foreach (uint key in keyList)
                {
                    _data.Initialize();
                    db.stagAdapter.GetEout(key, _data);
                    item = new ListViewItem();
                    item.Text = _data.strName;
                    item.SubItems.Add(GetCurResultName());
                    item.SubItems.Add(key.ToString());
                    lstOutset.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Gives "-" when output is off or when the X type is neither time nor strain. Otherwise it
        /// gives the localized label of the X axis type.
        /// </summary>
        private string GetCurResultName()
        {
            if (!_data.bOutResult) return "-";
            switch ((D_EOUT_TYPE)_data.nXResultType)
            {
                case D_EOUT_TYPE.eTIME:
                    return TM._LS("IDS_TIME");
                case D_EOUT_TYPE.eSTRAIN:
                    return TM._LS("IDS_ANAL_RESULT");
                default:
                    return "-";
            }
        }
        /// <summary>
        /// Returns without adding a row if the DB is not connected or the key cannot be fetched.
        /// Otherwise it appends a row and scrolls to it.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            if (!db.stagAdapter.GetEout(key, _data)) return;

            ListViewItem item = new ListViewItem();
            item.Text = _data.strName;
            item.SubItems.Add(GetCurResultName());
            item.SubItems.Add(key.ToString());
            lstOutset.Items.Add(item);

            lstOutset.EnsureVisible(lstOutset.Items[lstOutset.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes every row whose key cell parses to the key, from the highest index down, so the
        /// earlier indexes stay valid while rows are removed. It then selects a row near the first
        /// removed position.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int cnt = lstOutset.Items.Count;
            if (cnt < 1) return;

            
            List<int> indexs = new List<int>();
            uint itemKey = 0;
            for (int i = 0; i < lstOutset.Items.Count; i++)
            {
                if (!uint.TryParse(lstOutset.Items[i].SubItems[2].Text, out itemKey)) continue;
                if (key != itemKey) continue;

                indexs.Add(i);
            }
            indexs.Sort();
            for (int i = indexs.Count - 1; i >= 0; i--)
            {
                lstOutset.Items.RemoveAt(indexs[i]);
            }
            lstOutset.Update();

            _isListChanging = true;
            foreach (ListViewItem item in lstOutset.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;

            // 하나 이상 있을 경우, 선택하기.
            {
                int nSelIdx = -1;
                // Example: rows 0 to 4, and row 2 is removed. Four rows remain, and 2 < 3, so row
                // 2 is selected, which is the row that moved into the gap. If row 4 is removed
                // instead, 4 < 3 is false, so the new last row, 3, is selected. Nothing is
                // selected when no row matched or the list is empty.
                if (indexs.Count > 0 && lstOutset.Items.Count > 0)
                {
                    if (indexs[0] < lstOutset.Items.Count - 1)
                    {
                        nSelIdx = indexs[0];
                    }
                    else
                    {
                        nSelIdx = lstOutset.Items.Count - 1;
                    }
                }
                // This selection is made after _isListChanging has been cleared, so the list
                // selection handler loads it into the editor.
                if (nSelIdx >= 0)
                {
                    lstOutset.Items[nSelIdx].Selected = true;
                    lstOutset.EnsureVisible(nSelIdx);
                }
            }
        }

        /// <summary>
        /// Finds each row whose key cell equals oldKey, reloads the record under newKey, and
        /// rewrites all three cells, so the row now carries newKey. Rows with an unparsable key and
        /// fetches that fail are skipped.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            uint itemKey = 0;
            for (int i = 0; i < lstOutset.Items.Count; i++)
            {
                if (!uint.TryParse(lstOutset.Items[i].SubItems[2].Text, out itemKey)) continue;
                if (oldKey != itemKey) continue;
                if (!db.stagAdapter.GetEout(newKey, _data)) continue;

                lstOutset.Items[i].Text = _data.strName;

                lstOutset.Items[i].SubItems[1].Text = GetCurResultName();
                lstOutset.Items[i].SubItems[2].Text = newKey.ToString();
                lstOutset.EnsureVisible(i);
            }
            lstOutset.Update();
        }
        #region "evnets"
        /// <summary>
        /// Registers this form with NotifyCtrl when its window handle is created, and
        /// OnHandleDestroyed unregisters it, so notifyUpdate is wired only while the window exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        /// <summary>
        /// InitCtrls must come before Data2Dlg, because Data2Dlg selects items by key in combos
        /// that InitCtrls fills.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }
        
        private void OnSelectedIndexChangedCmbSelectMethod(object sender, EventArgs e)
        {
            SetSelectMethod();
        }

        /// <summary>
        /// The selection method is updated first. The component lists are then rebuilt for the new
        /// type, which resets both of them to key 1.
        /// </summary>
        private void OnSelectedIndexChangedCmbElemType(object sender, EventArgs e)
        {
            SetSelectMethod();
            SetResultCompXItems();
            SetResultCompYItems();
        }

        private void OnSelectedIndexChangedCmbMeshSet(object sender, EventArgs e)
        {
            uint key = this.cmbSelectMethod.GetCurSelKey();
        }

        /// <summary>
        /// Both axis radios share this handler. The component combo is enabled only for the
        /// analysis result choice.
        /// </summary>
        private void OnClickedRdoResultTypeX(object sender, EventArgs e)
        {
            this.cmbResultCompX.Enabled = this.rdoStrain.Checked;
        }
        /// <summary>
        /// Dlg2Data fills the common fields. The selection method then decides how keys are sent:
        /// selected elements are stored in aElemK, while mesh-set keys, from btnSelect or from the
        /// single combo choice, are passed alongside to AddEoutByMesh. An empty key list shows a
        /// message and stops before any DB call. This handler does not touch lstOutset; on success
        /// it only clears the picked keys.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data()) return;

            // Add 작업을 시작.
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            bool bDone = false;

            uint method = this.cmbSelectMethod.GetCurSelKey();
            switch (method)
            {
                case (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM:
                    _data.aElemK = this.btnSelect.GetSelectedKeyList();
                    if (!CheckKeyList(method, _data.aElemK)) return;
                    bDone = db.stagAdapter.AddEout(_data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL:
                    List<uint> meshSetKeyList =
                        this.btnSelect.GetSelectedKeyList();
                    if (!CheckKeyList(method, meshSetKeyList)) return;
                    bDone = db.stagAdapter.AddEoutByMesh(meshSetKeyList.ToArray(), _data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL:
                    List<uint> keyList = new List<uint>();
                    keyList.Add(this.cmbMeshSet.GetCurSelKey());
                    if (!CheckKeyList(method, keyList)) return;

                    bDone = db.stagAdapter.AddEoutByMesh(keyList.ToArray(), _data);
                    break;
                default:
                    break;
            }

            if (bDone)
            {
                this.btnSelect.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Fails only on an empty list. The message names elements for direct element selection and
        /// mesh sets for the other two methods.
        /// </summary>
        private bool CheckKeyList(uint method, List<uint> aKey)
        {
            if (aKey.Count < 1)
            {
                if (method == (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM)
                {
                    MessageBox.Show(TM._LS("IDS_NOT_EXIST_SELECTED_ELEM"), DBAdapter.GetProductName());
                }
                else
                {
                    MessageBox.Show(TM._LS("IDS_NOT_EXIST_SELECTED_MESHSET"), DBAdapter.GetProductName());
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// The record to change is found by the display name of the first selected row, not by its
        /// key cell. The update is then sent the same way as in the Add handler, with SelKey as the
        /// target.
        /// </summary>
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (this.lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"),
                    DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data())
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            this.SelKey = db.stagAdapter.GetEoutKey(lstOutset.SelectedItems[0].Text);
            bool bDone = false;

            uint method = this.cmbSelectMethod.GetCurSelKey();
            switch (method)
            {
                case (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM:
                    _data.aElemK = this.btnSelect.GetSelectedKeyList();
                    if (!CheckKeyList(method, _data.aElemK)) return;
                    bDone = db.stagAdapter.ModifyEout(this.SelKey, _data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL:
                    List<uint> meshSetKeyList =
                        this.btnSelect.GetSelectedKeyList();
                    if (!CheckKeyList(method, meshSetKeyList)) return;
                    bDone = db.stagAdapter.ModifyEoutByMesh(this.SelKey, meshSetKeyList.ToArray(), _data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL:
                    List<uint> keyList = new List<uint>();
                    keyList.Add(this.cmbMeshSet.GetCurSelKey());
                    if (!CheckKeyList(method, keyList)) return;

                    bDone = db.stagAdapter.ModifyEoutByMesh(this.SelKey, keyList.ToArray(), _data);
                    break;
                default:
                    break;
            }

            if (bDone)
            {
                this.btnSelect.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Collects the keys of all selected rows by name, skipping lookups below 1, and deletes
        /// them in one call. The rows themselves are removed later, through DeleteItem.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"),
                    DBAdapter.GetProductName());
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            List<uint> keyList = new List<uint>();
            uint key;
            foreach (ListViewItem item in lstOutset.SelectedItems)
            {
                key = db.stagAdapter.GetEoutKey(item.Text);
                if (key >= 1)
                {
                    keyList.Add(key);
                }
            }
            
            if (db.stagAdapter.DelEout(keyList.ToArray()))
            {
                btnSelect.DeselectSelectedKeys();
            }
        }
        /// <summary>
        /// Ignores events raised while DeleteItem clears selections, and events that leave no row
        /// selected. Otherwise it loads the first selected row's record, found by its name, into
        /// the editor.
        /// </summary>
        private void OnSelectedIndexChangedLstOutset(object sender, EventArgs e)
        {
            if (_isListChanging) return;
            if (lstOutset.SelectedItems.Count == 0)
            {
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            this.SelKey = db.stagAdapter.GetEoutKey(lstOutset.SelectedItems[0].Text);

            Data2Dlg();
        }
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // The form closes with a Cancel result. Changes made through Add, Modify or Delete
            // were already sent to the DB when those buttons were pressed.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion "events"
    }
}
