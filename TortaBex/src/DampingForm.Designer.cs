namespace TortaBex
{
    partial class DampingForm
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

        private void InitializeComponent()
        {
            this.rdoModal = new System.Windows.Forms.RadioButton();
            this.rdoMass = new System.Windows.Forms.RadioButton();
            this.lblMethod = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoModal
            // 
            this.rdoModal.AutoSize = true;
            this.rdoModal.Checked = true;
            this.rdoModal.Location = new System.Drawing.Point(111, 11);
            this.rdoModal.Name = "rdoModal";
            this.rdoModal.Size = new System.Drawing.Size(87, 16);
            this.rdoModal.TabIndex = 0;
            this.rdoModal.TabStop = true;
            this.rdoModal.Text = "직접 모달법";
            this.rdoModal.UseVisualStyleBackColor = true;
            this.rdoModal.CheckedChanged += new System.EventHandler(this.OnChangeDampingMethod);
            // 
            // rdoMass
            // 
            this.rdoMass.AutoSize = true;
            this.rdoMass.Location = new System.Drawing.Point(240, 11);
            this.rdoMass.Name = "rdoMass";
            this.rdoMass.Size = new System.Drawing.Size(127, 16);
            this.rdoMass.TabIndex = 1;
            this.rdoMass.Text = "질량 및 강성일정법";
            this.rdoMass.UseVisualStyleBackColor = true;
            this.rdoMass.CheckedChanged += new System.EventHandler(this.OnChangeDampingMethod);
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(13, 13);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(53, 12);
            this.lblMethod.TabIndex = 2;
            this.lblMethod.Text = "댐핑방식";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(7, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 262);
            this.panel1.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(342, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnClickBtnCancel);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(261, 306);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickBtnOK);
            // 
            // DampingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(426, 342);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.rdoMass);
            this.Controls.Add(this.rdoModal);
            this.Name = "DampingForm";
            this.Text = "댐핑방법";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdoModal;
        private System.Windows.Forms.RadioButton rdoMass;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
