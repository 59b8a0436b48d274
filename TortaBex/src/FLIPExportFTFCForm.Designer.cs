namespace TortaBex
{
    partial class FLIPExportFTFCForm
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.edtNSKIP = new GTS2D_adp.UnitText(this.components);
            this.lblNSKIP = new System.Windows.Forms.Label();
            this.lblFRM2 = new System.Windows.Forms.Label();
            this.txtFRM2 = new System.Windows.Forms.TextBox();
            this.lblFRM1 = new System.Windows.Forms.Label();
            this.txtFRM1 = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.grpFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(363, 149);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnCancel);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(282, 149);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "내보내기";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.OnClickedBtnExport);
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.edtNSKIP);
            this.grpFormat.Controls.Add(this.lblNSKIP);
            this.grpFormat.Controls.Add(this.lblFRM2);
            this.grpFormat.Controls.Add(this.txtFRM2);
            this.grpFormat.Controls.Add(this.lblFRM1);
            this.grpFormat.Controls.Add(this.txtFRM1);
            this.grpFormat.Location = new System.Drawing.Point(14, 38);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(423, 105);
            this.grpFormat.TabIndex = 2;
            this.grpFormat.TabStop = false;
            this.grpFormat.Text = "데이터 형식";
            // 
            // edtNSKIP
            // 
            this.edtNSKIP.Location = new System.Drawing.Point(184, 74);
            this.edtNSKIP.Name = "edtNSKIP";
            this.edtNSKIP.Size = new System.Drawing.Size(95, 21);
            this.edtNSKIP.TabIndex = 5;
            this.edtNSKIP.Text = "7";
            this.edtNSKIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtNSKIP.TransValue = true;
            this.edtNSKIP.UnitType = 0;
            this.edtNSKIP.UnitValue = 7D;
            this.edtNSKIP.valueTypeDouble = true;
            // 
            // lblNSKIP
            // 
            this.lblNSKIP.AutoSize = true;
            this.lblNSKIP.Location = new System.Drawing.Point(6, 78);
            this.lblNSKIP.Name = "lblNSKIP";
            this.lblNSKIP.Size = new System.Drawing.Size(131, 12);
            this.lblNSKIP.TabIndex = 4;
            this.lblNSKIP.Text = "무시할 라인수 (NSKIP)";
            // 
            // lblFRM2
            // 
            this.lblFRM2.AutoSize = true;
            this.lblFRM2.Location = new System.Drawing.Point(6, 52);
            this.lblFRM2.Name = "lblFRM2";
            this.lblFRM2.Size = new System.Drawing.Size(111, 12);
            this.lblFRM2.TabIndex = 2;
            this.lblFRM2.Text = "데이터형식 (FRM2)";
            // 
            // txtFRM2
            // 
            this.txtFRM2.Location = new System.Drawing.Point(184, 47);
            this.txtFRM2.Name = "txtFRM2";
            this.txtFRM2.Size = new System.Drawing.Size(233, 21);
            this.txtFRM2.TabIndex = 3;
            this.txtFRM2.Text = "5F16.8";
            // 
            // lblFRM1
            // 
            this.lblFRM1.AutoSize = true;
            this.lblFRM1.Location = new System.Drawing.Point(6, 25);
            this.lblFRM1.Name = "lblFRM1";
            this.lblFRM1.Size = new System.Drawing.Size(111, 12);
            this.lblFRM1.TabIndex = 0;
            this.lblFRM1.Text = "데이터형식 (FRM1)";
            // 
            // txtFRM1
            // 
            this.txtFRM1.Location = new System.Drawing.Point(184, 20);
            this.txtFRM1.Name = "txtFRM1";
            this.txtFRM1.Size = new System.Drawing.Size(233, 21);
            this.txtFRM1.TabIndex = 1;
            this.txtFRM1.Text = "I8, 8X, I8, 8X, F15.8";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "파일형식";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(112, 12);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(325, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbType);
            // 
            // FLIPExportFTFCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 182);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.grpFormat);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Name = "FLIPExportFTFCForm";
            this.Text = "지진파함수 내보내기";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox grpFormat;
        private System.Windows.Forms.Label lblType;
        private MLib.MComboBoxStrNData cmbType;
        private System.Windows.Forms.Label lblFRM2;
        private System.Windows.Forms.TextBox txtFRM2;
        private System.Windows.Forms.Label lblFRM1;
        private System.Windows.Forms.TextBox txtFRM1;
        private GTS2D_adp.UnitText edtNSKIP;
        private System.Windows.Forms.Label lblNSKIP;


    }
}
