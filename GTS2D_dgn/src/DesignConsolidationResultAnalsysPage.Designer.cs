using System.Windows.Forms;
using System.Drawing;

using gdbAdapter;

namespace GTS2D_dgn
{
	partial class DesignConsolidationResultAnalsysPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignConsolidationResultAnalsysPage));
			this.chkAnalysisCase = new System.Windows.Forms.CheckBox();
			this.cmbAnalysisCase = new MLib.MComboBoxStrNData(this.components);
			this.panelTabCtrl = new System.Windows.Forms.Panel();
			this.tabCtrlResultAnalysis = new System.Windows.Forms.TabControl();
			this.tabPagePreLoading = new System.Windows.Forms.TabPage();
			this.tabPageDrainCTC = new System.Windows.Forms.TabPage();
			this.panelTabCtrl.SuspendLayout();
			this.tabCtrlResultAnalysis.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkAnalysisCase
			// 
			this.chkAnalysisCase.AutoSize = true;
			this.chkAnalysisCase.Location = new System.Drawing.Point(3, 5);
			this.chkAnalysisCase.Name = "chkAnalysisCase";
			this.chkAnalysisCase.Size = new System.Drawing.Size(124, 16);
			this.chkAnalysisCase.TabIndex = 0;
			this.chkAnalysisCase.Text = "공용중 해석케이스";
			this.chkAnalysisCase.UseVisualStyleBackColor = true;
			// 
			// cmbAnalysisCase
			// 
			this.cmbAnalysisCase.DisplayMember = "strValue";
			this.cmbAnalysisCase.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbAnalysisCase.FormattingEnabled = true;
			this.cmbAnalysisCase.IsMeasuring = true;
			this.cmbAnalysisCase.Location = new System.Drawing.Point(158, 2);
			this.cmbAnalysisCase.Name = "cmbAnalysisCase";
			this.cmbAnalysisCase.Size = new System.Drawing.Size(235, 22);
			this.cmbAnalysisCase.TabIndex = 1;
			this.cmbAnalysisCase.ValueMember = "Key";
			// 
			// panelTabCtrl
			// 
			this.panelTabCtrl.Controls.Add(this.tabCtrlResultAnalysis);
			this.panelTabCtrl.Location = new System.Drawing.Point(3, 30);
			this.panelTabCtrl.Name = "panelTabCtrl";
			this.panelTabCtrl.Size = new System.Drawing.Size(491, 409);
			this.panelTabCtrl.TabIndex = 2;
			// 
			// tabCtrlResultAnalysis
			// 
			this.tabCtrlResultAnalysis.Controls.Add(this.tabPagePreLoading);
			this.tabCtrlResultAnalysis.Controls.Add(this.tabPageDrainCTC);
			this.tabCtrlResultAnalysis.Location = new System.Drawing.Point(3, 3);
			this.tabCtrlResultAnalysis.Name = "tabCtrlResultAnalysis";
			this.tabCtrlResultAnalysis.SelectedIndex = 0;
			this.tabCtrlResultAnalysis.Size = new System.Drawing.Size(485, 403);
			this.tabCtrlResultAnalysis.TabIndex = 0;
			// 
			// tabPagePreLoading
			// 
			this.tabPagePreLoading.Location = new System.Drawing.Point(4, 21);
			this.tabPagePreLoading.Name = "tabPagePreLoading";
			this.tabPagePreLoading.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePreLoading.Size = new System.Drawing.Size(477, 378);
			this.tabPagePreLoading.TabIndex = 0;
			this.tabPagePreLoading.Text = "프리로딩";
			this.tabPagePreLoading.UseVisualStyleBackColor = true;
			// 
			// tabPageDrainCTC
			// 
			this.tabPageDrainCTC.Location = new System.Drawing.Point(4, 21);
			this.tabPageDrainCTC.Name = "tabPageDrainCTC";
			this.tabPageDrainCTC.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDrainCTC.Size = new System.Drawing.Size(477, 378);
			this.tabPageDrainCTC.TabIndex = 1;
			this.tabPageDrainCTC.Text = "배수재 간격";
			this.tabPageDrainCTC.UseVisualStyleBackColor = true;
			// 
			// DesignConsolidationResultAnalsysPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelTabCtrl);
			this.Controls.Add(this.cmbAnalysisCase);
			this.Controls.Add(this.chkAnalysisCase);
			this.Name = "DesignConsolidationResultAnalsysPage";
			this.Size = new System.Drawing.Size(497, 442);
			this.panelTabCtrl.ResumeLayout(false);
			this.tabCtrlResultAnalysis.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox chkAnalysisCase;
		private MLib.MComboBoxStrNData cmbAnalysisCase;
		private System.Windows.Forms.Panel panelTabCtrl;
		private System.Windows.Forms.TabControl tabCtrlResultAnalysis;
		private System.Windows.Forms.TabPage tabPagePreLoading;
		private System.Windows.Forms.TabPage tabPageDrainCTC;
	}
}
