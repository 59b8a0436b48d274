using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;

namespace TortaBex
{
	public partial class FLIPTHResultGraph : SFormBase, DBUpdateConnector
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLIPTHResultGraph));
            this.panelInputData = new System.Windows.Forms.Panel();
            this.mTreeView = new MLib.MTreeView();
            this.btnOutsetElem = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpGraphType = new System.Windows.Forms.GroupBox();
            this.chkYExp = new System.Windows.Forms.CheckBox();
            this.chkXExp = new System.Windows.Forms.CheckBox();
            this.txtYDecimal = new System.Windows.Forms.TextBox();
            this.lblYDecimal = new System.Windows.Forms.Label();
            this.txtXDecimal = new System.Windows.Forms.TextBox();
            this.lblXDecimal = new System.Windows.Forms.Label();
            this.txtYTitle = new System.Windows.Forms.TextBox();
            this.lblYTitle = new System.Windows.Forms.Label();
            this.txtXTitle = new System.Windows.Forms.TextBox();
            this.lblXTitle = new System.Windows.Forms.Label();
            this.txtGraphTitle = new System.Windows.Forms.TextBox();
            this.lblGraphTitle = new System.Windows.Forms.Label();
            this.btnOutsetNode = new System.Windows.Forms.Button();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.norbeviaChart = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.grpGraphOption = new System.Windows.Forms.GroupBox();
            this.panelMinMax = new System.Windows.Forms.Panel();
            this.lblXAxis = new System.Windows.Forms.Label();
            this.txtDivCountY = new MLib.MControl.MIntegerValueBox();
            this.lblMinVal = new System.Windows.Forms.Label();
            this.txtDivCountX = new MLib.MControl.MIntegerValueBox();
            this.lblMaxVal = new System.Windows.Forms.Label();
            this.txtMaxY = new MLib.MControl.MDoubleValueBox();
            this.lblDivCount = new System.Windows.Forms.Label();
            this.txtMaxX = new MLib.MControl.MDoubleValueBox();
            this.lblYAxis = new System.Windows.Forms.Label();
            this.txtMinY = new MLib.MControl.MDoubleValueBox();
            this.txtMinX = new MLib.MControl.MDoubleValueBox();
            this.btnCopyFromGraph = new System.Windows.Forms.Button();
            this.chkUseMinMax = new System.Windows.Forms.CheckBox();
            this.grpGraphStyle = new System.Windows.Forms.GroupBox();
            this.pointLineWidth = new MLib.MControl.MPointUpDown();
            this.cmbLineType = new MLib.MComboBoxEx();
            this.imageListLineType = new System.Windows.Forms.ImageList(this.components);
            this.clrLine = new MLib.MColorButton();
            this.lblSelectedItemName = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.lblLineType = new System.Windows.Forms.Label();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.chkEditShowingFunc = new System.Windows.Forms.CheckBox();
            this.panelInputData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTreeView)).BeginInit();
            this.grpGraphType.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.grpGraphOption.SuspendLayout();
            this.panelMinMax.SuspendLayout();
            this.grpGraphStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInputData
            // 
            this.panelInputData.Controls.Add(this.mTreeView);
            this.panelInputData.Controls.Add(this.btnOutsetElem);
            this.panelInputData.Controls.Add(this.btnReset);
            this.panelInputData.Controls.Add(this.btnCapture);
            this.panelInputData.Controls.Add(this.btnClose);
            this.panelInputData.Controls.Add(this.btnApply);
            this.panelInputData.Controls.Add(this.grpGraphType);
            this.panelInputData.Controls.Add(this.btnOutsetNode);
            this.panelInputData.Location = new System.Drawing.Point(12, 12);
            this.panelInputData.Name = "panelInputData";
            this.panelInputData.Size = new System.Drawing.Size(282, 573);
            this.panelInputData.TabIndex = 0;
            // 
            // mTreeView
            // 
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new TreeNodeAdvStyleInfo();
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.mTreeView.BaseStylePairs.AddRange(new StyleNamePair[] {
            new StyleNamePair("Standard", ((TreeNodeAdvStyleInfo)(treeNodeAdvStyleInfo1)))});
            this.mTreeView.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.mTreeView.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTreeView.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.HelpTextControl.Name = "helpText";
            this.mTreeView.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.mTreeView.HelpTextControl.TabIndex = 0;
            this.mTreeView.HelpTextControl.Text = "help text";
            this.mTreeView.HideSelection = false;
            this.mTreeView.Location = new System.Drawing.Point(3, 13);
            this.mTreeView.Name = "mTreeView";
            this.mTreeView.ShowCheckBoxes = true;
            this.mTreeView.Size = new System.Drawing.Size(276, 318);
            this.mTreeView.TabIndex = 11;
            this.mTreeView.Text = "mTreeView1";
            this.mTreeView.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.mTreeView.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTreeView.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.ToolTipControl.Name = "toolTip";
            this.mTreeView.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.mTreeView.ToolTipControl.TabIndex = 1;
            this.mTreeView.ToolTipControl.Text = "toolTip";
            this.mTreeView.AfterSelect += new System.EventHandler(this.mTreeView_AfterSelect);
            // 
            // btnOutsetElem
            // 
            this.btnOutsetElem.Location = new System.Drawing.Point(3, 38);
            this.btnOutsetElem.Name = "btnOutsetElem";
            this.btnOutsetElem.Size = new System.Drawing.Size(276, 23);
            this.btnOutsetElem.TabIndex = 9;
            this.btnOutsetElem.Text = "출력요소세트";
            this.btnOutsetElem.UseVisualStyleBackColor = true;
            this.btnOutsetElem.Visible = false;
            this.btnOutsetElem.Click += new System.EventHandler(this.btnOutsetElem_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(3, 514);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(85, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "초기화";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCapture.Location = new System.Drawing.Point(3, 543);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(137, 23);
            this.btnCapture.TabIndex = 5;
            this.btnCapture.Text = "이미지파일 출력하기";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(193, 514);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(98, 514);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(85, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "그리기";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // grpGraphType
            // 
            this.grpGraphType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpGraphType.Controls.Add(this.chkYExp);
            this.grpGraphType.Controls.Add(this.chkXExp);
            this.grpGraphType.Controls.Add(this.txtYDecimal);
            this.grpGraphType.Controls.Add(this.lblYDecimal);
            this.grpGraphType.Controls.Add(this.txtXDecimal);
            this.grpGraphType.Controls.Add(this.lblXDecimal);
            this.grpGraphType.Controls.Add(this.txtYTitle);
            this.grpGraphType.Controls.Add(this.lblYTitle);
            this.grpGraphType.Controls.Add(this.txtXTitle);
            this.grpGraphType.Controls.Add(this.lblXTitle);
            this.grpGraphType.Controls.Add(this.txtGraphTitle);
            this.grpGraphType.Controls.Add(this.lblGraphTitle);
            this.grpGraphType.Location = new System.Drawing.Point(3, 337);
            this.grpGraphType.Name = "grpGraphType";
            this.grpGraphType.Size = new System.Drawing.Size(276, 171);
            this.grpGraphType.TabIndex = 4;
            this.grpGraphType.TabStop = false;
            this.grpGraphType.Text = "그래프 정의";
            // 
            // chkYExp
            // 
            this.chkYExp.AutoSize = true;
            this.chkYExp.Location = new System.Drawing.Point(217, 140);
            this.chkYExp.Name = "chkYExp";
            this.chkYExp.Size = new System.Drawing.Size(48, 16);
            this.chkYExp.TabIndex = 11;
            this.chkYExp.Text = "지수";
            this.chkYExp.UseVisualStyleBackColor = true;
            // 
            // chkXExp
            // 
            this.chkXExp.AutoSize = true;
            this.chkXExp.Location = new System.Drawing.Point(217, 110);
            this.chkXExp.Name = "chkXExp";
            this.chkXExp.Size = new System.Drawing.Size(48, 16);
            this.chkXExp.TabIndex = 8;
            this.chkXExp.Text = "지수";
            this.chkXExp.UseVisualStyleBackColor = true;
            // 
            // txtYDecimal
            // 
            this.txtYDecimal.Location = new System.Drawing.Point(137, 138);
            this.txtYDecimal.Name = "txtYDecimal";
            this.txtYDecimal.Size = new System.Drawing.Size(74, 21);
            this.txtYDecimal.TabIndex = 10;
            this.txtYDecimal.Text = "2";
            this.txtYDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblYDecimal
            // 
            this.lblYDecimal.AutoSize = true;
            this.lblYDecimal.Location = new System.Drawing.Point(6, 142);
            this.lblYDecimal.Name = "lblYDecimal";
            this.lblYDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblYDecimal.TabIndex = 9;
            this.lblYDecimal.Text = "Y 축 소수점 자릿 수";
            // 
            // txtXDecimal
            // 
            this.txtXDecimal.Location = new System.Drawing.Point(137, 108);
            this.txtXDecimal.Name = "txtXDecimal";
            this.txtXDecimal.Size = new System.Drawing.Size(74, 21);
            this.txtXDecimal.TabIndex = 7;
            this.txtXDecimal.Text = "2";
            this.txtXDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblXDecimal
            // 
            this.lblXDecimal.AutoSize = true;
            this.lblXDecimal.Location = new System.Drawing.Point(6, 112);
            this.lblXDecimal.Name = "lblXDecimal";
            this.lblXDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblXDecimal.TabIndex = 6;
            this.lblXDecimal.Text = "X 축 소수점 자릿 수";
            // 
            // txtYTitle
            // 
            this.txtYTitle.Location = new System.Drawing.Point(77, 81);
            this.txtYTitle.Name = "txtYTitle";
            this.txtYTitle.Size = new System.Drawing.Size(193, 21);
            this.txtYTitle.TabIndex = 5;
            this.txtYTitle.Text = "함수";
            // 
            // lblYTitle
            // 
            this.lblYTitle.AutoSize = true;
            this.lblYTitle.Location = new System.Drawing.Point(6, 85);
            this.lblYTitle.Name = "lblYTitle";
            this.lblYTitle.Size = new System.Drawing.Size(57, 12);
            this.lblYTitle.TabIndex = 4;
            this.lblYTitle.Text = "Y 축 이름";
            // 
            // txtXTitle
            // 
            this.txtXTitle.Location = new System.Drawing.Point(77, 51);
            this.txtXTitle.Name = "txtXTitle";
            this.txtXTitle.Size = new System.Drawing.Size(193, 21);
            this.txtXTitle.TabIndex = 3;
            this.txtXTitle.Text = "시간";
            // 
            // lblXTitle
            // 
            this.lblXTitle.AutoSize = true;
            this.lblXTitle.Location = new System.Drawing.Point(6, 55);
            this.lblXTitle.Name = "lblXTitle";
            this.lblXTitle.Size = new System.Drawing.Size(57, 12);
            this.lblXTitle.TabIndex = 2;
            this.lblXTitle.Text = "X 축 이름";
            // 
            // txtGraphTitle
            // 
            this.txtGraphTitle.Location = new System.Drawing.Point(77, 22);
            this.txtGraphTitle.Name = "txtGraphTitle";
            this.txtGraphTitle.Size = new System.Drawing.Size(193, 21);
            this.txtGraphTitle.TabIndex = 1;
            this.txtGraphTitle.Text = "시간이력결과 그래프";
            // 
            // lblGraphTitle
            // 
            this.lblGraphTitle.AutoSize = true;
            this.lblGraphTitle.Location = new System.Drawing.Point(6, 26);
            this.lblGraphTitle.Name = "lblGraphTitle";
            this.lblGraphTitle.Size = new System.Drawing.Size(69, 12);
            this.lblGraphTitle.TabIndex = 0;
            this.lblGraphTitle.Text = "그래프 이름";
            // 
            // btnOutsetNode
            // 
            this.btnOutsetNode.Location = new System.Drawing.Point(3, 9);
            this.btnOutsetNode.Name = "btnOutsetNode";
            this.btnOutsetNode.Size = new System.Drawing.Size(276, 23);
            this.btnOutsetNode.TabIndex = 0;
            this.btnOutsetNode.Text = "출력절점세트";
            this.btnOutsetNode.UseVisualStyleBackColor = true;
            this.btnOutsetNode.Visible = false;
            this.btnOutsetNode.Click += new System.EventHandler(this.btnOutsetNode_Click);
            // 
            // panelGraph
            // 
            this.panelGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGraph.Controls.Add(this.norbeviaChart);
            this.panelGraph.Location = new System.Drawing.Point(300, 134);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(676, 451);
            this.panelGraph.TabIndex = 1;
            // 
            // norbeviaChart
            // 
            this.norbeviaChart.AutoHighlight = true;
            this.norbeviaChart.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(217))))));
            this.norbeviaChart.ChartArea.AutoScale = true;
            this.norbeviaChart.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.norbeviaChart.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.norbeviaChart.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.norbeviaChart.ChartTitleName = "Time History Graph";
            this.norbeviaChart.DisplaySeriesContextMenu = false;
            this.norbeviaChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.norbeviaChart.EnableXZooming = true;
            this.norbeviaChart.EnableYZooming = true;
            this.norbeviaChart.KeyZoom = true;
            this.norbeviaChart.Legend.Location = new System.Drawing.Point(619, 54);
            this.norbeviaChart.Legends.Add(this.norbeviaChart.Legend);
            this.norbeviaChart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Inside;
            this.norbeviaChart.Location = new System.Drawing.Point(0, 0);
            this.norbeviaChart.Name = "norbeviaChart";
            this.norbeviaChart.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.norbeviaChart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.norbeviaChart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.norbeviaChart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.norbeviaChart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.norbeviaChart.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.norbeviaChart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.norbeviaChart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.norbeviaChart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.norbeviaChart.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.norbeviaChart.PrimaryYAxis.ForceZero = true;
            this.norbeviaChart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.norbeviaChart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.norbeviaChart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.norbeviaChart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.norbeviaChart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.norbeviaChart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.norbeviaChart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.norbeviaChart.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.norbeviaChart.Size = new System.Drawing.Size(676, 451);
            this.norbeviaChart.TabIndex = 0;
            this.norbeviaChart.Title.Name = GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.norbeviaChart.Titles.Add(this.norbeviaChart.Title);
            this.norbeviaChart.ZoomOutIncrement = 1.5D;
            // 
            // grpGraphOption
            // 
            this.grpGraphOption.Controls.Add(this.panelMinMax);
            this.grpGraphOption.Controls.Add(this.btnCopyFromGraph);
            this.grpGraphOption.Controls.Add(this.chkUseMinMax);
            this.grpGraphOption.Location = new System.Drawing.Point(300, 12);
            this.grpGraphOption.Name = "grpGraphOption";
            this.grpGraphOption.Size = new System.Drawing.Size(270, 116);
            this.grpGraphOption.TabIndex = 1;
            this.grpGraphOption.TabStop = false;
            this.grpGraphOption.Text = "그래프옵션";
            this.grpGraphOption.EnabledChanged += new System.EventHandler(this.grpGraphOption_EnabledChanged);
            // 
            // panelMinMax
            // 
            this.panelMinMax.Controls.Add(this.lblXAxis);
            this.panelMinMax.Controls.Add(this.txtDivCountY);
            this.panelMinMax.Controls.Add(this.lblMinVal);
            this.panelMinMax.Controls.Add(this.txtDivCountX);
            this.panelMinMax.Controls.Add(this.lblMaxVal);
            this.panelMinMax.Controls.Add(this.txtMaxY);
            this.panelMinMax.Controls.Add(this.lblDivCount);
            this.panelMinMax.Controls.Add(this.txtMaxX);
            this.panelMinMax.Controls.Add(this.lblYAxis);
            this.panelMinMax.Controls.Add(this.txtMinY);
            this.panelMinMax.Controls.Add(this.txtMinX);
            this.panelMinMax.Location = new System.Drawing.Point(1, 39);
            this.panelMinMax.Name = "panelMinMax";
            this.panelMinMax.Size = new System.Drawing.Size(267, 73);
            this.panelMinMax.TabIndex = 4;
            // 
            // lblXAxis
            // 
            this.lblXAxis.AutoSize = true;
            this.lblXAxis.Location = new System.Drawing.Point(6, 23);
            this.lblXAxis.Name = "lblXAxis";
            this.lblXAxis.Size = new System.Drawing.Size(29, 12);
            this.lblXAxis.TabIndex = 4;
            this.lblXAxis.Text = "X 축";
            // 
            // txtDivCountY
            // 
            this.txtDivCountY.Format = "{0}";
            this.txtDivCountY.Location = new System.Drawing.Point(193, 47);
            this.txtDivCountY.MaxValue = 100;
            this.txtDivCountY.MinValue = 1;
            this.txtDivCountY.Name = "txtDivCountY";
            this.txtDivCountY.Size = new System.Drawing.Size(70, 21);
            this.txtDivCountY.TabIndex = 17;
            this.txtDivCountY.Text = "1";
            this.txtDivCountY.Value = 1;
            this.txtDivCountY.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblMinVal
            // 
            this.lblMinVal.AutoSize = true;
            this.lblMinVal.Location = new System.Drawing.Point(56, 5);
            this.lblMinVal.Name = "lblMinVal";
            this.lblMinVal.Size = new System.Drawing.Size(41, 12);
            this.lblMinVal.TabIndex = 1;
            this.lblMinVal.Text = "최소값";
            // 
            // txtDivCountX
            // 
            this.txtDivCountX.Format = "{0}";
            this.txtDivCountX.Location = new System.Drawing.Point(193, 21);
            this.txtDivCountX.MaxValue = 100;
            this.txtDivCountX.MinValue = 1;
            this.txtDivCountX.Name = "txtDivCountX";
            this.txtDivCountX.Size = new System.Drawing.Size(70, 21);
            this.txtDivCountX.TabIndex = 16;
            this.txtDivCountX.Text = "1";
            this.txtDivCountX.Value = 1;
            this.txtDivCountX.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblMaxVal
            // 
            this.lblMaxVal.AutoSize = true;
            this.lblMaxVal.Location = new System.Drawing.Point(132, 4);
            this.lblMaxVal.Name = "lblMaxVal";
            this.lblMaxVal.Size = new System.Drawing.Size(41, 12);
            this.lblMaxVal.TabIndex = 2;
            this.lblMaxVal.Text = "최대값";
            // 
            // txtMaxY
            // 
            this.txtMaxY.Format = "{0}";
            this.txtMaxY.Location = new System.Drawing.Point(117, 47);
            this.txtMaxY.MaxValue = double.PositiveInfinity;
            this.txtMaxY.MinValue = double.NegativeInfinity;
            this.txtMaxY.Name = "txtMaxY";
            this.txtMaxY.Size = new System.Drawing.Size(70, 21);
            this.txtMaxY.TabIndex = 15;
            this.txtMaxY.Text = "0";
            this.txtMaxY.Value = 0;
            this.txtMaxY.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblDivCount
            // 
            this.lblDivCount.AutoSize = true;
            this.lblDivCount.Location = new System.Drawing.Point(202, 4);
            this.lblDivCount.Name = "lblDivCount";
            this.lblDivCount.Size = new System.Drawing.Size(53, 12);
            this.lblDivCount.TabIndex = 3;
            this.lblDivCount.Text = "분할개수";
            // 
            // txtMaxX
            // 
            this.txtMaxX.Format = "{0}";
            this.txtMaxX.Location = new System.Drawing.Point(117, 21);
            this.txtMaxX.MaxValue = double.PositiveInfinity;
            this.txtMaxX.MinValue = double.NegativeInfinity;
            this.txtMaxX.Name = "txtMaxX";
            this.txtMaxX.Size = new System.Drawing.Size(70, 21);
            this.txtMaxX.TabIndex = 14;
            this.txtMaxX.Text = "0";
            this.txtMaxX.Value = 0;
            this.txtMaxX.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblYAxis
            // 
            this.lblYAxis.AutoSize = true;
            this.lblYAxis.Location = new System.Drawing.Point(6, 50);
            this.lblYAxis.Name = "lblYAxis";
            this.lblYAxis.Size = new System.Drawing.Size(29, 12);
            this.lblYAxis.TabIndex = 8;
            this.lblYAxis.Text = "Y 축";
            // 
            // txtMinY
            // 
            this.txtMinY.Format = "{0}";
            this.txtMinY.Location = new System.Drawing.Point(41, 47);
            this.txtMinY.MaxValue = double.PositiveInfinity;
            this.txtMinY.MinValue = double.NegativeInfinity;
            this.txtMinY.Name = "txtMinY";
            this.txtMinY.Size = new System.Drawing.Size(70, 21);
            this.txtMinY.TabIndex = 13;
            this.txtMinY.Text = "0";
            this.txtMinY.Value = 0;
            this.txtMinY.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtMinX
            // 
            this.txtMinX.Format = "{0}";
            this.txtMinX.Location = new System.Drawing.Point(41, 20);
            this.txtMinX.MaxValue = double.PositiveInfinity;
            this.txtMinX.MinValue = double.NegativeInfinity;
            this.txtMinX.Name = "txtMinX";
            this.txtMinX.Size = new System.Drawing.Size(70, 21);
            this.txtMinX.TabIndex = 12;
            this.txtMinX.Text = "0";
            this.txtMinX.Value = 0;
            this.txtMinX.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // btnCopyFromGraph
            // 
            this.btnCopyFromGraph.Location = new System.Drawing.Point(134, 17);
            this.btnCopyFromGraph.Name = "btnCopyFromGraph";
            this.btnCopyFromGraph.Size = new System.Drawing.Size(130, 21);
            this.btnCopyFromGraph.TabIndex = 18;
            this.btnCopyFromGraph.Text = "현재 그래프값 사용";
            this.btnCopyFromGraph.UseVisualStyleBackColor = true;
            this.btnCopyFromGraph.Click += new System.EventHandler(this.btnCopyFromGraph_Click);
            // 
            // chkUseMinMax
            // 
            this.chkUseMinMax.AutoSize = true;
            this.chkUseMinMax.Location = new System.Drawing.Point(6, 20);
            this.chkUseMinMax.Name = "chkUseMinMax";
            this.chkUseMinMax.Size = new System.Drawing.Size(118, 16);
            this.chkUseMinMax.TabIndex = 0;
            this.chkUseMinMax.Text = "최소/최대값 고려";
            this.chkUseMinMax.UseVisualStyleBackColor = true;
            this.chkUseMinMax.CheckedChanged += new System.EventHandler(this.chkUseMinMax_CheckedChanged);
            // 
            // grpGraphStyle
            // 
            this.grpGraphStyle.Controls.Add(this.pointLineWidth);
            this.grpGraphStyle.Controls.Add(this.cmbLineType);
            this.grpGraphStyle.Controls.Add(this.clrLine);
            this.grpGraphStyle.Controls.Add(this.lblSelectedItemName);
            this.grpGraphStyle.Controls.Add(this.lblLineWidth);
            this.grpGraphStyle.Controls.Add(this.lblLineType);
            this.grpGraphStyle.Controls.Add(this.lblLineColor);
            this.grpGraphStyle.Location = new System.Drawing.Point(576, 12);
            this.grpGraphStyle.Name = "grpGraphStyle";
            this.grpGraphStyle.Size = new System.Drawing.Size(200, 116);
            this.grpGraphStyle.TabIndex = 2;
            this.grpGraphStyle.TabStop = false;
            this.grpGraphStyle.Text = "그래프 스타일";
            this.grpGraphStyle.EnabledChanged += new System.EventHandler(this.grpGraphStyle_EnabledChanged);
            // 
            // pointLineWidth
            // 
            this.pointLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pointLineWidth.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.pointLineWidth.Location = new System.Drawing.Point(81, 63);
            this.pointLineWidth.MaxPoint = 100F;
            this.pointLineWidth.MinPoint = 0F;
            this.pointLineWidth.Name = "pointLineWidth";
            this.pointLineWidth.Point = 1F;
            this.pointLineWidth.Size = new System.Drawing.Size(113, 21);
            this.pointLineWidth.Step = 0.25F;
            this.pointLineWidth.TabIndex = 6;
            this.pointLineWidth.Text = "1 pt";
            this.pointLineWidth.UnitString = "pt";
            this.pointLineWidth.PointChanged += new MLib.MControl.MPointUpDown.PointChangedDelegate(this.OnGraphStyleChanged);
            // 
            // cmbLineType
            // 
            this.cmbLineType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLineType.AutoDropDownWidth = true;
            this.cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.ImageList = this.imageListLineType;
            this.cmbLineType.Location = new System.Drawing.Point(81, 89);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(113, 22);
            this.cmbLineType.TabIndex = 5;
            this.cmbLineType.SelectedIndexChanged += new System.EventHandler(this.OnGraphStyleChanged);
            // 
            // imageListLineType
            // 
            this.imageListLineType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLineType.ImageStream")));
            this.imageListLineType.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLineType.Images.SetKeyName(0, "linetype_Solid.png");
            this.imageListLineType.Images.SetKeyName(1, "linetype_Dot.png");
            this.imageListLineType.Images.SetKeyName(2, "linetype_Dash.png");
            this.imageListLineType.Images.SetKeyName(3, "linetype_DashDot.png");
            this.imageListLineType.Images.SetKeyName(4, "linetype_DashDotDot.png");
            // 
            // clrLine
            // 
            this.clrLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.clrLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.clrLine.Location = new System.Drawing.Point(81, 37);
            this.clrLine.Name = "clrLine";
            this.clrLine.Size = new System.Drawing.Size(113, 21);
            this.clrLine.TabIndex = 1;
            this.clrLine.SelectedColorChanged += new System.EventHandler(this.OnGraphStyleChanged);
            // 
            // lblSelectedItemName
            // 
            this.lblSelectedItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedItemName.Location = new System.Drawing.Point(6, 17);
            this.lblSelectedItemName.Name = "lblSelectedItemName";
            this.lblSelectedItemName.Size = new System.Drawing.Size(188, 12);
            this.lblSelectedItemName.TabIndex = 0;
            this.lblSelectedItemName.Text = "Name";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(6, 68);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(45, 12);
            this.lblLineWidth.TabIndex = 2;
            this.lblLineWidth.Text = "선 너비";
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(6, 95);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(69, 12);
            this.lblLineType.TabIndex = 4;
            this.lblLineType.Text = "선 대시종류";
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(6, 41);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(29, 12);
            this.lblLineColor.TabIndex = 0;
            this.lblLineColor.Text = "선색";
            // 
            // chkEditShowingFunc
            // 
            this.chkEditShowingFunc.AutoSize = true;
            this.chkEditShowingFunc.Checked = true;
            this.chkEditShowingFunc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEditShowingFunc.Location = new System.Drawing.Point(788, 21);
            this.chkEditShowingFunc.Name = "chkEditShowingFunc";
            this.chkEditShowingFunc.Size = new System.Drawing.Size(180, 16);
            this.chkEditShowingFunc.TabIndex = 3;
            this.chkEditShowingFunc.Text = "현재보는 함수의 그래프 편집";
            this.chkEditShowingFunc.UseVisualStyleBackColor = true;
            this.chkEditShowingFunc.CheckedChanged += new System.EventHandler(this.chkCheckedFunc_CheckedChanged);
            // 
            // FLIPTHResultGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(988, 597);
            this.Controls.Add(this.chkEditShowingFunc);
            this.Controls.Add(this.grpGraphStyle);
            this.Controls.Add(this.grpGraphOption);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.panelInputData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1000, 537);
            this.Name = "FLIPTHResultGraph";
            this.Text = "시간이력결과 그래프";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelInputData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTreeView)).EndInit();
            this.grpGraphType.ResumeLayout(false);
            this.grpGraphType.PerformLayout();
            this.panelGraph.ResumeLayout(false);
            this.grpGraphOption.ResumeLayout(false);
            this.grpGraphOption.PerformLayout();
            this.panelMinMax.ResumeLayout(false);
            this.panelMinMax.PerformLayout();
            this.grpGraphStyle.ResumeLayout(false);
            this.grpGraphStyle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		private Panel panelInputData;
		private Panel panelGraph;
		private Button btnOutsetNode;
		private GroupBox grpGraphType;
		private TextBox txtYTitle;
		private Label lblYTitle;
		private TextBox txtXTitle;
		private Label lblXTitle;
		private TextBox txtGraphTitle;
		private Label lblGraphTitle;
		private CheckBox chkXExp;
		private TextBox txtYDecimal;
		private Label lblYDecimal;
		private TextBox txtXDecimal;
		private Label lblXDecimal;
		private Button btnClose;
		private Button btnApply;
		private CheckBox chkYExp;
		private Button btnReset;
		private MAF.UI.Forms.Chart.MIDASChartComponent norbeviaChart;
		private Button btnCapture;
		private GroupBox grpGraphOption;
		private Label lblYAxis;
		private Label lblDivCount;
		private Label lblMaxVal;
		private Label lblMinVal;
		private Label lblXAxis;
		private CheckBox chkUseMinMax;
		private GroupBox grpGraphStyle;
		private Label lblLineWidth;
		private Label lblLineType;
		private Label lblLineColor;
		private MLib.MColorButton clrLine;
		private ImageList imageListLineType;
		private MLib.MComboBoxEx cmbLineType;
		private MLib.MControl.MPointUpDown pointLineWidth;
		private MLib.MControl.MIntegerValueBox txtDivCountY;
		private MLib.MControl.MIntegerValueBox txtDivCountX;
		private MLib.MControl.MDoubleValueBox txtMaxY;
		private MLib.MControl.MDoubleValueBox txtMaxX;
		private MLib.MControl.MDoubleValueBox txtMinY;
		private MLib.MControl.MDoubleValueBox txtMinX;
		private Button btnCopyFromGraph;
		private CheckBox chkEditShowingFunc;
		private Label lblSelectedItemName;
		private Panel panelMinMax;
		private Button btnOutsetElem;
		protected MLib.MTreeView mTreeView;
    }
}
