namespace TortaBex
{
    partial class THFunctionForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.chkFFT = new System.Windows.Forms.CheckBox();
            this.chkYLog = new System.Windows.Forms.CheckBox();
            this.chkXLog = new System.Windows.Forms.CheckBox();
            this.grpParam = new System.Windows.Forms.GroupBox();
            this.untGravity = new GTS2D_adp.UnitLable(this.components);
            this.edtGravity = new GTS2D_adp.UnitText(this.components);
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.untMaxValue = new GTS2D_adp.UnitLable(this.components);
            this.edtMaxValue = new GTS2D_adp.UnitText(this.components);
            this.edtScaling = new GTS2D_adp.UnitText(this.components);
            this.rdoMaxValue = new System.Windows.Forms.RadioButton();
            this.rdoScale = new System.Windows.Forms.RadioButton();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoMoment = new System.Windows.Forms.RadioButton();
            this.rdoForce = new System.Windows.Forms.RadioButton();
            this.rdoAccel = new System.Windows.Forms.RadioButton();
            this.rdoNormalAccel = new System.Windows.Forms.RadioButton();
            this.panelExGrid = new BCGSoft.Controls.Shared.PanelEx();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.NORBEVIAGridPreComponent();
            this.btnEarthquake = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.grpLog.SuspendLayout();
            this.grpParam.SuspendLayout();
            this.grpScale.SuspendLayout();
            this.grpType.SuspendLayout();
            this.panelExGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(171, 427);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(29, 12);
            this.lblDesc.TabIndex = 11;
            this.lblDesc.Text = "설명";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(245, 422);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(410, 21);
            this.txtDesc.TabIndex = 12;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(661, 422);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(742, 422);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 14;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(823, 422);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(904, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.chkFFT);
            this.grpLog.Controls.Add(this.chkYLog);
            this.grpLog.Controls.Add(this.chkXLog);
            this.grpLog.Location = new System.Drawing.Point(823, 61);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(156, 78);
            this.grpLog.TabIndex = 9;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "그래프옵션";
            // 
            // chkFFT
            // 
            this.chkFFT.AutoSize = true;
            this.chkFFT.Location = new System.Drawing.Point(11, 57);
            this.chkFFT.Name = "chkFFT";
            this.chkFFT.Size = new System.Drawing.Size(54, 16);
            this.chkFFT.TabIndex = 2;
            this.chkFFT.Text = "F.F.T";
            this.chkFFT.UseVisualStyleBackColor = true;
            this.chkFFT.CheckedChanged += new System.EventHandler(this.chkFFT_CheckedChanged);
            // 
            // chkYLog
            // 
            this.chkYLog.AutoSize = true;
            this.chkYLog.Location = new System.Drawing.Point(11, 38);
            this.chkYLog.Name = "chkYLog";
            this.chkYLog.Size = new System.Drawing.Size(72, 16);
            this.chkYLog.TabIndex = 1;
            this.chkYLog.Text = "Y축 로그";
            this.chkYLog.UseVisualStyleBackColor = true;
            this.chkYLog.CheckedChanged += new System.EventHandler(this.OnChangeYLog);
            // 
            // chkXLog
            // 
            this.chkXLog.AutoSize = true;
            this.chkXLog.Location = new System.Drawing.Point(11, 19);
            this.chkXLog.Name = "chkXLog";
            this.chkXLog.Size = new System.Drawing.Size(72, 16);
            this.chkXLog.TabIndex = 0;
            this.chkXLog.Text = "X축 로그";
            this.chkXLog.UseVisualStyleBackColor = true;
            this.chkXLog.CheckedChanged += new System.EventHandler(this.OnChangeXLog);
            // 
            // grpParam
            // 
            this.grpParam.Controls.Add(this.untGravity);
            this.grpParam.Controls.Add(this.edtGravity);
            this.grpParam.Location = new System.Drawing.Point(619, 61);
            this.grpParam.Name = "grpParam";
            this.grpParam.Size = new System.Drawing.Size(198, 78);
            this.grpParam.TabIndex = 8;
            this.grpParam.TabStop = false;
            this.grpParam.Text = "중력가속도";
            // 
            // untGravity
            // 
            this.untGravity.AutoSize = true;
            this.untGravity.Location = new System.Drawing.Point(123, 24);
            this.untGravity.Name = "untGravity";
            this.untGravity.Size = new System.Drawing.Size(66, 12);
            this.untGravity.TabIndex = 2;
            this.untGravity.Text = "mm/sec^2";
            this.untGravity.UnitType = 0;
            // 
            // edtGravity
            // 
            this.edtGravity.Location = new System.Drawing.Point(6, 20);
            this.edtGravity.Name = "edtGravity";
            this.edtGravity.Size = new System.Drawing.Size(111, 21);
            this.edtGravity.TabIndex = 1;
            this.edtGravity.Text = "9.806";
            this.edtGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtGravity.TransValue = true;
            this.edtGravity.UnitType = 0;
            this.edtGravity.UnitValue = 9.806D;
            this.edtGravity.valueTypeDouble = true;
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.untMaxValue);
            this.grpScale.Controls.Add(this.edtMaxValue);
            this.grpScale.Controls.Add(this.edtScaling);
            this.grpScale.Controls.Add(this.rdoMaxValue);
            this.grpScale.Controls.Add(this.rdoScale);
            this.grpScale.Location = new System.Drawing.Point(409, 61);
            this.grpScale.Name = "grpScale";
            this.grpScale.Size = new System.Drawing.Size(204, 78);
            this.grpScale.TabIndex = 7;
            this.grpScale.TabStop = false;
            this.grpScale.Text = "스케일링";
            // 
            // untMaxValue
            // 
            this.untMaxValue.AutoSize = true;
            this.untMaxValue.Location = new System.Drawing.Point(185, 52);
            this.untMaxValue.Name = "untMaxValue";
            this.untMaxValue.Size = new System.Drawing.Size(12, 12);
            this.untMaxValue.TabIndex = 4;
            this.untMaxValue.Text = "g";
            this.untMaxValue.UnitType = 0;
            // 
            // edtMaxValue
            // 
            this.edtMaxValue.Location = new System.Drawing.Point(117, 47);
            this.edtMaxValue.Name = "edtMaxValue";
            this.edtMaxValue.Size = new System.Drawing.Size(65, 21);
            this.edtMaxValue.TabIndex = 3;
            this.edtMaxValue.Text = "1.0";
            this.edtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxValue.TransValue = true;
            this.edtMaxValue.UnitType = 0;
            this.edtMaxValue.UnitValue = 1D;
            this.edtMaxValue.valueTypeDouble = true;
            // 
            // edtScaling
            // 
            this.edtScaling.Location = new System.Drawing.Point(117, 20);
            this.edtScaling.Name = "edtScaling";
            this.edtScaling.Size = new System.Drawing.Size(65, 21);
            this.edtScaling.TabIndex = 1;
            this.edtScaling.Text = "1.0";
            this.edtScaling.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScaling.TransValue = true;
            this.edtScaling.UnitType = 0;
            this.edtScaling.UnitValue = 1D;
            this.edtScaling.valueTypeDouble = true;
            // 
            // rdoMaxValue
            // 
            this.rdoMaxValue.AutoSize = true;
            this.rdoMaxValue.Location = new System.Drawing.Point(7, 50);
            this.rdoMaxValue.Name = "rdoMaxValue";
            this.rdoMaxValue.Size = new System.Drawing.Size(59, 16);
            this.rdoMaxValue.TabIndex = 2;
            this.rdoMaxValue.Text = "최대값";
            this.rdoMaxValue.UseVisualStyleBackColor = true;
            this.rdoMaxValue.Click += new System.EventHandler(this.OnChangeScaling);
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
            this.rdoScale.Click += new System.EventHandler(this.OnChangeScaling);
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoMoment);
            this.grpType.Controls.Add(this.rdoForce);
            this.grpType.Controls.Add(this.rdoAccel);
            this.grpType.Controls.Add(this.rdoNormalAccel);
            this.grpType.Location = new System.Drawing.Point(409, 8);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(570, 47);
            this.grpType.TabIndex = 6;
            this.grpType.TabStop = false;
            this.grpType.Text = "시간함수 데이터 종류";
            // 
            // rdoMoment
            // 
            this.rdoMoment.AutoSize = true;
            this.rdoMoment.Location = new System.Drawing.Point(456, 21);
            this.rdoMoment.Name = "rdoMoment";
            this.rdoMoment.Size = new System.Drawing.Size(59, 16);
            this.rdoMoment.TabIndex = 3;
            this.rdoMoment.Text = "모멘트";
            this.rdoMoment.UseVisualStyleBackColor = true;
            this.rdoMoment.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // rdoForce
            // 
            this.rdoForce.AutoSize = true;
            this.rdoForce.Location = new System.Drawing.Point(344, 21);
            this.rdoForce.Name = "rdoForce";
            this.rdoForce.Size = new System.Drawing.Size(35, 16);
            this.rdoForce.TabIndex = 2;
            this.rdoForce.Text = "힘";
            this.rdoForce.UseVisualStyleBackColor = true;
            this.rdoForce.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // rdoAccel
            // 
            this.rdoAccel.AutoSize = true;
            this.rdoAccel.Location = new System.Drawing.Point(197, 21);
            this.rdoAccel.Name = "rdoAccel";
            this.rdoAccel.Size = new System.Drawing.Size(59, 16);
            this.rdoAccel.TabIndex = 1;
            this.rdoAccel.Text = "가속도";
            this.rdoAccel.UseVisualStyleBackColor = true;
            this.rdoAccel.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // rdoNormalAccel
            // 
            this.rdoNormalAccel.AutoSize = true;
            this.rdoNormalAccel.Checked = true;
            this.rdoNormalAccel.Location = new System.Drawing.Point(7, 21);
            this.rdoNormalAccel.Name = "rdoNormalAccel";
            this.rdoNormalAccel.Size = new System.Drawing.Size(111, 16);
            this.rdoNormalAccel.TabIndex = 0;
            this.rdoNormalAccel.TabStop = true;
            this.rdoNormalAccel.Text = "정규화된 가속도";
            this.rdoNormalAccel.UseVisualStyleBackColor = true;
            this.rdoNormalAccel.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // panelExGrid
            // 
            this.panelExGrid.Controls.Add(this.edgFuncGrid);
            this.panelExGrid.Location = new System.Drawing.Point(171, 78);
            this.panelExGrid.Name = "panelExGrid";
            this.panelExGrid.Size = new System.Drawing.Size(232, 336);
            this.panelExGrid.TabIndex = 34;
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "NORBEVIA Header";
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
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.DOWN;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgFuncGrid.Location = new System.Drawing.Point(0, 0);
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
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgFuncGrid.Size = new System.Drawing.Size(232, 336);
            this.edgFuncGrid.TabIndex = 0;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnEarthquake
            // 
            this.btnEarthquake.Location = new System.Drawing.Point(267, 43);
            this.btnEarthquake.Name = "btnEarthquake";
            this.btnEarthquake.Size = new System.Drawing.Size(136, 23);
            this.btnEarthquake.TabIndex = 5;
            this.btnEarthquake.Text = "지진파 ...";
            this.btnEarthquake.UseVisualStyleBackColor = true;
            this.btnEarthquake.Click += new System.EventHandler(this.OnClickBtnEarthquake);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(171, 43);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "불러오기 ...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.OnClickBtnImport);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(162, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 433);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(214, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(189, 21);
            this.txtName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(169, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "이름";
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(14, 17);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(141, 426);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeLstFunction);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 112;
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
            this.chtFunc.Legend.Location = new System.Drawing.Point(513, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(409, 146);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chtFunc.Size = new System.Drawing.Size(570, 268);
            this.chtFunc.TabIndex = 10;
            this.chtFunc.Title.Name = GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // THFunctionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(992, 453);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpLog);
            this.Controls.Add(this.grpParam);
            this.Controls.Add(this.grpScale);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.panelExGrid);
            this.Controls.Add(this.btnEarthquake);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lstFunction);
            this.Controls.Add(this.chtFunc);
            this.Name = "THFunctionForm";
            this.Text = "시간이력함수";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.grpParam.ResumeLayout(false);
            this.grpParam.PerformLayout();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.panelExGrid.ResumeLayout(false);
            this.panelExGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.CheckBox chkYLog;
        private System.Windows.Forms.CheckBox chkXLog;
        private System.Windows.Forms.GroupBox grpParam;
        private GTS2D_adp.UnitLable untGravity;
        private GTS2D_adp.UnitText edtGravity;
        private System.Windows.Forms.GroupBox grpScale;
        private GTS2D_adp.UnitLable untMaxValue;
        private GTS2D_adp.UnitText edtMaxValue;
        private GTS2D_adp.UnitText edtScaling;
        private System.Windows.Forms.RadioButton rdoMaxValue;
        private System.Windows.Forms.RadioButton rdoScale;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoMoment;
        private System.Windows.Forms.RadioButton rdoForce;
        private System.Windows.Forms.RadioButton rdoAccel;
        private System.Windows.Forms.RadioButton rdoNormalAccel;
        private BCGSoft.Controls.Shared.PanelEx panelExGrid;
        private MAF.UI.Forms.Grid.NORBEVIAGridPreComponent edgFuncGrid;
        private System.Windows.Forms.Button btnEarthquake;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private System.Windows.Forms.CheckBox chkFFT;
    }
}
