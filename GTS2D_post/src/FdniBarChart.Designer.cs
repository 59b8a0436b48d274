using GTS2D_adp;

namespace GTS2D_post
{
    partial class FdniBarChart
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Button btnRedraw;
        private System.Windows.Forms.Panel panelResultStd;
        private System.Windows.Forms.Label lblResultStd;
        private MLib.MComboBoxStrNData cmbResultStd;
        private System.Windows.Forms.Panel panelPileNum;
        private MLib.MComboBoxStrNData cmbPileNum;
        private System.Windows.Forms.Label lblPileNum;
        private System.Windows.Forms.ListView lstPOsif;
        private System.Windows.Forms.ColumnHeader colPOsifNum;
        private System.Windows.Forms.ColumnHeader colPOsifName;
        private MAF.UI.Forms.Chart.MIDASChartComponent mChartComp;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnUnCheck;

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
            this.components = new System.ComponentModel.Container();
            this.panelChart = new System.Windows.Forms.Panel();
            this.mChartComp = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.panelList = new System.Windows.Forms.Panel();
            this.lstPOsif = new System.Windows.Forms.ListView();
            this.colPOsifNum = new System.Windows.Forms.ColumnHeader();
            this.colPOsifName = new System.Windows.Forms.ColumnHeader();
            this.btnRedraw = new System.Windows.Forms.Button();
            this.panelResultStd = new System.Windows.Forms.Panel();
            this.cmbResultStd = new MLib.MComboBoxStrNData(this.components);
            this.lblResultStd = new System.Windows.Forms.Label();
            this.panelPileNum = new System.Windows.Forms.Panel();
            this.cmbPileNum = new MLib.MComboBoxStrNData(this.components);
            this.lblPileNum = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnUnCheck = new System.Windows.Forms.Button();
            this.panelChart.SuspendLayout();
            this.panelList.SuspendLayout();
            this.panelResultStd.SuspendLayout();
            this.panelPileNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.mChartComp);
            this.panelChart.Location = new System.Drawing.Point(295, 12);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(600, 255);
            this.panelChart.TabIndex = 0;
            // 
            // mChartComp
            // 
            this.mChartComp.AutoHighlight = true;
            this.mChartComp.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.FromArgb(255, 238, 217));
            this.mChartComp.ChartArea.AutoScale = true;
            this.mChartComp.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.mChartComp.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.mChartComp.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.mChartComp.ChartTitleName = "chart title";
            this.mChartComp.DisplaySeriesContextMenu = false;
            this.mChartComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mChartComp.EnableXZooming = true;
            this.mChartComp.EnableYZooming = true;
            this.mChartComp.Legend.Location = new System.Drawing.Point(543, 54);
            this.mChartComp.Legends.Add(this.mChartComp.Legend);
            this.mChartComp.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.mChartComp.Location = new System.Drawing.Point(0, 0);
            this.mChartComp.Name = "mChartComp";
            this.mChartComp.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.mChartComp.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.mChartComp.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.mChartComp.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.mChartComp.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.mChartComp.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.mChartComp.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.mChartComp.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.mChartComp.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.mChartComp.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.mChartComp.PrimaryYAxis.ForceZero = true;
            this.mChartComp.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.mChartComp.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.mChartComp.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.mChartComp.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.mChartComp.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.mChartComp.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.mChartComp.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mChartComp.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.mChartComp.Size = new System.Drawing.Size(600, 255);
            this.mChartComp.TabIndex = 0;
            this.mChartComp.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.mChartComp.Titles.Add(this.mChartComp.Title);
            this.mChartComp.ZoomOutIncrement = 1.5D;
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.lstPOsif);
            this.panelList.Location = new System.Drawing.Point(25, 125);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(230, 142);
            this.panelList.TabIndex = 1;
            // 
            // lstPOsif
            // 
            this.lstPOsif.CheckBoxes = true;
            this.lstPOsif.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPOsifNum,
            this.colPOsifName});
            this.lstPOsif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPOsif.FullRowSelect = true;
            this.lstPOsif.GridLines = true;
            this.lstPOsif.HideSelection = false;
            this.lstPOsif.ShowItemToolTips = true;
            this.lstPOsif.Location = new System.Drawing.Point(0, 0);
            this.lstPOsif.Name = "lstPOsif";
            this.lstPOsif.Size = new System.Drawing.Size(230, 142);
            this.lstPOsif.TabIndex = 0;
            this.lstPOsif.UseCompatibleStateImageBehavior = false;
            this.lstPOsif.View = System.Windows.Forms.View.Details;
            // 
            // colPOsifNum
            // 
            this.colPOsifNum.Text = "선택";
            this.colPOsifNum.Width = 53;
            // 
            // colPOsifName
            // 
            this.colPOsifName.Text = "해석케이스";
            this.colPOsifName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPOsifName.Width = 139;
            // 
            // btnRedraw
            // 
            this.btnRedraw.Location = new System.Drawing.Point(25, 73);
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Size = new System.Drawing.Size(230, 23);
            this.btnRedraw.TabIndex = 2;
            this.btnRedraw.Text = "차트 새로 그리기";
            this.btnRedraw.UseVisualStyleBackColor = true;
            // 
            // panelResultStd
            // 
            this.panelResultStd.Controls.Add(this.cmbResultStd);
            this.panelResultStd.Controls.Add(this.lblResultStd);
            this.panelResultStd.Location = new System.Drawing.Point(25, 12);
            this.panelResultStd.Name = "panelResultStd";
            this.panelResultStd.Size = new System.Drawing.Size(230, 27);
            this.panelResultStd.TabIndex = 3;
            // 
            // cmbResultStd
            // 
            this.cmbResultStd.FormattingEnabled = true;
            this.cmbResultStd.IsMeasuring = true;
            this.cmbResultStd.Location = new System.Drawing.Point(103, 3);
            this.cmbResultStd.Name = "cmbResultStd";
            this.cmbResultStd.Size = new System.Drawing.Size(121, 20);
            this.cmbResultStd.TabIndex = 1;
            // 
            // lblResultStd
            // 
            this.lblResultStd.AutoSize = true;
            this.lblResultStd.Location = new System.Drawing.Point(3, 7);
            this.lblResultStd.Name = "lblResultStd";
            this.lblResultStd.Size = new System.Drawing.Size(77, 12);
            this.lblResultStd.TabIndex = 0;
            this.lblResultStd.Text = "결과분석기준";
            // 
            // panelPileNum
            // 
            this.panelPileNum.Controls.Add(this.cmbPileNum);
            this.panelPileNum.Controls.Add(this.lblPileNum);
            this.panelPileNum.Location = new System.Drawing.Point(25, 41);
            this.panelPileNum.Name = "panelPileNum";
            this.panelPileNum.Size = new System.Drawing.Size(230, 27);
            this.panelPileNum.TabIndex = 4;
            // 
            // cmbPileNum
            // 
            this.cmbPileNum.FormattingEnabled = true;
            this.cmbPileNum.IsMeasuring = true;
            this.cmbPileNum.Location = new System.Drawing.Point(103, 3);
            this.cmbPileNum.Name = "cmbPileNum";
            this.cmbPileNum.Size = new System.Drawing.Size(121, 20);
            this.cmbPileNum.TabIndex = 1;
            // 
            // lblPileNum
            // 
            this.lblPileNum.AutoSize = true;
            this.lblPileNum.Location = new System.Drawing.Point(3, 7);
            this.lblPileNum.Name = "lblPileNum";
            this.lblPileNum.Size = new System.Drawing.Size(53, 12);
            this.lblPileNum.TabIndex = 0;
            this.lblPileNum.Text = "말뚝번호";
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(25, 99);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(108, 23);
            this.btnCheck.TabIndex = 5;
            this.btnCheck.Text = "전체선택";
            this.btnCheck.UseVisualStyleBackColor = true;
            // 
            // btnUnCheck
            // 
            this.btnUnCheck.Location = new System.Drawing.Point(147, 99);
            this.btnUnCheck.Name = "btnUnCheck";
            this.btnUnCheck.Size = new System.Drawing.Size(108, 23);
            this.btnUnCheck.TabIndex = 6;
            this.btnUnCheck.Text = "전체선택해제";
            this.btnUnCheck.UseVisualStyleBackColor = true;
            // 
            // FdniBarChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnUnCheck);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.panelPileNum);
            this.Controls.Add(this.panelResultStd);
            this.Controls.Add(this.btnRedraw);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.panelChart);
            this.Name = "FdniBarChart";
            this.Size = new System.Drawing.Size(914, 279);
            this.panelChart.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelResultStd.ResumeLayout(false);
            this.panelResultStd.PerformLayout();
            this.panelPileNum.ResumeLayout(false);
            this.panelPileNum.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
