using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;

namespace GTS2D_post
{
    partial class SeepageResultDlg
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.grpNode = new System.Windows.Forms.GroupBox();
            this.postMouseEdit = new GTS2D_post.PostMouseEdit();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.txtPoint2 = new GTS2D_adp.CoordinateTextBox();
            this.txtPoint1 = new GTS2D_adp.CoordinateTextBox();
            this.lblPoint1 = new System.Windows.Forms.Label();
            this.lblPoint2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCalcType = new MLib.MComboBoxStrNData(this.components);
            this.btnCalcFlowQuantity = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textFlowQuantity = new System.Windows.Forms.TextBox();
            this.unitLableFlowQuantity = new GTS2D_adp.UnitLable(this.components);
            this.cmbAnalysisCase = new MLib.MComboBoxStrNData(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbStageStep = new MLib.MComboBoxStrNData(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnMod = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstFlowQ = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.grpNode.SuspendLayout();
            this.grpPosition.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpNode
            // 
            this.grpNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNode.Controls.Add(this.postMouseEdit);
            this.grpNode.Location = new System.Drawing.Point(12, 90);
            this.grpNode.Name = "grpNode";
            this.grpNode.Size = new System.Drawing.Size(310, 51);
            this.grpNode.TabIndex = 6;
            this.grpNode.TabStop = false;
            this.grpNode.Text = "절 점";
            // 
            // postMouseEdit
            // 
            this.postMouseEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.postMouseEdit.EntityType = GTS2D_adp.PostResultEntityType.Node;
            this.postMouseEdit.InvalidColor = System.Drawing.Color.Red;
            this.postMouseEdit.Location = new System.Drawing.Point(8, 20);
            this.postMouseEdit.MultiSelect = true;
            this.postMouseEdit.Name = "postMouseEdit";
            this.postMouseEdit.Size = new System.Drawing.Size(296, 21);
            this.postMouseEdit.TabIndex = 0;
            // 
            // grpPosition
            // 
            this.grpPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPosition.Controls.Add(this.txtPoint2);
            this.grpPosition.Controls.Add(this.txtPoint1);
            this.grpPosition.Controls.Add(this.lblPoint1);
            this.grpPosition.Controls.Add(this.lblPoint2);
            this.grpPosition.Location = new System.Drawing.Point(12, 90);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.Size = new System.Drawing.Size(310, 79);
            this.grpPosition.TabIndex = 7;
            this.grpPosition.TabStop = false;
            this.grpPosition.Text = "위 치";
            // 
            // txtPoint2
            // 
            this.txtPoint2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoint2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPoint2.InvalidColor = System.Drawing.Color.Red;
            this.txtPoint2.Location = new System.Drawing.Point(118, 47);
            this.txtPoint2.Name = "txtPoint2";
            this.txtPoint2.Size = new System.Drawing.Size(186, 21);
            this.txtPoint2.TabIndex = 3;
            this.txtPoint2.Text = "0, 0";
            this.txtPoint2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPoint2.Leave += new System.EventHandler(this.txtPoint2_Leave);
            this.txtPoint2.Enter += new System.EventHandler(this.txtPoint2_Enter);
            // 
            // txtPoint1
            // 
            this.txtPoint1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPoint1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPoint1.InvalidColor = System.Drawing.Color.Red;
            this.txtPoint1.Location = new System.Drawing.Point(118, 20);
            this.txtPoint1.Name = "txtPoint1";
            this.txtPoint1.Size = new System.Drawing.Size(186, 21);
            this.txtPoint1.TabIndex = 1;
            this.txtPoint1.Text = "0, 0";
            this.txtPoint1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPoint1.Leave += new System.EventHandler(this.txtPoint1_Leave);
            this.txtPoint1.Enter += new System.EventHandler(this.txtPoint1_Enter);
            // 
            // lblPoint1
            // 
            this.lblPoint1.AutoSize = true;
            this.lblPoint1.Location = new System.Drawing.Point(6, 23);
            this.lblPoint1.Name = "lblPoint1";
            this.lblPoint1.Size = new System.Drawing.Size(43, 12);
            this.lblPoint1.TabIndex = 0;
            this.lblPoint1.Text = "Point 1";
            // 
            // lblPoint2
            // 
            this.lblPoint2.AutoSize = true;
            this.lblPoint2.Location = new System.Drawing.Point(6, 50);
            this.lblPoint2.Name = "lblPoint2";
            this.lblPoint2.Size = new System.Drawing.Size(43, 12);
            this.lblPoint2.TabIndex = 2;
            this.lblPoint2.Text = "Point 2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "유량 계산 타입";
            // 
            // cmbCalcType
            // 
            this.cmbCalcType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCalcType.DisplayMember = "strValue";
            this.cmbCalcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalcType.FormattingEnabled = true;
            this.cmbCalcType.IsMeasuring = true;
            this.cmbCalcType.Location = new System.Drawing.Point(130, 64);
            this.cmbCalcType.Name = "cmbCalcType";
            this.cmbCalcType.Size = new System.Drawing.Size(192, 20);
            this.cmbCalcType.TabIndex = 5;
            this.cmbCalcType.ValueMember = "Key";
            this.cmbCalcType.SelectedIndexChanged += new System.EventHandler(this.cmbCalcType_SelectedIndexChanged);
            // 
            // btnCalcFlowQuantity
            // 
            this.btnCalcFlowQuantity.Location = new System.Drawing.Point(174, 381);
            this.btnCalcFlowQuantity.Name = "btnCalcFlowQuantity";
            this.btnCalcFlowQuantity.Size = new System.Drawing.Size(76, 23);
            this.btnCalcFlowQuantity.TabIndex = 3;
            this.btnCalcFlowQuantity.Text = "계 산";
            this.btnCalcFlowQuantity.UseVisualStyleBackColor = true;
            this.btnCalcFlowQuantity.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::GTS2D_post.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 381);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.Location = new System.Drawing.Point(257, 381);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 386);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "(+) 유입 / (-) 유출";
            // 
            // textFlowQuantity
            // 
            this.textFlowQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textFlowQuantity.Location = new System.Drawing.Point(130, 354);
            this.textFlowQuantity.Name = "textFlowQuantity";
            this.textFlowQuantity.ReadOnly = true;
            this.textFlowQuantity.Size = new System.Drawing.Size(120, 21);
            this.textFlowQuantity.TabIndex = 1;
            this.textFlowQuantity.Text = "0.0";
            this.textFlowQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // unitLableFlowQuantity
            // 
            this.unitLableFlowQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unitLableFlowQuantity.AutoSize = true;
            this.unitLableFlowQuantity.Location = new System.Drawing.Point(256, 357);
            this.unitLableFlowQuantity.Name = "unitLableFlowQuantity";
            this.unitLableFlowQuantity.Size = new System.Drawing.Size(45, 12);
            this.unitLableFlowQuantity.TabIndex = 2;
            this.unitLableFlowQuantity.Text = "m3^/hr";
            this.unitLableFlowQuantity.UnitType = 0;
            // 
            // cmbAnalysisCase
            // 
            this.cmbAnalysisCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAnalysisCase.DisplayMember = "strValue";
            this.cmbAnalysisCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalysisCase.FormattingEnabled = true;
            this.cmbAnalysisCase.IsMeasuring = true;
            this.cmbAnalysisCase.Location = new System.Drawing.Point(130, 12);
            this.cmbAnalysisCase.Name = "cmbAnalysisCase";
            this.cmbAnalysisCase.Size = new System.Drawing.Size(192, 20);
            this.cmbAnalysisCase.TabIndex = 1;
            this.cmbAnalysisCase.ValueMember = "Key";
            this.cmbAnalysisCase.SelectedIndexChanged += new System.EventHandler(this.cmbAnalysisCase_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "단계 / 스텝";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "해석 케이스";
            // 
            // cmbStageStep
            // 
            this.cmbStageStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStageStep.DisplayMember = "strValue";
            this.cmbStageStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStageStep.FormattingEnabled = true;
            this.cmbStageStep.IsMeasuring = true;
            this.cmbStageStep.Location = new System.Drawing.Point(130, 38);
            this.cmbStageStep.Name = "cmbStageStep";
            this.cmbStageStep.Size = new System.Drawing.Size(192, 20);
            this.cmbStageStep.TabIndex = 3;
            this.cmbStageStep.ValueMember = "Key";
            this.cmbStageStep.SelectedIndexChanged += new System.EventHandler(this.cmbStageStep_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblName);
            this.groupBox3.Controls.Add(this.txtName);
            this.groupBox3.Controls.Add(this.btnDel);
            this.groupBox3.Controls.Add(this.btnMod);
            this.groupBox3.Controls.Add(this.btnAdd);
            this.groupBox3.Controls.Add(this.lstFlowQ);
            this.groupBox3.Location = new System.Drawing.Point(12, 175);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 173);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "정의 리스트";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(118, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(186, 21);
            this.txtName.TabIndex = 13;
            this.txtName.Text = "이름";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(228, 105);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(76, 23);
            this.btnDel.TabIndex = 7;
            this.btnDel.Text = "삭제";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnMod
            // 
            this.btnMod.Location = new System.Drawing.Point(228, 76);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(76, 23);
            this.btnMod.TabIndex = 6;
            this.btnMod.Text = "수정";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(228, 47);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstFlowQ
            // 
            this.lstFlowQ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFlowQ.FullRowSelect = true;
            this.lstFlowQ.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            this.lstFlowQ.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.lstFlowQ.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFlowQ.HideSelection = false;
            this.lstFlowQ.LabelWrap = false;
            this.lstFlowQ.Location = new System.Drawing.Point(8, 47);
            this.lstFlowQ.MultiSelect = false;
            this.lstFlowQ.Name = "lstFlowQ";
            this.lstFlowQ.ShowGroups = false;
            this.lstFlowQ.ShowItemToolTips = true;
            this.lstFlowQ.Size = new System.Drawing.Size(214, 117);
            this.lstFlowQ.TabIndex = 4;
            this.lstFlowQ.UseCompatibleStateImageBehavior = false;
            this.lstFlowQ.View = System.Windows.Forms.View.Details;
            this.lstFlowQ.Click += new System.EventHandler(this.lstFlowQ_Click);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 190;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 357);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "유 량";
            // 
            // SeepageResultDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 413);
            this.Controls.Add(this.textFlowQuantity);
            this.Controls.Add(this.btnCalcFlowQuantity);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.unitLableFlowQuantity);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grpNode);
            this.Controls.Add(this.cmbAnalysisCase);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbCalcType);
            this.Controls.Add(this.cmbStageStep);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Name = "SeepageResultDlg";
            this.NDlgType = MLib.MFormBaseType.Modeless;
            this.Text = "유 량";
            this.Load += new System.EventHandler(this.SeepageResultDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SeepageResultDlg_Closed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpNode.ResumeLayout(false);
            this.grpNode.PerformLayout();
            this.grpPosition.ResumeLayout(false);
            this.grpPosition.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MLib.MComboBoxStrNData cmbAnalysisCase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpNode;
        private PostMouseEdit postMouseEdit;
        private System.Windows.Forms.Button btnCalcFlowQuantity;
        private System.Windows.Forms.TextBox textFlowQuantity;
        private GTS2D_adp.UnitLable unitLableFlowQuantity;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClose;
        private MLib.MComboBoxStrNData cmbStageStep;
        private System.Windows.Forms.Label label5;
        private MLib.MComboBoxStrNData cmbCalcType;

        #region Flow Quantity list
        private ListView lstFlowQ;
        private System.Windows.Forms.Label label3;
        #endregion
        private GroupBox grpPosition;
        private ColumnHeader columnHeader;
        private CoordinateTextBox txtPoint2;
        private CoordinateTextBox txtPoint1;
        private Label lblPoint1;
        private Label lblPoint2;
        private GroupBox groupBox3;
        private Button btnDel;
        private Button btnMod;
        private Button btnAdd;
        private Label lblName;
        private TextBox txtName;
    }
}
