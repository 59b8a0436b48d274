/*
 * A Windows Forms dialog that builds a result-calculation request and passes it to the post
 * adapter. The user narrows a choice through four chained combo boxes (POsif, then PLsif, then
 * PVtif group, then PVtif), adds that choice to a symbol list, and writes an expression over the
 * symbols in an IntelliSense text box by typing, double-clicking or dragging. Each combo's
 * SelectedIndexChanged pushes its selected key into the next combo, so selections flow downward.
 * The symbol list's ListChanged event re-syncs the combos, the Group checkbox and the expression
 * keywords with the list's mode, result group and result type. OK and Apply both go through
 * Dlg2Data, and only OK closes the dialog, and only when Dlg2Data returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    /// <summary>
    /// The dialog keeps no model of its own: Dlg2Data reads every value straight from the controls
    /// when OK or Apply is pressed.
    /// </summary>
    public class ResultCalculationDlg : SFormBase
    {
        /// <summary>
        /// Owns the adapter combo boxes, which are constructed with it, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region UI
        private Label lblCreateSet;
        private ResultSetComboBox cmbCreateSet;

        private GroupBox grpUseSet;
        private Label lblPOsif;
        private Label lblPVtifGroup;
        private Label lblPLsif;
        private Label lblPVtif;

        private GroupBox grpExpression;
        private Button btnDelAll;
        private Button btnDel;
        private Button btnAdd;
        private Button btnOK;
        private Button btnCancel;
        private Button btnApply;

        private Label lblExpression;

        private SymbolListView lstSymbol;
        private PLsifComboBox cmbPLsif;
        private POsifComboBox cmbPOsif;
        private PVtifComboBox cmbPVtif;
        private PVtifGroupComboBox cmbPVtifGroup;
        private IntelliSenseTextBox txtExpression;
        private Label lblDescription;
        private Label lblDescriptionEx;
        private System.Windows.Forms.TextBox txtDescription;
        /// <summary>
        /// The user can toggle this only while the symbol list is in None mode; otherwise
        /// lstSymbol_ListChanged sets it to mirror the list's mode.
        /// </summary>
        private CheckBox chkGroup;
        /// <summary>
        /// Hidden by the constructor; if it were checked, Dlg2Data would return false without
        /// sending anything.
        /// </summary>
        private CheckBox chkAllStep;
        #endregion

        #region InitializeComponent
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCreateSet = new System.Windows.Forms.Label();
            this.grpUseSet = new System.Windows.Forms.GroupBox();
            this.cmbPVtif = new GTS2D_adp.PVtifComboBox(this.components);
            this.cmbPVtifGroup = new GTS2D_adp.PVtifGroupComboBox(this.components);
            this.cmbPLsif = new GTS2D_adp.PLsifComboBox(this.components);
            this.cmbPOsif = new GTS2D_adp.POsifComboBox(this.components);
            this.lblPVtif = new System.Windows.Forms.Label();
            this.lblPVtifGroup = new System.Windows.Forms.Label();
            this.lblPLsif = new System.Windows.Forms.Label();
            this.lblPOsif = new System.Windows.Forms.Label();
            this.grpExpression = new System.Windows.Forms.GroupBox();
            this.lblDescriptionEx = new System.Windows.Forms.Label();
            this.txtExpression = new GTS2D_adp.IntelliSenseTextBox();
            this.lstSymbol = new GTS2D_post.SymbolListView();
            this.lblExpression = new System.Windows.Forms.Label();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.chkGroup = new System.Windows.Forms.CheckBox();
            this.chkAllStep = new System.Windows.Forms.CheckBox();
            this.cmbCreateSet = new GTS2D_adp.ResultSetComboBox(this.components);
            this.grpUseSet.SuspendLayout();
            this.grpExpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCreateSet
            // 
            this.lblCreateSet.AutoSize = true;
            this.lblCreateSet.Location = new System.Drawing.Point(12, 15);
            this.lblCreateSet.Name = "lblCreateSet";
            this.lblCreateSet.Size = new System.Drawing.Size(69, 12);
            this.lblCreateSet.TabIndex = 0;
            this.lblCreateSet.Text = "생성할 세트";
            // 
            // grpUseSet
            // 
            this.grpUseSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grpUseSet.Controls.Add(this.cmbPVtif);
            this.grpUseSet.Controls.Add(this.cmbPVtifGroup);
            this.grpUseSet.Controls.Add(this.cmbPLsif);
            this.grpUseSet.Controls.Add(this.cmbPOsif);
            this.grpUseSet.Controls.Add(this.lblPVtif);
            this.grpUseSet.Controls.Add(this.lblPVtifGroup);
            this.grpUseSet.Controls.Add(this.lblPLsif);
            this.grpUseSet.Controls.Add(this.lblPOsif);
            this.grpUseSet.Location = new System.Drawing.Point(12, 38);
            this.grpUseSet.Name = "grpUseSet";
            this.grpUseSet.Size = new System.Drawing.Size(323, 129);
            this.grpUseSet.TabIndex = 2;
            this.grpUseSet.TabStop = false;
            this.grpUseSet.Text = "사용할 세트";
            // 
            // cmbPVtif
            // 
            this.cmbPVtif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbPVtif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPVtif.FormattingEnabled = true;
            this.cmbPVtif.GroupMode = false;
            this.cmbPVtif.HasNone = true;
            this.cmbPVtif.IntegralHeight = false;
            this.cmbPVtif.IsMeasuring = true;
            this.cmbPVtif.Location = new System.Drawing.Point(110, 98);
            this.cmbPVtif.MaxDropDownItems = 24;
            this.cmbPVtif.Name = "cmbPVtif";
            this.cmbPVtif.PLsifK = ((uint)(0u));
            this.cmbPVtif.ResultGroup = ((uint)(0u));
            this.cmbPVtif.ResultType = GTS2D_adp.PostResultEntityType.Node;
            this.cmbPVtif.Size = new System.Drawing.Size(207, 20);
            this.cmbPVtif.TabIndex = 7;
            this.cmbPVtif.SelectedIndexChanged += new System.EventHandler(this.cmbPVtif_SelectedIndexChanged);
            // 
            // cmbPVtifGroup
            // 
            this.cmbPVtifGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbPVtifGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPVtifGroup.FormattingEnabled = true;
            this.cmbPVtifGroup.HasAll = true;
            this.cmbPVtifGroup.IsMeasuring = true;
            this.cmbPVtifGroup.Location = new System.Drawing.Point(110, 72);
            this.cmbPVtifGroup.Name = "cmbPVtifGroup";
            this.cmbPVtifGroup.PLsifK = ((uint)(0u));
            this.cmbPVtifGroup.ResultGroup = ((uint)(0u));
            this.cmbPVtifGroup.ResultType = GTS2D_adp.PostResultEntityType.Node;
            this.cmbPVtifGroup.Size = new System.Drawing.Size(207, 20);
            this.cmbPVtifGroup.TabIndex = 6;
            this.cmbPVtifGroup.SelectedIndexChanged += new System.EventHandler(this.cmbPVtifGroup_SelectedIndexChanged);
            // 
            // cmbPLsif
            // 
            this.cmbPLsif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbPLsif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPLsif.FormattingEnabled = true;
            this.cmbPLsif.IsMeasuring = true;
            this.cmbPLsif.Location = new System.Drawing.Point(110, 46);
            this.cmbPLsif.Name = "cmbPLsif";
            this.cmbPLsif.POsifK = ((uint)(0u));
            this.cmbPLsif.Size = new System.Drawing.Size(207, 20);
            this.cmbPLsif.TabIndex = 5;
            this.cmbPLsif.SelectedIndexChanged += new System.EventHandler(this.cmbPLsif_SelectedIndexChanged);
            // 
            // cmbPOsif
            // 
            this.cmbPOsif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbPOsif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOsif.FormattingEnabled = true;
            this.cmbPOsif.IsMeasuring = true;
            this.cmbPOsif.Location = new System.Drawing.Point(110, 20);
            this.cmbPOsif.Name = "cmbPOsif";
            this.cmbPOsif.Size = new System.Drawing.Size(207, 20);
            this.cmbPOsif.TabIndex = 4;
            this.cmbPOsif.SelectedIndexChanged += new System.EventHandler(this.cmbPOsif_SelectedIndexChanged);
            // 
            // lblPVtif
            // 
            this.lblPVtif.AutoSize = true;
            this.lblPVtif.Location = new System.Drawing.Point(6, 101);
            this.lblPVtif.Name = "lblPVtif";
            this.lblPVtif.Size = new System.Drawing.Size(41, 12);
            this.lblPVtif.TabIndex = 3;
            this.lblPVtif.Text = "데이터";
            // 
            // lblPVtifGroup
            // 
            this.lblPVtifGroup.AutoSize = true;
            this.lblPVtifGroup.Location = new System.Drawing.Point(6, 75);
            this.lblPVtifGroup.Name = "lblPVtifGroup";
            this.lblPVtifGroup.Size = new System.Drawing.Size(69, 12);
            this.lblPVtifGroup.TabIndex = 2;
            this.lblPVtifGroup.Text = "데이터 그룹";
            // 
            // lblPLsif
            // 
            this.lblPLsif.AutoSize = true;
            this.lblPLsif.Location = new System.Drawing.Point(6, 49);
            this.lblPLsif.Name = "lblPLsif";
            this.lblPLsif.Size = new System.Drawing.Size(29, 12);
            this.lblPLsif.TabIndex = 1;
            this.lblPLsif.Text = "스텝";
            // 
            // lblPOsif
            // 
            this.lblPOsif.AutoSize = true;
            this.lblPOsif.Location = new System.Drawing.Point(6, 23);
            this.lblPOsif.Name = "lblPOsif";
            this.lblPOsif.Size = new System.Drawing.Size(53, 12);
            this.lblPOsif.TabIndex = 0;
            this.lblPOsif.Text = "해석세트";
            // 
            // grpExpression
            // 
            this.grpExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grpExpression.Controls.Add(this.lblDescriptionEx);
            this.grpExpression.Controls.Add(this.txtExpression);
            this.grpExpression.Controls.Add(this.lstSymbol);
            this.grpExpression.Controls.Add(this.lblExpression);
            this.grpExpression.Controls.Add(this.btnDelAll);
            this.grpExpression.Controls.Add(this.btnDel);
            this.grpExpression.Controls.Add(this.btnAdd);
            this.grpExpression.Location = new System.Drawing.Point(12, 173);
            this.grpExpression.Name = "grpExpression";
            this.grpExpression.Size = new System.Drawing.Size(323, 280);
            this.grpExpression.TabIndex = 3;
            this.grpExpression.TabStop = false;
            this.grpExpression.Text = "수식정보";
            // 
            // lblDescriptionEx
            // 
            this.lblDescriptionEx.Location = new System.Drawing.Point(6, 196);
            this.lblDescriptionEx.Name = "lblDescriptionEx";
            this.lblDescriptionEx.Size = new System.Drawing.Size(311, 81);
            this.lblDescriptionEx.TabIndex = 8;
            this.lblDescriptionEx.Text = "예) 어쩌고 저쩌고... 트리에서 드래깅해도 된다~ ";
            // 
            // txtExpression
            // 
            this.txtExpression.AllowDrop = true;
            this.txtExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpression.Location = new System.Drawing.Point(75, 163);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new System.Drawing.Size(242, 21);
            this.txtExpression.TabIndex = 7;
            this.txtExpression.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpression.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtExpression_DragDrop);
            this.txtExpression.DragOver += new System.Windows.Forms.DragEventHandler(this.txtExpression_DragOver);
            // 
            // lstSymbol
            // 
            this.lstSymbol.AllowDrop = true;
            this.lstSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lstSymbol.FullRowSelect = true;
            this.lstSymbol.Location = new System.Drawing.Point(6, 49);
            this.lstSymbol.MultiSelect = false;
            this.lstSymbol.Name = "lstSymbol";
            this.lstSymbol.Size = new System.Drawing.Size(311, 97);
            this.lstSymbol.TabIndex = 6;
            this.lstSymbol.UseCompatibleStateImageBehavior = false;
            this.lstSymbol.View = System.Windows.Forms.View.Details;
            this.lstSymbol.ListChanged += new GTS2D_post.SymbolListView.ListChangedEventHandler(this.lstSymbol_ListChanged);
            this.lstSymbol.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSymbol_MouseDoubleClick);
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Location = new System.Drawing.Point(6, 166);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Size = new System.Drawing.Size(29, 12);
            this.lblExpression.TabIndex = 4;
            this.lblExpression.Text = "수식";
            // 
            // btnDelAll
            // 
            this.btnDelAll.Location = new System.Drawing.Point(168, 20);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(75, 23);
            this.btnDelAll.TabIndex = 2;
            this.btnDelAll.Text = "Del All ";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(87, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(128, 523);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(199, 523);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(270, 523);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(65, 23);
            this.btnApply.TabIndex = 16;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 462);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(29, 12);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "설명";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(87, 459);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(248, 21);
            this.txtDescription.TabIndex = 17;
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.Location = new System.Drawing.Point(14, 486);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(58, 16);
            this.chkGroup.TabIndex = 18;
            this.chkGroup.Text = "Group";
            this.chkGroup.UseVisualStyleBackColor = true;
            this.chkGroup.CheckedChanged += new System.EventHandler(this.chkGroup_CheckedChanged);
            // 
            // chkAllStep
            // 
            this.chkAllStep.AutoSize = true;
            this.chkAllStep.Location = new System.Drawing.Point(87, 486);
            this.chkAllStep.Name = "chkAllStep";
            this.chkAllStep.Size = new System.Drawing.Size(67, 16);
            this.chkAllStep.TabIndex = 19;
            this.chkAllStep.Text = "All Step";
            this.chkAllStep.UseVisualStyleBackColor = true;
            // 
            // cmbCreateSet
            // 
            this.cmbCreateSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCreateSet.FormattingEnabled = true;
            this.cmbCreateSet.Location = new System.Drawing.Point(122, 12);
            this.cmbCreateSet.Name = "cmbCreateSet";
            this.cmbCreateSet.Size = new System.Drawing.Size(214, 20);
            this.cmbCreateSet.TabIndex = 1;
            // 
            // ResultCalculationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 558);
            this.Controls.Add(this.chkAllStep);
            this.Controls.Add(this.chkGroup);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpExpression);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpUseSet);
            this.Controls.Add(this.cmbCreateSet);
            this.Controls.Add(this.lblCreateSet);
            this.Name = "ResultCalculationDlg";
            this.Text = "ResultCalculation";
            this.grpUseSet.ResumeLayout(false);
            this.grpUseSet.PerformLayout();
            this.grpExpression.ResumeLayout(false);
            this.grpExpression.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #region Initialize

        /// <summary>
        /// Chains to the keyed constructor with key 0.
        /// </summary>
        public ResultCalculationDlg() 
            : this(0)
        { }

        public ResultCalculationDlg(uint key)
        {
            // Must run before ApplyLanguage and the setup below, because those calls write to
            // controls that InitializeComponent creates.
            this.InitializeComponent();
            this.ApplyLanguage();

            // The CustomMesh result group is banned in both data combos and in the symbol list, so
            // it can be neither picked nor added as a symbol.
            cmbPVtifGroup.BannedResultGroupList.Add(UPFResultGroup.UPFResultGroup_CustomMesh);
            cmbPVtif.BannedResultGroupList.Add(UPFResultGroup.UPFResultGroup_CustomMesh);
            lstSymbol.BannedResultGroupList.Add(UPFResultGroup.UPFResultGroup_CustomMesh);

            chkAllStep.Visible = false;

            this.txtExpression.AllowDrop = true;

            this.InitExpressionTextBox();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized strings looked up by key through
        /// TM._LS; the symbol list localizes its own texts through its own ApplyLanguage.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblCreateSet.Text = TM._LS("IDS_POST_RESC_CREATE_SET");
            this.grpUseSet.Text = TM._LS("IDS_POST_RESC_USE_SET");
            this.lblPOsif.Text = TM._LS("IDS_POST_RESC_ACAS");
            this.lblPLsif.Text = TM._LS("IDS_STEP_E");
            this.lblPVtifGroup.Text = TM._LS("IDS_POST_RESC_DATA_GROUP");
            this.lblPVtif.Text = TM._LS("IDS_DATA");
            this.grpExpression.Text = TM._LS("IDS_POST_RESC_EXPRESSION_INFO");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnDel.Text = TM._LS("IDS_DEL");
            this.btnDelAll.Text = TM._LS("IDS_SWX_COMM_DELETE_ALL");

            this.lstSymbol.ApplyLanguage();

            this.lblExpression.Text = TM._LS("IDS_POST_RESC_EXPRESSION");
            this.lblDescriptionEx.Text = TM._LS("IDS_POST_RESC_USAGE");
            this.lblDescription.Text = TM._LS("IDS_DESCRIPTION");
            this.chkGroup.Text = TM._LS("IDS_POST_RESC_GROUP");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnCancel.Text = TM._LS("IDS_CANCEL");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.Text = TM._LS("IDS_POST_RESC");
        }

        #endregion

        #region Expression

        /// <summary>
        /// Registers the function names offered by the expression box. Each is added with a third
        /// argument of 1, while symbol keywords use 2 and the sum keyword uses 3, both built in
        /// lstSymbol_ListChanged.
        /// </summary>
        private void InitExpressionTextBox()
        {
            List<KeyWord> lstKeyWord = new List<KeyWord>();
            lstKeyWord.Add(new FunctionKeyWord("SQRT", "Square Root", 1));
            lstKeyWord.Add(new FunctionKeyWord("SIN", "Sine", 1));
            lstKeyWord.Add(new FunctionKeyWord("COS", "Cosine", 1));
            lstKeyWord.Add(new FunctionKeyWord("TAN", "Tangent", 1));
            lstKeyWord.Add(new FunctionKeyWord("ASIN", "Arc Sine", 1));
            lstKeyWord.Add(new FunctionKeyWord("ACOS", "Arc Cosine", 1));
            lstKeyWord.Add(new FunctionKeyWord("ATAN", "Arc Tangent", 1));
            lstKeyWord.Add(new FunctionKeyWord("SINH", "Hyperbolic Sine", 1));
            lstKeyWord.Add(new FunctionKeyWord("COSH", "Hyperbolic Cosine", 1));
            lstKeyWord.Add(new FunctionKeyWord("TANH", "Hyperbolic Tangent", 1));
            lstKeyWord.Add(new FunctionKeyWord("LN", "Natural Logarithm", 1));
            lstKeyWord.Add(new FunctionKeyWord("LOG", "Common Logarithm", 1));
            lstKeyWord.Add(new FunctionKeyWord("ABS", "Absolute", 1));

            this.txtExpression.AddKeyWords(lstKeyWord);

            // The opening square bracket is not registered as a separator, while every symbol
            // keyword added later begins with it.
            this.txtExpression.AddSeparator('(');
            this.txtExpression.AddSeparator(')');
            this.txtExpression.AddSeparator(']');
            this.txtExpression.AddSeparator('+');
            this.txtExpression.AddSeparator('-');
            this.txtExpression.AddSeparator('*');
            this.txtExpression.AddSeparator('/');
            this.txtExpression.AddSeparator('^');
        }

        #endregion

        #region FormUtil Member

        /// <summary>
        /// Returns false at once if no DB connection exists. Otherwise it copies the target set,
        /// expression, description, group flag and the list's result group into a RESC_ITEM_CS. In
        /// Single or Group mode it also adds each symbol with its key to dicSymbol before calling
        /// MakeResultCalculation; in None mode it sends the item with no symbols. With All Step
        /// checked, or in any other mode, it returns false. The return value decides whether OK
        /// closes the dialog.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
                return false;

            RESC_ITEM_CS stResultCalculation = new RESC_ITEM_CS();

            stResultCalculation.strCreateSet = this.cmbCreateSet.Text;
            stResultCalculation.strExpression = this.txtExpression.Text;
            stResultCalculation.strDescription = this.txtDescription.Text;
            stResultCalculation.isGroup = this.chkGroup.Checked;
            stResultCalculation.nResultGroup = lstSymbol.ResultGroup;

            if (chkAllStep.Checked)
            {
                return false;
            }
            else
            {
                if (lstSymbol.Mode == SymbolListView.GroupMode.Single ||
                    lstSymbol.Mode == SymbolListView.GroupMode.Group)
                {
                    foreach (string s in lstSymbol.Symbols)
                        stResultCalculation.dicSymbol.Add(s, lstSymbol.GetSymbolKey(s));

                    return adapter.postAdapter.MakeResultCalculation(stResultCalculation);
                }
                else if (lstSymbol.Mode == SymbolListView.GroupMode.None)
                {
                    return adapter.postAdapter.MakeResultCalculation(stResultCalculation);
                }
            }

            return false;
        }

        public void SetEditMode(bool bEditMode)
        { 
        }

        public void SetSelectedKey(uint key)
        {
        }

        #endregion

        #region UI Control Event Handler

        /// <summary>
        /// Replaces the current selection with "[name]" and puts the caret right after it. For
        /// example, with text "A+" and the caret at 2 with no selection, item S1 gives "A+[S1]" and
        /// the caret moves to 2 + 4 = 6. The start position is saved first because assigning Text
        /// resets the selection.
        /// </summary>
        private void AddSymbolToExpression(ListViewItem item)
        {
            int nScrollPos = txtExpression.SelectionStart;
            string symbol = string.Format("[{0}]", item.Name);

            string strExpression = this.txtExpression.Text;
            strExpression = strExpression.Remove(txtExpression.SelectionStart, txtExpression.SelectionLength);
            strExpression = strExpression.Insert(txtExpression.SelectionStart, symbol);
            this.txtExpression.Text = strExpression;

            txtExpression.SelectionStart = nScrollPos + symbol.Length;
        }

        /// <summary>
        /// BeginUpdate/EndUpdate surround the key change so the step combo repaints once after it
        /// reloads for the new POsif key.
        /// </summary>
        private void cmbPOsif_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbPLsif.BeginUpdate();
            {
                this.cmbPLsif.POsifK = this.cmbPOsif.GetCurSelKey();
            }
            this.cmbPLsif.EndUpdate();
        }

        /// <summary>
        /// Both the group combo and the data combo are filtered by the same selected step key.
        /// </summary>
        private void cmbPLsif_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbPVtifGroup.BeginUpdate();
            this.cmbPVtif.BeginUpdate();

            this.cmbPVtifGroup.PLsifK = this.cmbPLsif.GetCurSelKey();
            this.cmbPVtif.PLsifK = this.cmbPLsif.GetCurSelKey();

            this.cmbPVtifGroup.EndUpdate();
            this.cmbPVtif.EndUpdate();
        }

        /// <summary>
        /// Narrows the data combo to the result group chosen in the group combo.
        /// </summary>
        private void cmbPVtifGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbPVtif.BeginUpdate();
            {
                this.cmbPVtif.ResultGroup = this.cmbPVtifGroup.GetCurSelKey();
            }
            this.cmbPVtif.EndUpdate();
        }

        private void cmbPVtif_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A data key above 0 adds that single PVtif as a symbol. A key of 0 instead adds the whole
        /// selected group for the selected step.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            uint nPVtifK = cmbPVtif.GetCurSelKey();
            if (nPVtifK > 0)
            {
                this.lstSymbol.AddPVtif(nPVtifK);
            }
            else
            {
                uint nPLsifK = cmbPLsif.GetCurSelKey();
                uint nPVtifGroupK = cmbPVtifGroup.GetCurSelKey();

                this.lstSymbol.AddPVtifGroup(nPLsifK, nPVtifGroupK);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            lstSymbol.DelSelectedSymbols();
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            lstSymbol.DelAllSymbols();
        }

        /// <summary>
        /// Central sync point after any symbol-list change. The "all" entry in the group combo is
        /// offered in None and Single modes, the "none" entry in the data combo in None and Group
        /// modes, and the data combo is in group mode only in Group mode. Both combos are also
        /// limited to the list's result group and result type, so only compatible data can be added
        /// next.
        /// </summary>
        private void lstSymbol_ListChanged(object sender, EventArgs e)
        {
            cmbPVtifGroup.BeginUpdate();
            cmbPVtif.BeginUpdate();

            this.cmbPVtifGroup.HasAll = lstSymbol.Mode == SymbolListView.GroupMode.None ||
                                        lstSymbol.Mode == SymbolListView.GroupMode.Single;
            this.cmbPVtif.HasNone = lstSymbol.Mode == SymbolListView.GroupMode.None ||
                                    lstSymbol.Mode == SymbolListView.GroupMode.Group;
            this.cmbPVtif.GroupMode = lstSymbol.Mode == SymbolListView.GroupMode.Group;
            this.cmbPVtifGroup.ResultGroup = lstSymbol.ResultGroup;
            this.cmbPVtif.ResultGroup = lstSymbol.ResultGroup;
            this.cmbPVtifGroup.ResultType = lstSymbol.ResultType;
            this.cmbPVtif.ResultType = lstSymbol.ResultType;

            cmbPVtifGroup.EndUpdate();
            cmbPVtif.EndUpdate();

            // Group can be toggled only in None mode. When enabled, unchecking fires
            // CheckedChanged, and if it was already unchecked the handler is called directly;
            // either way the combos are reset to the non-group state. When disabled, the checkbox
            // mirrors Group mode, and the handler exits early, so the combo settings above stay in
            // force.
            chkGroup.Enabled = lstSymbol.Mode == SymbolListView.GroupMode.None;
            if (chkGroup.Enabled)
            {
                if (chkGroup.Checked)
                    chkGroup.Checked = false;
                else
                    this.chkGroup_CheckedChanged(null, null);
            }
            else
            {
                chkGroup.Checked = lstSymbol.Mode == SymbolListView.GroupMode.Group;
            }

            // update keywordlist
            this.txtExpression.DelKeyWords_StartsWith("[");

            // Old symbol keywords are the ones starting with "[", which were removed just above,
            // so the keyword list is rebuilt from scratch with one keyword per current item.
            List<KeyWord> keyList = new List<KeyWord>();
            foreach (ListViewItem item in lstSymbol.Items)
                keyList.Add(new KeyWord(string.Format("[{0}]", item.Name), item.Text, 2));

            // With two or more items, a ready-made sum is offered as a keyword; items A, B and C
            // give "[A]+[B]+[C]".
            if (lstSymbol.Items.Count >= 2)
            {
                StringBuilder sb = new StringBuilder();
                int nCount = 0;
                foreach (ListViewItem item in lstSymbol.Items)
                {
                    if (nCount != 0)
                        sb.Append("+");

                    sb.Append(string.Format("[{0}]", item.Name));
                    ++nCount;
                }
                keyList.Add(new KeyWord(sb.ToString(), "Sum", 3));
            }

            this.txtExpression.AddKeyWords(keyList);
        }

        /// <summary>
        /// Only a left double-click inserts; with MultiSelect off, at most one item is selected.
        /// </summary>
        private void lstSymbol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (ListViewItem item in lstSymbol.SelectedItems)
                    AddSymbolToExpression(item);

                txtExpression.Focus(); // let focus
            }
        }

        private void txtExpression_DragDrop(object sender, DragEventArgs e)
        {
            // PublicOnDragDrop yields the dragged item, or null when the drop carries none, in
            // which case nothing is inserted.
            ListViewItem item = lstSymbol.PublicOnDragDrop(e);
            if (item != null)
            {
                AddSymbolToExpression(item);
                txtExpression.Focus();
            }
        }

        /// <summary>
        /// While a valid item is dragged over the box, the caret follows the mouse so
        /// AddSymbolToExpression inserts at that point. Within 3 pixels of the right client edge or
        /// beyond it, the caret goes to the end of the text instead.
        /// </summary>
        private void txtExpression_DragOver(object sender, DragEventArgs e)
        {
            if (lstSymbol.PublicOnDragOver(e))
            {
                Point p = txtExpression.PointToClient(Control.MousePosition);

                int index = txtExpression.Text.Length;
                if (p.X < txtExpression.ClientSize.Width - 3)
                {
                    index = txtExpression.GetCharIndexFromPosition(p);
                }

                txtExpression.SelectionStart = index;
                txtExpression.SelectionLength = 0;
                txtExpression.Focus(); // let focus
            }
        }

        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
            // The early return keeps the programmatic Checked changes made in
            // lstSymbol_ListChanged from overriding the combo settings derived from the list's
            // mode.
            if (!chkGroup.Enabled)
                return;

            cmbPVtifGroup.BeginUpdate();
            cmbPVtif.BeginUpdate();

            // Checked means the data combo works in group mode and the group combo drops its "all"
            // entry; unchecked restores both.
            if (chkGroup.Checked)
            {
                cmbPVtifGroup.HasAll = false;
                cmbPVtif.GroupMode = true;
            }
            else
            {
                cmbPVtifGroup.HasAll = true;
                cmbPVtif.GroupMode = false;                
            }

            cmbPVtifGroup.EndUpdate();
            cmbPVtif.EndUpdate();
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when Dlg2Data fails, so the user can correct the input.
            if (this.Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Sends the same request as OK but ignores the result and leaves the dialog open for
        /// further calculations.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.Dlg2Data();
        }
    }
}
