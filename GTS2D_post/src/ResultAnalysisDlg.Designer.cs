using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MIDAS.CDS.PlaneDraw;
using MLib;

namespace GTS2D_post
{
	partial class ResultAnalysisDlg
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private IContainer components = null;
				
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultAnalysisDlg));
			this.panelChart = new System.Windows.Forms.Panel();
			this.chartDrawCtrl = new ChartDrawControl();
			this.panelCtrl = new System.Windows.Forms.Panel();
			this.btnGraph = new System.Windows.Forms.Button();
			this.lblResultAnalysis = new System.Windows.Forms.Label();
			this.lblCheckLocation = new System.Windows.Forms.Label();
			this.cmbResultAnalysis = new MLib.MComboBoxStrNData(this.components);
			this.cmbCheckLocation = new MLib.MComboBoxStrNData(this.components);
			this.panelChart.SuspendLayout();
			this.panelCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelChart
			// 
			this.panelChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelChart.Controls.Add(this.chartDrawCtrl);
			this.panelChart.Location = new System.Drawing.Point(175, 3);
			this.panelChart.Name = "panelChart";
			this.panelChart.Size = new System.Drawing.Size(736, 273);
			this.panelChart.TabIndex = 2;
			// 
			// chartDrawCtrl
			// 
			this.chartDrawCtrl.AxisPrimaryX_AutoMajorUnit = true;
			this.chartDrawCtrl.AxisPrimaryX_AutoMax = true;
			this.chartDrawCtrl.AxisPrimaryX_AutoMin = true;
			this.chartDrawCtrl.AxisPrimaryX_AutoMinorUnit = true;
			this.chartDrawCtrl.AxisPrimaryX_CrossesAt = 0D;
			this.chartDrawCtrl.AxisPrimaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
			this.chartDrawCtrl.AxisPrimaryX_LabelDecinalPlaces = 0;
			this.chartDrawCtrl.AxisPrimaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
			this.chartDrawCtrl.AxisPrimaryX_LabelFontColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisPrimaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
			this.chartDrawCtrl.AxisPrimaryX_LineColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisPrimaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.AxisPrimaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
			this.chartDrawCtrl.AxisPrimaryX_LineWidth = 1F;
			this.chartDrawCtrl.AxisPrimaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisPrimaryX_Maximum = 10D;
			this.chartDrawCtrl.AxisPrimaryX_Minimum = -10D;
			this.chartDrawCtrl.AxisPrimaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisPrimaryX_Reverse = false;
			this.chartDrawCtrl.AxisPrimaryX_TickMajorUint = 2D;
			this.chartDrawCtrl.AxisPrimaryX_TickMinorUint = 0.5D;
			this.chartDrawCtrl.AxisPrimaryX_Title = "";
			this.chartDrawCtrl.AxisPrimaryX_TitleColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisPrimaryX_TitleFont = new System.Drawing.Font("Arial", 9F);
			this.chartDrawCtrl.AxisPrimaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
			this.chartDrawCtrl.AxisPrimaryY_AutoMajorUnit = true;
			this.chartDrawCtrl.AxisPrimaryY_AutoMax = true;
			this.chartDrawCtrl.AxisPrimaryY_AutoMin = true;
			this.chartDrawCtrl.AxisPrimaryY_AutoMinorUnit = true;
			this.chartDrawCtrl.AxisPrimaryY_CrossesAt = 0D;
			this.chartDrawCtrl.AxisPrimaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
			this.chartDrawCtrl.AxisPrimaryY_LabelDecinalPlaces = 0;
			this.chartDrawCtrl.AxisPrimaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
			this.chartDrawCtrl.AxisPrimaryY_LabelFontColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisPrimaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
			this.chartDrawCtrl.AxisPrimaryY_LineColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisPrimaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.AxisPrimaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
			this.chartDrawCtrl.AxisPrimaryY_LineWidth = 1F;
			this.chartDrawCtrl.AxisPrimaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisPrimaryY_Maximum = 10D;
			this.chartDrawCtrl.AxisPrimaryY_Minimum = -10D;
			this.chartDrawCtrl.AxisPrimaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisPrimaryY_Reverse = false;
			this.chartDrawCtrl.AxisPrimaryY_TickMajorUint = 5D;
			this.chartDrawCtrl.AxisPrimaryY_TickMinorUint = 1D;
			this.chartDrawCtrl.AxisPrimaryY_Title = "";
			this.chartDrawCtrl.AxisPrimaryY_TitleColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisPrimaryY_TitleFont = new System.Drawing.Font("Arial", 9F);
			this.chartDrawCtrl.AxisPrimaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
			this.chartDrawCtrl.AxisSecondaryX_AutoMajorUnit = true;
			this.chartDrawCtrl.AxisSecondaryX_AutoMax = true;
			this.chartDrawCtrl.AxisSecondaryX_AutoMin = true;
			this.chartDrawCtrl.AxisSecondaryX_AutoMinorUnit = true;
			this.chartDrawCtrl.AxisSecondaryX_CrossesAt = 0D;
			this.chartDrawCtrl.AxisSecondaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
			this.chartDrawCtrl.AxisSecondaryX_IsPrivateRange = false;
			this.chartDrawCtrl.AxisSecondaryX_LabelDecinalPlaces = 0;
			this.chartDrawCtrl.AxisSecondaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
			this.chartDrawCtrl.AxisSecondaryX_LabelFontColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisSecondaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
			this.chartDrawCtrl.AxisSecondaryX_LineColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisSecondaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.AxisSecondaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
			this.chartDrawCtrl.AxisSecondaryX_LineWidth = 1F;
			this.chartDrawCtrl.AxisSecondaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisSecondaryX_Maximum = 10D;
			this.chartDrawCtrl.AxisSecondaryX_Minimum = -10D;
			this.chartDrawCtrl.AxisSecondaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisSecondaryX_PrivateSize = -1D;
			this.chartDrawCtrl.AxisSecondaryX_Reverse = false;
			this.chartDrawCtrl.AxisSecondaryX_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
			this.chartDrawCtrl.AxisSecondaryX_TickMajorUint = 2D;
			this.chartDrawCtrl.AxisSecondaryX_TickMinorUint = 0.5D;
			this.chartDrawCtrl.AxisSecondaryX_Title = "";
			this.chartDrawCtrl.AxisSecondaryX_TitleColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisSecondaryX_TitleFont = new System.Drawing.Font("Arial", 9F);
			this.chartDrawCtrl.AxisSecondaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
			this.chartDrawCtrl.AxisSecondaryY_AutoMajorUnit = true;
			this.chartDrawCtrl.AxisSecondaryY_AutoMax = true;
			this.chartDrawCtrl.AxisSecondaryY_AutoMin = true;
			this.chartDrawCtrl.AxisSecondaryY_AutoMinorUnit = true;
			this.chartDrawCtrl.AxisSecondaryY_CrossesAt = 0D;
			this.chartDrawCtrl.AxisSecondaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
			this.chartDrawCtrl.AxisSecondaryY_IsPrivateRange = false;
			this.chartDrawCtrl.AxisSecondaryY_LabelDecinalPlaces = 0;
			this.chartDrawCtrl.AxisSecondaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
			this.chartDrawCtrl.AxisSecondaryY_LabelFontColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisSecondaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
			this.chartDrawCtrl.AxisSecondaryY_LineColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisSecondaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.AxisSecondaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
			this.chartDrawCtrl.AxisSecondaryY_LineWidth = 1F;
			this.chartDrawCtrl.AxisSecondaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisSecondaryY_Maximum = 10D;
			this.chartDrawCtrl.AxisSecondaryY_Minimum = -10D;
			this.chartDrawCtrl.AxisSecondaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
			this.chartDrawCtrl.AxisSecondaryY_PrivateSize = -1D;
			this.chartDrawCtrl.AxisSecondaryY_Reverse = false;
			this.chartDrawCtrl.AxisSecondaryY_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
			this.chartDrawCtrl.AxisSecondaryY_TickMajorUint = 5D;
			this.chartDrawCtrl.AxisSecondaryY_TickMinorUint = 1D;
			this.chartDrawCtrl.AxisSecondaryY_Title = "";
			this.chartDrawCtrl.AxisSecondaryY_TitleColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.AxisSecondaryY_TitleFont = new System.Drawing.Font("Arial", 9F);
			this.chartDrawCtrl.AxisSecondaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
			this.chartDrawCtrl.BackColor = System.Drawing.Color.White;
			this.chartDrawCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.chartDrawCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartDrawCtrl.Grid_XMajorColor = System.Drawing.Color.Gray;
			this.chartDrawCtrl.Grid_XMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_XMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.Grid_XMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_XMajorWidth = 0F;
			this.chartDrawCtrl.Grid_XMinorColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.Grid_XMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_XMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.Grid_XMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_XMinorWidth = 1F;
			this.chartDrawCtrl.Grid_YMajorColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.Grid_YMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_YMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.Grid_YMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_YMajorWidth = 1F;
			this.chartDrawCtrl.Grid_YMinorColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.Grid_YMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_YMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.Grid_YMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
			this.chartDrawCtrl.Grid_YMinorWidth = 1F;
			this.chartDrawCtrl.Location = new System.Drawing.Point(0, 0);
			this.chartDrawCtrl.Name = "chartDrawCtrl";
			this.chartDrawCtrl.Option_LegendColor = System.Drawing.Color.White;
			this.chartDrawCtrl.Option_LegendFont = new System.Drawing.Font("Arial", 8.25F);
			this.chartDrawCtrl.Option_LegendFontColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.Option_LegendLineColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.Option_LegendLineStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.Option_LegendLineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
			this.chartDrawCtrl.Option_LegendLineWidth = 1F;
			this.chartDrawCtrl.Option_LegendLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Right;
			this.chartDrawCtrl.Option_LegendShow = false;
			this.chartDrawCtrl.Option_LegendSpace = new System.Drawing.Size(10, 10);
			this.chartDrawCtrl.Option_MajorTickSize = 6;
			this.chartDrawCtrl.Option_MinorTickSize = 3;
			this.chartDrawCtrl.Option_Title = "";
			this.chartDrawCtrl.Option_TitleColor = System.Drawing.Color.Black;
			this.chartDrawCtrl.Option_TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.chartDrawCtrl.Option_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Top;
			this.chartDrawCtrl.Option_TitleShow = true;
			this.chartDrawCtrl.Option_TitleSpace = 0;
			this.chartDrawCtrl.PlotArea_AreaColor = System.Drawing.Color.White;
			this.chartDrawCtrl.PlotArea_BorderColor = System.Drawing.Color.White;
			this.chartDrawCtrl.PlotArea_BorderStyle = MIDAS.CDS.BaseData.LType.Solid;
			this.chartDrawCtrl.PlotArea_BorderViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
			this.chartDrawCtrl.PlotArea_BorderWidth = 1F;
			this.chartDrawCtrl.Size = new System.Drawing.Size(736, 273);
			this.chartDrawCtrl.TabIndex = 0;
			this.chartDrawCtrl.View_AutoScaleMargin = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.chartDrawCtrl.View_DoubleBuffer = true;
			this.chartDrawCtrl.View_PaperBorderStyle = MIDAS.CDS.PlaneDraw.DrawPaperStyle.None;
			this.chartDrawCtrl.View_PaperMagin = new System.Drawing.Printing.Margins(10, 10, 10, 10);
			this.chartDrawCtrl.View_PaperOutColor = System.Drawing.SystemColors.ControlDark;
			this.chartDrawCtrl.View_PaperShadow = false;
			// 
			// panelCtrl
			// 
			this.panelCtrl.Controls.Add(this.btnGraph);
			this.panelCtrl.Controls.Add(this.lblResultAnalysis);
			this.panelCtrl.Controls.Add(this.lblCheckLocation);
			this.panelCtrl.Controls.Add(this.cmbResultAnalysis);
			this.panelCtrl.Controls.Add(this.cmbCheckLocation);
			this.panelCtrl.Location = new System.Drawing.Point(3, 3);
			this.panelCtrl.Name = "panelCtrl";
			this.panelCtrl.Size = new System.Drawing.Size(166, 273);
			this.panelCtrl.TabIndex = 0;
			// 
			// btnGraph
			// 
			this.btnGraph.Location = new System.Drawing.Point(5, 94);
			this.btnGraph.Name = "btnGraph";
			this.btnGraph.Size = new System.Drawing.Size(156, 23);
			this.btnGraph.TabIndex = 4;
			this.btnGraph.Text = "결과 분석 그래프 정의...";
			this.btnGraph.UseVisualStyleBackColor = true;
			// 
			// lblResultAnalysis
			// 
			this.lblResultAnalysis.AutoSize = true;
			this.lblResultAnalysis.Location = new System.Drawing.Point(3, 53);
			this.lblResultAnalysis.Name = "lblResultAnalysis";
			this.lblResultAnalysis.Size = new System.Drawing.Size(57, 12);
			this.lblResultAnalysis.TabIndex = 2;
			this.lblResultAnalysis.Text = "결과 분석";
			// 
			// lblCheckLocation
			// 
			this.lblCheckLocation.AutoSize = true;
			this.lblCheckLocation.Location = new System.Drawing.Point(3, 10);
			this.lblCheckLocation.Name = "lblCheckLocation";
			this.lblCheckLocation.Size = new System.Drawing.Size(57, 12);
			this.lblCheckLocation.TabIndex = 0;
			this.lblCheckLocation.Text = "검토 위치";
			// 
			// cmbResultAnalysis
			// 
			this.cmbResultAnalysis.DisplayMember = "strValue";
			this.cmbResultAnalysis.DropDownHeight = 200;
			this.cmbResultAnalysis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResultAnalysis.FormattingEnabled = true;
			this.cmbResultAnalysis.IntegralHeight = false;
			this.cmbResultAnalysis.Location = new System.Drawing.Point(5, 68);
			this.cmbResultAnalysis.Name = "cmbResultAnalysis";
			this.cmbResultAnalysis.Size = new System.Drawing.Size(156, 20);
			this.cmbResultAnalysis.TabIndex = 3;
			this.cmbResultAnalysis.ValueMember = "Key";
			// 
			// cmbCheckLocation
			// 
			this.cmbCheckLocation.DisplayMember = "strValue";
			this.cmbCheckLocation.DropDownHeight = 200;
			this.cmbCheckLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCheckLocation.FormattingEnabled = true;
			this.cmbCheckLocation.IntegralHeight = false;
			this.cmbCheckLocation.Location = new System.Drawing.Point(5, 25);
			this.cmbCheckLocation.Name = "cmbCheckLocation";
			this.cmbCheckLocation.Size = new System.Drawing.Size(156, 20);
			this.cmbCheckLocation.TabIndex = 1;
			this.cmbCheckLocation.ValueMember = "Key";
			// 
			// ResultAnalysisDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.panelCtrl);
			this.Controls.Add(this.panelChart);
			this.Name = "ResultAnalysisDlg";
			this.Size = new System.Drawing.Size(914, 279);
			this.Tag = "결과 분석 View";
			this.panelChart.ResumeLayout(false);
			this.panelCtrl.ResumeLayout(false);
			this.panelCtrl.PerformLayout();
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Panel panelChart;
		private ChartDrawControl chartDrawCtrl;
		private System.Windows.Forms.Panel panelCtrl;
		private System.Windows.Forms.Button btnGraph;
		private System.Windows.Forms.Label lblResultAnalysis;
		private System.Windows.Forms.Label lblCheckLocation;
		private MLib.MComboBoxStrNData cmbResultAnalysis;
		private MLib.MComboBoxStrNData cmbCheckLocation;
	}
}
