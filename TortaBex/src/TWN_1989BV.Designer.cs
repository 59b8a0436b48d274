namespace TortaBex {
	partial class TWN_1989BV {
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lblMaxPeriod = new System.Windows.Forms.Label();
			this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
			this.lblDamp = new System.Windows.Forms.Label();
			this.edtDamp = new GTS2D_adp.UnitText(this.components);
			this.lblR = new System.Windows.Forms.Label();
			this.lblAY = new System.Windows.Forms.Label();
			this.lblIF = new System.Windows.Forms.Label();
			this.cmbR = new System.Windows.Forms.ComboBox();
			this.cmbAY = new System.Windows.Forms.ComboBox();
			this.cmbIF = new System.Windows.Forms.ComboBox();
			this.grpSoil = new System.Windows.Forms.GroupBox();
			this.rdoT = new System.Windows.Forms.RadioButton();
			this.rdoIII = new System.Windows.Forms.RadioButton();
			this.rdoII = new System.Windows.Forms.RadioButton();
			this.rdoI = new System.Windows.Forms.RadioButton();
			this.grpSeismic = new System.Windows.Forms.GroupBox();
			this.rdoS2 = new System.Windows.Forms.RadioButton();
			this.rdoS1 = new System.Windows.Forms.RadioButton();
			this.grpSoil.SuspendLayout();
			this.grpSeismic.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMaxPeriod
			// 
			this.lblMaxPeriod.AutoSize = true;
			this.lblMaxPeriod.Location = new System.Drawing.Point(11, 242);
			this.lblMaxPeriod.Name = "lblMaxPeriod";
			this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
			this.lblMaxPeriod.TabIndex = 10;
			this.lblMaxPeriod.Text = "Maximum Period (sec)";
			// 
			// edtMaxPeriod
			// 
			this.edtMaxPeriod.Location = new System.Drawing.Point(212, 236);
			this.edtMaxPeriod.Name = "edtMaxPeriod";
			this.edtMaxPeriod.Size = new System.Drawing.Size(72, 21);
			this.edtMaxPeriod.TabIndex = 11;
			this.edtMaxPeriod.Text = "10";
			this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxPeriod.TransValue = false;
			this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtMaxPeriod.UnitValue = 10;
			this.edtMaxPeriod.valueTypeDouble = true;
			// 
			// lblDamp
			// 
			this.lblDamp.AutoSize = true;
			this.lblDamp.Location = new System.Drawing.Point(11, 214);
			this.lblDamp.Name = "lblDamp";
			this.lblDamp.Size = new System.Drawing.Size(87, 12);
			this.lblDamp.TabIndex = 8;
			this.lblDamp.Text = "Damping Ratio";
			// 
			// edtDamp
			// 
			this.edtDamp.Location = new System.Drawing.Point(212, 209);
			this.edtDamp.Name = "edtDamp";
			this.edtDamp.Size = new System.Drawing.Size(72, 21);
			this.edtDamp.TabIndex = 9;
			this.edtDamp.Text = "0.05";
			this.edtDamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtDamp.TransValue = false;
			this.edtDamp.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtDamp.UnitValue = 0.05;
			this.edtDamp.valueTypeDouble = true;
			// 
			// lblR
			// 
			this.lblR.AutoSize = true;
			this.lblR.Location = new System.Drawing.Point(11, 187);
			this.lblR.Name = "lblR";
			this.lblR.Size = new System.Drawing.Size(195, 12);
			this.lblR.TabIndex = 6;
			this.lblR.Text = "Response Modification Factor (R)";
			// 
			// lblAY
			// 
			this.lblAY.AutoSize = true;
			this.lblAY.Location = new System.Drawing.Point(11, 160);
			this.lblAY.Name = "lblAY";
			this.lblAY.Size = new System.Drawing.Size(167, 12);
			this.lblAY.TabIndex = 4;
			this.lblAY.Text = "Seismic Magnify Factor (ay)";
			// 
			// lblIF
			// 
			this.lblIF.AutoSize = true;
			this.lblIF.Location = new System.Drawing.Point(11, 133);
			this.lblIF.Name = "lblIF";
			this.lblIF.Size = new System.Drawing.Size(124, 12);
			this.lblIF.TabIndex = 2;
			this.lblIF.Text = "Importance Factor (I)";
			// 
			// cmbR
			// 
			this.cmbR.DropDownHeight = 200;
			this.cmbR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbR.FormattingEnabled = true;
			this.cmbR.IntegralHeight = false;
			this.cmbR.Location = new System.Drawing.Point(212, 183);
			this.cmbR.Name = "cmbR";
			this.cmbR.Size = new System.Drawing.Size(72, 20);
			this.cmbR.TabIndex = 7;
			// 
			// cmbAY
			// 
			this.cmbAY.DropDownHeight = 200;
			this.cmbAY.FormattingEnabled = true;
			this.cmbAY.IntegralHeight = false;
			this.cmbAY.Location = new System.Drawing.Point(212, 156);
			this.cmbAY.Name = "cmbAY";
			this.cmbAY.Size = new System.Drawing.Size(72, 20);
			this.cmbAY.TabIndex = 5;
			// 
			// cmbIF
			// 
			this.cmbIF.DropDownHeight = 200;
			this.cmbIF.FormattingEnabled = true;
			this.cmbIF.IntegralHeight = false;
			this.cmbIF.Location = new System.Drawing.Point(212, 129);
			this.cmbIF.Name = "cmbIF";
			this.cmbIF.Size = new System.Drawing.Size(72, 20);
			this.cmbIF.TabIndex = 3;
			// 
			// grpSoil
			// 
			this.grpSoil.Controls.Add(this.rdoT);
			this.grpSoil.Controls.Add(this.rdoIII);
			this.grpSoil.Controls.Add(this.rdoII);
			this.grpSoil.Controls.Add(this.rdoI);
			this.grpSoil.Location = new System.Drawing.Point(5, 55);
			this.grpSoil.Name = "grpSoil";
			this.grpSoil.Size = new System.Drawing.Size(279, 68);
			this.grpSoil.TabIndex = 1;
			this.grpSoil.TabStop = false;
			this.grpSoil.Text = "Soil Type";
			// 
			// rdoT
			// 
			this.rdoT.AutoSize = true;
			this.rdoT.Location = new System.Drawing.Point(145, 44);
			this.rdoT.Name = "rdoT";
			this.rdoT.Size = new System.Drawing.Size(94, 16);
			this.rdoT.TabIndex = 3;
			this.rdoT.Text = "Taibei Basin";
			this.rdoT.UseVisualStyleBackColor = true;
			// 
			// rdoIII
			// 
			this.rdoIII.AutoSize = true;
			this.rdoIII.Location = new System.Drawing.Point(22, 44);
			this.rdoIII.Name = "rdoIII";
			this.rdoIII.Size = new System.Drawing.Size(92, 16);
			this.rdoIII.TabIndex = 2;
			this.rdoIII.Text = "III (Soft Soil)";
			this.rdoIII.UseVisualStyleBackColor = true;
			// 
			// rdoII
			// 
			this.rdoII.AutoSize = true;
			this.rdoII.Location = new System.Drawing.Point(145, 21);
			this.rdoII.Name = "rdoII";
			this.rdoII.Size = new System.Drawing.Size(114, 16);
			this.rdoII.TabIndex = 1;
			this.rdoII.Text = "II (Medium Soil)";
			this.rdoII.UseVisualStyleBackColor = true;
			// 
			// rdoI
			// 
			this.rdoI.AutoSize = true;
			this.rdoI.Checked = true;
			this.rdoI.Location = new System.Drawing.Point(22, 21);
			this.rdoI.Name = "rdoI";
			this.rdoI.Size = new System.Drawing.Size(85, 16);
			this.rdoI.TabIndex = 0;
			this.rdoI.TabStop = true;
			this.rdoI.Text = "I (Stiff Soil)";
			this.rdoI.UseVisualStyleBackColor = true;
			// 
			// grpSeismic
			// 
			this.grpSeismic.Controls.Add(this.rdoS2);
			this.grpSeismic.Controls.Add(this.rdoS1);
			this.grpSeismic.Location = new System.Drawing.Point(5, 3);
			this.grpSeismic.Name = "grpSeismic";
			this.grpSeismic.Size = new System.Drawing.Size(279, 45);
			this.grpSeismic.TabIndex = 0;
			this.grpSeismic.TabStop = false;
			this.grpSeismic.Text = "Seismic Zone";
			// 
			// rdoS2
			// 
			this.rdoS2.AutoSize = true;
			this.rdoS2.Location = new System.Drawing.Point(145, 21);
			this.rdoS2.Name = "rdoS2";
			this.rdoS2.Size = new System.Drawing.Size(111, 16);
			this.rdoS2.TabIndex = 1;
			this.rdoS2.Text = "II (0.23 g)x(2/3)";
			this.rdoS2.UseVisualStyleBackColor = true;
			// 
			// rdoS1
			// 
			this.rdoS1.AutoSize = true;
			this.rdoS1.Checked = true;
			this.rdoS1.Location = new System.Drawing.Point(22, 21);
			this.rdoS1.Name = "rdoS1";
			this.rdoS1.Size = new System.Drawing.Size(108, 16);
			this.rdoS1.TabIndex = 0;
			this.rdoS1.TabStop = true;
			this.rdoS1.Text = "I (0.33 g)x(2/3)";
			this.rdoS1.UseVisualStyleBackColor = true;
			// 
			// TWN_1989BV
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblMaxPeriod);
			this.Controls.Add(this.edtMaxPeriod);
			this.Controls.Add(this.lblDamp);
			this.Controls.Add(this.edtDamp);
			this.Controls.Add(this.lblR);
			this.Controls.Add(this.lblAY);
			this.Controls.Add(this.lblIF);
			this.Controls.Add(this.cmbR);
			this.Controls.Add(this.cmbAY);
			this.Controls.Add(this.cmbIF);
			this.Controls.Add(this.grpSoil);
			this.Controls.Add(this.grpSeismic);
			this.Name = "TWN_1989BV";
			this.Size = new System.Drawing.Size(290, 265);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpSoil.ResumeLayout(false);
			this.grpSoil.PerformLayout();
			this.grpSeismic.ResumeLayout(false);
			this.grpSeismic.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblMaxPeriod;
		private GTS2D_adp.UnitText edtMaxPeriod;
		private System.Windows.Forms.Label lblDamp;
		private GTS2D_adp.UnitText edtDamp;
		private System.Windows.Forms.Label lblR;
		private System.Windows.Forms.Label lblAY;
		private System.Windows.Forms.Label lblIF;
		private System.Windows.Forms.ComboBox cmbR;
		private System.Windows.Forms.ComboBox cmbAY;
		private System.Windows.Forms.ComboBox cmbIF;
		private System.Windows.Forms.GroupBox grpSoil;
		private System.Windows.Forms.RadioButton rdoT;
		private System.Windows.Forms.RadioButton rdoIII;
		private System.Windows.Forms.RadioButton rdoII;
		private System.Windows.Forms.RadioButton rdoI;
		private System.Windows.Forms.GroupBox grpSeismic;
		private System.Windows.Forms.RadioButton rdoS2;
		private System.Windows.Forms.RadioButton rdoS1;
	} // end partial class
} // end namespace
