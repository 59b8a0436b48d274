namespace GTS2D_post
{
    partial class StaticResultSensManager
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticResultSensManager));
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabDefPage = new System.Windows.Forms.TabPage();
            this.chkYMinMax = new System.Windows.Forms.CheckBox();
            this.chkGraphMinMax = new System.Windows.Forms.CheckBox();
            this.chkYExp = new System.Windows.Forms.CheckBox();
            this.chkEditShowingFunc = new System.Windows.Forms.CheckBox();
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
            this.tabOptPage = new System.Windows.Forms.TabPage();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.chkYLog = new System.Windows.Forms.CheckBox();
            this.chkXLog = new System.Windows.Forms.CheckBox();
            this.grpGraphStyle = new System.Windows.Forms.GroupBox();
            this.pointLineWidth = new MLib.MControl.MPointUpDown();
            this.cmbLineType = new MLib.MComboBoxEx();
            this.imageListLineType = new System.Windows.Forms.ImageList(this.components);
            this.clrLine = new MLib.MColorButton();
            this.lblSelectedItemName = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.lblLineType = new System.Windows.Forms.Label();
            this.lblLineColor = new System.Windows.Forms.Label();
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
            this.panelInputData = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpFunction = new System.Windows.Forms.GroupBox();
            this.cmbFunction = new MLib.MComboBoxStrNData(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpYAxis = new System.Windows.Forms.GroupBox();
            this.grpXAxis = new System.Windows.Forms.GroupBox();
            this.cmbXAxis = new MLib.MComboBoxStrNData(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnPrintChartOnExcel = new System.Windows.Forms.Button();
            this.btnPrintChartOnWord = new System.Windows.Forms.Button();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.midasChart = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.tabCtrl.SuspendLayout();
            this.tabDefPage.SuspendLayout();
            this.tabOptPage.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.grpGraphStyle.SuspendLayout();
            this.grpGraphOption.SuspendLayout();
            this.panelMinMax.SuspendLayout();
            this.panelInputData.SuspendLayout();
            this.grpFunction.SuspendLayout();
            this.grpXAxis.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrl.Controls.Add(this.tabDefPage);
            this.tabCtrl.Controls.Add(this.tabOptPage);
            this.tabCtrl.Location = new System.Drawing.Point(264, 12);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(683, 151);
            this.tabCtrl.TabIndex = 6;
            // 
            // tabDefPage
            // 
            this.tabDefPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabDefPage.Controls.Add(this.chkYMinMax);
            this.tabDefPage.Controls.Add(this.chkGraphMinMax);
            this.tabDefPage.Controls.Add(this.chkYExp);
            this.tabDefPage.Controls.Add(this.chkEditShowingFunc);
            this.tabDefPage.Controls.Add(this.chkXExp);
            this.tabDefPage.Controls.Add(this.txtYDecimal);
            this.tabDefPage.Controls.Add(this.lblYDecimal);
            this.tabDefPage.Controls.Add(this.txtXDecimal);
            this.tabDefPage.Controls.Add(this.lblXDecimal);
            this.tabDefPage.Controls.Add(this.txtYTitle);
            this.tabDefPage.Controls.Add(this.lblYTitle);
            this.tabDefPage.Controls.Add(this.txtXTitle);
            this.tabDefPage.Controls.Add(this.lblXTitle);
            this.tabDefPage.Controls.Add(this.txtGraphTitle);
            this.tabDefPage.Controls.Add(this.lblGraphTitle);
            this.tabDefPage.Location = new System.Drawing.Point(4, 22);
            this.tabDefPage.Name = "tabDefPage";
            this.tabDefPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabDefPage.Size = new System.Drawing.Size(675, 125);
            this.tabDefPage.TabIndex = 0;
            this.tabDefPage.Text = "그래프 정의";
            // 
            // chkYMinMax
            // 
            this.chkYMinMax.AutoSize = true;
            this.chkYMinMax.Checked = true;
            this.chkYMinMax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkYMinMax.Location = new System.Drawing.Point(243, 87);
            this.chkYMinMax.Name = "chkYMinMax";
            this.chkYMinMax.Size = new System.Drawing.Size(100, 16);
            this.chkYMinMax.TabIndex = 19;
            this.chkYMinMax.Text = "Y축 Min/Max";
            this.chkYMinMax.UseVisualStyleBackColor = true;
            // 
            // chkGraphMinMax
            // 
            this.chkGraphMinMax.AutoSize = true;
            this.chkGraphMinMax.Checked = true;
            this.chkGraphMinMax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGraphMinMax.Location = new System.Drawing.Point(243, 58);
            this.chkGraphMinMax.Name = "chkGraphMinMax";
            this.chkGraphMinMax.Size = new System.Drawing.Size(116, 16);
            this.chkGraphMinMax.TabIndex = 18;
            this.chkGraphMinMax.Text = "그래프 Min/Max";
            this.chkGraphMinMax.UseVisualStyleBackColor = true;
            // 
            // chkYExp
            // 
            this.chkYExp.AutoSize = true;
            this.chkYExp.Location = new System.Drawing.Point(572, 87);
            this.chkYExp.Name = "chkYExp";
            this.chkYExp.Size = new System.Drawing.Size(48, 16);
            this.chkYExp.TabIndex = 17;
            this.chkYExp.Text = "지수";
            this.chkYExp.UseVisualStyleBackColor = true;
            // 
            // chkEditShowingFunc
            // 
            this.chkEditShowingFunc.AutoSize = true;
            this.chkEditShowingFunc.Checked = true;
            this.chkEditShowingFunc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEditShowingFunc.Location = new System.Drawing.Point(243, 15);
            this.chkEditShowingFunc.Name = "chkEditShowingFunc";
            this.chkEditShowingFunc.Size = new System.Drawing.Size(180, 16);
            this.chkEditShowingFunc.TabIndex = 3;
            this.chkEditShowingFunc.Text = "현재보는 함수의 그래프 편집";
            this.chkEditShowingFunc.UseVisualStyleBackColor = true;
            this.chkEditShowingFunc.CheckedChanged += new System.EventHandler(this.chkCheckedFunc_CheckedChanged);
            // 
            // chkXExp
            // 
            this.chkXExp.AutoSize = true;
            this.chkXExp.Location = new System.Drawing.Point(572, 57);
            this.chkXExp.Name = "chkXExp";
            this.chkXExp.Size = new System.Drawing.Size(48, 16);
            this.chkXExp.TabIndex = 14;
            this.chkXExp.Text = "지수";
            this.chkXExp.UseVisualStyleBackColor = true;
            // 
            // txtYDecimal
            // 
            this.txtYDecimal.Location = new System.Drawing.Point(505, 85);
            this.txtYDecimal.Name = "txtYDecimal";
            this.txtYDecimal.Size = new System.Drawing.Size(61, 21);
            this.txtYDecimal.TabIndex = 16;
            this.txtYDecimal.Text = "4";
            this.txtYDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblYDecimal
            // 
            this.lblYDecimal.AutoSize = true;
            this.lblYDecimal.Location = new System.Drawing.Point(372, 89);
            this.lblYDecimal.Name = "lblYDecimal";
            this.lblYDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblYDecimal.TabIndex = 15;
            this.lblYDecimal.Text = "Y 축 소수점 자릿 수";
            // 
            // txtXDecimal
            // 
            this.txtXDecimal.Location = new System.Drawing.Point(505, 55);
            this.txtXDecimal.Name = "txtXDecimal";
            this.txtXDecimal.Size = new System.Drawing.Size(61, 21);
            this.txtXDecimal.TabIndex = 13;
            this.txtXDecimal.Text = "4";
            this.txtXDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblXDecimal
            // 
            this.lblXDecimal.AutoSize = true;
            this.lblXDecimal.Location = new System.Drawing.Point(372, 59);
            this.lblXDecimal.Name = "lblXDecimal";
            this.lblXDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblXDecimal.TabIndex = 12;
            this.lblXDecimal.Text = "X 축 소수점 자릿 수";
            // 
            // txtYTitle
            // 
            this.txtYTitle.Location = new System.Drawing.Point(77, 85);
            this.txtYTitle.Name = "txtYTitle";
            this.txtYTitle.Size = new System.Drawing.Size(156, 21);
            this.txtYTitle.TabIndex = 9;
            this.txtYTitle.Text = "함수";
            // 
            // lblYTitle
            // 
            this.lblYTitle.AutoSize = true;
            this.lblYTitle.Location = new System.Drawing.Point(6, 89);
            this.lblYTitle.Name = "lblYTitle";
            this.lblYTitle.Size = new System.Drawing.Size(57, 12);
            this.lblYTitle.TabIndex = 8;
            this.lblYTitle.Text = "Y 축 이름";
            // 
            // txtXTitle
            // 
            this.txtXTitle.Location = new System.Drawing.Point(77, 55);
            this.txtXTitle.Name = "txtXTitle";
            this.txtXTitle.Size = new System.Drawing.Size(156, 21);
            this.txtXTitle.TabIndex = 7;
            this.txtXTitle.Text = "시간";
            // 
            // lblXTitle
            // 
            this.lblXTitle.AutoSize = true;
            this.lblXTitle.Location = new System.Drawing.Point(6, 59);
            this.lblXTitle.Name = "lblXTitle";
            this.lblXTitle.Size = new System.Drawing.Size(57, 12);
            this.lblXTitle.TabIndex = 6;
            this.lblXTitle.Text = "X 축 이름";
            // 
            // txtGraphTitle
            // 
            this.txtGraphTitle.Location = new System.Drawing.Point(77, 12);
            this.txtGraphTitle.Name = "txtGraphTitle";
            this.txtGraphTitle.Size = new System.Drawing.Size(156, 21);
            this.txtGraphTitle.TabIndex = 3;
            this.txtGraphTitle.Text = "시간이력결과 그래프";
            // 
            // lblGraphTitle
            // 
            this.lblGraphTitle.AutoSize = true;
            this.lblGraphTitle.Location = new System.Drawing.Point(6, 16);
            this.lblGraphTitle.Name = "lblGraphTitle";
            this.lblGraphTitle.Size = new System.Drawing.Size(69, 12);
            this.lblGraphTitle.TabIndex = 2;
            this.lblGraphTitle.Text = "그래프 이름";
            // 
            // tabOptPage
            // 
            this.tabOptPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabOptPage.Controls.Add(this.grpLog);
            this.tabOptPage.Controls.Add(this.grpGraphStyle);
            this.tabOptPage.Controls.Add(this.grpGraphOption);
            this.tabOptPage.Location = new System.Drawing.Point(4, 22);
            this.tabOptPage.Name = "tabOptPage";
            this.tabOptPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptPage.Size = new System.Drawing.Size(675, 125);
            this.tabOptPage.TabIndex = 1;
            this.tabOptPage.Text = "그래프옵션";
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.chkYLog);
            this.grpLog.Controls.Add(this.chkXLog);
            this.grpLog.Location = new System.Drawing.Point(457, 6);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(200, 116);
            this.grpLog.TabIndex = 4;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "로그스케일 옵션";
            // 
            // chkYLog
            // 
            this.chkYLog.AutoSize = true;
            this.chkYLog.Location = new System.Drawing.Point(22, 77);
            this.chkYLog.Name = "chkYLog";
            this.chkYLog.Size = new System.Drawing.Size(72, 16);
            this.chkYLog.TabIndex = 1;
            this.chkYLog.Text = "Y축 로그";
            this.chkYLog.UseVisualStyleBackColor = true;
            // 
            // chkXLog
            // 
            this.chkXLog.AutoSize = true;
            this.chkXLog.Location = new System.Drawing.Point(22, 37);
            this.chkXLog.Name = "chkXLog";
            this.chkXLog.Size = new System.Drawing.Size(72, 16);
            this.chkXLog.TabIndex = 0;
            this.chkXLog.Text = "X축 로그";
            this.chkXLog.UseVisualStyleBackColor = true;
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
            this.grpGraphStyle.Location = new System.Drawing.Point(282, 6);
            this.grpGraphStyle.Name = "grpGraphStyle";
            this.grpGraphStyle.Size = new System.Drawing.Size(169, 116);
            this.grpGraphStyle.TabIndex = 3;
            this.grpGraphStyle.TabStop = false;
            this.grpGraphStyle.Text = "그래프 스타일";
            this.grpGraphStyle.EnabledChanged += new System.EventHandler(this.grpGraphStyle_EnabledChanged);
            // 
            // pointLineWidth
            // 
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
            this.pointLineWidth.Size = new System.Drawing.Size(82, 21);
            this.pointLineWidth.Step = 0.25F;
            this.pointLineWidth.TabIndex = 6;
            this.pointLineWidth.Text = "1 pt";
            this.pointLineWidth.UnitString = "pt";
            this.pointLineWidth.PointChanged += new MLib.MControl.MPointUpDown.PointChangedDelegate(this.OnGraphStyleChanged);
            // 
            // cmbLineType
            // 
            this.cmbLineType.AutoDropDownWidth = true;
            this.cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.ImageList = this.imageListLineType;
            this.cmbLineType.Location = new System.Drawing.Point(81, 89);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(82, 22);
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
            this.clrLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.clrLine.Location = new System.Drawing.Point(81, 37);
            this.clrLine.Name = "clrLine";
            this.clrLine.Size = new System.Drawing.Size(82, 21);
            this.clrLine.TabIndex = 1;
            this.clrLine.SelectedColorChanged += new System.EventHandler(this.OnGraphStyleChanged);
            // 
            // lblSelectedItemName
            // 
            this.lblSelectedItemName.Location = new System.Drawing.Point(6, 17);
            this.lblSelectedItemName.Name = "lblSelectedItemName";
            this.lblSelectedItemName.Size = new System.Drawing.Size(157, 12);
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
            // grpGraphOption
            // 
            this.grpGraphOption.Controls.Add(this.panelMinMax);
            this.grpGraphOption.Controls.Add(this.btnCopyFromGraph);
            this.grpGraphOption.Controls.Add(this.chkUseMinMax);
            this.grpGraphOption.Location = new System.Drawing.Point(6, 6);
            this.grpGraphOption.Name = "grpGraphOption";
            this.grpGraphOption.Size = new System.Drawing.Size(270, 116);
            this.grpGraphOption.TabIndex = 2;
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
            // panelInputData
            // 
            this.panelInputData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelInputData.Controls.Add(this.btnReset);
            this.panelInputData.Controls.Add(this.grpFunction);
            this.panelInputData.Controls.Add(this.btnClose);
            this.panelInputData.Controls.Add(this.btnApply);
            this.panelInputData.Controls.Add(this.grpYAxis);
            this.panelInputData.Controls.Add(this.grpXAxis);
            this.panelInputData.Location = new System.Drawing.Point(12, 12);
            this.panelInputData.Name = "panelInputData";
            this.panelInputData.Size = new System.Drawing.Size(246, 624);
            this.panelInputData.TabIndex = 7;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(5, 598);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "초기화";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // grpFunction
            // 
            this.grpFunction.Controls.Add(this.cmbFunction);
            this.grpFunction.Location = new System.Drawing.Point(3, 13);
            this.grpFunction.Name = "grpFunction";
            this.grpFunction.Size = new System.Drawing.Size(239, 47);
            this.grpFunction.TabIndex = 1;
            this.grpFunction.TabStop = false;
            this.grpFunction.Text = "해석 케이스";
            // 
            // cmbFunction
            // 
            this.cmbFunction.DisplayMember = "strValue";
            this.cmbFunction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunction.FormattingEnabled = true;
            this.cmbFunction.IsMeasuring = true;
            this.cmbFunction.Location = new System.Drawing.Point(6, 17);
            this.cmbFunction.Name = "cmbFunction";
            this.cmbFunction.Size = new System.Drawing.Size(230, 20);
            this.cmbFunction.TabIndex = 0;
            this.cmbFunction.ValueMember = "Key";
            this.cmbFunction.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedFuncType);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(167, 598);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(86, 598);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "그리기";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // grpYAxis
            // 
            this.grpYAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpYAxis.Location = new System.Drawing.Point(3, 144);
            this.grpYAxis.Name = "grpYAxis";
            this.grpYAxis.Size = new System.Drawing.Size(239, 444);
            this.grpYAxis.TabIndex = 3;
            this.grpYAxis.TabStop = false;
            this.grpYAxis.Text = "Y 축";
            // 
            // grpXAxis
            // 
            this.grpXAxis.Controls.Add(this.cmbXAxis);
            this.grpXAxis.Location = new System.Drawing.Point(3, 76);
            this.grpXAxis.Name = "grpXAxis";
            this.grpXAxis.Size = new System.Drawing.Size(239, 47);
            this.grpXAxis.TabIndex = 2;
            this.grpXAxis.TabStop = false;
            this.grpXAxis.Text = "X 축";
            // 
            // cmbXAxis
            // 
            this.cmbXAxis.DisplayMember = "strValue";
            this.cmbXAxis.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXAxis.FormattingEnabled = true;
            this.cmbXAxis.IsMeasuring = true;
            this.cmbXAxis.Location = new System.Drawing.Point(6, 17);
            this.cmbXAxis.Name = "cmbXAxis";
            this.cmbXAxis.Size = new System.Drawing.Size(230, 20);
            this.cmbXAxis.TabIndex = 1;
            this.cmbXAxis.ValueMember = "Key";
            this.cmbXAxis.SelectedIndexChanged += new System.EventHandler(this.cmbFunction_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btnCapture);
            this.panel1.Controls.Add(this.btnPrintChartOnExcel);
            this.panel1.Controls.Add(this.btnPrintChartOnWord);
            this.panel1.Location = new System.Drawing.Point(267, 606);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(695, 30);
            this.panel1.TabIndex = 8;
            // 
            // btnCapture
            // 
            this.btnCapture.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCapture.Location = new System.Drawing.Point(189, 4);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(137, 23);
            this.btnCapture.TabIndex = 5;
            this.btnCapture.Text = "이미지파일 출력하기";
            this.btnCapture.UseVisualStyleBackColor = true;
            // 
            // btnPrintChartOnExcel
            // 
            this.btnPrintChartOnExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintChartOnExcel.Location = new System.Drawing.Point(512, 4);
            this.btnPrintChartOnExcel.Name = "btnPrintChartOnExcel";
            this.btnPrintChartOnExcel.Size = new System.Drawing.Size(174, 23);
            this.btnPrintChartOnExcel.TabIndex = 7;
            this.btnPrintChartOnExcel.Text = "Excel 출력하기";
            this.btnPrintChartOnExcel.UseVisualStyleBackColor = true;
            // 
            // btnPrintChartOnWord
            // 
            this.btnPrintChartOnWord.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintChartOnWord.Location = new System.Drawing.Point(332, 4);
            this.btnPrintChartOnWord.Name = "btnPrintChartOnWord";
            this.btnPrintChartOnWord.Size = new System.Drawing.Size(174, 23);
            this.btnPrintChartOnWord.TabIndex = 6;
            this.btnPrintChartOnWord.Text = "이미지 Word 출력하기";
            this.btnPrintChartOnWord.UseVisualStyleBackColor = true;
            // 
            // panelGraph
            // 
            this.panelGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGraph.Controls.Add(this.midasChart);
            this.panelGraph.Location = new System.Drawing.Point(267, 169);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(679, 431);
            this.panelGraph.TabIndex = 9;
            // 
            // midasChart
            // 
            this.midasChart.AutoHighlight = true;
            this.midasChart.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(218)))), ((int)(((byte)(193))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(217))))));
            this.midasChart.ChartArea.AutoScale = true;
            this.midasChart.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChart.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.midasChart.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChart.ChartTitleName = "Sensitivity Graph";
            this.midasChart.DisplaySeriesContextMenu = false;
            this.midasChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.midasChart.EnableXZooming = true;
            this.midasChart.EnableYZooming = true;
            this.midasChart.KeyZoom = true;
            this.midasChart.Legend.Location = new System.Drawing.Point(622, 54);
            this.midasChart.Legends.Add(this.midasChart.Legend);
            this.midasChart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.midasChart.Location = new System.Drawing.Point(0, 0);
            this.midasChart.Name = "midasChart";
            this.midasChart.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Center;
            this.midasChart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.midasChart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChart.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.midasChart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.midasChart.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Center;
            this.midasChart.PrimaryYAxis.ForceZero = true;
            this.midasChart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.midasChart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.midasChart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.midasChart.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.midasChart.Size = new System.Drawing.Size(679, 431);
            this.midasChart.TabIndex = 0;
            this.midasChart.Title.Name = global::GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.midasChart.Titles.Add(this.midasChart.Title);
            this.midasChart.ZoomOutIncrement = 1.5D;
            // 
            // StaticResultSensManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(971, 647);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelInputData);
            this.Controls.Add(this.tabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximumSize = new System.Drawing.Size(987, 686);
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(987, 686);
            this.Name = "StaticResultSensManager";
            this.Text = "Sensitivity Analysis Result";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StaticResultSensManager_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.tabCtrl.ResumeLayout(false);
            this.tabDefPage.ResumeLayout(false);
            this.tabDefPage.PerformLayout();
            this.tabOptPage.ResumeLayout(false);
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.grpGraphStyle.ResumeLayout(false);
            this.grpGraphStyle.PerformLayout();
            this.grpGraphOption.ResumeLayout(false);
            this.grpGraphOption.PerformLayout();
            this.panelMinMax.ResumeLayout(false);
            this.panelMinMax.PerformLayout();
            this.panelInputData.ResumeLayout(false);
            this.grpFunction.ResumeLayout(false);
            this.grpXAxis.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelGraph.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private MLib.MControl.MPointUpDown pointLineWidth;
        private MLib.MComboBoxEx cmbLineType;
        private MLib.MColorButton clrLine;
        private System.Windows.Forms.Label lblSelectedItemName;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.Label lblLineColor;
        private MLib.MControl.MIntegerValueBox txtDivCountY;
        private System.Windows.Forms.Label lblMinVal;
        private MLib.MControl.MIntegerValueBox txtDivCountX;
        private System.Windows.Forms.Label lblMaxVal;
        private MLib.MControl.MDoubleValueBox txtMaxY;
        private System.Windows.Forms.Label lblDivCount;
        private MLib.MControl.MDoubleValueBox txtMaxX;
        private System.Windows.Forms.Label lblYAxis;
        private MLib.MControl.MDoubleValueBox txtMinY;
        private MLib.MControl.MDoubleValueBox txtMinX;
        private System.Windows.Forms.Label lblXAxis;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabDefPage;
        private System.Windows.Forms.TabPage tabOptPage;
        private System.Windows.Forms.GroupBox grpGraphOption;
        private System.Windows.Forms.GroupBox grpFunction;
        private System.Windows.Forms.Panel panelInputData;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox grpYAxis;
        private System.Windows.Forms.GroupBox grpXAxis;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnCopyFromGraph;
        private System.Windows.Forms.CheckBox chkUseMinMax;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.CheckBox chkYLog;
        private System.Windows.Forms.CheckBox chkXLog;
        private System.Windows.Forms.GroupBox grpGraphStyle;
        private System.Windows.Forms.Panel panelMinMax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPrintChartOnWord;
        private System.Windows.Forms.Button btnPrintChartOnExcel;
        private System.Windows.Forms.Panel panelGraph;
        private System.Windows.Forms.CheckBox chkEditShowingFunc;
        private System.Windows.Forms.CheckBox chkXExp;
        private System.Windows.Forms.TextBox txtYDecimal;
        private System.Windows.Forms.Label lblYDecimal;
        private System.Windows.Forms.TextBox txtXDecimal;
        private System.Windows.Forms.Label lblXDecimal;
        private System.Windows.Forms.TextBox txtYTitle;
        private System.Windows.Forms.Label lblYTitle;
        private System.Windows.Forms.TextBox txtXTitle;
        private System.Windows.Forms.Label lblXTitle;
        private System.Windows.Forms.TextBox txtGraphTitle;
        private System.Windows.Forms.Label lblGraphTitle;
        private System.Windows.Forms.CheckBox chkYExp;
        private System.Windows.Forms.CheckBox chkYMinMax;
        private System.Windows.Forms.CheckBox chkGraphMinMax;
        private MAF.UI.Forms.Chart.MIDASChartComponent midasChart;
		private GTS2D_adp.ThrdComboBox cmbThrd;
        private System.Windows.Forms.ImageList imageListLineType;
		private MLib.MComboBoxStrNData cmbFunction;
        private MLib.MComboBoxStrNData cmbXAxis;
    }
}
