namespace TortaBex
{
	partial class THResultFuncElemPage
    {
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpResult = new System.Windows.Forms.GroupBox();
			this.rdoStress = new System.Windows.Forms.RadioButton();
			this.rdoForce = new System.Windows.Forms.RadioButton();
			this.grpData = new System.Windows.Forms.GroupBox();
			this.cmbNode = new MLib.MComboBoxStrNData(this.components);
			this.chkCombined = new System.Windows.Forms.CheckBox();
			this.lblCompo = new System.Windows.Forms.Label();
			this.cmbCompo = new System.Windows.Forms.ComboBox();
			this.lblNode = new System.Windows.Forms.Label();
			this.grpResult.SuspendLayout();
			this.grpData.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpResult
			// 
			this.grpResult.Controls.Add(this.rdoStress);
			this.grpResult.Controls.Add(this.rdoForce);
			this.grpResult.Location = new System.Drawing.Point(4, 4);
			this.grpResult.Name = "grpResult";
			this.grpResult.Size = new System.Drawing.Size(272, 46);
			this.grpResult.TabIndex = 0;
			this.grpResult.TabStop = false;
			this.grpResult.Text = "결과종류";
			// 
			// rdoStress
			// 
			this.rdoStress.AutoSize = true;
			this.rdoStress.Location = new System.Drawing.Point(136, 21);
			this.rdoStress.Name = "rdoStress";
			this.rdoStress.Size = new System.Drawing.Size(47, 16);
			this.rdoStress.TabIndex = 1;
			this.rdoStress.Text = "응력";
			this.rdoStress.UseVisualStyleBackColor = true;
			this.rdoStress.Click += new System.EventHandler(this.OnClickedRdoResultType);
			// 
			// rdoForce
			// 
			this.rdoForce.AutoSize = true;
			this.rdoForce.Checked = true;
			this.rdoForce.Location = new System.Drawing.Point(9, 21);
			this.rdoForce.Name = "rdoForce";
			this.rdoForce.Size = new System.Drawing.Size(35, 16);
			this.rdoForce.TabIndex = 0;
			this.rdoForce.TabStop = true;
			this.rdoForce.Text = "힘";
			this.rdoForce.UseVisualStyleBackColor = true;
			this.rdoForce.Click += new System.EventHandler(this.OnClickedRdoResultType);
			// 
			// grpData
			// 
			this.grpData.Controls.Add(this.cmbNode);
			this.grpData.Controls.Add(this.chkCombined);
			this.grpData.Controls.Add(this.lblCompo);
			this.grpData.Controls.Add(this.cmbCompo);
			this.grpData.Controls.Add(this.lblNode);
			this.grpData.Location = new System.Drawing.Point(4, 57);
			this.grpData.Name = "grpData";
			this.grpData.Size = new System.Drawing.Size(272, 145);
			this.grpData.TabIndex = 1;
			this.grpData.TabStop = false;
			this.grpData.Text = "데이터";
			// 
			// cmbNode
			// 
			this.cmbNode.DisplayMember = "strValue";
			this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNode.FormattingEnabled = true;
			this.cmbNode.IsMeasuring = true;
			this.cmbNode.Location = new System.Drawing.Point(74, 22);
			this.cmbNode.Name = "cmbNode";
			this.cmbNode.Size = new System.Drawing.Size(89, 20);
			this.cmbNode.TabIndex = 5;
			this.cmbNode.ValueMember = "Key";
			// 
			// chkCombined
			// 
			this.chkCombined.AutoSize = true;
			this.chkCombined.Location = new System.Drawing.Point(173, 51);
			this.chkCombined.Name = "chkCombined";
			this.chkCombined.Size = new System.Drawing.Size(64, 16);
			this.chkCombined.TabIndex = 4;
			this.chkCombined.Text = "축 조합";
			this.chkCombined.UseVisualStyleBackColor = true;
			// 
			// lblCompo
			// 
			this.lblCompo.AutoSize = true;
			this.lblCompo.Location = new System.Drawing.Point(7, 52);
			this.lblCompo.Name = "lblCompo";
			this.lblCompo.Size = new System.Drawing.Size(29, 12);
			this.lblCompo.TabIndex = 2;
			this.lblCompo.Text = "성분";
			// 
			// cmbCompo
			// 
			this.cmbCompo.DropDownHeight = 300;
			this.cmbCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompo.DropDownWidth = 120;
			this.cmbCompo.FormattingEnabled = true;
			this.cmbCompo.IntegralHeight = false;
			this.cmbCompo.Location = new System.Drawing.Point(74, 48);
			this.cmbCompo.Name = "cmbCompo";
			this.cmbCompo.Size = new System.Drawing.Size(89, 20);
			this.cmbCompo.TabIndex = 3;
			this.cmbCompo.SelectedIndexChanged += new System.EventHandler(this.OnSelchangedCmbCompo);
			// 
			// lblNode
			// 
			this.lblNode.AutoSize = true;
			this.lblNode.Location = new System.Drawing.Point(7, 25);
			this.lblNode.Name = "lblNode";
			this.lblNode.Size = new System.Drawing.Size(29, 12);
			this.lblNode.TabIndex = 0;
			this.lblNode.Text = "절점";
			// 
			// THResultFuncElemPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpData);
			this.Controls.Add(this.grpResult);
			this.Name = "THResultFuncElemPage";
			this.Size = new System.Drawing.Size(279, 215);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpResult.ResumeLayout(false);
			this.grpResult.PerformLayout();
			this.grpData.ResumeLayout(false);
			this.grpData.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpResult;
		private System.Windows.Forms.RadioButton rdoStress;
		private System.Windows.Forms.RadioButton rdoForce;
		private System.Windows.Forms.GroupBox grpData;
		private System.Windows.Forms.CheckBox chkCombined;
		private System.Windows.Forms.Label lblCompo;
		private System.Windows.Forms.ComboBox cmbCompo;
		private System.Windows.Forms.Label lblNode;
		private MLib.MComboBoxStrNData cmbNode;
	}
}
