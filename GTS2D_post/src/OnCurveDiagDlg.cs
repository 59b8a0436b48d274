/*
 * Lets the user define an on-curve diagram: a name, add or edit mode, a two-point line or a curve,
 * a direction, a division count and a preview switch. Every control edit goes straight to the
 * shared adapter's postViewAdapter, and the adapter's state is read back into the controls.
 * Data2Dlg pulls all of that state into the controls, each change handler pushes one value back,
 * and OK or Apply commits it through Dlg2Data. Once its handle exists the form is registered with
 * NotifyCtrl, and notifyUpdate sends adapter change hints to the same Update* refreshers. An
 * adapter set mode of 0 to 3 decides which control gets focus and how the curve-select button
 * looks; compare-before-assign checks, Enabled guards and two flags stop refreshers and handlers
 * from echoing values back and forth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTS2D_post
{
    using GTS2D_adp;

    using gdbAdapter;

    /// <summary>
    /// Implements DBUpdateConnector so that NotifyCtrl, once connected in OnHandleCreated, can call
    /// notifyUpdate with change hints.
    /// </summary>
    public class OnCurveDiagDlg : SFormBase, DBUpdateConnector
    {
        // Required designer variable.
        private IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.lblName = new System.Windows.Forms.Label();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.pnlElem = new System.Windows.Forms.Panel();
            this.btnSelectCurv = new System.Windows.Forms.Button();
            this.lblCurvNo = new System.Windows.Forms.Label();
            this.pnlPoint = new System.Windows.Forms.Panel();
            this.btnResetPoint = new System.Windows.Forms.Button();
            this.txtPoint2 = new GTS2D_adp.CoordinateTextBox();
            this.txtPoint1 = new GTS2D_adp.CoordinateTextBox();
            this.lblPoint1 = new System.Windows.Forms.Label();
            this.lblPoint2 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.txtDivision = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtName = new GTS2D_adp.StateTextBox();
            this.chkPreView = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.grpPosition.SuspendLayout();
            this.pnlElem.SuspendLayout();
            this.pnlPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDivision)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // grpPosition
            // 
            this.grpPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpPosition.Controls.Add(this.pnlElem);
            this.grpPosition.Controls.Add(this.pnlPoint);
            this.grpPosition.Controls.Add(this.lblType);
            this.grpPosition.Controls.Add(this.cmbType);
            this.grpPosition.Location = new System.Drawing.Point(12, 39);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.Size = new System.Drawing.Size(316, 101);
            this.grpPosition.TabIndex = 4;
            this.grpPosition.TabStop = false;
            this.grpPosition.Text = "Define Positions";
            // 
            // pnlElem
            // 
            this.pnlElem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlElem.Controls.Add(this.btnSelectCurv);
            this.pnlElem.Controls.Add(this.lblCurvNo);
            this.pnlElem.Location = new System.Drawing.Point(2, 57);
            this.pnlElem.Name = "pnlElem";
            this.pnlElem.Size = new System.Drawing.Size(308, 26);
            this.pnlElem.TabIndex = 3;
            this.pnlElem.Visible = false;
            // 
            // btnSelectCurv
            // 
            this.btnSelectCurv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectCurv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectCurv.Image = global::GTS2D_post.Properties.Resources.selecting_yellow_16;
            this.btnSelectCurv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectCurv.Location = new System.Drawing.Point(92, 3);
            this.btnSelectCurv.Name = "btnSelectCurv";
            this.btnSelectCurv.Size = new System.Drawing.Size(166, 21);
            this.btnSelectCurv.TabIndex = 0;
            this.btnSelectCurv.Text = "선 선택";
            this.btnSelectCurv.UseVisualStyleBackColor = true;
            this.btnSelectCurv.Click += new System.EventHandler(this.btnResetCurvID_Click);
            this.btnSelectCurv.Leave += new System.EventHandler(this.txtFocus_Leave);
            this.btnSelectCurv.Enter += new System.EventHandler(this.txtFocus_Enter);
            // 
            // lblCurvNo
            // 
            this.lblCurvNo.AutoSize = true;
            this.lblCurvNo.Location = new System.Drawing.Point(6, 7);
            this.lblCurvNo.Name = "lblCurvNo";
            this.lblCurvNo.Size = new System.Drawing.Size(46, 12);
            this.lblCurvNo.TabIndex = 1;
            this.lblCurvNo.Text = "Curv ID";
            // 
            // pnlPoint
            // 
            this.pnlPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPoint.Controls.Add(this.btnResetPoint);
            this.pnlPoint.Controls.Add(this.txtPoint2);
            this.pnlPoint.Controls.Add(this.txtPoint1);
            this.pnlPoint.Controls.Add(this.lblPoint1);
            this.pnlPoint.Controls.Add(this.lblPoint2);
            this.pnlPoint.Location = new System.Drawing.Point(2, 46);
            this.pnlPoint.Name = "pnlPoint";
            this.pnlPoint.Size = new System.Drawing.Size(308, 49);
            this.pnlPoint.TabIndex = 2;
            this.pnlPoint.Visible = false;
            // 
            // btnResetPoint
            // 
            this.btnResetPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetPoint.Location = new System.Drawing.Point(239, 0);
            this.btnResetPoint.Name = "btnResetPoint";
            this.btnResetPoint.Size = new System.Drawing.Size(69, 48);
            this.btnResetPoint.TabIndex = 4;
            this.btnResetPoint.Text = "Reset Point";
            this.btnResetPoint.UseVisualStyleBackColor = true;
            this.btnResetPoint.Click += new System.EventHandler(this.btnResetPoint_Click);
            // 
            // txtPoint2
            // 
            this.txtPoint2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoint2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPoint2.InvalidColor = System.Drawing.Color.Red;
            this.txtPoint2.Location = new System.Drawing.Point(55, 27);
            this.txtPoint2.Name = "txtPoint2";
            this.txtPoint2.Size = new System.Drawing.Size(178, 21);
            this.txtPoint2.TabIndex = 3;
            this.txtPoint2.Text = "0, 0";
            this.txtPoint2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPoint2.CoordinateChanged += new GTS2D_adp.CoordinateTextBox.CoordinateChangedEventHandler(this.txtPoint2_CoordinateChanged);
            this.txtPoint2.ValidStateChanged += new GTS2D_adp.StateTextBox.ValidStateChangedEventHandler(this.txtPoint2_ValidStateChanged);
            this.txtPoint2.Leave += new System.EventHandler(this.txtFocus_Leave);
            this.txtPoint2.Enter += new System.EventHandler(this.txtFocus_Enter);
            // 
            // txtPoint1
            // 
            this.txtPoint1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoint1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPoint1.InvalidColor = System.Drawing.Color.Red;
            this.txtPoint1.Location = new System.Drawing.Point(55, 0);
            this.txtPoint1.Name = "txtPoint1";
            this.txtPoint1.Size = new System.Drawing.Size(178, 21);
            this.txtPoint1.TabIndex = 1;
            this.txtPoint1.Text = "0, 0";
            this.txtPoint1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPoint1.CoordinateChanged += new GTS2D_adp.CoordinateTextBox.CoordinateChangedEventHandler(this.txtPoint1_CoordinateChanged);
            this.txtPoint1.ValidStateChanged += new GTS2D_adp.StateTextBox.ValidStateChangedEventHandler(this.txtPoint1_ValidStateChanged);
            this.txtPoint1.Leave += new System.EventHandler(this.txtFocus_Leave);
            this.txtPoint1.Enter += new System.EventHandler(this.txtFocus_Enter);
            // 
            // lblPoint1
            // 
            this.lblPoint1.AutoSize = true;
            this.lblPoint1.Location = new System.Drawing.Point(6, 3);
            this.lblPoint1.Name = "lblPoint1";
            this.lblPoint1.Size = new System.Drawing.Size(43, 12);
            this.lblPoint1.TabIndex = 0;
            this.lblPoint1.Text = "Point 1";
            // 
            // lblPoint2
            // 
            this.lblPoint2.AutoSize = true;
            this.lblPoint2.Location = new System.Drawing.Point(6, 30);
            this.lblPoint2.Name = "lblPoint2";
            this.lblPoint2.Size = new System.Drawing.Size(43, 12);
            this.lblPoint2.TabIndex = 2;
            this.lblPoint2.Text = "Point 2";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 23);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(46, 20);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(264, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(12, 149);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(54, 12);
            this.lblDirection.TabIndex = 5;
            this.lblDirection.Text = "Direction";
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(72, 146);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(75, 20);
            this.cmbDirection.TabIndex = 6;
            this.cmbDirection.SelectedIndexChanged += new System.EventHandler(this.cmbDirection_SelectedIndexChanged);
            // 
            // lblDivision
            // 
            this.lblDivision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDivision.AutoSize = true;
            this.lblDivision.Location = new System.Drawing.Point(198, 149);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(49, 12);
            this.lblDivision.TabIndex = 7;
            this.lblDivision.Text = "Division";
            // 
            // txtDivision
            // 
            this.txtDivision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDivision.Location = new System.Drawing.Point(253, 146);
            this.txtDivision.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.txtDivision.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new System.Drawing.Size(75, 21);
            this.txtDivision.TabIndex = 8;
            this.txtDivision.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDivision.ValueChanged += new System.EventHandler(this.txtDivision_ValueChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(263, 192);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(65, 23);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(192, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(121, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.ForeColor = System.Drawing.Color.Red;
            this.txtName.InvalidColor = System.Drawing.Color.Red;
            this.txtName.IsValidState = false;
            this.txtName.Location = new System.Drawing.Point(57, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(147, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.ValidStateChanged += new GTS2D_adp.StateTextBox.ValidStateChangedEventHandler(this.txtName_ValidStateChanged);
            // 
            // chkPreView
            // 
            this.chkPreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPreView.AutoSize = true;
            this.chkPreView.Location = new System.Drawing.Point(43, 196);
            this.chkPreView.Name = "chkPreView";
            this.chkPreView.Size = new System.Drawing.Size(72, 16);
            this.chkPreView.TabIndex = 10;
            this.chkPreView.Text = "미리보기";
            this.chkPreView.UseVisualStyleBackColor = true;
            this.chkPreView.CheckedChanged += new System.EventHandler(this.chkPreView_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::GTS2D_post.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 192);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(210, 15);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(37, 12);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "Mode";
            // 
            // cmbMode
            // 
            this.cmbMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(253, 12);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(75, 20);
            this.cmbMode.TabIndex = 3;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // OnCurveDiagDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 227);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.chkPreView);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtDivision);
            this.Controls.Add(this.lblDivision);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.lblName);
            this.Name = "OnCurveDiagDlg";
            this.Text = "On Curve Diagram";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpPosition.ResumeLayout(false);
            this.grpPosition.PerformLayout();
            this.pnlElem.ResumeLayout(false);
            this.pnlElem.PerformLayout();
            this.pnlPoint.ResumeLayout(false);
            this.pnlPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDivision)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblName;
        private GroupBox grpPosition;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblDirection;
        private ComboBox cmbDirection;
        private Label lblDivision;
        private NumericUpDown txtDivision;
        private Button btnApply;
        private Button btnCancel;
        private Button btnOK;
        private Label lblPoint1;
        private Label lblPoint2;
        private Label lblCurvNo;
        private Panel pnlElem;
        private Panel pnlPoint;
        private GTS2D_adp.StateTextBox txtName;
        private CheckBox chkPreView;
        private Button btnReset;
        private Label lblMode;
        private ComboBox cmbMode;
        private CoordinateTextBox txtPoint2;
        private CoordinateTextBox txtPoint1;
        /// <summary>
        /// Its Tag holds the chosen curve key as a boxed uint, and UpdateSetMode and
        /// UpdateApplicable unbox it with (uint), so anything else stored there would throw
        /// InvalidCastException.
        /// </summary>
        private Button btnSelectCurv;
        private Button btnResetPoint;

        /// <summary>
        /// Key of the diagram the dialog last synced with; 0 means no diagram, which in Edit mode
        /// disables all inputs through UpdateEnabled.
        /// </summary>
        private uint _key;
        /// <summary>
        /// Raised only while UpdateSetMode moves focus, so the Leave events it causes on the point
        /// boxes neither push points nor switch the set mode back to 0.
        /// </summary>
        private bool _ignoreFocusLeave;
        /// <summary>
        /// Raised while a point is being pushed to the adapter, so a type-4 change notification
        /// that arrives during that call does not reload the boxes the user is editing.
        /// </summary>
        private bool _ignorePointChanged = false;

        /// <summary>
        /// Key 0 means nothing is preselected, so OnHandleCreated leaves the adapter's edit mode
        /// untouched.
        /// </summary>
        public OnCurveDiagDlg()
            : this(0)
        {
        }

        /// <summary>
        /// A non-zero key makes OnHandleCreated switch the adapter to edit mode and select that
        /// diagram before OnLoad reads any state.
        /// </summary>
        public OnCurveDiagDlg(uint key)
        {
            this.InitializeComponent();

            // ApplyLanguage replaces these items, but their order is what every handler relies on:
            // Add=0, Edit=1; two-point line=0, curve=1; "+"=0, "-"=1.
            cmbMode.Items.Add("Add");
            cmbMode.Items.Add("Edit");

            cmbType.Items.Add("2-Point Line");
            cmbType.Items.Add("Curve");

            cmbDirection.Items.Add("+");
            cmbDirection.Items.Add("-");

            this._key = key;
            // Stored as boxed uint 0 here and as uint by UpdateCurv.
            this.btnSelectCurv.Tag = 0u;

            // Runs after the fallback items are added, so it clears them and puts in localized
            // text at the same indices.
            this.ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.lblName.Text = TM._LS("IDS_NAME");
            this.lblMode.Text = TM._LS("IDS_MODE");

            // Clearing the items resets SelectedIndex to -1; Data2Dlg later restores the selection
            // from the adapter.
            cmbMode.Items.Clear();
            cmbMode.Items.AddRange(new object[] {
            TM._LS("IDS_ADD"),
            TM._LS("IDS_SWX_COMM_EDIT")});

            this.grpPosition.Text = TM._LS("IDS_POST_OCUV_POSITION");
            this.lblType.Text = TM._LS("IDS_KIND");

            cmbType.Items.Clear();
            cmbType.Items.AddRange(new object[] {
            TM._LS("IDS_POST_OCUV_2POINT"),
            TM._LS("IDS_CURVE")});

            this.lblPoint1.Text = TM._LS("IDS_POINT") + "1";
            this.lblPoint2.Text = TM._LS("IDS_POINT") + "2";
            this.btnResetPoint.Text = TM._LS("IDS_POST_OCUV_RESET_POINT");

            this.lblCurvNo.Text = TM._LS("IDS_CURVE");
            this.btnSelectCurv.Text = TM._LS("IDS_CMD_SELECT_CURVE");

            this.lblDirection.Text = TM._LS("IDS_DIRECTION");

            cmbDirection.Items.Clear();
            cmbDirection.Items.AddRange(new object[] {
            "+",
            "-"});

            this.lblDivision.Text = TM._LS("IDS_DIV_COUNT");
            this.chkPreView.Text = TM._LS("IDS_PREVIEW");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnCancel.Text = TM._LS("IDS_CANCEL");
            this.btnApply.Text = TM._LS("IDS_APPLY");

            this.Text = TM._LS("IDS_SWX_ON_CURVE_DIAGRAM");
        }

        /// <summary>
        /// Assigns only when the index differs, so cmbMode_SelectedIndexChanged and its adapter
        /// call fire only on a real change. For example, true maps to index 1 (Edit).
        /// </summary>
        public void SetEditMode(bool bEditMode)
        {
            int nSelIdx = (bEditMode == true) ? 1 : 0;

            if (this.cmbMode.SelectedIndex == nSelIdx)
            { return; }

            this.cmbMode.SelectedIndex = nSelIdx;
        }

        /// <summary>
        /// Only asks the adapter to select the key; _key itself changes later, when the adapter
        /// reports a type-2 change and UpdateKey reads it back.
        /// </summary>
        public void SetSelectedKey(uint key)
        {
            if (this._key == key)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            adapter.postViewAdapter.SetSelectedDiagKey(key);
        }

        /// <summary>
        /// UpdateKey runs first so that _key and the enabled state are settled before the fields
        /// load. UpdateSetMode runs last because it reads the curve Tag set by UpdateCurv and ends
        /// with UpdateApplicable.
        /// </summary>
        public override void Data2Dlg()
        {
            this.UpdateKey();
            this.UpdateMode();
            this.UpdateName();
            this.UpdateType();
            this.UpdatePoints();
            this.UpdateCurv();
            this.UpdateDirection();
            this.UpdateDivision();
            this.UpdatePreview();
            this.UpdateSetMode();
        }

        /// <summary>
        /// Returns false when no database is connected or the adapter refuses the commit; in both
        /// cases btnOK_Click keeps the dialog open.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return false; }

            return adapter.postViewAdapter.CommitDiag();
        }

        /// <summary>
        /// Does nothing if the adapter's selected key equals _key. Otherwise it stores the new key,
        /// recomputes the enabled state and, for a real key, reloads each field.
        /// </summary>
        private void UpdateKey()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            uint key = adapter.postViewAdapter.GetSelectedDiagKey();
            if (this._key == key) return;

            this._key = key;

            // This can call Data2Dlg, which calls UpdateKey again; that inner call returns at once
            // because _key already matches, so the recursion stops after one level.
            this.UpdateEnabled();

            // With key 0 the fields are not reloaded; in Edit mode UpdateEnabled has already
            // cleared them.
            if (this._key != 0)
            {
                this.UpdateName();
                this.UpdateType();
                this.UpdatePoints();
                this.UpdateCurv();
                this.UpdateDirection();
                this.UpdateDivision();
            }
        }

        private void UpdateMode()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // Maps the adapter's bool to the combo index: true gives 1 (Edit) and false gives 0
            // (Add).
            bool bEditMode = adapter.postViewAdapter.IsDiagEditMode();
            int nSelIdx = (bEditMode == true) ? 1 : 0;

            if (this.cmbMode.SelectedIndex == nSelIdx)
            { return; }

            this.cmbMode.SelectedIndex = nSelIdx;
        }

        private void UpdateName()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            string name = adapter.postViewAdapter.GetDiagName();
            // Skips equal text so that txtName_TextChanged does not send the same name back to the
            // adapter.
            if (this.txtName.Text == name) { return; }

            this.txtName.Text = name;
        }

        private void UpdateType()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            int type = adapter.postViewAdapter.GetDiagType();
            // The adapter's type is used directly as the combo index, so it must be -1, 0 or 1;
            // any other value makes SelectedIndex throw ArgumentOutOfRangeException. A real change
            // fires cmbType_SelectedIndexChanged, which switches the panels.
            if (this.cmbType.SelectedIndex == type) { return; }

            this.cmbType.SelectedIndex = type;
        }

        private void UpdatePoints()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // The same x and z are reused for both points and are overwritten by each by-ref call.
            double x = 0, z = 0;
            adapter.postViewAdapter.GetDiagPoint1(ref x, ref z);
            this.txtPoint1.SetCoordinate(x, z);

            adapter.postViewAdapter.GetDiagPoint2(ref x, ref z);
            this.txtPoint2.SetCoordinate(x, z);
        }

        private void UpdateCurv()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // Stores the curve key in the button's Tag; 0 means no curve is chosen, and
            // UpdateApplicable treats that as not ready for the curve type.
            uint nCurv = adapter.postViewAdapter.GetDiagCurvK();
            this.btnSelectCurv.Tag = nCurv;
        }

        private void UpdateDirection()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            int nDirection = adapter.postViewAdapter.GetDiagDirection();
            if (this.cmbDirection.SelectedIndex == nDirection) { return; }
            this.cmbDirection.SelectedIndex = nDirection;
        }

        private void UpdateDivision()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // The int goes into a decimal Value; anything outside the control's range of 1 to 256
            // throws ArgumentOutOfRangeException.
            int nDivision = adapter.postViewAdapter.GetDiagDivision();
            if (this.txtDivision.Value == nDivision) { return; }
            this.txtDivision.Value = nDivision;
        }

        private void UpdatePreview()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            bool bCheck = adapter.postViewAdapter.GetUseDiagPreview();
            if (this.chkPreView.Checked == bCheck) { return; }
            this.chkPreView.Checked = bCheck;
        }

        /// <summary>
        /// Matches focus and the curve button's look to the adapter's set mode: 0 means idle, 1 and
        /// 2 mean Point 1 or Point 2 has focus, and 3 shows the curve-selecting look. Other values
        /// change only the applicability check.
        /// </summary>
        private void UpdateSetMode()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            int nSetMode = adapter.postViewAdapter.GetDiagSetMode();

            // The Focus calls below raise Leave on a point box that had focus; this flag makes
            // txtFocus_Leave return before it pushes a point or changes the set mode.
            this._ignoreFocusLeave = true;
            if (nSetMode == 0)
            {
                // In mode 0, focus is parked on OK so that neither point box stays in an input
                // state.
                this.btnOK.Focus();

                // A Tag of 0 shows the question image, meaning no curve is held yet; any non-zero
                // key shows the green image with " [1]" added to the text.
                if ((uint)this.btnSelectCurv.Tag == 0)
                {
                    // select curv
                    this.btnSelectCurv.Image = global::GTS2D_post.Properties.Resources.question_16;
                    this.btnSelectCurv.Text = TM._LS("IDS_CMD_SELECT_CURVE");
                }
                else
                {
                    this.btnSelectCurv.Image = global::GTS2D_post.Properties.Resources.ok_green_16;
                    this.btnSelectCurv.Text = TM._LS("IDS_CMD_SELECT_CURVE") + " [1]";
                }

            }
            else if (nSetMode == 1)
            {
                this.txtPoint1.Focus();
            }
            else if (nSetMode == 2)
            {
                this.txtPoint2.Focus();
            }
            else if (nSetMode == 3)
            {
                // Mode 3 puts back the selecting image and the plain text.
                this.btnSelectCurv.Image = global::GTS2D_post.Properties.Resources.selecting_yellow_16;
                this.btnSelectCurv.Text = TM._LS("IDS_CMD_SELECT_CURVE");
            }
            this._ignoreFocusLeave = false;

            this.UpdateApplicable();
        }

        /// <summary>
        /// Inputs are enabled in Add mode, or in Edit mode only when a diagram key is selected. For
        /// example, Edit with _key 0 gives false, and Add with any key gives true. txtName.Enabled
        /// stands in for all the inputs in the early return.
        /// </summary>
        private void UpdateEnabled()
        {
            bool bEnabled = true;

            bEnabled &= cmbMode.SelectedIndex == 0 ||
                (cmbMode.SelectedIndex == 1 && this._key != 0);

            if (this.txtName.Enabled == bEnabled) return;

            this.txtName.Enabled = bEnabled;
            this.cmbType.Enabled = bEnabled;
            this.txtPoint1.Enabled = bEnabled;
            this.txtPoint2.Enabled = bEnabled;
            this.btnResetPoint.Enabled = bEnabled;
            this.btnSelectCurv.Enabled = bEnabled;
            this.cmbDirection.Enabled = bEnabled;
            this.txtDivision.Enabled = bEnabled;
            this.btnReset.Enabled = bEnabled;
            if (bEnabled == true)
            {
                this.btnSelectCurv.Image = global::GTS2D_post.Properties.Resources.selecting_yellow_16;
                // Reloading everything on enable brings back the values that the disabled branch
                // cleared.
                this.Data2Dlg();
            }
            else
            {
                this.btnSelectCurv.Image = global::GTS2D_post.Properties.Resources.selecting_yellow_unchecked_16;
                // These clears happen while the controls are disabled, so their change handlers
                // return at the Enabled guard and nothing empty reaches the adapter.
                this.txtName.Text = string.Empty;
                this.cmbType.SelectedIndex = -1;
                this.txtPoint1.Text = string.Empty;
                this.txtPoint2.Text = string.Empty;
                this.cmbDirection.SelectedIndex = -1;
            }

            this.UpdateApplicable();
        }

        /// <summary>
        /// OK and Apply are enabled only if the adapter says it can commit, the name is enabled and
        /// valid, and the input for the chosen type is ready. With type -1 only the name is
        /// checked. Example: type 1 with Tag 0 gives false.
        /// </summary>
        private void UpdateApplicable()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            bool bApplicable = true;

            bApplicable &= adapter.postViewAdapter.CheckCommitDiag();

            bApplicable &= this.txtName.Enabled == true &&
                this.txtName.IsValidState == true;

            if (this.cmbType.SelectedIndex == 0)
            {
                bApplicable &= this.txtPoint1.Enabled == true &&
                    this.txtPoint1.IsValidState == true;

                bApplicable &= this.txtPoint2.Enabled == true &&
                    this.txtPoint2.IsValidState == true;
            }
            else if (this.cmbType.SelectedIndex == 1)
            {
                bApplicable &= this.btnSelectCurv.Enabled == true &&
                    (uint)this.btnSelectCurv.Tag != 0;
            }

            this.btnOK.Enabled = bApplicable;
            this.btnApply.Enabled = bApplicable;
        }

        /// <summary>
        /// A unit hint reloads the points so they display again. An on-curve hint reads a change
        /// kind from the adapter and sends 1 to mode, 2 to key, 3 to set mode, 4 to points and 5 to
        /// curve; other kinds are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                this.UpdatePoints();
            }

            else if (lHint == gdbAdapter.D_UPDATE._ON_CURV_CHANGED)
            {
                DBAdapter adapter = DBAdapter.GetDocPoint();
                if (adapter.isConnectDB() == false)
                { return; }

                int nType = 0;
                uint nKey = 0;

                adapter.postViewAdapter.GetDiagChange(ref nType, ref nKey);

                switch (nType)
                {
                case 1:
                    this.UpdateMode();
                    break;

                case 2:
                    this.UpdateKey();
                    break;

                case 3:
                    this.UpdateSetMode();
                    break;

                case 4:
                    // Skips a point reload while a point handler is in the middle of its own push.
                    if (this._ignorePointChanged)
                    { break; }

                    this.UpdatePoints();
                    break;

                case 5:
                    this.UpdateCurv();
                    break;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after OnHandleCreated has put the adapter in diagram mode and, if needed,
            // selected _key, so the values read here reflect that state.
            this.Data2Dlg();
        }

        protected override void OnShown(EventArgs e)
        {
            // Sets focus and the button look once the form is visible.
            this.UpdateSetMode();
        }

        /// <summary>
        /// Puts the adapter into diagram mode, switches it to edit mode on a preset key, then
        /// subscribes to notifications. When no database is connected it returns early and never
        /// subscribes.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            adapter.postViewAdapter.SetDiagMode(true);

            if (this._key != 0)
            {
                adapter.postViewAdapter.SetDiagEditMode(true);
                adapter.postViewAdapter.SetSelectedDiagKey(this._key);
            }

            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Leaves diagram mode and unsubscribes, mirroring OnHandleCreated; without a connection
        /// neither happens.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            adapter.postViewAdapter.SetDiagMode(false);

            NotifyCtrl.disconnect(this);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.postViewAdapter.ActivateDiagMode();
        }

        /// <summary>
        /// The adapter's acceptance of the name becomes the box's valid state. A rejected name
        /// shows in the InvalidColor set by the designer, and ValidStateChanged then recalculates
        /// OK and Apply.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (this.txtName.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            this.txtName.IsValidState = adapter.postViewAdapter.SetDiagName(this.txtName.Text);
        }

        private void txtName_ValidStateChanged(object sender, EventArgs e)
        {
            if (this.txtName.Enabled == false)
            { return; }

            this.UpdateApplicable();
        }

        /// <summary>
        /// The Enabled guard keeps this from running if the combo is disabled. Choosing Edit also
        /// moves focus to the main form's post view form; UpdateEnabled then enables or clears the
        /// inputs to match.
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbMode.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            bool bEditMode = false;
            if (this.cmbMode.SelectedIndex == 0)
            { bEditMode = false; }
            else if (this.cmbMode.SelectedIndex == 1)
            { bEditMode = true; }

            adapter.postViewAdapter.SetDiagEditMode(bEditMode);

            if (bEditMode == true)
            {
                adapter.CtrlManager.FormMain.GetPostViewForm().Focus();
            }

            this.UpdateEnabled();
        }

        /// <summary>
        /// If the adapter rejects the type, the panels stay as they were. Type 0 shows the point
        /// panel and type 1 the curve panel; each hidden panel is also disabled.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbType.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            int nType = this.cmbType.SelectedIndex;

            if (adapter.postViewAdapter.SetDiagType(nType) == false) return;

            if (nType == 0) // point
            {
                this.pnlElem.Visible = false;
                this.pnlElem.Enabled = false;
                this.pnlPoint.Enabled = true;
                this.pnlPoint.Visible = true;
            }
            else if (nType == 1) // element
            {
                this.pnlPoint.Visible = false;
                this.pnlPoint.Enabled = false;
                this.pnlElem.Enabled = true;
                this.pnlElem.Visible = true;
            }
        }

        /// <summary>
        /// Pushes the parsed X and Z and uses the adapter's acceptance as the valid state; the flag
        /// stops a type-4 notification from rewriting the box mid-edit.
        /// </summary>
        private void txtPoint1_CoordinateChanged(object sender, EventArgs e)
        {
            if (this.txtPoint1.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            double x = this.txtPoint1.X;
            double z = this.txtPoint1.Z;

            this._ignorePointChanged = true;
            this.txtPoint1.IsValidState = adapter.postViewAdapter.SetDiagPoint1(x, z);
            this._ignorePointChanged = false;

            this.UpdateApplicable();
        }

        private void txtPoint1_ValidStateChanged(object sender, EventArgs e)
        {
            if (this.txtPoint1.Enabled == false)
            { return; }

            this.UpdateApplicable();
        }

        private void txtPoint2_CoordinateChanged(object sender, EventArgs e)
        {
            if (this.txtPoint2.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            double x = this.txtPoint2.X;
            double z = this.txtPoint2.Z;

            this._ignorePointChanged = true;
            this.txtPoint2.IsValidState = adapter.postViewAdapter.SetDiagPoint2(x, z);
            this._ignorePointChanged = false;

            this.UpdateApplicable();
        }

        private void txtPoint2_ValidStateChanged(object sender, EventArgs e)
        {
            if (this.txtPoint2.Enabled == false)
            { return; }

            this.UpdateApplicable();
        }

        /// <summary>
        /// Asks the adapter to reset the points; the boxes show new values only when the adapter
        /// sends a type-4 change.
        /// </summary>
        private void btnResetPoint_Click(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            adapter.postViewAdapter.ResetDiagPoint();
            this.UpdateApplicable();
        }


        /// <summary>
        /// Switches the adapter to set mode 3 for curve picking; the button's look changes later in
        /// UpdateSetMode, when the adapter reports a type-3 change.
        /// </summary>
        private void btnResetCurvID_Click(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            if (adapter.postViewAdapter.ChangeDiagSetMode(3) == false) return;

            this.UpdateApplicable();
        }

        /// <summary>
        /// Entering a point box sets set mode 1 or 2 and highlights the box only if the adapter
        /// accepts it. The curve button is wired here too but matches neither branch.
        /// </summary>
        private void txtFocus_Enter(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            if (this.txtPoint1 == sender)
            {
                if (adapter.postViewAdapter.ChangeDiagSetMode(1) == false) return;
                this.txtPoint1.BackColor = Color.PaleGreen;
            }
            else if (this.txtPoint2 == sender)
            {
                if (adapter.postViewAdapter.ChangeDiagSetMode(2) == false) return;
                this.txtPoint2.BackColor = Color.PaleGreen;
            }
        }

        /// <summary>
        /// The background always resets, even during programmatic focus moves. For Point 1 the
        /// coordinates are pushed again before the set mode returns to 0; for Point 2 only the set
        /// mode returns to 0.
        /// </summary>
        private void txtFocus_Leave(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            if (this.txtPoint1 == sender)
            {
                this.txtPoint1.BackColor = SystemColors.Window;
                if (this._ignoreFocusLeave == true) return;

                double x = this.txtPoint1.X;
                double z = this.txtPoint1.Z;

                this._ignorePointChanged = true;
                this.txtPoint1.IsValidState = adapter.postViewAdapter.SetDiagPoint1(x, z);
                this._ignorePointChanged = false;
                if (adapter.postViewAdapter.ChangeDiagSetMode(0) == false) return;

                this.UpdateApplicable();
            }
            else if (this.txtPoint2 == sender)
            {
                this.txtPoint2.BackColor = SystemColors.Window;
                if (this._ignoreFocusLeave == true) return;

                if (adapter.postViewAdapter.ChangeDiagSetMode(0) == false) return;
                this.UpdateApplicable();
            }
        }

        private void cmbDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDirection.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // Sends the combo index directly as the direction: 0 for "+" and 1 for "-".
            adapter.postViewAdapter.SetDiagDirection(this.cmbDirection.SelectedIndex);
        }

        private void txtDivision_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtDivision.Enabled == false)
            { return; }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // The control limits the value to 1 to 256, so the decimal-to-int cast cannot
            // overflow.
            int nDiv = (int)this.txtDivision.Value;

            adapter.postViewAdapter.SetDiagDivision(nDiv);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // Resets the adapter's preview state, then reloads every control from it.
            adapter.postViewAdapter.ResetDiagPreview();
            this.Data2Dlg();
        }

        private void chkPreView_CheckedChanged(object sender, EventArgs e)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false)
            { return; }

            // There is no Enabled guard, but UpdatePreview assigns only on a real difference, so a
            // reload does not send the same value back.
            adapter.postViewAdapter.SetUseDiagPreview(this.chkPreView.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only after a successful commit.
            if (this.Dlg2Data() == false) return;

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.Dlg2Data() == false) return;

            // After a successful commit, reloads the controls so they show the adapter's state
            // after the commit.
            this.Data2Dlg();
        }

        /// <summary>
        /// Passes F1 help to the main form, but only when connected and the main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB())
            {
                FormMainBase pMainFrame = adapter.CtrlManager.FormMain;
                if (pMainFrame != null)
                {
                    pMainFrame.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
