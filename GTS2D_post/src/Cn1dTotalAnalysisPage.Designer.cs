namespace GTS2D_post
{
    partial class Cn1dTotalAnalysisPage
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
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.gridCompac = new MAF.UI.Forms.Grid.NORBEVIAGridPreComponent();
            this.lstCalcPosition = new System.Windows.Forms.ListView();
            this.colSelect = new System.Windows.Forms.ColumnHeader();
            this.colPXpnt = new System.Windows.Forms.ColumnHeader();
            this.lblTime = new System.Windows.Forms.Label();
            this.edtTime = new GTS2D_adp.UnitText(this.components);
            this.lstAcas = new System.Windows.Forms.ListView();
            this.colSelection = new System.Windows.Forms.ColumnHeader();
            this.colHeight = new System.Windows.Forms.ColumnHeader();
            this.btnRedraw = new System.Windows.Forms.Button();
            this.lblResultType = new System.Windows.Forms.Label();
            this.lblCalcPosition = new System.Windows.Forms.Label();
            this.cmbResultType = new MLib.MComboBoxStrNDataOld(this.components);
            this.cmbCalcPosition = new MLib.MComboBoxStrNDataOld(this.components);
            this.tabResult = new System.Windows.Forms.TabControl();
            this.tabTotlSettlePage = new System.Windows.Forms.TabPage();
            this.chartTotSettle = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.tabSettlePage = new System.Windows.Forms.TabPage();
            this.chartSettle = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.tabResSettlePage = new System.Windows.Forms.TabPage();
            this.chartResSettle = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.tabValuePage = new System.Windows.Forms.TabPage();
            this.chartCompac = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.pnlInput.SuspendLayout();
            this.tabResult.SuspendLayout();
            this.tabTotlSettlePage.SuspendLayout();
            this.tabSettlePage.SuspendLayout();
            this.tabResSettlePage.SuspendLayout();
            this.tabValuePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.gridCompac);
            this.pnlInput.Controls.Add(this.lstCalcPosition);
            this.pnlInput.Controls.Add(this.lblTime);
            this.pnlInput.Controls.Add(this.edtTime);
            this.pnlInput.Controls.Add(this.lstAcas);
            this.pnlInput.Controls.Add(this.btnRedraw);
            this.pnlInput.Controls.Add(this.lblResultType);
            this.pnlInput.Controls.Add(this.lblCalcPosition);
            this.pnlInput.Controls.Add(this.cmbResultType);
            this.pnlInput.Controls.Add(this.cmbCalcPosition);
            this.pnlInput.Location = new System.Drawing.Point(3, 3);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(340, 303);
            this.pnlInput.TabIndex = 0;
            // 
            // gridCompac
            // 
            this.gridCompac.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.gridCompac.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.gridCompac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridCompac.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gridCompac.CurrentCellMoving = (MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING)3;
            this.gridCompac.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridCompac.Location = new System.Drawing.Point(6, 113);
            this.gridCompac.Name = "gridCompac";
            this.gridCompac.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridCompac.Size = new System.Drawing.Size(138, 187);
            this.gridCompac.TabIndex = 10;
            this.gridCompac.VScrollBehavior = (Syncfusion.Windows.Forms.Grid.GridScrollbarMode)10;
            // 
            // lstCalcPosition
            // 
            this.lstCalcPosition.CheckBoxes = true;
            this.lstCalcPosition.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSelect,
            this.colPXpnt});
            this.lstCalcPosition.FullRowSelect = true;
            this.lstCalcPosition.HideSelection = false;
            this.lstCalcPosition.Location = new System.Drawing.Point(6, 113);
            this.lstCalcPosition.Name = "lstCalcPosition";
            this.lstCalcPosition.ShowItemToolTips = true;
            this.lstCalcPosition.Size = new System.Drawing.Size(138, 187);
            this.lstCalcPosition.TabIndex = 8;
            this.lstCalcPosition.UseCompatibleStateImageBehavior = false;
            this.lstCalcPosition.View = System.Windows.Forms.View.Details;
            // 
            // colSelect
            // 
            this.colSelect.Text = "선택";
            this.colSelect.Width = 40;
            // 
            // colPXpnt
            // 
            this.colPXpnt.Text = "검토위치";
            this.colPXpnt.Width = 70;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(4, 62);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(53, 12);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "검토시간";
            // 
            // edtTime
            // 
            this.edtTime.Location = new System.Drawing.Point(163, 57);
            this.edtTime.Name = "edtTime";
            this.edtTime.Size = new System.Drawing.Size(174, 21);
            this.edtTime.TabIndex = 5;
            this.edtTime.Text = "100";
            this.edtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTime.TransValue = false;
            this.edtTime.UnitType = 0;
            this.edtTime.UnitValue = 100D;
            this.edtTime.valueTypeDouble = true;
            // 
            // lstAcas
            // 
            this.lstAcas.CheckBoxes = true;
            this.lstAcas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSelection,
            this.colHeight});
            this.lstAcas.FullRowSelect = true;
            this.lstAcas.HideSelection = false;
            this.lstAcas.Location = new System.Drawing.Point(150, 113);
            this.lstAcas.Name = "lstAcas";
            this.lstAcas.ShowItemToolTips = true;
            this.lstAcas.Size = new System.Drawing.Size(187, 187);
            this.lstAcas.TabIndex = 9;
            this.lstAcas.UseCompatibleStateImageBehavior = false;
            this.lstAcas.View = System.Windows.Forms.View.Details;
            // 
            // colSelection
            // 
            this.colSelection.Text = "선택";
            this.colSelection.Width = 40;
            // 
            // colHeight
            // 
            this.colHeight.Text = "해석케이스";
            this.colHeight.Width = 115;
            // 
            // btnRedraw
            // 
            this.btnRedraw.Location = new System.Drawing.Point(6, 84);
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Size = new System.Drawing.Size(331, 23);
            this.btnRedraw.TabIndex = 6;
            this.btnRedraw.Text = "압밀기간 저장 및 그래프 새로 그리기";
            this.btnRedraw.UseVisualStyleBackColor = true;
            this.btnRedraw.Click += new System.EventHandler(this.OnClickedBtnRedraw);
            // 
            // lblResultType
            // 
            this.lblResultType.AutoSize = true;
            this.lblResultType.Location = new System.Drawing.Point(4, 7);
            this.lblResultType.Name = "lblResultType";
            this.lblResultType.Size = new System.Drawing.Size(77, 12);
            this.lblResultType.TabIndex = 0;
            this.lblResultType.Text = "결과분석기준";
            // 
            // lblCalcPosition
            // 
            this.lblCalcPosition.AutoSize = true;
            this.lblCalcPosition.Location = new System.Drawing.Point(4, 34);
            this.lblCalcPosition.Name = "lblCalcPosition";
            this.lblCalcPosition.Size = new System.Drawing.Size(53, 12);
            this.lblCalcPosition.TabIndex = 2;
            this.lblCalcPosition.Text = "검토위치";
            // 
            // cmbResultType
            // 
            this.cmbResultType.DisplayMember = "strValue";
            this.cmbResultType.DropDownHeight = 200;
            this.cmbResultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultType.FormattingEnabled = true;
            this.cmbResultType.IntegralHeight = false;
            this.cmbResultType.IsMeasuring = true;
            this.cmbResultType.Location = new System.Drawing.Point(163, 4);
            this.cmbResultType.Name = "cmbResultType";
            this.cmbResultType.Size = new System.Drawing.Size(174, 20);
            this.cmbResultType.TabIndex = 1;
            this.cmbResultType.ValueMember = "Key";
            this.cmbResultType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbResultType);
            // 
            // cmbCalcPosition
            // 
            this.cmbCalcPosition.DisplayMember = "strValue";
            this.cmbCalcPosition.DropDownHeight = 200;
            this.cmbCalcPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalcPosition.FormattingEnabled = true;
            this.cmbCalcPosition.IntegralHeight = false;
            this.cmbCalcPosition.IsMeasuring = true;
            this.cmbCalcPosition.Location = new System.Drawing.Point(163, 30);
            this.cmbCalcPosition.Name = "cmbCalcPosition";
            this.cmbCalcPosition.Size = new System.Drawing.Size(174, 20);
            this.cmbCalcPosition.TabIndex = 3;
            this.cmbCalcPosition.ValueMember = "Key";
            this.cmbCalcPosition.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbCalcPosition);
            // 
            // tabResult
            // 
            this.tabResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabResult.Controls.Add(this.tabTotlSettlePage);
            this.tabResult.Controls.Add(this.tabSettlePage);
            this.tabResult.Controls.Add(this.tabResSettlePage);
            this.tabResult.Controls.Add(this.tabValuePage);
            this.tabResult.Location = new System.Drawing.Point(390, 3);
            this.tabResult.Name = "tabResult";
            this.tabResult.SelectedIndex = 0;
            this.tabResult.Size = new System.Drawing.Size(524, 305);
            this.tabResult.TabIndex = 1;
            // 
            // tabTotlSettlePage
            // 
            this.tabTotlSettlePage.Controls.Add(this.chartTotSettle);
            this.tabTotlSettlePage.Location = new System.Drawing.Point(4, 21);
            this.tabTotlSettlePage.Name = "tabTotlSettlePage";
            this.tabTotlSettlePage.Size = new System.Drawing.Size(516, 280);
            this.tabTotlSettlePage.TabIndex = 3;
            this.tabTotlSettlePage.Text = "총침하량";
            this.tabTotlSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartTotSettle
            // 
            this.chartTotSettle.AutoHighlight = true;
            this.chartTotSettle.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.Transparent);
            this.chartTotSettle.ChartArea.AutoScale = true;
            this.chartTotSettle.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartTotSettle.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chartTotSettle.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartTotSettle.ChartTitleName = "chart title";
            this.chartTotSettle.DisplaySeriesContextMenu = false;
            this.chartTotSettle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTotSettle.EnableXZooming = true;
            this.chartTotSettle.EnableYZooming = true;
            this.chartTotSettle.Legend.Location = new System.Drawing.Point(459, 54);
            this.chartTotSettle.Legends.Add(this.chartTotSettle.Legend);
            this.chartTotSettle.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartTotSettle.Location = new System.Drawing.Point(0, 0);
            this.chartTotSettle.Name = "chartTotSettle";
            this.chartTotSettle.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartTotSettle.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartTotSettle.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartTotSettle.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartTotSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartTotSettle.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartTotSettle.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartTotSettle.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartTotSettle.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartTotSettle.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartTotSettle.PrimaryYAxis.ForceZero = true;
            this.chartTotSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartTotSettle.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartTotSettle.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartTotSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartTotSettle.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartTotSettle.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartTotSettle.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartTotSettle.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chartTotSettle.Size = new System.Drawing.Size(516, 280);
            this.chartTotSettle.TabIndex = 0;
            this.chartTotSettle.Title.Name = "Default";
            this.chartTotSettle.Titles.Add(this.chartTotSettle.Title);
            this.chartTotSettle.ZoomOutIncrement = 1.5D;
            // 
            // tabSettlePage
            // 
            this.tabSettlePage.Controls.Add(this.chartSettle);
            this.tabSettlePage.Location = new System.Drawing.Point(4, 21);
            this.tabSettlePage.Name = "tabSettlePage";
            this.tabSettlePage.Size = new System.Drawing.Size(516, 280);
            this.tabSettlePage.TabIndex = 0;
            this.tabSettlePage.Text = "발생침하량";
            this.tabSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartSettle
            // 
            this.chartSettle.AutoHighlight = true;
            this.chartSettle.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.Transparent);
            this.chartSettle.ChartArea.AutoScale = true;
            this.chartSettle.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSettle.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chartSettle.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSettle.ChartTitleName = "chart title";
            this.chartSettle.DisplaySeriesContextMenu = false;
            this.chartSettle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartSettle.EnableXZooming = true;
            this.chartSettle.EnableYZooming = true;
            this.chartSettle.Legend.Location = new System.Drawing.Point(521, 54);
            this.chartSettle.Legends.Add(this.chartSettle.Legend);
            this.chartSettle.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartSettle.Location = new System.Drawing.Point(0, 0);
            this.chartSettle.Name = "chartSettle";
            this.chartSettle.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartSettle.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartSettle.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartSettle.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartSettle.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartSettle.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartSettle.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartSettle.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartSettle.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartSettle.PrimaryYAxis.ForceZero = true;
            this.chartSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartSettle.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartSettle.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartSettle.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartSettle.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartSettle.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartSettle.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chartSettle.Size = new System.Drawing.Size(516, 280);
            this.chartSettle.TabIndex = 2;
            this.chartSettle.Title.Name = "Default";
            this.chartSettle.Titles.Add(this.chartSettle.Title);
            this.chartSettle.ZoomOutIncrement = 1.5D;
            // 
            // tabResSettlePage
            // 
            this.tabResSettlePage.Controls.Add(this.chartResSettle);
            this.tabResSettlePage.Location = new System.Drawing.Point(4, 21);
            this.tabResSettlePage.Name = "tabResSettlePage";
            this.tabResSettlePage.Size = new System.Drawing.Size(516, 280);
            this.tabResSettlePage.TabIndex = 1;
            this.tabResSettlePage.Text = "잔류침하량";
            this.tabResSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartResSettle
            // 
            this.chartResSettle.AutoHighlight = true;
            this.chartResSettle.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.Transparent);
            this.chartResSettle.ChartArea.AutoScale = true;
            this.chartResSettle.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartResSettle.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chartResSettle.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartResSettle.ChartTitleName = "chart title";
            this.chartResSettle.DisplaySeriesContextMenu = false;
            this.chartResSettle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartResSettle.EnableXZooming = true;
            this.chartResSettle.EnableYZooming = true;
            this.chartResSettle.Legend.Location = new System.Drawing.Point(521, 54);
            this.chartResSettle.Legends.Add(this.chartResSettle.Legend);
            this.chartResSettle.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartResSettle.Location = new System.Drawing.Point(0, 0);
            this.chartResSettle.Name = "chartResSettle";
            this.chartResSettle.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartResSettle.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartResSettle.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartResSettle.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartResSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartResSettle.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartResSettle.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartResSettle.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartResSettle.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartResSettle.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartResSettle.PrimaryYAxis.ForceZero = true;
            this.chartResSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartResSettle.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartResSettle.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartResSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartResSettle.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartResSettle.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartResSettle.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartResSettle.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chartResSettle.Size = new System.Drawing.Size(516, 280);
            this.chartResSettle.TabIndex = 2;
            this.chartResSettle.Title.Name = "Default";
            this.chartResSettle.Titles.Add(this.chartResSettle.Title);
            this.chartResSettle.ZoomOutIncrement = 1.5D;
            // 
            // tabValuePage
            // 
            this.tabValuePage.Controls.Add(this.chartCompac);
            this.tabValuePage.Location = new System.Drawing.Point(4, 21);
            this.tabValuePage.Name = "tabValuePage";
            this.tabValuePage.Size = new System.Drawing.Size(516, 280);
            this.tabValuePage.TabIndex = 2;
            this.tabValuePage.Text = "압밀도";
            this.tabValuePage.UseVisualStyleBackColor = true;
            // 
            // chartCompac
            // 
            this.chartCompac.AutoHighlight = true;
            this.chartCompac.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.Transparent);
            this.chartCompac.ChartArea.AutoScale = true;
            this.chartCompac.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartCompac.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chartCompac.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartCompac.ChartTitleName = "chart title";
            this.chartCompac.DisplaySeriesContextMenu = false;
            this.chartCompac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartCompac.EnableXZooming = true;
            this.chartCompac.EnableYZooming = true;
            this.chartCompac.Legend.Location = new System.Drawing.Point(521, 54);
            this.chartCompac.Legends.Add(this.chartCompac.Legend);
            this.chartCompac.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartCompac.Location = new System.Drawing.Point(0, 0);
            this.chartCompac.Name = "chartCompac";
            this.chartCompac.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartCompac.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartCompac.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartCompac.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartCompac.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartCompac.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartCompac.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartCompac.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartCompac.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartCompac.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartCompac.PrimaryYAxis.ForceZero = true;
            this.chartCompac.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartCompac.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartCompac.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartCompac.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartCompac.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chartCompac.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartCompac.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartCompac.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chartCompac.Size = new System.Drawing.Size(516, 280);
            this.chartCompac.TabIndex = 3;
            this.chartCompac.Title.Name = "Default";
            this.chartCompac.Titles.Add(this.chartCompac.Title);
            this.chartCompac.ZoomOutIncrement = 1.5D;
            // 
            // Cn1dTotalAnalysisPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabResult);
            this.Controls.Add(this.pnlInput);
            this.Name = "Cn1dTotalAnalysisPage";
            this.Size = new System.Drawing.Size(914, 308);
            this.Tag = "전체 해석 결과분석";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.tabResult.ResumeLayout(false);
            this.tabTotlSettlePage.ResumeLayout(false);
            this.tabSettlePage.ResumeLayout(false);
            this.tabResSettlePage.ResumeLayout(false);
            this.tabValuePage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.ListView lstAcas;
        private System.Windows.Forms.ColumnHeader colSelection;
        private System.Windows.Forms.ColumnHeader colHeight;
        private System.Windows.Forms.Button btnRedraw;
        private System.Windows.Forms.Label lblResultType;
        private System.Windows.Forms.Label lblCalcPosition;
        private MLib.MComboBoxStrNDataOld cmbResultType;
        private MLib.MComboBoxStrNDataOld cmbCalcPosition;
        private System.Windows.Forms.ListView lstCalcPosition;
        private System.Windows.Forms.ColumnHeader colSelect;
        private System.Windows.Forms.ColumnHeader colPXpnt;
        private System.Windows.Forms.Label lblTime;
        private GTS2D_adp.UnitText edtTime;
        private MAF.UI.Forms.Grid.NORBEVIAGridPreComponent gridCompac;
        private System.Windows.Forms.TabControl tabResult;
        private System.Windows.Forms.TabPage tabTotlSettlePage;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartTotSettle;
        private System.Windows.Forms.TabPage tabSettlePage;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartSettle;
        private System.Windows.Forms.TabPage tabResSettlePage;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartResSettle;
        private System.Windows.Forms.TabPage tabValuePage;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartCompac;
    }
}
