namespace GTS2D_dgn
{
    partial class DesignSlopeOptionPage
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
            this.rdoEmbank = new System.Windows.Forms.RadioButton();
            this.rdoCut = new System.Windows.Forms.RadioButton();
            this.lblEmbank = new System.Windows.Forms.Label();
            this.lblCut_Dry = new System.Windows.Forms.Label();
            this.lblCut_Wet = new System.Windows.Forms.Label();
            this.txtEmbank = new GTS2D_adp.UnitText(this.components);
            this.txtCut_Dry = new GTS2D_adp.UnitText(this.components);
            this.txtCut_Wet = new GTS2D_adp.UnitText(this.components);
            this.btnEmbank = new System.Windows.Forms.Button();
            this.btnCut_Dry = new System.Windows.Forms.Button();
            this.btnCut_Wet = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoEmbank
            // 
            this.rdoEmbank.AutoSize = true;
            this.rdoEmbank.Location = new System.Drawing.Point(6, 20);
            this.rdoEmbank.Name = "rdoEmbank";
            this.rdoEmbank.Size = new System.Drawing.Size(87, 16);
            this.rdoEmbank.TabIndex = 0;
            this.rdoEmbank.TabStop = true;
            this.rdoEmbank.Text = "쌓기 비탈면";
            this.rdoEmbank.UseVisualStyleBackColor = true;
            this.rdoEmbank.CheckedChanged += new System.EventHandler(this.rdoSlopeType_CheckedChanged);
            // 
            // rdoCut
            // 
            this.rdoCut.AutoSize = true;
            this.rdoCut.Location = new System.Drawing.Point(140, 20);
            this.rdoCut.Name = "rdoCut";
            this.rdoCut.Size = new System.Drawing.Size(87, 16);
            this.rdoCut.TabIndex = 1;
            this.rdoCut.TabStop = true;
            this.rdoCut.Text = "깎기 비탈면";
            this.rdoCut.UseVisualStyleBackColor = true;
            this.rdoCut.CheckedChanged += new System.EventHandler(this.rdoSlopeType_CheckedChanged);
            // 
            // lblEmbank
            // 
            this.lblEmbank.AutoSize = true;
            this.lblEmbank.Location = new System.Drawing.Point(6, 50);
            this.lblEmbank.Name = "lblEmbank";
            this.lblEmbank.Size = new System.Drawing.Size(69, 12);
            this.lblEmbank.TabIndex = 2;
            this.lblEmbank.Text = "쌓기 비탈면";
            // 
            // lblCut_Dry
            // 
            this.lblCut_Dry.AutoSize = true;
            this.lblCut_Dry.Location = new System.Drawing.Point(6, 77);
            this.lblCut_Dry.Name = "lblCut_Dry";
            this.lblCut_Dry.Size = new System.Drawing.Size(119, 12);
            this.lblCut_Dry.TabIndex = 3;
            this.lblCut_Dry.Text = "깎기 비탈면 (건기시)";
            // 
            // lblCut_Wet
            // 
            this.lblCut_Wet.AutoSize = true;
            this.lblCut_Wet.Location = new System.Drawing.Point(6, 104);
            this.lblCut_Wet.Name = "lblCut_Wet";
            this.lblCut_Wet.Size = new System.Drawing.Size(119, 12);
            this.lblCut_Wet.TabIndex = 4;
            this.lblCut_Wet.Text = "깎기 비탈면 (우기시)";
            // 
            // txtEmbank
            // 
            this.txtEmbank.Location = new System.Drawing.Point(140, 46);
            this.txtEmbank.Name = "txtEmbank";
            this.txtEmbank.Size = new System.Drawing.Size(100, 21);
            this.txtEmbank.TabIndex = 5;
            this.txtEmbank.TransValue = true;
            this.txtEmbank.UnitType = 0;
            this.txtEmbank.UnitValue = 0D;
            this.txtEmbank.valueTypeDouble = true;
            // 
            // txtCut_Dry
            // 
            this.txtCut_Dry.Location = new System.Drawing.Point(140, 73);
            this.txtCut_Dry.Name = "txtCut_Dry";
            this.txtCut_Dry.Size = new System.Drawing.Size(100, 21);
            this.txtCut_Dry.TabIndex = 6;
            this.txtCut_Dry.TransValue = true;
            this.txtCut_Dry.UnitType = 0;
            this.txtCut_Dry.UnitValue = 0D;
            this.txtCut_Dry.valueTypeDouble = true;
            // 
            // txtCut_Wet
            // 
            this.txtCut_Wet.Location = new System.Drawing.Point(140, 100);
            this.txtCut_Wet.Name = "txtCut_Wet";
            this.txtCut_Wet.Size = new System.Drawing.Size(100, 21);
            this.txtCut_Wet.TabIndex = 7;
            this.txtCut_Wet.TransValue = true;
            this.txtCut_Wet.UnitType = 0;
            this.txtCut_Wet.UnitValue = 0D;
            this.txtCut_Wet.valueTypeDouble = true;
            // 
            // btnEmbank
            // 
            this.btnEmbank.Location = new System.Drawing.Point(246, 45);
            this.btnEmbank.Name = "btnEmbank";
            this.btnEmbank.Size = new System.Drawing.Size(30, 23);
            this.btnEmbank.TabIndex = 8;
            this.btnEmbank.Text = "...";
            this.btnEmbank.UseVisualStyleBackColor = true;
            this.btnEmbank.Click += new System.EventHandler(this.btnEmbank_Click);
            // 
            // btnCut_Dry
            // 
            this.btnCut_Dry.Location = new System.Drawing.Point(246, 72);
            this.btnCut_Dry.Name = "btnCut_Dry";
            this.btnCut_Dry.Size = new System.Drawing.Size(30, 23);
            this.btnCut_Dry.TabIndex = 9;
            this.btnCut_Dry.Text = "...";
            this.btnCut_Dry.UseVisualStyleBackColor = true;
            this.btnCut_Dry.Click += new System.EventHandler(this.btnCut_Dry_Click);
            // 
            // btnCut_Wet
            // 
            this.btnCut_Wet.Location = new System.Drawing.Point(246, 99);
            this.btnCut_Wet.Name = "btnCut_Wet";
            this.btnCut_Wet.Size = new System.Drawing.Size(30, 23);
            this.btnCut_Wet.TabIndex = 10;
            this.btnCut_Wet.Text = "...";
            this.btnCut_Wet.UseVisualStyleBackColor = true;
            this.btnCut_Wet.Click += new System.EventHandler(this.btnCut_Wet_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCut_Wet);
            this.groupBox1.Controls.Add(this.rdoEmbank);
            this.groupBox1.Controls.Add(this.btnCut_Dry);
            this.groupBox1.Controls.Add(this.rdoCut);
            this.groupBox1.Controls.Add(this.btnEmbank);
            this.groupBox1.Controls.Add(this.lblEmbank);
            this.groupBox1.Controls.Add(this.txtCut_Wet);
            this.groupBox1.Controls.Add(this.lblCut_Dry);
            this.groupBox1.Controls.Add(this.txtCut_Dry);
            this.groupBox1.Controls.Add(this.lblCut_Wet);
            this.groupBox1.Controls.Add(this.txtEmbank);
            this.groupBox1.Location = new System.Drawing.Point(0, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 129);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "사면 안전율";
            // 
            // DesignSlopeOptionPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "DesignSlopeOptionPage";
            this.Size = new System.Drawing.Size(492, 462);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoEmbank;
        private System.Windows.Forms.RadioButton rdoCut;
        private System.Windows.Forms.Label lblEmbank;
        private System.Windows.Forms.Label lblCut_Dry;
        private System.Windows.Forms.Label lblCut_Wet;
        private GTS2D_adp.UnitText txtEmbank;
        private GTS2D_adp.UnitText txtCut_Dry;
        private GTS2D_adp.UnitText txtCut_Wet;
        private System.Windows.Forms.Button btnEmbank;
        private System.Windows.Forms.Button btnCut_Dry;
        private System.Windows.Forms.Button btnCut_Wet;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
