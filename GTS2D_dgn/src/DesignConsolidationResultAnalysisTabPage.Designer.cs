namespace GTS2D_dgn
{
	partial class DesignConsolidationResultAnalysisTabPage
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpConsolidationCheck = new System.Windows.Forms.GroupBox();
			this.lstCheckConsolidation = new System.Windows.Forms.ListView();
			this.btnDeleteChkConsolidation = new System.Windows.Forms.Button();
			this.btnAddChkConSolidation = new System.Windows.Forms.Button();
			this.txtCheckConsolidation = new System.Windows.Forms.TextBox();
			this.grpPeriodCheck = new System.Windows.Forms.GroupBox();
			this.lstCheckPeriod = new System.Windows.Forms.ListView();
			this.txtCheckPeriod = new System.Windows.Forms.TextBox();
			this.btnDeleteChkPeriod = new System.Windows.Forms.Button();
			this.btnAddChkPeriod = new System.Windows.Forms.Button();
			this.grpOutputResult = new System.Windows.Forms.GroupBox();
			this.ulblMeasureY = new GTS2D_adp.UnitLable(this.components);
			this.utxtMeasureY = new GTS2D_adp.UnitText(this.components);
			this.cmbTargetY = new MLib.MComboBoxStrNData(this.components);
			this.chkTargetY = new System.Windows.Forms.CheckBox();
			this.btnModifyResult = new System.Windows.Forms.Button();
			this.btnDeleteResult = new System.Windows.Forms.Button();
			this.btnAddResult = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstResult = new System.Windows.Forms.ListView();
			this.columnHCheck = new System.Windows.Forms.ColumnHeader();
			this.columnHName = new System.Windows.Forms.ColumnHeader();
			this.ulblMeasureX = new GTS2D_adp.UnitLable(this.components);
			this.utxtMeasureX = new GTS2D_adp.UnitText(this.components);
			this.cmbTargetX = new MLib.MComboBoxStrNData(this.components);
			this.chkTargetX = new System.Windows.Forms.CheckBox();
			this.cmbExample = new MLib.MComboBoxStrNData(this.components);
			this.cmbYAxis = new MLib.MComboBoxStrNData(this.components);
			this.cmbXAxis = new MLib.MComboBoxStrNData(this.components);
			this.lblExample = new System.Windows.Forms.Label();
			this.lblYAxis = new System.Windows.Forms.Label();
			this.lblXAxis = new System.Windows.Forms.Label();
			this.grpConsolidationCheck.SuspendLayout();
			this.grpPeriodCheck.SuspendLayout();
			this.grpOutputResult.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpConsolidationCheck
			// 
			this.grpConsolidationCheck.Controls.Add(this.lstCheckConsolidation);
			this.grpConsolidationCheck.Controls.Add(this.btnDeleteChkConsolidation);
			this.grpConsolidationCheck.Controls.Add(this.btnAddChkConSolidation);
			this.grpConsolidationCheck.Controls.Add(this.txtCheckConsolidation);
			this.grpConsolidationCheck.Location = new System.Drawing.Point(3, 3);
			this.grpConsolidationCheck.Name = "grpConsolidationCheck";
			this.grpConsolidationCheck.Size = new System.Drawing.Size(229, 137);
			this.grpConsolidationCheck.TabIndex = 0;
			this.grpConsolidationCheck.TabStop = false;
			this.grpConsolidationCheck.Text = "검토 압밀도";
			// 
			// lstCheckConsolidation
			// 
			this.lstCheckConsolidation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lstCheckConsolidation.FullRowSelect = true;
			this.lstCheckConsolidation.Location = new System.Drawing.Point(3, 49);
			this.lstCheckConsolidation.Name = "lstCheckConsolidation";
			this.lstCheckConsolidation.Size = new System.Drawing.Size(223, 85);
			this.lstCheckConsolidation.TabIndex = 3;
			this.lstCheckConsolidation.UseCompatibleStateImageBehavior = false;
			this.lstCheckConsolidation.View = System.Windows.Forms.View.List;
			// 
			// btnDeleteChkConsolidation
			// 
			this.btnDeleteChkConsolidation.Location = new System.Drawing.Point(168, 18);
			this.btnDeleteChkConsolidation.Name = "btnDeleteChkConsolidation";
			this.btnDeleteChkConsolidation.Size = new System.Drawing.Size(55, 23);
			this.btnDeleteChkConsolidation.TabIndex = 2;
			this.btnDeleteChkConsolidation.Text = "삭제";
			this.btnDeleteChkConsolidation.UseVisualStyleBackColor = true;
			// 
			// btnAddChkConSolidation
			// 
			this.btnAddChkConSolidation.Location = new System.Drawing.Point(105, 18);
			this.btnAddChkConSolidation.Name = "btnAddChkConSolidation";
			this.btnAddChkConSolidation.Size = new System.Drawing.Size(55, 23);
			this.btnAddChkConSolidation.TabIndex = 1;
			this.btnAddChkConSolidation.Text = "추가";
			this.btnAddChkConSolidation.UseVisualStyleBackColor = true;
			// 
			// txtCheckConsolidation
			// 
			this.txtCheckConsolidation.Location = new System.Drawing.Point(6, 19);
			this.txtCheckConsolidation.Name = "txtCheckConsolidation";
			this.txtCheckConsolidation.Size = new System.Drawing.Size(92, 21);
			this.txtCheckConsolidation.TabIndex = 0;
			this.txtCheckConsolidation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// grpPeriodCheck
			// 
			this.grpPeriodCheck.Controls.Add(this.lstCheckPeriod);
			this.grpPeriodCheck.Controls.Add(this.txtCheckPeriod);
			this.grpPeriodCheck.Controls.Add(this.btnDeleteChkPeriod);
			this.grpPeriodCheck.Controls.Add(this.btnAddChkPeriod);
			this.grpPeriodCheck.Location = new System.Drawing.Point(243, 3);
			this.grpPeriodCheck.Name = "grpPeriodCheck";
			this.grpPeriodCheck.Size = new System.Drawing.Size(229, 137);
			this.grpPeriodCheck.TabIndex = 1;
			this.grpPeriodCheck.TabStop = false;
			this.grpPeriodCheck.Text = "검토 개량기간";
			// 
			// lstCheckPeriod
			// 
			this.lstCheckPeriod.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lstCheckPeriod.FullRowSelect = true;
			this.lstCheckPeriod.Location = new System.Drawing.Point(3, 49);
			this.lstCheckPeriod.Name = "lstCheckPeriod";
			this.lstCheckPeriod.Size = new System.Drawing.Size(223, 85);
			this.lstCheckPeriod.TabIndex = 7;
			this.lstCheckPeriod.UseCompatibleStateImageBehavior = false;
			this.lstCheckPeriod.View = System.Windows.Forms.View.List;
			// 
			// txtCheckPeriod
			// 
			this.txtCheckPeriod.Location = new System.Drawing.Point(6, 19);
			this.txtCheckPeriod.Name = "txtCheckPeriod";
			this.txtCheckPeriod.Size = new System.Drawing.Size(92, 21);
			this.txtCheckPeriod.TabIndex = 4;
			this.txtCheckPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnDeleteChkPeriod
			// 
			this.btnDeleteChkPeriod.Location = new System.Drawing.Point(167, 18);
			this.btnDeleteChkPeriod.Name = "btnDeleteChkPeriod";
			this.btnDeleteChkPeriod.Size = new System.Drawing.Size(55, 23);
			this.btnDeleteChkPeriod.TabIndex = 6;
			this.btnDeleteChkPeriod.Text = "삭제";
			this.btnDeleteChkPeriod.UseVisualStyleBackColor = true;
			// 
			// btnAddChkPeriod
			// 
			this.btnAddChkPeriod.Location = new System.Drawing.Point(105, 18);
			this.btnAddChkPeriod.Name = "btnAddChkPeriod";
			this.btnAddChkPeriod.Size = new System.Drawing.Size(55, 23);
			this.btnAddChkPeriod.TabIndex = 5;
			this.btnAddChkPeriod.Text = "추가";
			this.btnAddChkPeriod.UseVisualStyleBackColor = true;
			// 
			// grpOutputResult
			// 
			this.grpOutputResult.Controls.Add(this.ulblMeasureY);
			this.grpOutputResult.Controls.Add(this.utxtMeasureY);
			this.grpOutputResult.Controls.Add(this.cmbTargetY);
			this.grpOutputResult.Controls.Add(this.chkTargetY);
			this.grpOutputResult.Controls.Add(this.btnModifyResult);
			this.grpOutputResult.Controls.Add(this.btnDeleteResult);
			this.grpOutputResult.Controls.Add(this.btnAddResult);
			this.grpOutputResult.Controls.Add(this.panel1);
			this.grpOutputResult.Controls.Add(this.ulblMeasureX);
			this.grpOutputResult.Controls.Add(this.utxtMeasureX);
			this.grpOutputResult.Controls.Add(this.cmbTargetX);
			this.grpOutputResult.Controls.Add(this.chkTargetX);
			this.grpOutputResult.Controls.Add(this.cmbExample);
			this.grpOutputResult.Controls.Add(this.cmbYAxis);
			this.grpOutputResult.Controls.Add(this.cmbXAxis);
			this.grpOutputResult.Controls.Add(this.lblExample);
			this.grpOutputResult.Controls.Add(this.lblYAxis);
			this.grpOutputResult.Controls.Add(this.lblXAxis);
			this.grpOutputResult.Location = new System.Drawing.Point(3, 143);
			this.grpOutputResult.Name = "grpOutputResult";
			this.grpOutputResult.Size = new System.Drawing.Size(469, 226);
			this.grpOutputResult.TabIndex = 2;
			this.grpOutputResult.TabStop = false;
			// 
			// ulblMeasureY
			// 
			this.ulblMeasureY.AutoSize = true;
			this.ulblMeasureY.Enabled = false;
			this.ulblMeasureY.Location = new System.Drawing.Point(432, 49);
			this.ulblMeasureY.Name = "ulblMeasureY";
			this.ulblMeasureY.Size = new System.Drawing.Size(16, 12);
			this.ulblMeasureY.TabIndex = 16;
			this.ulblMeasureY.Text = "m";
			this.ulblMeasureY.UnitType = 0;
			this.ulblMeasureY.Visible = false;
			// 
			// utxtMeasureY
			// 
			this.utxtMeasureY.Enabled = false;
			this.utxtMeasureY.Location = new System.Drawing.Point(344, 45);
			this.utxtMeasureY.Name = "utxtMeasureY";
			this.utxtMeasureY.Size = new System.Drawing.Size(82, 21);
			this.utxtMeasureY.TabIndex = 15;
			this.utxtMeasureY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.utxtMeasureY.TransValue = true;
			this.utxtMeasureY.UnitType = 0;
			this.utxtMeasureY.UnitValue = 0D;
			this.utxtMeasureY.valueTypeDouble = true;
			this.utxtMeasureY.Visible = false;
			// 
			// cmbTargetY
			// 
			this.cmbTargetY.DisplayMember = "strValue";
			this.cmbTargetY.Enabled = false;
			this.cmbTargetY.FormattingEnabled = true;
			this.cmbTargetY.IsMeasuring = true;
			this.cmbTargetY.Location = new System.Drawing.Point(209, 44);
			this.cmbTargetY.Name = "cmbTargetY";
			this.cmbTargetY.Size = new System.Drawing.Size(129, 20);
			this.cmbTargetY.TabIndex = 14;
			this.cmbTargetY.ValueMember = "Key";
			this.cmbTargetY.Visible = false;
			// 
			// chkTargetY
			// 
			this.chkTargetY.AutoSize = true;
			this.chkTargetY.Location = new System.Drawing.Point(188, 47);
			this.chkTargetY.Name = "chkTargetY";
			this.chkTargetY.Size = new System.Drawing.Size(15, 14);
			this.chkTargetY.TabIndex = 13;
			this.chkTargetY.UseVisualStyleBackColor = true;
			this.chkTargetY.Visible = false;
			// 
			// btnModifyResult
			// 
			this.btnModifyResult.Location = new System.Drawing.Point(306, 95);
			this.btnModifyResult.Name = "btnModifyResult";
			this.btnModifyResult.Size = new System.Drawing.Size(75, 23);
			this.btnModifyResult.TabIndex = 12;
			this.btnModifyResult.Text = "수정";
			this.btnModifyResult.UseVisualStyleBackColor = true;
			// 
			// btnDeleteResult
			// 
			this.btnDeleteResult.Location = new System.Drawing.Point(387, 95);
			this.btnDeleteResult.Name = "btnDeleteResult";
			this.btnDeleteResult.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteResult.TabIndex = 8;
			this.btnDeleteResult.Text = "삭제";
			this.btnDeleteResult.UseVisualStyleBackColor = true;
			// 
			// btnAddResult
			// 
			this.btnAddResult.Location = new System.Drawing.Point(225, 95);
			this.btnAddResult.Name = "btnAddResult";
			this.btnAddResult.Size = new System.Drawing.Size(75, 23);
			this.btnAddResult.TabIndex = 4;
			this.btnAddResult.Text = "추가";
			this.btnAddResult.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstResult);
			this.panel1.Location = new System.Drawing.Point(6, 124);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(456, 96);
			this.panel1.TabIndex = 11;
			// 
			// lstResult
			// 
			this.lstResult.CheckBoxes = true;
			this.lstResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHCheck,
			this.columnHName});
			this.lstResult.FullRowSelect = true;
			this.lstResult.Location = new System.Drawing.Point(3, 3);
			this.lstResult.Name = "lstResult";
			this.lstResult.Size = new System.Drawing.Size(450, 90);
			this.lstResult.TabIndex = 0;
			this.lstResult.UseCompatibleStateImageBehavior = false;
			this.lstResult.View = System.Windows.Forms.View.Details;
			// 
			// columnHCheck
			// 
			this.columnHCheck.Text = "";
			// 
			// columnHName
			// 
			this.columnHName.Text = "이름";
			this.columnHName.Width = 382;
			// 
			// ulblMeasureX
			// 
			this.ulblMeasureX.AutoSize = true;
			this.ulblMeasureX.Enabled = false;
			this.ulblMeasureX.Location = new System.Drawing.Point(432, 19);
			this.ulblMeasureX.Name = "ulblMeasureX";
			this.ulblMeasureX.Size = new System.Drawing.Size(16, 12);
			this.ulblMeasureX.TabIndex = 10;
			this.ulblMeasureX.Text = "m";
			this.ulblMeasureX.UnitType = 0;
			this.ulblMeasureX.Visible = false;
			// 
			// utxtMeasureX
			// 
			this.utxtMeasureX.Enabled = false;
			this.utxtMeasureX.Location = new System.Drawing.Point(344, 15);
			this.utxtMeasureX.Name = "utxtMeasureX";
			this.utxtMeasureX.Size = new System.Drawing.Size(82, 21);
			this.utxtMeasureX.TabIndex = 9;
			this.utxtMeasureX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.utxtMeasureX.TransValue = true;
			this.utxtMeasureX.UnitType = 0;
			this.utxtMeasureX.UnitValue = 0D;
			this.utxtMeasureX.valueTypeDouble = true;
			this.utxtMeasureX.Visible = false;
			// 
			// cmbTargetX
			// 
			this.cmbTargetX.DisplayMember = "strValue";
			this.cmbTargetX.Enabled = false;
			this.cmbTargetX.FormattingEnabled = true;
			this.cmbTargetX.IsMeasuring = true;
			this.cmbTargetX.Location = new System.Drawing.Point(209, 14);
			this.cmbTargetX.Name = "cmbTargetX";
			this.cmbTargetX.Size = new System.Drawing.Size(129, 20);
			this.cmbTargetX.TabIndex = 8;
			this.cmbTargetX.ValueMember = "Key";
			this.cmbTargetX.Visible = false;
			// 
			// chkTargetX
			// 
			this.chkTargetX.AutoSize = true;
			this.chkTargetX.Location = new System.Drawing.Point(188, 17);
			this.chkTargetX.Name = "chkTargetX";
			this.chkTargetX.Size = new System.Drawing.Size(15, 14);
			this.chkTargetX.TabIndex = 7;
			this.chkTargetX.UseVisualStyleBackColor = true;
			this.chkTargetX.Visible = false;
			// 
			// cmbExample
			// 
			this.cmbExample.DisplayMember = "strValue";
			this.cmbExample.FormattingEnabled = true;
			this.cmbExample.IsMeasuring = true;
			this.cmbExample.Location = new System.Drawing.Point(46, 74);
			this.cmbExample.Name = "cmbExample";
			this.cmbExample.Size = new System.Drawing.Size(114, 20);
			this.cmbExample.TabIndex = 5;
			this.cmbExample.ValueMember = "Key";
			// 
			// cmbYAxis
			// 
			this.cmbYAxis.DisplayMember = "strValue";
			this.cmbYAxis.FormattingEnabled = true;
			this.cmbYAxis.IsMeasuring = true;
			this.cmbYAxis.Location = new System.Drawing.Point(46, 44);
			this.cmbYAxis.Name = "cmbYAxis";
			this.cmbYAxis.Size = new System.Drawing.Size(114, 20);
			this.cmbYAxis.TabIndex = 4;
			this.cmbYAxis.ValueMember = "Key";
			// 
			// cmbXAxis
			// 
			this.cmbXAxis.DisplayMember = "strValue";
			this.cmbXAxis.FormattingEnabled = true;
			this.cmbXAxis.IsMeasuring = true;
			this.cmbXAxis.Location = new System.Drawing.Point(46, 14);
			this.cmbXAxis.Name = "cmbXAxis";
			this.cmbXAxis.Size = new System.Drawing.Size(114, 20);
			this.cmbXAxis.TabIndex = 3;
			this.cmbXAxis.ValueMember = "Key";
			// 
			// lblExample
			// 
			this.lblExample.AutoSize = true;
			this.lblExample.Location = new System.Drawing.Point(4, 77);
			this.lblExample.Name = "lblExample";
			this.lblExample.Size = new System.Drawing.Size(29, 12);
			this.lblExample.TabIndex = 2;
			this.lblExample.Text = "범례";
			// 
			// lblYAxis
			// 
			this.lblYAxis.AutoSize = true;
			this.lblYAxis.Location = new System.Drawing.Point(4, 47);
			this.lblYAxis.Name = "lblYAxis";
			this.lblYAxis.Size = new System.Drawing.Size(24, 12);
			this.lblYAxis.TabIndex = 1;
			this.lblYAxis.Text = "y축";
			// 
			// lblXAxis
			// 
			this.lblXAxis.AutoSize = true;
			this.lblXAxis.Location = new System.Drawing.Point(4, 17);
			this.lblXAxis.Name = "lblXAxis";
			this.lblXAxis.Size = new System.Drawing.Size(24, 12);
			this.lblXAxis.TabIndex = 0;
			this.lblXAxis.Text = "x축";
			// 
			// DesignConsolidationResultAnalysisTabPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpOutputResult);
			this.Controls.Add(this.grpPeriodCheck);
			this.Controls.Add(this.grpConsolidationCheck);
			this.Name = "DesignConsolidationResultAnalysisTabPage";
			this.Size = new System.Drawing.Size(475, 376);
			this.grpConsolidationCheck.ResumeLayout(false);
			this.grpConsolidationCheck.PerformLayout();
			this.grpPeriodCheck.ResumeLayout(false);
			this.grpPeriodCheck.PerformLayout();
			this.grpOutputResult.ResumeLayout(false);
			this.grpOutputResult.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox grpConsolidationCheck;
		private System.Windows.Forms.TextBox txtCheckConsolidation;
		private System.Windows.Forms.GroupBox grpPeriodCheck;
		private System.Windows.Forms.Button btnDeleteChkConsolidation;
		private System.Windows.Forms.Button btnAddChkConSolidation;
		private System.Windows.Forms.TextBox txtCheckPeriod;
		private System.Windows.Forms.Button btnDeleteChkPeriod;
		private System.Windows.Forms.Button btnAddChkPeriod;
		private System.Windows.Forms.GroupBox grpOutputResult;
		private System.Windows.Forms.Label lblExample;
		private System.Windows.Forms.Label lblYAxis;
		private System.Windows.Forms.Label lblXAxis;
		private MLib.MComboBoxStrNData cmbExample;
		private MLib.MComboBoxStrNData cmbYAxis;
		private MLib.MComboBoxStrNData cmbXAxis;
		private GTS2D_adp.UnitLable ulblMeasureX;
		private GTS2D_adp.UnitText utxtMeasureX;
		private MLib.MComboBoxStrNData cmbTargetX;
		private System.Windows.Forms.CheckBox chkTargetX;
		private System.Windows.Forms.Button btnModifyResult;
		private System.Windows.Forms.Button btnDeleteResult;
		private System.Windows.Forms.Button btnAddResult;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListView lstResult;
		private System.Windows.Forms.ListView lstCheckConsolidation;
		private System.Windows.Forms.ListView lstCheckPeriod;
		private System.Windows.Forms.ColumnHeader columnHCheck;
		private System.Windows.Forms.ColumnHeader columnHName;
		private GTS2D_adp.UnitLable ulblMeasureY;
		private GTS2D_adp.UnitText utxtMeasureY;
		private MLib.MComboBoxStrNData cmbTargetY;
		private System.Windows.Forms.CheckBox chkTargetY;
	}
}
