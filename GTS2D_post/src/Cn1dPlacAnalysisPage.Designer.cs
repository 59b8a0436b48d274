namespace GTS2D_post
{
    partial class Cn1dPlacAnalysisPage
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cn1dPlacAnalysisPage));
            this.pnlInput = new System.Windows.Forms.Panel();
            this.valueGrid = new MAF.UI.Forms.Grid.NORBEVIAGridPreComponent();
            this.lstPlac = new System.Windows.Forms.ListView();
            this.colSelection = new System.Windows.Forms.ColumnHeader();
            this.colHeight = new System.Windows.Forms.ColumnHeader();
            this.btnRedraw = new System.Windows.Forms.Button();
            this.lblResultType = new System.Windows.Forms.Label();
            this.lblRefAcas = new System.Windows.Forms.Label();
            this.lblPlacGroup = new System.Windows.Forms.Label();
            this.lblCalcPosition = new System.Windows.Forms.Label();
            this.cmbResultType = new MLib.MComboBoxStrNDataOld(this.components);
            this.cmbRefAcas = new MLib.MComboBoxStrNDataOld(this.components);
            this.cmbPlacGroup = new MLib.MComboBoxStrNDataOld(this.components);
            this.cmbCalcPosition = new MLib.MComboBoxStrNDataOld(this.components);
            this.tabResult = new System.Windows.Forms.TabControl();
            this.tabSettlePage = new System.Windows.Forms.TabPage();
            this.chartSettle = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.tabResSettlePage = new System.Windows.Forms.TabPage();
            this.chartResSettle = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.tabValuePage = new System.Windows.Forms.TabPage();
            this.chartValue = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.pnlInput.SuspendLayout();
            this.tabResult.SuspendLayout();
            this.tabSettlePage.SuspendLayout();
            this.tabResSettlePage.SuspendLayout();
            this.tabValuePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.valueGrid);
            this.pnlInput.Controls.Add(this.lstPlac);
            this.pnlInput.Controls.Add(this.btnRedraw);
            this.pnlInput.Controls.Add(this.lblResultType);
            this.pnlInput.Controls.Add(this.lblRefAcas);
            this.pnlInput.Controls.Add(this.lblPlacGroup);
            this.pnlInput.Controls.Add(this.lblCalcPosition);
            this.pnlInput.Controls.Add(this.cmbResultType);
            this.pnlInput.Controls.Add(this.cmbRefAcas);
            this.pnlInput.Controls.Add(this.cmbPlacGroup);
            this.pnlInput.Controls.Add(this.cmbCalcPosition);
            this.pnlInput.Location = new System.Drawing.Point(3, 3);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(340, 303);
            this.pnlInput.TabIndex = 0;
            // 
            // valueGrid
            // 
            this.valueGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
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
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.valueGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.valueGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.valueGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.valueGrid.CurrentCellMoving = ((MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING)(3));
            this.valueGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.valueGrid.Location = new System.Drawing.Point(181, 140);
            this.valueGrid.Name = "valueGrid";
            this.valueGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.valueGrid.Size = new System.Drawing.Size(156, 161);
            this.valueGrid.TabIndex = 10;
            this.valueGrid.VScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)((Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared)));
            // 
            // lstPlac
            // 
            this.lstPlac.CheckBoxes = true;
            this.lstPlac.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSelection,
            this.colHeight});
            this.lstPlac.FullRowSelect = true;
            this.lstPlac.HideSelection = false;
            this.lstPlac.ShowItemToolTips = true;
            this.lstPlac.Location = new System.Drawing.Point(6, 140);
            this.lstPlac.Name = "lstPlac";
            this.lstPlac.Size = new System.Drawing.Size(169, 161);
            this.lstPlac.TabIndex = 9;
            this.lstPlac.UseCompatibleStateImageBehavior = false;
            this.lstPlac.View = System.Windows.Forms.View.Details;
            // 
            // colSelection
            // 
            this.colSelection.Text = "선택";
            this.colSelection.Width = 40;
            // 
            // colHeight
            // 
            this.colHeight.Text = "프리로딩 높이";
            this.colHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colHeight.Width = 100;
            // 
            // btnRedraw
            // 
            this.btnRedraw.Location = new System.Drawing.Point(6, 111);
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Size = new System.Drawing.Size(331, 23);
            this.btnRedraw.TabIndex = 8;
            this.btnRedraw.Text = "압밀도 저장 및 그래프 새로 그리기";
            this.btnRedraw.UseVisualStyleBackColor = true;
            this.btnRedraw.Click += new System.EventHandler(this.OnClickedBtnRedraw);
            // 
            // lblResultType
            // 
            this.lblResultType.AutoSize = true;
            this.lblResultType.Location = new System.Drawing.Point(4, 88);
            this.lblResultType.Name = "lblResultType";
            this.lblResultType.Size = new System.Drawing.Size(77, 12);
            this.lblResultType.TabIndex = 6;
            this.lblResultType.Text = "결과분석기준";
            // 
            // lblRefAcas
            // 
            this.lblRefAcas.AutoSize = true;
            this.lblRefAcas.Location = new System.Drawing.Point(4, 63);
            this.lblRefAcas.Name = "lblRefAcas";
            this.lblRefAcas.Size = new System.Drawing.Size(89, 12);
            this.lblRefAcas.TabIndex = 4;
            this.lblRefAcas.Text = "참조해석케이스";
            // 
            // lblPlacGroup
            // 
            this.lblPlacGroup.AutoSize = true;
            this.lblPlacGroup.Location = new System.Drawing.Point(4, 35);
            this.lblPlacGroup.Name = "lblPlacGroup";
            this.lblPlacGroup.Size = new System.Drawing.Size(117, 12);
            this.lblPlacGroup.TabIndex = 2;
            this.lblPlacGroup.Text = "프리로딩 해석케이스";
            // 
            // lblCalcPosition
            // 
            this.lblCalcPosition.AutoSize = true;
            this.lblCalcPosition.Location = new System.Drawing.Point(4, 8);
            this.lblCalcPosition.Name = "lblCalcPosition";
            this.lblCalcPosition.Size = new System.Drawing.Size(53, 12);
            this.lblCalcPosition.TabIndex = 0;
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
            this.cmbResultType.Location = new System.Drawing.Point(172, 85);
            this.cmbResultType.Name = "cmbResultType";
            this.cmbResultType.Size = new System.Drawing.Size(165, 20);
            this.cmbResultType.TabIndex = 7;
            this.cmbResultType.ValueMember = "Key";
            this.cmbResultType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbResultType);
            // 
            // cmbRefAcas
            // 
            this.cmbRefAcas.DisplayMember = "strValue";
            this.cmbRefAcas.DropDownHeight = 200;
            this.cmbRefAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRefAcas.FormattingEnabled = true;
            this.cmbRefAcas.IntegralHeight = false;
            this.cmbRefAcas.IsMeasuring = true;
            this.cmbRefAcas.Location = new System.Drawing.Point(172, 58);
            this.cmbRefAcas.Name = "cmbRefAcas";
            this.cmbRefAcas.Size = new System.Drawing.Size(165, 20);
            this.cmbRefAcas.TabIndex = 5;
            this.cmbRefAcas.ValueMember = "Key";
            this.cmbRefAcas.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbRefAcas);
            // 
            // cmbPlacGroup
            // 
            this.cmbPlacGroup.DisplayMember = "strValue";
            this.cmbPlacGroup.DropDownHeight = 200;
            this.cmbPlacGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlacGroup.FormattingEnabled = true;
            this.cmbPlacGroup.IntegralHeight = false;
            this.cmbPlacGroup.IsMeasuring = true;
            this.cmbPlacGroup.Location = new System.Drawing.Point(172, 31);
            this.cmbPlacGroup.Name = "cmbPlacGroup";
            this.cmbPlacGroup.Size = new System.Drawing.Size(165, 20);
            this.cmbPlacGroup.TabIndex = 3;
            this.cmbPlacGroup.ValueMember = "Key";
            this.cmbPlacGroup.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbPlacGroup);
            // 
            // cmbCalcPosition
            // 
            this.cmbCalcPosition.DisplayMember = "strValue";
            this.cmbCalcPosition.DropDownHeight = 200;
            this.cmbCalcPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalcPosition.FormattingEnabled = true;
            this.cmbCalcPosition.IntegralHeight = false;
            this.cmbCalcPosition.IsMeasuring = true;
            this.cmbCalcPosition.Location = new System.Drawing.Point(172, 5);
            this.cmbCalcPosition.Name = "cmbCalcPosition";
            this.cmbCalcPosition.Size = new System.Drawing.Size(165, 20);
            this.cmbCalcPosition.TabIndex = 1;
            this.cmbCalcPosition.ValueMember = "Key";
            this.cmbCalcPosition.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbCalcPosition);
            // 
            // tabResult
            // 
            this.tabResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabResult.Controls.Add(this.tabSettlePage);
            this.tabResult.Controls.Add(this.tabResSettlePage);
            this.tabResult.Controls.Add(this.tabValuePage);
            this.tabResult.Location = new System.Drawing.Point(346, 3);
            this.tabResult.Name = "tabResult";
            this.tabResult.SelectedIndex = 0;
            this.tabResult.Size = new System.Drawing.Size(568, 305);
            this.tabResult.TabIndex = 1;
            this.tabResult.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedTabResult);
            // 
            // tabSettlePage
            // 
            this.tabSettlePage.Controls.Add(this.chartSettle);
            this.tabSettlePage.Location = new System.Drawing.Point(4, 21);
            this.tabSettlePage.Name = "tabSettlePage";
            this.tabSettlePage.Size = new System.Drawing.Size(560, 280);
            this.tabSettlePage.TabIndex = 0;
            this.tabSettlePage.Text = "발생침하량";
            this.tabSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartSettle
            // 
            this.chartSettle.AutoHighlight = true;
            this.chartSettle.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.Transparent);
            this.chartSettle.ChartArea.AutoScale = true;
            this.chartSettle.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSettle.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chartSettle.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSettle.ChartTitleName = "chart title";
            this.chartSettle.DisplaySeriesContextMenu = false;
            this.chartSettle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartSettle.EnableXZooming = true;
            this.chartSettle.EnableYZooming = true;
            this.chartSettle.Legend.Location = new System.Drawing.Point(503, 54);
            this.chartSettle.Legends.Add(this.chartSettle.Legend);
            this.chartSettle.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartSettle.Location = new System.Drawing.Point(0, 0);
            this.chartSettle.Name = "chartSettle";
            this.chartSettle.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartSettle.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartSettle.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSettle.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSettle.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartSettle.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSettle.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartSettle.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartSettle.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartSettle.PrimaryYAxis.ForceZero = true;
            this.chartSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartSettle.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSettle.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSettle.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSettle.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartSettle.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartSettle.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.chartSettle.Size = new System.Drawing.Size(560, 280);
            this.chartSettle.TabIndex = 0;
            this.chartSettle.Title.Name = GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chartSettle.Titles.Add(this.chartSettle.Title);
            this.chartSettle.ZoomOutIncrement = 1.5D;
            // 
            // tabResSettlePage
            // 
            this.tabResSettlePage.Controls.Add(this.chartResSettle);
            this.tabResSettlePage.Location = new System.Drawing.Point(4, 21);
            this.tabResSettlePage.Name = "tabResSettlePage";
            this.tabResSettlePage.Size = new System.Drawing.Size(560, 280);
            this.tabResSettlePage.TabIndex = 1;
            this.tabResSettlePage.Text = "잔류침하량";
            this.tabResSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartResSettle
            // 
            this.chartResSettle.AutoHighlight = true;
            this.chartResSettle.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.Transparent);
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
            this.chartResSettle.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartResSettle.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartResSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartResSettle.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartResSettle.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartResSettle.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartResSettle.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartResSettle.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartResSettle.PrimaryYAxis.ForceZero = true;
            this.chartResSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartResSettle.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartResSettle.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartResSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartResSettle.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartResSettle.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartResSettle.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartResSettle.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.chartResSettle.Size = new System.Drawing.Size(560, 280);
            this.chartResSettle.TabIndex = 4;
            this.chartResSettle.Title.Name = GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chartResSettle.Titles.Add(this.chartResSettle.Title);
            this.chartResSettle.ZoomOutIncrement = 1.5D;
            // 
            // tabValuePage
            // 
            this.tabValuePage.Controls.Add(this.chartValue);
            this.tabValuePage.Location = new System.Drawing.Point(4, 21);
            this.tabValuePage.Name = "tabValuePage";
            this.tabValuePage.Size = new System.Drawing.Size(560, 280);
            this.tabValuePage.TabIndex = 2;
            this.tabValuePage.Text = "압밀기간";
            this.tabValuePage.UseVisualStyleBackColor = true;
            // 
            // chartValue
            // 
            this.chartValue.AutoHighlight = true;
            this.chartValue.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.Transparent);
            this.chartValue.ChartArea.AutoScale = true;
            this.chartValue.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartValue.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chartValue.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartValue.ChartTitleName = "chart title";
            this.chartValue.DisplaySeriesContextMenu = false;
            this.chartValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartValue.EnableXZooming = true;
            this.chartValue.EnableYZooming = true;
            this.chartValue.Legend.Location = new System.Drawing.Point(521, 54);
            this.chartValue.Legends.Add(this.chartValue.Legend);
            this.chartValue.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartValue.Location = new System.Drawing.Point(0, 0);
            this.chartValue.Name = "chartValue";
            this.chartValue.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartValue.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartValue.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartValue.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chartValue.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartValue.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartValue.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartValue.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartValue.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chartValue.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chartValue.PrimaryYAxis.ForceZero = true;
            this.chartValue.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chartValue.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartValue.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chartValue.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartValue.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartValue.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartValue.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartValue.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.chartValue.Size = new System.Drawing.Size(560, 280);
            this.chartValue.TabIndex = 3;
            this.chartValue.Title.Name = "Default";
            this.chartValue.Titles.Add(this.chartValue.Title);
            this.chartValue.ZoomOutIncrement = 1.5D;
            // 
            // Cn1dPlacAnalysisPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabResult);
            this.Controls.Add(this.pnlInput);
            this.Name = "Cn1dPlacAnalysisPage";
            this.Size = new System.Drawing.Size(914, 308);
            this.Tag = "프리로딩해석 결과분석";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.tabResult.ResumeLayout(false);
            this.tabSettlePage.ResumeLayout(false);
            this.tabResSettlePage.ResumeLayout(false);
            this.tabValuePage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlInput;
        private MLib.MComboBoxStrNDataOld cmbCalcPosition;
        private System.Windows.Forms.Label lblResultType;
        private System.Windows.Forms.Label lblRefAcas;
        private System.Windows.Forms.Label lblPlacGroup;
        private System.Windows.Forms.Label lblCalcPosition;
        private MLib.MComboBoxStrNDataOld cmbResultType;
        private MLib.MComboBoxStrNDataOld cmbRefAcas;
        private MLib.MComboBoxStrNDataOld cmbPlacGroup;
        private System.Windows.Forms.TabControl tabResult;
        private System.Windows.Forms.TabPage tabSettlePage;
        private System.Windows.Forms.TabPage tabResSettlePage;
        private System.Windows.Forms.ListView lstPlac;
        private System.Windows.Forms.ColumnHeader colSelection;
        private System.Windows.Forms.ColumnHeader colHeight;
        private System.Windows.Forms.Button btnRedraw;
        private System.Windows.Forms.TabPage tabValuePage;
        private MAF.UI.Forms.Grid.NORBEVIAGridPreComponent valueGrid;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartSettle;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartResSettle;
        private MAF.UI.Forms.Chart.MIDASChartComponent chartValue;
    }
}
