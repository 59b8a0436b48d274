/*
 * Edits time-history load cases: a list on the left shows each stored case's name with its key in
 * a hidden second column, and the panels on the right edit the case held in the shared _data
 * object. On load the form builds the damping pages, fills the list, and then shows the selected
 * or default case. The Add, Modify and Delete buttons only send _data or keys to dynaAdapter and
 * do not touch the list. The list is changed later, when notifyUpdate replays the document's
 * update buffer. InitList, InsertItem, ModifyItem and Data2Dlg all reload _data, so a list refresh
 * overwrites whatever the shared record held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    /// <summary>
    /// Registers itself for document update callbacks through NotifyCtrl while its window handle
    /// exists, so list changes arrive as buffered commands rather than as direct edits.
    /// </summary>
    public class THLoadSetForm : SFormBase, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lstThlc;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpAnalType;
        private System.Windows.Forms.RadioButton rdoEqLinear;
        private System.Windows.Forms.RadioButton rdoLinear;
        private System.Windows.Forms.GroupBox grpAnalMethod;
        private System.Windows.Forms.RadioButton rdoComplex;
        private System.Windows.Forms.RadioButton rdoDirectIntg;
        private System.Windows.Forms.RadioButton rdoModal;
        private System.Windows.Forms.GroupBox grpTHType;
        private System.Windows.Forms.RadioButton rdoPeriodic;
        private System.Windows.Forms.RadioButton rdoTransient;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblEndTimeSec;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblTimeIncSec;
        private System.Windows.Forms.Label lblTimeInc;
        private System.Windows.Forms.Label lblStepInc;
        private System.Windows.Forms.NumericUpDown edtStep;
        private System.Windows.Forms.GroupBox grpDamping;
        private System.Windows.Forms.Panel pnlDamping;
        private System.Windows.Forms.RadioButton rdoMassStiff;
        private System.Windows.Forms.RadioButton rdoDirectModal;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoHysteretic;
        private UnitText edtUniform;
        private System.Windows.Forms.RadioButton rdoUniform;
        private System.Windows.Forms.Panel pnlEqDamping;
        private System.Windows.Forms.Panel pnlLlDamping;
        private UnitText edtTimeInc;
        private UnitText edtEndTime;
        /// <summary>
        /// Key of the case shown in the editor; 0 means no stored case, so Data2Dlg falls back to
        /// default values.
        /// </summary>
        private uint _selKey;
        /// <summary>
        /// Both damping pages sit stacked in pnlDamping and are swapped by Show/Hide, never
        /// recreated after InitCtrls.
        /// </summary>
        private DampModalPage _modalPage;
        private DampingMassPage _massPage;
        /// <summary>
        /// Set while the selection is cleared in code, so OnSelchangeLstThlc ignores the resulting
        /// SelectedIndexChanged events.
        /// </summary>
        private bool _isListChanging;
        /// <summary>
        /// Form size captured right after InitializeComponent, used by ChangeAnalType as the
        /// full-height baseline for every resize.
        /// </summary>
        private Size _sz;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstThlc = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpAnalType = new System.Windows.Forms.GroupBox();
            this.rdoEqLinear = new System.Windows.Forms.RadioButton();
            this.rdoLinear = new System.Windows.Forms.RadioButton();
            this.grpAnalMethod = new System.Windows.Forms.GroupBox();
            this.rdoComplex = new System.Windows.Forms.RadioButton();
            this.rdoDirectIntg = new System.Windows.Forms.RadioButton();
            this.rdoModal = new System.Windows.Forms.RadioButton();
            this.grpTHType = new System.Windows.Forms.GroupBox();
            this.rdoPeriodic = new System.Windows.Forms.RadioButton();
            this.rdoTransient = new System.Windows.Forms.RadioButton();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.edtTimeInc = new UnitText(this.components);
            this.edtEndTime = new UnitText(this.components);
            this.lblStepInc = new System.Windows.Forms.Label();
            this.edtStep = new System.Windows.Forms.NumericUpDown();
            this.lblTimeIncSec = new System.Windows.Forms.Label();
            this.lblTimeInc = new System.Windows.Forms.Label();
            this.lblEndTimeSec = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.grpDamping = new System.Windows.Forms.GroupBox();
            this.pnlLlDamping = new System.Windows.Forms.Panel();
            this.rdoDirectModal = new System.Windows.Forms.RadioButton();
            this.rdoMassStiff = new System.Windows.Forms.RadioButton();
            this.pnlEqDamping = new System.Windows.Forms.Panel();
            this.rdoHysteretic = new System.Windows.Forms.RadioButton();
            this.rdoUniform = new System.Windows.Forms.RadioButton();
            this.edtUniform = new UnitText(this.components);
            this.pnlDamping = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpAnalType.SuspendLayout();
            this.grpAnalMethod.SuspendLayout();
            this.grpTHType.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStep)).BeginInit();
            this.grpDamping.SuspendLayout();
            this.pnlLlDamping.SuspendLayout();
            this.pnlEqDamping.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstThlc
            // 
            this.lstThlc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstThlc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.lstThlc.FullRowSelect = true;
            this.lstThlc.GridLines = true;
            this.lstThlc.HideSelection = false;
            this.lstThlc.ShowItemToolTips = true;
            this.lstThlc.Location = new System.Drawing.Point(13, 13);
            this.lstThlc.Name = "lstThlc";
            this.lstThlc.Size = new System.Drawing.Size(186, 537);
            this.lstThlc.TabIndex = 0;
            this.lstThlc.UseCompatibleStateImageBehavior = false;
            this.lstThlc.View = System.Windows.Forms.View.Details;
            this.lstThlc.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeLstThlc);
            // 
            // columnName
            // 
            this.columnName.Text = "이름";
            this.columnName.Width = 160;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Location = new System.Drawing.Point(206, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 544);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(52, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(373, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // grpAnalType
            // 
            this.grpAnalType.Controls.Add(this.rdoEqLinear);
            this.grpAnalType.Controls.Add(this.rdoLinear);
            this.grpAnalType.Location = new System.Drawing.Point(9, 47);
            this.grpAnalType.Name = "grpAnalType";
            this.grpAnalType.Size = new System.Drawing.Size(132, 89);
            this.grpAnalType.TabIndex = 2;
            this.grpAnalType.TabStop = false;
            this.grpAnalType.Text = "해석종류";
            // 
            // rdoEqLinear
            // 
            this.rdoEqLinear.AutoSize = true;
            this.rdoEqLinear.Location = new System.Drawing.Point(7, 43);
            this.rdoEqLinear.Name = "rdoEqLinear";
            this.rdoEqLinear.Size = new System.Drawing.Size(71, 16);
            this.rdoEqLinear.TabIndex = 1;
            this.rdoEqLinear.Text = "등가선형";
            this.rdoEqLinear.UseVisualStyleBackColor = true;
            this.rdoEqLinear.Click += new System.EventHandler(this.OnClickRdoAnalType);
            // 
            // rdoLinear
            // 
            this.rdoLinear.AutoSize = true;
            this.rdoLinear.Checked = true;
            this.rdoLinear.Location = new System.Drawing.Point(7, 21);
            this.rdoLinear.Name = "rdoLinear";
            this.rdoLinear.Size = new System.Drawing.Size(47, 16);
            this.rdoLinear.TabIndex = 0;
            this.rdoLinear.TabStop = true;
            this.rdoLinear.Text = "선형";
            this.rdoLinear.UseVisualStyleBackColor = true;
            this.rdoLinear.Click += new System.EventHandler(this.OnClickRdoAnalType);
            // 
            // grpAnalMethod
            // 
            this.grpAnalMethod.Controls.Add(this.rdoComplex);
            this.grpAnalMethod.Controls.Add(this.rdoDirectIntg);
            this.grpAnalMethod.Controls.Add(this.rdoModal);
            this.grpAnalMethod.Location = new System.Drawing.Point(147, 47);
            this.grpAnalMethod.Name = "grpAnalMethod";
            this.grpAnalMethod.Size = new System.Drawing.Size(147, 89);
            this.grpAnalMethod.TabIndex = 3;
            this.grpAnalMethod.TabStop = false;
            this.grpAnalMethod.Text = "해석법";
            // 
            // rdoComplex
            // 
            this.rdoComplex.AutoSize = true;
            this.rdoComplex.Location = new System.Drawing.Point(6, 65);
            this.rdoComplex.Name = "rdoComplex";
            this.rdoComplex.Size = new System.Drawing.Size(83, 16);
            this.rdoComplex.TabIndex = 2;
            this.rdoComplex.Text = "복소응답법";
            this.rdoComplex.UseVisualStyleBackColor = true;
            this.rdoComplex.Click += new System.EventHandler(this.OnClickRdoAnalMethod);
            // 
            // rdoDirectIntg
            // 
            this.rdoDirectIntg.AutoSize = true;
            this.rdoDirectIntg.Location = new System.Drawing.Point(6, 43);
            this.rdoDirectIntg.Name = "rdoDirectIntg";
            this.rdoDirectIntg.Size = new System.Drawing.Size(83, 16);
            this.rdoDirectIntg.TabIndex = 1;
            this.rdoDirectIntg.Text = "직접적분법";
            this.rdoDirectIntg.UseVisualStyleBackColor = true;
            this.rdoDirectIntg.Click += new System.EventHandler(this.OnClickRdoAnalMethod);
            // 
            // rdoModal
            // 
            this.rdoModal.AutoSize = true;
            this.rdoModal.Checked = true;
            this.rdoModal.Location = new System.Drawing.Point(6, 21);
            this.rdoModal.Name = "rdoModal";
            this.rdoModal.Size = new System.Drawing.Size(59, 16);
            this.rdoModal.TabIndex = 0;
            this.rdoModal.TabStop = true;
            this.rdoModal.Text = "모달법";
            this.rdoModal.UseVisualStyleBackColor = true;
            this.rdoModal.Click += new System.EventHandler(this.OnClickRdoAnalMethod);
            // 
            // grpTHType
            // 
            this.grpTHType.Controls.Add(this.rdoPeriodic);
            this.grpTHType.Controls.Add(this.rdoTransient);
            this.grpTHType.Location = new System.Drawing.Point(300, 47);
            this.grpTHType.Name = "grpTHType";
            this.grpTHType.Size = new System.Drawing.Size(125, 89);
            this.grpTHType.TabIndex = 4;
            this.grpTHType.TabStop = false;
            this.grpTHType.Text = "시간이력종류";
            // 
            // rdoPeriodic
            // 
            this.rdoPeriodic.AutoSize = true;
            this.rdoPeriodic.Location = new System.Drawing.Point(7, 44);
            this.rdoPeriodic.Name = "rdoPeriodic";
            this.rdoPeriodic.Size = new System.Drawing.Size(59, 16);
            this.rdoPeriodic.TabIndex = 1;
            this.rdoPeriodic.Text = "주기적";
            this.rdoPeriodic.UseVisualStyleBackColor = true;
            // 
            // rdoTransient
            // 
            this.rdoTransient.AutoSize = true;
            this.rdoTransient.Checked = true;
            this.rdoTransient.Location = new System.Drawing.Point(7, 21);
            this.rdoTransient.Name = "rdoTransient";
            this.rdoTransient.Size = new System.Drawing.Size(59, 16);
            this.rdoTransient.TabIndex = 0;
            this.rdoTransient.TabStop = true;
            this.rdoTransient.Text = "일시적";
            this.rdoTransient.UseVisualStyleBackColor = true;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.edtTimeInc);
            this.grpGeneral.Controls.Add(this.edtEndTime);
            this.grpGeneral.Controls.Add(this.lblStepInc);
            this.grpGeneral.Controls.Add(this.edtStep);
            this.grpGeneral.Controls.Add(this.lblTimeIncSec);
            this.grpGeneral.Controls.Add(this.lblTimeInc);
            this.grpGeneral.Controls.Add(this.lblEndTimeSec);
            this.grpGeneral.Controls.Add(this.lblEndTime);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.grpTHType);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Controls.Add(this.grpAnalMethod);
            this.grpGeneral.Controls.Add(this.grpAnalType);
            this.grpGeneral.Location = new System.Drawing.Point(215, 5);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(433, 201);
            this.grpGeneral.TabIndex = 2;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "일반";
            // 
            // edtTimeInc
            // 
            this.edtTimeInc.Location = new System.Drawing.Point(301, 144);
            this.edtTimeInc.Name = "edtTimeInc";
            this.edtTimeInc.Size = new System.Drawing.Size(65, 21);
            this.edtTimeInc.TabIndex = 9;
            this.edtTimeInc.Text = "0.01";
            this.edtTimeInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTimeInc.TransValue = false;
            this.edtTimeInc.UnitType = 0;
            this.edtTimeInc.UnitValue = 0.01D;
            this.edtTimeInc.valueTypeDouble = true;
            // 
            // edtEndTime
            // 
            this.edtEndTime.Location = new System.Drawing.Point(76, 144);
            this.edtEndTime.Name = "edtEndTime";
            this.edtEndTime.Size = new System.Drawing.Size(65, 21);
            this.edtEndTime.TabIndex = 6;
            this.edtEndTime.Text = "1";
            this.edtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtEndTime.TransValue = false;
            this.edtEndTime.UnitType = 0;
            this.edtEndTime.UnitValue = 1D;
            this.edtEndTime.valueTypeDouble = true;
            // 
            // lblStepInc
            // 
            this.lblStepInc.AutoSize = true;
            this.lblStepInc.Location = new System.Drawing.Point(9, 175);
            this.lblStepInc.Name = "lblStepInc";
            this.lblStepInc.Size = new System.Drawing.Size(109, 12);
            this.lblStepInc.TabIndex = 11;
            this.lblStepInc.Text = "출력 증분스텝 개수";
            // 
            // edtStep
            // 
            this.edtStep.Location = new System.Drawing.Point(213, 171);
            this.edtStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.edtStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtStep.Name = "edtStep";
            this.edtStep.Size = new System.Drawing.Size(79, 21);
            this.edtStep.TabIndex = 12;
            this.edtStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edtStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTimeIncSec
            // 
            this.lblTimeIncSec.AutoSize = true;
            this.lblTimeIncSec.Location = new System.Drawing.Point(371, 149);
            this.lblTimeIncSec.Name = "lblTimeIncSec";
            this.lblTimeIncSec.Size = new System.Drawing.Size(26, 12);
            this.lblTimeIncSec.TabIndex = 10;
            this.lblTimeIncSec.Text = "sec";
            // 
            // lblTimeInc
            // 
            this.lblTimeInc.AutoSize = true;
            this.lblTimeInc.Location = new System.Drawing.Point(213, 149);
            this.lblTimeInc.Name = "lblTimeInc";
            this.lblTimeInc.Size = new System.Drawing.Size(65, 12);
            this.lblTimeInc.TabIndex = 8;
            this.lblTimeInc.Text = "시간증분량";
            // 
            // lblEndTimeSec
            // 
            this.lblEndTimeSec.AutoSize = true;
            this.lblEndTimeSec.Location = new System.Drawing.Point(146, 149);
            this.lblEndTimeSec.Name = "lblEndTimeSec";
            this.lblEndTimeSec.Size = new System.Drawing.Size(26, 12);
            this.lblEndTimeSec.TabIndex = 7;
            this.lblEndTimeSec.Text = "sec";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(9, 149);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(45, 12);
            this.lblEndTime.TabIndex = 5;
            this.lblEndTime.Text = "끝 시간";
            // 
            // grpDamping
            // 
            this.grpDamping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDamping.Controls.Add(this.pnlLlDamping);
            this.grpDamping.Controls.Add(this.pnlEqDamping);
            this.grpDamping.Controls.Add(this.pnlDamping);
            this.grpDamping.Location = new System.Drawing.Point(215, 212);
            this.grpDamping.Name = "grpDamping";
            this.grpDamping.Size = new System.Drawing.Size(433, 337);
            this.grpDamping.TabIndex = 3;
            this.grpDamping.TabStop = false;
            this.grpDamping.Text = "댐핑";
            // 
            // pnlLlDamping
            // 
            this.pnlLlDamping.Controls.Add(this.rdoDirectModal);
            this.pnlLlDamping.Controls.Add(this.rdoMassStiff);
            this.pnlLlDamping.Location = new System.Drawing.Point(11, 13);
            this.pnlLlDamping.Name = "pnlLlDamping";
            this.pnlLlDamping.Size = new System.Drawing.Size(410, 25);
            this.pnlLlDamping.TabIndex = 0;
            // 
            // rdoDirectModal
            // 
            this.rdoDirectModal.AutoSize = true;
            this.rdoDirectModal.Checked = true;
            this.rdoDirectModal.Location = new System.Drawing.Point(5, 5);
            this.rdoDirectModal.Name = "rdoDirectModal";
            this.rdoDirectModal.Size = new System.Drawing.Size(83, 16);
            this.rdoDirectModal.TabIndex = 0;
            this.rdoDirectModal.TabStop = true;
            this.rdoDirectModal.Text = "직접모달법";
            this.rdoDirectModal.UseVisualStyleBackColor = true;
            this.rdoDirectModal.Click += new System.EventHandler(this.OnClickRdoDamping);
            // 
            // rdoMassStiff
            // 
            this.rdoMassStiff.AutoSize = true;
            this.rdoMassStiff.Location = new System.Drawing.Point(140, 5);
            this.rdoMassStiff.Name = "rdoMassStiff";
            this.rdoMassStiff.Size = new System.Drawing.Size(127, 16);
            this.rdoMassStiff.TabIndex = 1;
            this.rdoMassStiff.Text = "질량 및 강성일정법";
            this.rdoMassStiff.UseVisualStyleBackColor = true;
            this.rdoMassStiff.Click += new System.EventHandler(this.OnClickRdoDamping);
            // 
            // pnlEqDamping
            // 
            this.pnlEqDamping.Controls.Add(this.rdoHysteretic);
            this.pnlEqDamping.Controls.Add(this.rdoUniform);
            this.pnlEqDamping.Controls.Add(this.edtUniform);
            this.pnlEqDamping.Location = new System.Drawing.Point(11, 308);
            this.pnlEqDamping.Name = "pnlEqDamping";
            this.pnlEqDamping.Size = new System.Drawing.Size(410, 25);
            this.pnlEqDamping.TabIndex = 2;
            // 
            // rdoHysteretic
            // 
            this.rdoHysteretic.AutoSize = true;
            this.rdoHysteretic.Checked = true;
            this.rdoHysteretic.Location = new System.Drawing.Point(5, 5);
            this.rdoHysteretic.Name = "rdoHysteretic";
            this.rdoHysteretic.Size = new System.Drawing.Size(71, 16);
            this.rdoHysteretic.TabIndex = 0;
            this.rdoHysteretic.TabStop = true;
            this.rdoHysteretic.Text = "이력감쇠";
            this.rdoHysteretic.UseVisualStyleBackColor = true;
            this.rdoHysteretic.Click += new System.EventHandler(this.OnClickBtnEqDamping);
            // 
            // rdoUniform
            // 
            this.rdoUniform.AutoSize = true;
            this.rdoUniform.Location = new System.Drawing.Point(142, 5);
            this.rdoUniform.Name = "rdoUniform";
            this.rdoUniform.Size = new System.Drawing.Size(99, 16);
            this.rdoUniform.TabIndex = 1;
            this.rdoUniform.TabStop = true;
            this.rdoUniform.Text = "등가감쇠 상수";
            this.rdoUniform.UseVisualStyleBackColor = true;
            this.rdoUniform.Click += new System.EventHandler(this.OnClickBtnEqDamping);
            // 
            // edtUniform
            // 
            this.edtUniform.Location = new System.Drawing.Point(321, 2);
            this.edtUniform.Name = "edtUniform";
            this.edtUniform.Size = new System.Drawing.Size(73, 21);
            this.edtUniform.TabIndex = 2;
            this.edtUniform.Text = "0.2";
            this.edtUniform.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtUniform.TransValue = false;
            this.edtUniform.UnitType = 0;
            this.edtUniform.UnitValue = 0.2D;
            this.edtUniform.valueTypeDouble = true;
            // 
            // pnlDamping
            // 
            this.pnlDamping.Location = new System.Drawing.Point(11, 37);
            this.pnlDamping.Name = "pnlDamping";
            this.pnlDamping.Size = new System.Drawing.Size(410, 272);
            this.pnlDamping.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(328, 555);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.Location = new System.Drawing.Point(410, 555);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(492, 555);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(573, 555);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // THLoadSetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(661, 585);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grpDamping);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstThlc);
            this.Name = "THLoadSetForm";
            this.Text = "시간이력 하중세트";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpAnalType.ResumeLayout(false);
            this.grpAnalType.PerformLayout();
            this.grpAnalMethod.ResumeLayout(false);
            this.grpAnalMethod.PerformLayout();
            this.grpTHType.ResumeLayout(false);
            this.grpTHType.PerformLayout();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStep)).EndInit();
            this.grpDamping.ResumeLayout(false);
            this.pnlLlDamping.ResumeLayout(false);
            this.pnlLlDamping.PerformLayout();
            this.pnlEqDamping.ResumeLayout(false);
            this.pnlEqDamping.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }

        private T_THLC_CS _data = new T_THLC_CS();

        public THLoadSetForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent so the looked-up strings replace the designer's fixed
            // captions.
            ApplyLanguage();

            _sz = this.Size;
        }

        ~THLoadSetForm()
        {
        }

        protected override void ApplyLanguage()
        {
            columnName.Text = TM._LS("IDS_NAME");

            lblName.Text = TM._LS("IDS_NAME");
            grpAnalType.Text = TM._LS("IDS_DYNA_THLOADSET_ANALTYPE");
            rdoEqLinear.Text = TM._LS("IDS_DYNA_THLOADSET_EQLINEAR");
            rdoLinear.Text = TM._LS("IDS_LINEAR");
            grpAnalMethod.Text = TM._LS("IDS_DYNA_THLOADSET_ANALMETHOD");
            rdoComplex.Text = TM._LS("IDS_DYNA_THLOADSET_COMPLEX");
            rdoDirectIntg.Text = TM._LS("IDS_DYNA_THLOADSET_DIRECTINTG");
            rdoModal.Text = TM._LS("IDS_DYNA_THLOADSET_MODAL");
            grpTHType.Text = TM._LS("IDS_DYNA_THLOADSET_THTYPE");
            rdoPeriodic.Text = TM._LS("IDS_DYNA_THLOADSET_PERIODIC");
            rdoTransient.Text = TM._LS("IDS_DYNA_THLOADSET_TRANSIENT");
            grpGeneral.Text = TM._LS("IDS_GENERAL");
            lblStepInc.Text = TM._LS("IDS_DYNA_THLOADSET_STEPINC");
            lblTimeInc.Text = TM._LS("IDS_DYNA_THLOADSET_TIMEINC");
            lblEndTime.Text = TM._LS("IDS_DYNA_THLOADSET_ENDTIME");
            grpDamping.Text = TM._LS("IDS_DYNA_THLOADSET_DAMPING");
            rdoDirectModal.Text = TM._LS("IDS_DYNA_THLOADSET_DIRECT_MODAL");
            rdoMassStiff.Text = TM._LS("IDS_FIXED_MASSSTIFF");
            rdoHysteretic.Text = TM._LS("IDS_DYNA_THLOADSET_HYSTERETIC");
            rdoUniform.Text = TM._LS("IDS_DYNA_THLOADSET_UNIFORM");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");

            this.Text = TM._LS("IDS_THLC");
        }

        /// <summary>
        /// Must run before the first Data2Dlg, which calls into _modalPage and _massPage. The pages
        /// are built from whatever _data holds at this point, which at load is a freshly
        /// constructed record.
        /// </summary>
        public override void InitCtrls()
        {
            edtUniform.SetUnitType(D_UNITSYS._NONE);
            edtEndTime.SetUnitType(D_UNITSYS._NONE);
            edtTimeInc.SetUnitType(D_UNITSYS._NONE);

            pnlDamping.SuspendLayout();
            this.SuspendLayout();

            _modalPage = new DampModalPage(_data.ModalDamping, _data.dDampAll);
            _massPage = new DampingMassPage(_data.MassDamping);
            pnlDamping.Controls.Add(_modalPage);
            pnlDamping.Controls.Add(_massPage);

            // Moves the equivalent-linear panel into the slot of the linear damping panel, because
            // ChangeAnalType shows only one of the two and shrinks the form to close the gap.
            Point pt = pnlLlDamping.Location;
            pnlEqDamping.Location = pt;
            
            pnlDamping.ResumeLayout(false);
            pnlDamping.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
            this.Update();
        }

        public override void AlignCtrls()
        {
        }

        /// <summary>
        /// Loads the case for SelKey into _data and pushes it into every control. If the lookup
        /// fails, SelKey is reset to 0 and _data gets default values, so the form never shows a
        /// half-loaded record.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter curDoc = DBAdapter.GetDocPoint();
            curDoc.isConnectDB();

            if (SelKey > 0 && !curDoc.dynaAdapter.GetThlc(SelKey, _data))
            {
                SelKey = 0;
            }

            if (SelKey < 1)
                _data.Initialize();

            txtName.Text = _data.strName;
            rdoLinear.Checked = _data.nAnalType == 0 ? true : false;
            rdoEqLinear.Checked = _data.nAnalType == 1 ? true : false;

            // A method code outside 0 to 2 leaves the three radios as they were.
            if (_data.nAnalMethod == 0) rdoModal.Checked = true;
            else if (_data.nAnalMethod == 1) rdoDirectIntg.Checked = true;
            else if (_data.nAnalMethod == 2) rdoComplex.Checked = true;

            rdoTransient.Checked = _data.nTimeHistoryType == 0 ? true : false;
            rdoPeriodic.Checked = _data.nTimeHistoryType == 1 ? true : false;
            edtEndTime.SetValue(_data.dEndTime);
            edtTimeInc.SetValue(_data.dDelta);
            // Clamped to at least 1 because the designer sets edtStep.Minimum to 1, and a smaller
            // Value would be rejected by NumericUpDown.
            edtStep.Value = _data.nOutputStep < 1 ? 1 : _data.nOutputStep;

            // nDampingType is read by analysis type: for linear, 0 means direct modal and 1 means
            // mass and stiffness. For equivalent linear, 0 means hysteretic and 1 means a uniform
            // constant. Both radio pairs are set here so that either view is consistent. Any other
            // value leaves the damping controls unchanged.
            if (_data.nDampingType == 0)
            {
                rdoDirectModal.Checked = true;
                rdoMassStiff.Checked = false;
                rdoHysteretic.Checked = true;
                rdoUniform.Checked = false;
                _modalPage.Show();
                _modalPage.Data2Dlg(_data.ModalDamping, _data.dDampAll);
                _massPage.Hide();
            }
            else if (_data.nDampingType == 1)
            {
                rdoDirectModal.Checked = false;
                rdoMassStiff.Checked = true;
                rdoHysteretic.Checked = false;
                rdoUniform.Checked = true;
                _modalPage.Hide();
                _massPage.Show();
                _massPage.Data2Dlg(_data.MassDamping);
            }

            edtUniform.SetValue(_data.dDampAll);

            // ChangeAnalType resizes the form and calls CtrlManager, which may force other radios
            // to agree with the loaded analysis type.
            ChangeAnalType();

            edtUniform.Enabled = rdoUniform.Checked ? true : false;

            return;
        }

        /// <summary>
        /// Copies the controls back into _data and always reports success. Only the damping fields
        /// of the chosen analysis type are written; the other branch's stored values stay as they
        /// were in _data.
        /// </summary>
        public override bool Dlg2Data()
        {
            _data.strName = txtName.Text;
            _data.nAnalType = rdoLinear.Checked == true ? 0 : 1;

            if (rdoModal.Checked) _data.nAnalMethod = 0;
            else if (rdoDirectIntg.Checked) _data.nAnalMethod = 1;
            else if (rdoComplex.Checked) _data.nAnalMethod = 2;

            _data.nTimeHistoryType = rdoTransient.Checked == true ? 0 : 1;
            _data.dEndTime = edtEndTime.GetValue();
            _data.dDelta = edtTimeInc.GetValue();
            _data.nOutputStep = (int)edtStep.Value;

            if (_data.nAnalType == 0)
            {
                if (rdoDirectModal.Checked)
                {
                    _data.nDampingType = 0;
                    _modalPage.Dlg2Data(ref _data.ModalDamping, ref _data.dDampAll);
                }
                else if (rdoMassStiff.Checked)
                {
                    _data.nDampingType = 1;
                    _massPage.Dlg2Data(ref _data.MassDamping);
                }
            }
            else
            {
                _data.nDampingType = rdoHysteretic.Checked == true ? 0 : 1;
                // Hysteretic damping stores 0.0 as the uniform constant; only the uniform choice
                // reads edtUniform.
                _data.dDampAll = rdoHysteretic.Checked == true ? 0.0 : edtUniform.GetValue();
            }

            return true;
        }

        /// <summary>
        /// Reacts only to the notification sent after the document's update buffer is filled; every
        /// other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }

        /// <summary>
        /// Replays the buffered commands in order against the list. A modify arrives as a pair:
        /// THLC_MFD stores the old key, and the following THLC_MFS supplies the new key. For
        /// example, a buffer of [MFD 5, MFS 7] calls ModifyItem(5, 7). An MFS without a preceding
        /// MFD passes oldkey 0.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter _Doc = DBAdapter.GetDocPoint();
            if (_Doc == null)
                return;

            if (_Doc.NCurrentBufferSize < 1)
                return;

            uint newkey = 0;
            uint oldkey = 0;

            for (int i = 0; i < _Doc.NCurrentBufferSize; i++)
            {
                int cmd = _Doc.UpdateCommand[i];
                newkey = (uint)_Doc.UpdateKey[i];

                if (cmd == D_CMD.THLC_ADD)
                {
                    InsertItem(newkey);
                }
                else if (cmd == D_CMD.THLC_DEL)
                {
                    DeleteItem(newkey);
                }
                else if (cmd == D_CMD.THLC_MFS)
                {
                    ModifyItem(oldkey, newkey);
                    oldkey = 0;
                }
                else if (cmd == D_CMD.THLC_MFD)
                {
                    oldkey = newkey;
                }
            }
        }

        /// <summary>
        /// Reloads every stored case into _data in turn just to read its name, so _data ends up
        /// holding the last case in the key list. Data2Dlg runs after this on load and reloads the
        /// selected case.
        /// </summary>
        private void InitList()
        {
            DBAdapter curDoc = DBAdapter.GetDocPoint();
            curDoc.isConnectDB();

            uint[] keyList;
            int count = curDoc.dynaAdapter.GetThlcKeyList(out keyList);

            if (count > 0)
            {
                ListViewItem listItem = new ListViewItem();

                foreach (uint key in keyList)
                {
                    _data.Initialize();
                    curDoc.dynaAdapter.GetThlc(key, _data);

                    listItem = new ListViewItem();
                    listItem.Text = _data.strName;
                    listItem.SubItems.Add(key.ToString());

                    lstThlc.Items.Add(listItem);
                }
            }
        }

        /// <summary>
        /// Appends one row for a newly added key and scrolls it into view. If the document is not
        /// connected or the key cannot be read, no row is added.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter curDoc = DBAdapter.GetDocPoint();
            if (!curDoc.isConnectDB()) return;

            if (!curDoc.dynaAdapter.GetThlc(key, _data))
                return;

            ListViewItem listItem = new ListViewItem();
            listItem.Text = _data.strName;
            listItem.SubItems.Add(key.ToString());

            lstThlc.Items.Add(listItem);
            lstThlc.EnsureVisible(lstThlc.Items[lstThlc.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes every row whose key column equals key, then moves the selection to the row that
        /// took the first removed row's place. The selection count is read before removal, so a new
        /// row is selected only if something was selected before.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int count = lstThlc.SelectedItems.Count;

            List<int> idxes = new List<int>();
            uint cmpkey = 0;

            for (int i = 0; i < lstThlc.Items.Count; i++)
            {
                if (uint.TryParse(lstThlc.Items[i].SubItems[1].Text, out cmpkey))
                {
                    if (key == cmpkey)
                    {
                        idxes.Add(i);
                    }
                }
            }

            idxes.Sort();

            // Removes from the highest index down so the indices still to be removed stay valid as
            // rows shift up.
            for (int i = idxes.Count - 1; i >= 0; i--)
            {
                lstThlc.Items.RemoveAt(idxes[i]);
            }
            lstThlc.Update();

            // 기존에 선택된 항목을 선택안되도록 변경
            this._isListChanging = true;
            foreach (ListViewItem item in lstThlc.Items)
            {
                item.Selected = false;
            }
            this._isListChanging = false;

            // 삭제항목의 다음항목을 찾아서 선택하도록 변경
            int resIndex = -1;
            // Chooses the row that follows the deleted one. With 5 rows, deleting index 2 leaves 4
            // rows; since 2 < 3, index 2, the former index 3, is selected. Deleting index 4 leaves
            // 4 rows; 4 < 3 fails, so the last row, index 3, is selected.
            if ((idxes.Count > 0) && (lstThlc.Items.Count > 0))
            {
                if (idxes[0] < (lstThlc.Items.Count - 1))
                {
                    resIndex = idxes[0];
                }
                else
                {
                    resIndex = lstThlc.Items.Count - 1;
                }
            }
            
            // 다음 항목을 찾은 경우 선택
            if( resIndex >= 0 && count > 0)
            {
                lstThlc.Items[resIndex].Selected = true;
                lstThlc.EnsureVisible(resIndex);
            }
        }

        /// <summary>
        /// Relabels rows keyed by oldKey with the new key and the name read for newKey. If reading
        /// newKey fails, the row keeps its old text and key.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter curDoc = DBAdapter.GetDocPoint();
            if (!curDoc.isConnectDB()) return;

            uint itemKey;
            for (int i = 0; i < lstThlc.Items.Count; i++)
            {
                if (uint.TryParse(lstThlc.Items[i].SubItems[1].Text, out itemKey))
                {
                    if ((oldKey == itemKey) && curDoc.dynaAdapter.GetThlc(newKey, _data))
                    {
                        lstThlc.Items[i].Text = _data.strName;
                        lstThlc.Items[i].SubItems[1].Text = newKey.ToString();
                        lstThlc.EnsureVisible(i);
                    }
                }
            }

            lstThlc.Update();
        }

        /// <summary>
        /// Shows the damping controls for the chosen analysis type and shrinks the form from its
        /// original height. Linear hides the 25-pixel equivalent panel and gives back 2 pixels, a
        /// net loss of 23. Equivalent linear hides the 272-pixel page panel and the 25-pixel row,
        /// then gives back 7 pixels, a net loss of 290.
        /// </summary>
        private void ChangeAnalType()
        {
            Size sz = this.Size;

            if (rdoLinear.Checked)
            {
                rdoDirectModal.Show();
                rdoMassStiff.Show();
                pnlLlDamping.Show();
                pnlDamping.Show();
                pnlEqDamping.Hide();

                sz.Height = _sz.Height - pnlEqDamping.Size.Height + 2;
            }
            else if (rdoEqLinear.Checked)
            {
                rdoDirectModal.Hide();
                rdoMassStiff.Hide();
                pnlLlDamping.Hide();
                pnlDamping.Hide();
                pnlEqDamping.Show();

                sz.Height = _sz.Height - (pnlDamping.Size.Height + pnlEqDamping.Size.Height) + 7;
            }

            // End time and time increment are only editable for linear analysis; for equivalent
            // linear they stay at their current values.
            lblEndTime.Enabled = edtEndTime.Enabled =
            lblEndTimeSec.Enabled =
            lblTimeInc.Enabled = edtTimeInc.Enabled =
            lblTimeIncSec.Enabled = (rdoLinear.Checked==true) ? true : false;

            this.Size = sz;
            this.Update();

            CtrlManager();
        }

        /// <summary>
        /// Keeps the radio groups consistent. Modal and direct integration are allowed only for
        /// linear, and the complex method only for equivalent linear; a now-disallowed choice is
        /// replaced. Periodic history and direct modal damping need the modal method. Setting
        /// Checked in code does not raise Click, so the damping page swap is called directly here.
        /// </summary>
        private void CtrlManager()
        {
            rdoModal.Enabled = rdoDirectIntg.Enabled = rdoLinear.Checked;
            rdoComplex.Enabled = rdoEqLinear.Checked;

            if (rdoLinear.Checked)
            {
                if (rdoComplex.Checked)
                {
                    rdoModal.Checked = true;
                }
            }
            else if( rdoEqLinear.Checked)
            {
                if (!rdoComplex.Checked)
                {
                    rdoComplex.Checked = true;
                }
            }

            rdoPeriodic.Enabled = rdoModal.Checked;
            if (!rdoModal.Checked)
            {
                rdoTransient.Checked = true;
            }
            rdoDirectModal.Enabled = rdoModal.Checked;
            if (rdoDirectIntg.Checked)
            {
                rdoMassStiff.Checked = true;
                ChangeDamping();
            }
        }

        /// <summary>
        /// With neither damping radio checked, both pages keep their current visibility.
        /// </summary>
        private void ChangeDamping()
        {
            if (rdoDirectModal.Checked)
            {
                _modalPage.Show();
                _massPage.Hide();
            }
            else if (rdoMassStiff.Checked)
            {
                _modalPage.Hide();
                _massPage.Show();
            }
        }

        /// <summary>
        /// Connecting on handle creation and disconnecting on handle destruction limits update
        /// callbacks to the lifetime of the window.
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
        /// Order matters: the pages must exist before Data2Dlg uses them. The list is filled before
        /// the editor shows SelKey's case, which reloads _data after InitList has overwritten it.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();
            Data2Dlg();
        }

        private void OnSelchangeLstThlc(object sender, EventArgs e)
        {
            if (_isListChanging)
                return;

            // SelectedIndexChanged also fires when rows are deselected; this skips the empty
            // intermediate state.
            if (lstThlc.SelectedItems.Count == 0)
                return;

            DBAdapter curDoc = DBAdapter.GetDocPoint();
            curDoc.isConnectDB();
            // The key is resolved from the row's displayed name, not from its key column, so two
            // cases with the same name resolve to one key.
            SelKey = curDoc.dynaAdapter.GetThlcKey(lstThlc.SelectedItems[0].Text);
            
            Data2Dlg();
        }

        private void OnClickRdoAnalType(object sender, EventArgs e)
        {
            ChangeAnalType();
        }

        private void OnClickRdoAnalMethod(object sender, EventArgs e)
        {
            CtrlManager();
        }

        private void OnClickRdoDamping(object sender, EventArgs e)
        {
            ChangeDamping();
        }

        private void OnClickBtnEqDamping(object sender, EventArgs e)
        {
            edtUniform.Enabled = rdoUniform.Checked ? true : false;
        }

        /// <summary>
        /// Only sends the record to the document; the new row appears once the THLC_ADD command
        /// comes back through notifyUpdate.
        /// </summary>
        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            DBAdapter curDoc = DBAdapter.GetDocPoint();
            curDoc.isConnectDB();
            curDoc.dynaAdapter.AddThlc(_data);
        }

        private void OnClickBtnModify(object sender, EventArgs e)
        {
            if (lstThlc.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data())
                return;
            
            DBAdapter curDoc = DBAdapter.GetDocPoint();
            curDoc.isConnectDB();

            // The target key is looked up from the selected row's name just before the modify,
            // replacing any earlier SelKey.
            SelKey = curDoc.dynaAdapter.GetThlcKey(lstThlc.SelectedItems[0].Text);
            curDoc.dynaAdapter.ModifyThlc(SelKey, _data);
        }

        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            if (lstThlc.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter curDoc = DBAdapter.GetDocPoint();
            curDoc.isConnectDB();

            List<uint> keyList = new List<uint>();
            uint key;

            // Collects keys for every selected row. Names that resolve to a key below 1 are left
            // out, and the rows themselves are removed later through THLC_DEL commands.
            foreach (ListViewItem item in lstThlc.SelectedItems)
            {
                key = curDoc.dynaAdapter.GetThlcKey(item.Text);
                if (key >= 1) keyList.Add(key);
            }

            curDoc.dynaAdapter.DelThlc(keyList.ToArray());
        }

        private void OnClickBtnClose(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Help is forwarded to the main form only when the document is connected and a main form
        /// exists; otherwise the request does nothing.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter curDoc = DBAdapter.GetDocPoint();
            if (curDoc.isConnectDB())
            {
                FormMainBase mainForm = curDoc.CtrlManager.FormMain;
                if (mainForm != null)
                {
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
