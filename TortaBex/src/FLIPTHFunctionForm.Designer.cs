namespace TortaBex
{
    partial class FLIPTHFunctionForm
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.NORBEVIAGridPreComponent();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoSine = new System.Windows.Forms.RadioButton();
            this.rdoAccel = new System.Windows.Forms.RadioButton();
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.untMaxValue = new GTS2D_adp.UnitLable(this.components);
            this.edtMaxValue = new GTS2D_adp.UnitText(this.components);
            this.edtScaling = new GTS2D_adp.UnitText(this.components);
            this.rdoMaxValue = new System.Windows.Forms.RadioButton();
            this.rdoScale = new System.Windows.Forms.RadioButton();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnEarthquake = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpSine = new System.Windows.Forms.GroupBox();
            this.untPhi = new System.Windows.Forms.Label();
            this.untF = new System.Windows.Forms.Label();
            this.untA3 = new GTS2D_adp.UnitLable(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.untMaxTime = new System.Windows.Forms.Label();
            this.untMinTime = new System.Windows.Forms.Label();
            this.lblMaxTime = new System.Windows.Forms.Label();
            this.lblMinTime = new System.Windows.Forms.Label();
            this.edtMaxTime = new GTS2D_adp.UnitText(this.components);
            this.edtMinTime = new GTS2D_adp.UnitText(this.components);
            this.lblL = new System.Windows.Forms.Label();
            this.edtL = new GTS2D_adp.UnitText(this.components);
            this.lblPhi = new System.Windows.Forms.Label();
            this.lblF = new System.Windows.Forms.Label();
            this.lblA3 = new System.Windows.Forms.Label();
            this.edtPhi = new GTS2D_adp.UnitText(this.components);
            this.edtF = new GTS2D_adp.UnitText(this.components);
            this.edtA3 = new GTS2D_adp.UnitText(this.components);
            this.grpType.SuspendLayout();
            this.grpScale.SuspendLayout();
            this.grpSine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(13, 13);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(198, 369);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstFunction);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 170;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(266, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(186, 21);
            this.txtName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(218, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "이름";
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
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
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgFuncGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgFuncGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgFuncGrid.Location = new System.Drawing.Point(220, 68);
            this.edgFuncGrid.Name = "edgFuncGrid";
            this.edgFuncGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.edgFuncGrid.Size = new System.Drawing.Size(232, 314);
            this.edgFuncGrid.TabIndex = 5;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoSine);
            this.grpType.Controls.Add(this.rdoAccel);
            this.grpType.Location = new System.Drawing.Point(458, 5);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(187, 50);
            this.grpType.TabIndex = 7;
            this.grpType.TabStop = false;
            this.grpType.Text = "시간함수 데이터 종류";
            // 
            // rdoSine
            // 
            this.rdoSine.AutoSize = true;
            this.rdoSine.Location = new System.Drawing.Point(98, 24);
            this.rdoSine.Name = "rdoSine";
            this.rdoSine.Size = new System.Drawing.Size(59, 16);
            this.rdoSine.TabIndex = 1;
            this.rdoSine.Text = "정현파";
            this.rdoSine.UseVisualStyleBackColor = true;
            this.rdoSine.Click += new System.EventHandler(this.OnClickedRdoTHType);
            // 
            // rdoAccel
            // 
            this.rdoAccel.AutoSize = true;
            this.rdoAccel.Checked = true;
            this.rdoAccel.Location = new System.Drawing.Point(6, 24);
            this.rdoAccel.Name = "rdoAccel";
            this.rdoAccel.Size = new System.Drawing.Size(59, 16);
            this.rdoAccel.TabIndex = 0;
            this.rdoAccel.TabStop = true;
            this.rdoAccel.Text = "가진파";
            this.rdoAccel.UseVisualStyleBackColor = true;
            this.rdoAccel.Click += new System.EventHandler(this.OnClickedRdoTHType);
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.untMaxValue);
            this.grpScale.Controls.Add(this.edtMaxValue);
            this.grpScale.Controls.Add(this.edtScaling);
            this.grpScale.Controls.Add(this.rdoMaxValue);
            this.grpScale.Controls.Add(this.rdoScale);
            this.grpScale.Location = new System.Drawing.Point(651, 5);
            this.grpScale.Name = "grpScale";
            this.grpScale.Size = new System.Drawing.Size(439, 50);
            this.grpScale.TabIndex = 8;
            this.grpScale.TabStop = false;
            this.grpScale.Text = "스케일링";
            // 
            // untMaxValue
            // 
            this.untMaxValue.AutoSize = true;
            this.untMaxValue.Location = new System.Drawing.Point(363, 25);
            this.untMaxValue.Name = "untMaxValue";
            this.untMaxValue.Size = new System.Drawing.Size(66, 12);
            this.untMaxValue.TabIndex = 4;
            this.untMaxValue.Text = "mm/sec^2";
            this.untMaxValue.UnitType = 0;
            // 
            // edtMaxValue
            // 
            this.edtMaxValue.Location = new System.Drawing.Point(294, 20);
            this.edtMaxValue.Name = "edtMaxValue";
            this.edtMaxValue.Size = new System.Drawing.Size(65, 21);
            this.edtMaxValue.TabIndex = 3;
            this.edtMaxValue.Text = "1.0";
            this.edtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxValue.TransValue = true;
            this.edtMaxValue.UnitType = 0;
            this.edtMaxValue.UnitValue = 1;
            this.edtMaxValue.valueTypeDouble = true;
            // 
            // edtScaling
            // 
            this.edtScaling.Location = new System.Drawing.Point(113, 20);
            this.edtScaling.Name = "edtScaling";
            this.edtScaling.Size = new System.Drawing.Size(65, 21);
            this.edtScaling.TabIndex = 2;
            this.edtScaling.Text = "1.0";
            this.edtScaling.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScaling.TransValue = true;
            this.edtScaling.UnitType = 0;
            this.edtScaling.UnitValue = 1;
            this.edtScaling.valueTypeDouble = true;
            // 
            // rdoMaxValue
            // 
            this.rdoMaxValue.AutoSize = true;
            this.rdoMaxValue.Location = new System.Drawing.Point(210, 24);
            this.rdoMaxValue.Name = "rdoMaxValue";
            this.rdoMaxValue.Size = new System.Drawing.Size(59, 16);
            this.rdoMaxValue.TabIndex = 1;
            this.rdoMaxValue.Text = "최대값";
            this.rdoMaxValue.UseVisualStyleBackColor = true;
            this.rdoMaxValue.Click += new System.EventHandler(this.OnClickedRdoScaling);
            // 
            // rdoScale
            // 
            this.rdoScale.AutoSize = true;
            this.rdoScale.Checked = true;
            this.rdoScale.Location = new System.Drawing.Point(7, 24);
            this.rdoScale.Name = "rdoScale";
            this.rdoScale.Size = new System.Drawing.Size(83, 16);
            this.rdoScale.TabIndex = 0;
            this.rdoScale.TabStop = true;
            this.rdoScale.Text = "스케일팩터";
            this.rdoScale.UseVisualStyleBackColor = true;
            this.rdoScale.Click += new System.EventHandler(this.OnClickedRdoScaling);
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            this.chtFunc.Legend.Location = new System.Drawing.Point(575, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Inside;
            this.chtFunc.Location = new System.Drawing.Point(458, 61);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.chtFunc.Size = new System.Drawing.Size(632, 292);
            this.chtFunc.TabIndex = 8;
            this.chtFunc.Title.Name = global::GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(773, 359);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(854, 359);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 11;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(935, 359);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1016, 359);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // btnEarthquake
            // 
            this.btnEarthquake.Location = new System.Drawing.Point(376, 39);
            this.btnEarthquake.Name = "btnEarthquake";
            this.btnEarthquake.Size = new System.Drawing.Size(76, 23);
            this.btnEarthquake.TabIndex = 4;
            this.btnEarthquake.Text = "역사지진파 ...";
            this.btnEarthquake.UseVisualStyleBackColor = true;
            this.btnEarthquake.Click += new System.EventHandler(this.OnClickedBtnHistory);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(220, 39);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "불러오기 ...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.OnClickedBtnImport);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(298, 39);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "내보내기 ...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.OnClickedBtnExport);
            // 
            // grpSine
            // 
            this.grpSine.Controls.Add(this.untPhi);
            this.grpSine.Controls.Add(this.untF);
            this.grpSine.Controls.Add(this.untA3);
            this.grpSine.Controls.Add(this.pictureBox1);
            this.grpSine.Controls.Add(this.untMaxTime);
            this.grpSine.Controls.Add(this.untMinTime);
            this.grpSine.Controls.Add(this.lblMaxTime);
            this.grpSine.Controls.Add(this.lblMinTime);
            this.grpSine.Controls.Add(this.edtMaxTime);
            this.grpSine.Controls.Add(this.edtMinTime);
            this.grpSine.Controls.Add(this.lblL);
            this.grpSine.Controls.Add(this.edtL);
            this.grpSine.Controls.Add(this.lblPhi);
            this.grpSine.Controls.Add(this.lblF);
            this.grpSine.Controls.Add(this.lblA3);
            this.grpSine.Controls.Add(this.edtPhi);
            this.grpSine.Controls.Add(this.edtF);
            this.grpSine.Controls.Add(this.edtA3);
            this.grpSine.Location = new System.Drawing.Point(220, 68);
            this.grpSine.Name = "grpSine";
            this.grpSine.Size = new System.Drawing.Size(232, 314);
            this.grpSine.TabIndex = 6;
            this.grpSine.TabStop = false;
            this.grpSine.Text = "정현파 데이터";
            // 
            // untPhi
            // 
            this.untPhi.AutoSize = true;
            this.untPhi.Location = new System.Drawing.Point(161, 82);
            this.untPhi.Name = "untPhi";
            this.untPhi.Size = new System.Drawing.Size(38, 12);
            this.untPhi.TabIndex = 8;
            this.untPhi.Text = "[deg]";
            // 
            // untF
            // 
            this.untF.AutoSize = true;
            this.untF.Location = new System.Drawing.Point(161, 54);
            this.untF.Name = "untF";
            this.untF.Size = new System.Drawing.Size(38, 12);
            this.untF.TabIndex = 5;
            this.untF.Text = "[cps]";
            // 
            // untA3
            // 
            this.untA3.AutoSize = true;
            this.untA3.Location = new System.Drawing.Point(161, 24);
            this.untA3.Name = "untA3";
            this.untA3.Size = new System.Drawing.Size(66, 12);
            this.untA3.TabIndex = 2;
            this.untA3.Text = "mm/sec^2";
            this.untA3.UnitType = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = global::TortaBex.Properties.Resources.FlipSineExp1;
            this.pictureBox1.Location = new System.Drawing.Point(7, 187);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(218, 62);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // untMaxTime
            // 
            this.untMaxTime.AutoSize = true;
            this.untMaxTime.Location = new System.Drawing.Point(161, 165);
            this.untMaxTime.Name = "untMaxTime";
            this.untMaxTime.Size = new System.Drawing.Size(26, 12);
            this.untMaxTime.TabIndex = 16;
            this.untMaxTime.Text = "sec";
            // 
            // untMinTime
            // 
            this.untMinTime.AutoSize = true;
            this.untMinTime.Location = new System.Drawing.Point(161, 137);
            this.untMinTime.Name = "untMinTime";
            this.untMinTime.Size = new System.Drawing.Size(26, 12);
            this.untMinTime.TabIndex = 13;
            this.untMinTime.Text = "sec";
            // 
            // lblMaxTime
            // 
            this.lblMaxTime.AutoSize = true;
            this.lblMaxTime.Location = new System.Drawing.Point(9, 165);
            this.lblMaxTime.Name = "lblMaxTime";
            this.lblMaxTime.Size = new System.Drawing.Size(53, 12);
            this.lblMaxTime.TabIndex = 14;
            this.lblMaxTime.Text = "최대시간";
            // 
            // lblMinTime
            // 
            this.lblMinTime.AutoSize = true;
            this.lblMinTime.Location = new System.Drawing.Point(9, 137);
            this.lblMinTime.Name = "lblMinTime";
            this.lblMinTime.Size = new System.Drawing.Size(53, 12);
            this.lblMinTime.TabIndex = 11;
            this.lblMinTime.Text = "최소시간";
            // 
            // edtMaxTime
            // 
            this.edtMaxTime.Location = new System.Drawing.Point(73, 160);
            this.edtMaxTime.Name = "edtMaxTime";
            this.edtMaxTime.Size = new System.Drawing.Size(85, 21);
            this.edtMaxTime.TabIndex = 15;
            this.edtMaxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxTime.TransValue = true;
            this.edtMaxTime.UnitType = 0;
            this.edtMaxTime.UnitValue = 0D;
            this.edtMaxTime.valueTypeDouble = true;
            this.edtMaxTime.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
            // 
            // edtMinTime
            // 
            this.edtMinTime.Location = new System.Drawing.Point(73, 132);
            this.edtMinTime.Name = "edtMinTime";
            this.edtMinTime.Size = new System.Drawing.Size(85, 21);
            this.edtMinTime.TabIndex = 12;
            this.edtMinTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMinTime.TransValue = true;
            this.edtMinTime.UnitType = 0;
            this.edtMinTime.UnitValue = 0D;
            this.edtMinTime.valueTypeDouble = true;
            this.edtMinTime.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.Location = new System.Drawing.Point(9, 109);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(12, 12);
            this.lblL.TabIndex = 9;
            this.lblL.Text = "L";
            // 
            // edtL
            // 
            this.edtL.Location = new System.Drawing.Point(73, 104);
            this.edtL.Name = "edtL";
            this.edtL.Size = new System.Drawing.Size(85, 21);
            this.edtL.TabIndex = 10;
            this.edtL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtL.TransValue = true;
            this.edtL.UnitType = 0;
            this.edtL.UnitValue = 0D;
            this.edtL.valueTypeDouble = true;
            this.edtL.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
            // 
            // lblPhi
            // 
            this.lblPhi.AutoSize = true;
            this.lblPhi.Location = new System.Drawing.Point(9, 82);
            this.lblPhi.Name = "lblPhi";
            this.lblPhi.Size = new System.Drawing.Size(14, 12);
            this.lblPhi.TabIndex = 6;
            this.lblPhi.Text = "Φ";
            // 
            // lblF
            // 
            this.lblF.AutoSize = true;
            this.lblF.Location = new System.Drawing.Point(9, 53);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(8, 12);
            this.lblF.TabIndex = 3;
            this.lblF.Text = "f";
            // 
            // lblA3
            // 
            this.lblA3.AutoSize = true;
            this.lblA3.Location = new System.Drawing.Point(9, 25);
            this.lblA3.Name = "lblA3";
            this.lblA3.Size = new System.Drawing.Size(18, 12);
            this.lblA3.TabIndex = 0;
            this.lblA3.Text = "a3";
            // 
            // edtPhi
            // 
            this.edtPhi.Location = new System.Drawing.Point(73, 76);
            this.edtPhi.Name = "edtPhi";
            this.edtPhi.Size = new System.Drawing.Size(85, 21);
            this.edtPhi.TabIndex = 7;
            this.edtPhi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtPhi.TransValue = true;
            this.edtPhi.UnitType = 0;
            this.edtPhi.UnitValue = 0D;
            this.edtPhi.valueTypeDouble = true;
            this.edtPhi.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
            // 
            // edtF
            // 
            this.edtF.Location = new System.Drawing.Point(73, 48);
            this.edtF.Name = "edtF";
            this.edtF.Size = new System.Drawing.Size(85, 21);
            this.edtF.TabIndex = 4;
            this.edtF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtF.TransValue = true;
            this.edtF.UnitType = 0;
            this.edtF.UnitValue = 0D;
            this.edtF.valueTypeDouble = true;
            this.edtF.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
            // 
            // edtA3
            // 
            this.edtA3.Location = new System.Drawing.Point(73, 20);
            this.edtA3.Name = "edtA3";
            this.edtA3.Size = new System.Drawing.Size(85, 21);
            this.edtA3.TabIndex = 1;
            this.edtA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtA3.TransValue = true;
            this.edtA3.UnitType = 0;
            this.edtA3.UnitValue = 0D;
            this.edtA3.valueTypeDouble = true;
            this.edtA3.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
            // 
            // FLIPTHFunctionForm
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1102, 394);
            this.Controls.Add(this.grpSine);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnEarthquake);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.grpScale);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.edgFuncGrid);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lstFunction);
            this.Name = "FLIPTHFunctionForm";
            this.Text = "지진파함수";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            this.grpSine.ResumeLayout(false);
            this.grpSine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private MAF.UI.Forms.Grid.NORBEVIAGridPreComponent edgFuncGrid;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoSine;
        private System.Windows.Forms.RadioButton rdoAccel;
        private System.Windows.Forms.GroupBox grpScale;
        private GTS2D_adp.UnitLable untMaxValue;
        private GTS2D_adp.UnitText edtMaxValue;
        private GTS2D_adp.UnitText edtScaling;
        private System.Windows.Forms.RadioButton rdoMaxValue;
        private System.Windows.Forms.RadioButton rdoScale;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnEarthquake;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox grpSine;
        private System.Windows.Forms.Label lblPhi;
        private System.Windows.Forms.Label lblF;
        private System.Windows.Forms.Label lblA3;
        private GTS2D_adp.UnitText edtPhi;
        private GTS2D_adp.UnitText edtF;
        private GTS2D_adp.UnitText edtA3;
        private System.Windows.Forms.Label lblMinTime;
        private GTS2D_adp.UnitText edtMaxTime;
        private GTS2D_adp.UnitText edtMinTime;
        private System.Windows.Forms.Label lblL;
        private GTS2D_adp.UnitText edtL;
        private System.Windows.Forms.Label lblMaxTime;
        private System.Windows.Forms.Label untMaxTime;
        private System.Windows.Forms.Label untMinTime;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GTS2D_adp.UnitLable untA3;
        private System.Windows.Forms.Label untPhi;
        private System.Windows.Forms.Label untF;
    }
}
