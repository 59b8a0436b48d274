namespace GarbeRex
{
    partial class SelectButtonTestForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectButtonTestForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.selectButton1_6 = new GTS2D_adp.SelectButton();
            this.selectButton1_1 = new GTS2D_adp.SelectButton();
            this.selectButton1_3 = new GTS2D_adp.SelectButton();
            this.selectButton1_2 = new GTS2D_adp.SelectButton();
            this.selectButton1_4 = new GTS2D_adp.SelectButton();
            this.selectButton1_5 = new GTS2D_adp.SelectButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.selectButton2_12 = new GTS2D_adp.SelectButton();
            this.selectButton2_9 = new GTS2D_adp.SelectButton();
            this.selectButton2_10 = new GTS2D_adp.SelectButton();
            this.selectButton2_11 = new GTS2D_adp.SelectButton();
            this.selectButton2_8 = new GTS2D_adp.SelectButton();
            this.selectButton2_7 = new GTS2D_adp.SelectButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.selectButton2_6 = new GTS2D_adp.SelectButton();
            this.selectButton2_3 = new GTS2D_adp.SelectButton();
            this.selectButton2_4 = new GTS2D_adp.SelectButton();
            this.selectButton2_5 = new GTS2D_adp.SelectButton();
            this.selectButton2_2 = new GTS2D_adp.SelectButton();
            this.selectButton2_1 = new GTS2D_adp.SelectButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.selectButton3_6 = new GTS2D_adp.SelectButton();
            this.selectButton3_3 = new GTS2D_adp.SelectButton();
            this.selectButton3_4 = new GTS2D_adp.SelectButton();
            this.selectButton3_5 = new GTS2D_adp.SelectButton();
            this.selectButton3_2 = new GTS2D_adp.SelectButton();
            this.selectButton3_1 = new GTS2D_adp.SelectButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.selectButtonTestUserControl1 = new GarbeRex.SelectButtonTestUserControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tab6_sb9 = new GTS2D_adp.SelectButton();
            this.tab6_sb8 = new GTS2D_adp.SelectButton();
            this.tab6_sb7 = new GTS2D_adp.SelectButton();
            this.tab6_sb6 = new GTS2D_adp.SelectButton();
            this.tab6_sb5 = new GTS2D_adp.SelectButton();
            this.tab6_sb4 = new GTS2D_adp.SelectButton();
            this.tab6_sb3 = new GTS2D_adp.SelectButton();
            this.tab6_sb2 = new GTS2D_adp.SelectButton();
            this.tab6_sb1 = new GTS2D_adp.SelectButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(664, 291);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.selectButton1_6);
            this.tabPage1.Controls.Add(this.selectButton1_1);
            this.tabPage1.Controls.Add(this.selectButton1_3);
            this.tabPage1.Controls.Add(this.selectButton1_2);
            this.tabPage1.Controls.Add(this.selectButton1_4);
            this.tabPage1.Controls.Add(this.selectButton1_5);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(656, 266);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "MultiSelect";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // selectButton1_6
            // 
            this.selectButton1_6.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1_6.Checked = true;
            this.selectButton1_6.GroupControl = this.tabPage1;
            this.selectButton1_6.GroupMode = true;
            this.selectButton1_6.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1_6.Image")));
            this.selectButton1_6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1_6.InActiveForm = true;
            this.selectButton1_6.Location = new System.Drawing.Point(6, 162);
            this.selectButton1_6.MultiSelectionMode = true;
            this.selectButton1_6.Name = "selectButton1_6";
            this.selectButton1_6.OrgText = "요소를 선택하세요(OrgTest사용)";
            this.selectButton1_6.SelectMode = true;
            this.selectButton1_6.SelectType = GTS2D_adp.SelectType._1D_ELEM | GTS2D_adp.SelectType._2D_ELEM;
            this.selectButton1_6.Size = new System.Drawing.Size(235, 25);
            this.selectButton1_6.TabIndex = 19;
            this.selectButton1_6.TabStop = true;
            this.selectButton1_6.Text = "요소를 선택하세요(OrgTest사용)";
            this.selectButton1_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1_6.UseVisualStyleBackColor = true;
            // 
            // selectButton1_1
            // 
            this.selectButton1_1.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1_1.Checked = true;
            this.selectButton1_1.GroupControl = this.tabPage1;
            this.selectButton1_1.GroupMode = true;
            this.selectButton1_1.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1_1.Image")));
            this.selectButton1_1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1_1.InActiveForm = true;
            this.selectButton1_1.Location = new System.Drawing.Point(6, 10);
            this.selectButton1_1.MultiSelectionMode = true;
            this.selectButton1_1.Name = "selectButton1_1";
            this.selectButton1_1.OrgText = "";
            this.selectButton1_1.SelectMode = true;
            this.selectButton1_1.SelectType = GTS2D_adp.SelectType._POINT;
            this.selectButton1_1.Size = new System.Drawing.Size(235, 22);
            this.selectButton1_1.TabIndex = 14;
            this.selectButton1_1.TabStop = true;
            this.selectButton1_1.Text = "Select Point(s)";
            this.selectButton1_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1_1.UseVisualStyleBackColor = true;
            // 
            // selectButton1_3
            // 
            this.selectButton1_3.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1_3.Checked = true;
            this.selectButton1_3.GroupControl = this.tabPage1;
            this.selectButton1_3.GroupMode = true;
            this.selectButton1_3.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1_3.Image")));
            this.selectButton1_3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1_3.InActiveForm = true;
            this.selectButton1_3.Location = new System.Drawing.Point(6, 69);
            this.selectButton1_3.MultiSelectionMode = true;
            this.selectButton1_3.Name = "selectButton1_3";
            this.selectButton1_3.OrgText = "";
            this.selectButton1_3.SelectMode = true;
            this.selectButton1_3.SelectType = GTS2D_adp.SelectType._SURFACE;
            this.selectButton1_3.Size = new System.Drawing.Size(235, 25);
            this.selectButton1_3.TabIndex = 18;
            this.selectButton1_3.TabStop = true;
            this.selectButton1_3.Text = "Select Surface(s)";
            this.selectButton1_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1_3.UseVisualStyleBackColor = true;
            // 
            // selectButton1_2
            // 
            this.selectButton1_2.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1_2.Checked = true;
            this.selectButton1_2.GroupControl = this.tabPage1;
            this.selectButton1_2.GroupMode = true;
            this.selectButton1_2.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1_2.Image")));
            this.selectButton1_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1_2.InActiveForm = true;
            this.selectButton1_2.Location = new System.Drawing.Point(6, 38);
            this.selectButton1_2.MultiSelectionMode = true;
            this.selectButton1_2.Name = "selectButton1_2";
            this.selectButton1_2.OrgText = "";
            this.selectButton1_2.SelectMode = true;
            this.selectButton1_2.SelectType = GTS2D_adp.SelectType._CURVE;
            this.selectButton1_2.Size = new System.Drawing.Size(235, 25);
            this.selectButton1_2.TabIndex = 15;
            this.selectButton1_2.TabStop = true;
            this.selectButton1_2.Text = "Select Curve(s)";
            this.selectButton1_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1_2.UseVisualStyleBackColor = true;
            // 
            // selectButton1_4
            // 
            this.selectButton1_4.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1_4.Checked = true;
            this.selectButton1_4.GroupControl = this.tabPage1;
            this.selectButton1_4.GroupMode = true;
            this.selectButton1_4.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1_4.Image")));
            this.selectButton1_4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1_4.InActiveForm = true;
            this.selectButton1_4.Location = new System.Drawing.Point(6, 100);
            this.selectButton1_4.MultiSelectionMode = true;
            this.selectButton1_4.Name = "selectButton1_4";
            this.selectButton1_4.OrgText = "";
            this.selectButton1_4.SelectMode = true;
            this.selectButton1_4.SelectType = GTS2D_adp.SelectType._MESH;
            this.selectButton1_4.Size = new System.Drawing.Size(235, 25);
            this.selectButton1_4.TabIndex = 17;
            this.selectButton1_4.TabStop = true;
            this.selectButton1_4.Text = "요소망 선택";
            this.selectButton1_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1_4.UseVisualStyleBackColor = true;
            // 
            // selectButton1_5
            // 
            this.selectButton1_5.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1_5.Checked = true;
            this.selectButton1_5.GroupControl = this.tabPage1;
            this.selectButton1_5.GroupMode = true;
            this.selectButton1_5.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1_5.Image")));
            this.selectButton1_5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1_5.InActiveForm = true;
            this.selectButton1_5.Location = new System.Drawing.Point(6, 131);
            this.selectButton1_5.MultiSelectionMode = true;
            this.selectButton1_5.Name = "selectButton1_5";
            this.selectButton1_5.OrgText = "";
            this.selectButton1_5.SelectMode = true;
            this.selectButton1_5.SelectType = GTS2D_adp.SelectType._NODE;
            this.selectButton1_5.Size = new System.Drawing.Size(235, 25);
            this.selectButton1_5.TabIndex = 16;
            this.selectButton1_5.TabStop = true;
            this.selectButton1_5.Text = "Select Node(s)";
            this.selectButton1_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1_5.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(656, 266);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "GroupControl지정&미지정";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(517, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 53);
            this.label1.TabIndex = 28;
            this.label1.Text = "탭사용시 GroupControl미지정하면 오동작함. Uncheck눌러서 정상화";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.selectButton2_12);
            this.groupBox2.Controls.Add(this.selectButton2_9);
            this.groupBox2.Controls.Add(this.selectButton2_10);
            this.groupBox2.Controls.Add(this.selectButton2_11);
            this.groupBox2.Controls.Add(this.selectButton2_8);
            this.groupBox2.Controls.Add(this.selectButton2_7);
            this.groupBox2.Location = new System.Drawing.Point(260, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(251, 234);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "미지정";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 203);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(235, 22);
            this.button1.TabIndex = 27;
            this.button1.Text = "Uncheck";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // selectButton2_12
            // 
            this.selectButton2_12.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_12.Checked = true;
            this.selectButton2_12.GroupControl = null;
            this.selectButton2_12.GroupMode = true;
            this.selectButton2_12.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_12.Image")));
            this.selectButton2_12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_12.InActiveForm = true;
            this.selectButton2_12.Location = new System.Drawing.Point(6, 172);
            this.selectButton2_12.MultiSelectionMode = true;
            this.selectButton2_12.Name = "selectButton2_12";
            this.selectButton2_12.OrgText = "";
            this.selectButton2_12.SelectMode = true;
            this.selectButton2_12.SelectType = GTS2D_adp.SelectType._1D_ELEM | GTS2D_adp.SelectType._2D_ELEM;
            this.selectButton2_12.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_12.TabIndex = 26;
            this.selectButton2_12.TabStop = true;
            this.selectButton2_12.Text = "요소 선택";
            this.selectButton2_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_12.UseVisualStyleBackColor = true;
            // 
            // selectButton2_9
            // 
            this.selectButton2_9.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_9.Checked = true;
            this.selectButton2_9.GroupControl = null;
            this.selectButton2_9.GroupMode = true;
            this.selectButton2_9.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_9.Image")));
            this.selectButton2_9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_9.InActiveForm = true;
            this.selectButton2_9.Location = new System.Drawing.Point(6, 79);
            this.selectButton2_9.MultiSelectionMode = true;
            this.selectButton2_9.Name = "selectButton2_9";
            this.selectButton2_9.OrgText = "";
            this.selectButton2_9.SelectMode = true;
            this.selectButton2_9.SelectType = GTS2D_adp.SelectType._SURFACE;
            this.selectButton2_9.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_9.TabIndex = 25;
            this.selectButton2_9.TabStop = true;
            this.selectButton2_9.Text = "Select Surface(s)";
            this.selectButton2_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_9.UseVisualStyleBackColor = true;
            // 
            // selectButton2_10
            // 
            this.selectButton2_10.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_10.Checked = true;
            this.selectButton2_10.GroupControl = null;
            this.selectButton2_10.GroupMode = true;
            this.selectButton2_10.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_10.Image")));
            this.selectButton2_10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_10.InActiveForm = true;
            this.selectButton2_10.Location = new System.Drawing.Point(6, 110);
            this.selectButton2_10.MultiSelectionMode = true;
            this.selectButton2_10.Name = "selectButton2_10";
            this.selectButton2_10.OrgText = "";
            this.selectButton2_10.SelectMode = true;
            this.selectButton2_10.SelectType = GTS2D_adp.SelectType._MESH;
            this.selectButton2_10.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_10.TabIndex = 24;
            this.selectButton2_10.TabStop = true;
            this.selectButton2_10.Text = "요소망 선택";
            this.selectButton2_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_10.UseVisualStyleBackColor = true;
            // 
            // selectButton2_11
            // 
            this.selectButton2_11.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_11.Checked = true;
            this.selectButton2_11.GroupControl = null;
            this.selectButton2_11.GroupMode = true;
            this.selectButton2_11.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_11.Image")));
            this.selectButton2_11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_11.InActiveForm = true;
            this.selectButton2_11.Location = new System.Drawing.Point(6, 141);
            this.selectButton2_11.MultiSelectionMode = true;
            this.selectButton2_11.Name = "selectButton2_11";
            this.selectButton2_11.OrgText = "";
            this.selectButton2_11.SelectMode = true;
            this.selectButton2_11.SelectType = GTS2D_adp.SelectType._NODE;
            this.selectButton2_11.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_11.TabIndex = 23;
            this.selectButton2_11.TabStop = true;
            this.selectButton2_11.Text = "Select Node(s)";
            this.selectButton2_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_11.UseVisualStyleBackColor = true;
            // 
            // selectButton2_8
            // 
            this.selectButton2_8.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_8.Checked = true;
            this.selectButton2_8.GroupControl = null;
            this.selectButton2_8.GroupMode = true;
            this.selectButton2_8.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_8.Image")));
            this.selectButton2_8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_8.InActiveForm = true;
            this.selectButton2_8.Location = new System.Drawing.Point(6, 48);
            this.selectButton2_8.MultiSelectionMode = true;
            this.selectButton2_8.Name = "selectButton2_8";
            this.selectButton2_8.OrgText = "";
            this.selectButton2_8.SelectMode = true;
            this.selectButton2_8.SelectType = GTS2D_adp.SelectType._CURVE;
            this.selectButton2_8.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_8.TabIndex = 22;
            this.selectButton2_8.TabStop = true;
            this.selectButton2_8.Text = "Select Curve(s)";
            this.selectButton2_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_8.UseVisualStyleBackColor = true;
            // 
            // selectButton2_7
            // 
            this.selectButton2_7.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_7.Checked = true;
            this.selectButton2_7.GroupControl = null;
            this.selectButton2_7.GroupMode = true;
            this.selectButton2_7.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_7.Image")));
            this.selectButton2_7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_7.InActiveForm = true;
            this.selectButton2_7.Location = new System.Drawing.Point(6, 20);
            this.selectButton2_7.MultiSelectionMode = true;
            this.selectButton2_7.Name = "selectButton2_7";
            this.selectButton2_7.OrgText = "";
            this.selectButton2_7.SelectMode = true;
            this.selectButton2_7.SelectType = GTS2D_adp.SelectType._POINT;
            this.selectButton2_7.Size = new System.Drawing.Size(235, 22);
            this.selectButton2_7.TabIndex = 21;
            this.selectButton2_7.TabStop = true;
            this.selectButton2_7.Text = "Select Point(s)";
            this.selectButton2_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_7.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.selectButton2_6);
            this.groupBox1.Controls.Add(this.selectButton2_3);
            this.groupBox1.Controls.Add(this.selectButton2_4);
            this.groupBox1.Controls.Add(this.selectButton2_5);
            this.groupBox1.Controls.Add(this.selectButton2_2);
            this.groupBox1.Controls.Add(this.selectButton2_1);
            this.groupBox1.Location = new System.Drawing.Point(6, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 214);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "지정";
            // 
            // selectButton2_6
            // 
            this.selectButton2_6.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_6.Checked = true;
            this.selectButton2_6.GroupControl = this.tabPage2;
            this.selectButton2_6.GroupMode = true;
            this.selectButton2_6.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_6.Image")));
            this.selectButton2_6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_6.InActiveForm = true;
            this.selectButton2_6.Location = new System.Drawing.Point(6, 172);
            this.selectButton2_6.MultiSelectionMode = true;
            this.selectButton2_6.Name = "selectButton2_6";
            this.selectButton2_6.OrgText = "";
            this.selectButton2_6.SelectMode = true;
            this.selectButton2_6.SelectType = GTS2D_adp.SelectType._1D_ELEM | GTS2D_adp.SelectType._2D_ELEM;
            this.selectButton2_6.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_6.TabIndex = 19;
            this.selectButton2_6.TabStop = true;
            this.selectButton2_6.Text = "요소 선택";
            this.selectButton2_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_6.UseVisualStyleBackColor = true;
            // 
            // selectButton2_3
            // 
            this.selectButton2_3.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_3.Checked = true;
            this.selectButton2_3.GroupControl = this.tabPage2;
            this.selectButton2_3.GroupMode = true;
            this.selectButton2_3.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_3.Image")));
            this.selectButton2_3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_3.InActiveForm = true;
            this.selectButton2_3.Location = new System.Drawing.Point(6, 79);
            this.selectButton2_3.MultiSelectionMode = true;
            this.selectButton2_3.Name = "selectButton2_3";
            this.selectButton2_3.OrgText = "";
            this.selectButton2_3.SelectMode = true;
            this.selectButton2_3.SelectType = GTS2D_adp.SelectType._SURFACE;
            this.selectButton2_3.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_3.TabIndex = 18;
            this.selectButton2_3.TabStop = true;
            this.selectButton2_3.Text = "Select Surface(s)";
            this.selectButton2_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_3.UseVisualStyleBackColor = true;
            // 
            // selectButton2_4
            // 
            this.selectButton2_4.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_4.Checked = true;
            this.selectButton2_4.GroupControl = this.tabPage2;
            this.selectButton2_4.GroupMode = true;
            this.selectButton2_4.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_4.Image")));
            this.selectButton2_4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_4.InActiveForm = true;
            this.selectButton2_4.Location = new System.Drawing.Point(6, 110);
            this.selectButton2_4.MultiSelectionMode = true;
            this.selectButton2_4.Name = "selectButton2_4";
            this.selectButton2_4.OrgText = "";
            this.selectButton2_4.SelectMode = true;
            this.selectButton2_4.SelectType = GTS2D_adp.SelectType._MESH;
            this.selectButton2_4.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_4.TabIndex = 17;
            this.selectButton2_4.TabStop = true;
            this.selectButton2_4.Text = "요소망 선택";
            this.selectButton2_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_4.UseVisualStyleBackColor = true;
            // 
            // selectButton2_5
            // 
            this.selectButton2_5.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_5.Checked = true;
            this.selectButton2_5.GroupControl = this.tabPage2;
            this.selectButton2_5.GroupMode = true;
            this.selectButton2_5.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_5.Image")));
            this.selectButton2_5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_5.InActiveForm = true;
            this.selectButton2_5.Location = new System.Drawing.Point(6, 141);
            this.selectButton2_5.MultiSelectionMode = true;
            this.selectButton2_5.Name = "selectButton2_5";
            this.selectButton2_5.OrgText = "";
            this.selectButton2_5.SelectMode = true;
            this.selectButton2_5.SelectType = GTS2D_adp.SelectType._NODE;
            this.selectButton2_5.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_5.TabIndex = 16;
            this.selectButton2_5.TabStop = true;
            this.selectButton2_5.Text = "Select Node(s)";
            this.selectButton2_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_5.UseVisualStyleBackColor = true;
            // 
            // selectButton2_2
            // 
            this.selectButton2_2.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_2.Checked = true;
            this.selectButton2_2.GroupControl = this.tabPage2;
            this.selectButton2_2.GroupMode = true;
            this.selectButton2_2.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_2.Image")));
            this.selectButton2_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_2.InActiveForm = true;
            this.selectButton2_2.Location = new System.Drawing.Point(6, 48);
            this.selectButton2_2.MultiSelectionMode = true;
            this.selectButton2_2.Name = "selectButton2_2";
            this.selectButton2_2.OrgText = "";
            this.selectButton2_2.SelectMode = true;
            this.selectButton2_2.SelectType = GTS2D_adp.SelectType._CURVE;
            this.selectButton2_2.Size = new System.Drawing.Size(235, 25);
            this.selectButton2_2.TabIndex = 15;
            this.selectButton2_2.TabStop = true;
            this.selectButton2_2.Text = "Select Curve(s)";
            this.selectButton2_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_2.UseVisualStyleBackColor = true;
            // 
            // selectButton2_1
            // 
            this.selectButton2_1.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton2_1.Checked = true;
            this.selectButton2_1.GroupControl = this.tabPage2;
            this.selectButton2_1.GroupMode = true;
            this.selectButton2_1.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2_1.Image")));
            this.selectButton2_1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton2_1.InActiveForm = true;
            this.selectButton2_1.Location = new System.Drawing.Point(6, 20);
            this.selectButton2_1.MultiSelectionMode = true;
            this.selectButton2_1.Name = "selectButton2_1";
            this.selectButton2_1.OrgText = "";
            this.selectButton2_1.SelectMode = true;
            this.selectButton2_1.SelectType = GTS2D_adp.SelectType._POINT;
            this.selectButton2_1.Size = new System.Drawing.Size(235, 22);
            this.selectButton2_1.TabIndex = 14;
            this.selectButton2_1.TabStop = true;
            this.selectButton2_1.Text = "Select Point(s)";
            this.selectButton2_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton2_1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.selectButton3_6);
            this.tabPage3.Controls.Add(this.selectButton3_3);
            this.tabPage3.Controls.Add(this.selectButton3_4);
            this.tabPage3.Controls.Add(this.selectButton3_5);
            this.tabPage3.Controls.Add(this.selectButton3_2);
            this.tabPage3.Controls.Add(this.selectButton3_1);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(656, 266);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "SingleSelectionMode";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // selectButton3_6
            // 
            this.selectButton3_6.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton3_6.GroupControl = this.tabPage3;
            this.selectButton3_6.GroupMode = true;
            this.selectButton3_6.Image = ((System.Drawing.Image)(resources.GetObject("selectButton3_6.Image")));
            this.selectButton3_6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton3_6.InActiveForm = true;
            this.selectButton3_6.Location = new System.Drawing.Point(6, 158);
            this.selectButton3_6.MultiSelectionMode = false;
            this.selectButton3_6.Name = "selectButton3_6";
            this.selectButton3_6.OrgText = "";
            this.selectButton3_6.SelectMode = true;
            this.selectButton3_6.SelectType = GTS2D_adp.SelectType._1D_ELEM | GTS2D_adp.SelectType._2D_ELEM;
            this.selectButton3_6.Size = new System.Drawing.Size(235, 25);
            this.selectButton3_6.TabIndex = 13;
            this.selectButton3_6.Text = "Select Element";
            this.selectButton3_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton3_6.UseVisualStyleBackColor = true;
            // 
            // selectButton3_3
            // 
            this.selectButton3_3.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton3_3.GroupControl = this.tabPage3;
            this.selectButton3_3.GroupMode = true;
            this.selectButton3_3.Image = ((System.Drawing.Image)(resources.GetObject("selectButton3_3.Image")));
            this.selectButton3_3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton3_3.InActiveForm = true;
            this.selectButton3_3.Location = new System.Drawing.Point(6, 65);
            this.selectButton3_3.MultiSelectionMode = false;
            this.selectButton3_3.Name = "selectButton3_3";
            this.selectButton3_3.OrgText = "";
            this.selectButton3_3.SelectMode = true;
            this.selectButton3_3.SelectType = GTS2D_adp.SelectType._SURFACE;
            this.selectButton3_3.Size = new System.Drawing.Size(235, 25);
            this.selectButton3_3.TabIndex = 12;
            this.selectButton3_3.Text = "Select Surface";
            this.selectButton3_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton3_3.UseVisualStyleBackColor = true;
            // 
            // selectButton3_4
            // 
            this.selectButton3_4.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton3_4.GroupControl = this.tabPage3;
            this.selectButton3_4.GroupMode = true;
            this.selectButton3_4.Image = ((System.Drawing.Image)(resources.GetObject("selectButton3_4.Image")));
            this.selectButton3_4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton3_4.InActiveForm = true;
            this.selectButton3_4.Location = new System.Drawing.Point(6, 96);
            this.selectButton3_4.MultiSelectionMode = false;
            this.selectButton3_4.Name = "selectButton3_4";
            this.selectButton3_4.OrgText = "";
            this.selectButton3_4.SelectMode = true;
            this.selectButton3_4.SelectType = GTS2D_adp.SelectType._MESH;
            this.selectButton3_4.Size = new System.Drawing.Size(235, 25);
            this.selectButton3_4.TabIndex = 11;
            this.selectButton3_4.Text = "Select Mesh";
            this.selectButton3_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton3_4.UseVisualStyleBackColor = true;
            // 
            // selectButton3_5
            // 
            this.selectButton3_5.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton3_5.GroupControl = this.tabPage3;
            this.selectButton3_5.GroupMode = true;
            this.selectButton3_5.Image = ((System.Drawing.Image)(resources.GetObject("selectButton3_5.Image")));
            this.selectButton3_5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton3_5.InActiveForm = true;
            this.selectButton3_5.Location = new System.Drawing.Point(6, 127);
            this.selectButton3_5.MultiSelectionMode = false;
            this.selectButton3_5.Name = "selectButton3_5";
            this.selectButton3_5.OrgText = "";
            this.selectButton3_5.SelectMode = true;
            this.selectButton3_5.SelectType = GTS2D_adp.SelectType._NODE;
            this.selectButton3_5.Size = new System.Drawing.Size(235, 25);
            this.selectButton3_5.TabIndex = 10;
            this.selectButton3_5.Text = "Select Node";
            this.selectButton3_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton3_5.UseVisualStyleBackColor = true;
            // 
            // selectButton3_2
            // 
            this.selectButton3_2.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton3_2.GroupControl = this.tabPage3;
            this.selectButton3_2.GroupMode = true;
            this.selectButton3_2.Image = ((System.Drawing.Image)(resources.GetObject("selectButton3_2.Image")));
            this.selectButton3_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton3_2.InActiveForm = true;
            this.selectButton3_2.Location = new System.Drawing.Point(6, 34);
            this.selectButton3_2.MultiSelectionMode = false;
            this.selectButton3_2.Name = "selectButton3_2";
            this.selectButton3_2.OrgText = "";
            this.selectButton3_2.SelectMode = true;
            this.selectButton3_2.SelectType = GTS2D_adp.SelectType._CURVE;
            this.selectButton3_2.Size = new System.Drawing.Size(235, 25);
            this.selectButton3_2.TabIndex = 9;
            this.selectButton3_2.Text = "Select Curve";
            this.selectButton3_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton3_2.UseVisualStyleBackColor = true;
            // 
            // selectButton3_1
            // 
            this.selectButton3_1.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton3_1.Checked = true;
            this.selectButton3_1.GroupControl = this.tabPage3;
            this.selectButton3_1.GroupMode = true;
            this.selectButton3_1.Image = ((System.Drawing.Image)(resources.GetObject("selectButton3_1.Image")));
            this.selectButton3_1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton3_1.InActiveForm = true;
            this.selectButton3_1.Location = new System.Drawing.Point(6, 6);
            this.selectButton3_1.MultiSelectionMode = false;
            this.selectButton3_1.Name = "selectButton3_1";
            this.selectButton3_1.OrgText = "";
            this.selectButton3_1.SelectMode = true;
            this.selectButton3_1.SelectType = GTS2D_adp.SelectType._POINT;
            this.selectButton3_1.Size = new System.Drawing.Size(235, 22);
            this.selectButton3_1.TabIndex = 8;
            this.selectButton3_1.TabStop = true;
            this.selectButton3_1.Text = "Select Point";
            this.selectButton3_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton3_1.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(656, 266);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "빈탭";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.selectButtonTestUserControl1);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(656, 266);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "탭안에  UserControl";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // selectButtonTestUserControl1
            // 
            this.selectButtonTestUserControl1.Location = new System.Drawing.Point(15, 17);
            this.selectButtonTestUserControl1.Name = "selectButtonTestUserControl1";
            this.selectButtonTestUserControl1.Size = new System.Drawing.Size(256, 200);
            this.selectButtonTestUserControl1.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tab6_sb9);
            this.tabPage6.Controls.Add(this.tab6_sb8);
            this.tabPage6.Controls.Add(this.tab6_sb7);
            this.tabPage6.Controls.Add(this.tab6_sb6);
            this.tabPage6.Controls.Add(this.tab6_sb5);
            this.tabPage6.Controls.Add(this.tab6_sb4);
            this.tabPage6.Controls.Add(this.tab6_sb3);
            this.tabPage6.Controls.Add(this.tab6_sb2);
            this.tabPage6.Controls.Add(this.tab6_sb1);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(656, 266);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Property";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tab6_sb9
            // 
            this.tab6_sb9.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb9.Checked = true;
            this.tab6_sb9.GroupControl = this.tabPage6;
            this.tab6_sb9.GroupMode = true;
            this.tab6_sb9.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb9.Image")));
            this.tab6_sb9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb9.InActiveForm = true;
            this.tab6_sb9.Location = new System.Drawing.Point(6, 230);
            this.tab6_sb9.MultiSelectionMode = true;
            this.tab6_sb9.Name = "tab6_sb9";
            this.tab6_sb9.OrgText = "";
            this.tab6_sb9.SelectMode = true;
            this.tab6_sb9.SelectType = GTS2D_adp.SelectType._EDGE;
            this.tab6_sb9.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb9.TabIndex = 8;
            this.tab6_sb9.TabStop = true;
            this.tab6_sb9.Text = "Select Element Edge(s)";
            this.tab6_sb9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb9.UseVisualStyleBackColor = true;
            this.tab6_sb9.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb8
            // 
            this.tab6_sb8.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb8.Checked = true;
            this.tab6_sb8.GroupControl = this.tabPage6;
            this.tab6_sb8.GroupMode = true;
            this.tab6_sb8.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb8.Image")));
            this.tab6_sb8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb8.InActiveForm = true;
            this.tab6_sb8.Location = new System.Drawing.Point(6, 202);
            this.tab6_sb8.MultiSelectionMode = true;
            this.tab6_sb8.Name = "tab6_sb8";
            this.tab6_sb8.OrgText = "";
            this.tab6_sb8.SelectMode = true;
            this.tab6_sb8.SelectType = GTS2D_adp.SelectType._1D_ELEM | GTS2D_adp.SelectType._2D_ELEM;
            this.tab6_sb8.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb8.TabIndex = 7;
            this.tab6_sb8.TabStop = true;
            this.tab6_sb8.Text = "요소 선택";
            this.tab6_sb8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb8.UseVisualStyleBackColor = true;
            this.tab6_sb8.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb7
            // 
            this.tab6_sb7.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb7.Checked = true;
            this.tab6_sb7.GroupControl = this.tabPage6;
            this.tab6_sb7.GroupMode = true;
            this.tab6_sb7.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb7.Image")));
            this.tab6_sb7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb7.InActiveForm = true;
            this.tab6_sb7.Location = new System.Drawing.Point(6, 174);
            this.tab6_sb7.MultiSelectionMode = true;
            this.tab6_sb7.Name = "tab6_sb7";
            this.tab6_sb7.OrgText = "";
            this.tab6_sb7.SelectMode = true;
            this.tab6_sb7.SelectType = GTS2D_adp.SelectType._2D_ELEM;
            this.tab6_sb7.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb7.TabIndex = 6;
            this.tab6_sb7.TabStop = true;
            this.tab6_sb7.Text = "Select 2D Element(s)";
            this.tab6_sb7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb7.UseVisualStyleBackColor = true;
            this.tab6_sb7.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb6
            // 
            this.tab6_sb6.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb6.Checked = true;
            this.tab6_sb6.GroupControl = this.tabPage6;
            this.tab6_sb6.GroupMode = true;
            this.tab6_sb6.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb6.Image")));
            this.tab6_sb6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb6.InActiveForm = true;
            this.tab6_sb6.Location = new System.Drawing.Point(6, 146);
            this.tab6_sb6.MultiSelectionMode = true;
            this.tab6_sb6.Name = "tab6_sb6";
            this.tab6_sb6.OrgText = "";
            this.tab6_sb6.SelectMode = true;
            this.tab6_sb6.SelectType = GTS2D_adp.SelectType._1D_ELEM;
            this.tab6_sb6.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb6.TabIndex = 5;
            this.tab6_sb6.TabStop = true;
            this.tab6_sb6.Text = "Select 1D Element(s)";
            this.tab6_sb6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb6.UseVisualStyleBackColor = true;
            this.tab6_sb6.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb5
            // 
            this.tab6_sb5.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb5.Checked = true;
            this.tab6_sb5.GroupControl = this.tabPage6;
            this.tab6_sb5.GroupMode = true;
            this.tab6_sb5.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb5.Image")));
            this.tab6_sb5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb5.InActiveForm = true;
            this.tab6_sb5.Location = new System.Drawing.Point(6, 118);
            this.tab6_sb5.MultiSelectionMode = true;
            this.tab6_sb5.Name = "tab6_sb5";
            this.tab6_sb5.OrgText = "";
            this.tab6_sb5.SelectMode = true;
            this.tab6_sb5.SelectType = GTS2D_adp.SelectType._NODE;
            this.tab6_sb5.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb5.TabIndex = 4;
            this.tab6_sb5.TabStop = true;
            this.tab6_sb5.Text = "Select Node(s)";
            this.tab6_sb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb5.UseVisualStyleBackColor = true;
            this.tab6_sb5.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb4
            // 
            this.tab6_sb4.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb4.Checked = true;
            this.tab6_sb4.GroupControl = this.tabPage6;
            this.tab6_sb4.GroupMode = true;
            this.tab6_sb4.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb4.Image")));
            this.tab6_sb4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb4.InActiveForm = true;
            this.tab6_sb4.Location = new System.Drawing.Point(6, 90);
            this.tab6_sb4.MultiSelectionMode = true;
            this.tab6_sb4.Name = "tab6_sb4";
            this.tab6_sb4.OrgText = "";
            this.tab6_sb4.SelectMode = true;
            this.tab6_sb4.SelectType = GTS2D_adp.SelectType._MESH;
            this.tab6_sb4.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb4.TabIndex = 3;
            this.tab6_sb4.TabStop = true;
            this.tab6_sb4.Text = "요소망 선택";
            this.tab6_sb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb4.UseVisualStyleBackColor = true;
            this.tab6_sb4.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb3
            // 
            this.tab6_sb3.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb3.Checked = true;
            this.tab6_sb3.GroupControl = this.tabPage6;
            this.tab6_sb3.GroupMode = true;
            this.tab6_sb3.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb3.Image")));
            this.tab6_sb3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb3.InActiveForm = true;
            this.tab6_sb3.Location = new System.Drawing.Point(6, 62);
            this.tab6_sb3.MultiSelectionMode = true;
            this.tab6_sb3.Name = "tab6_sb3";
            this.tab6_sb3.OrgText = "";
            this.tab6_sb3.SelectMode = true;
            this.tab6_sb3.SelectType = GTS2D_adp.SelectType._SURFACE;
            this.tab6_sb3.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb3.TabIndex = 2;
            this.tab6_sb3.TabStop = true;
            this.tab6_sb3.Text = "Select Surface(s)";
            this.tab6_sb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb3.UseVisualStyleBackColor = true;
            this.tab6_sb3.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb2
            // 
            this.tab6_sb2.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb2.Checked = true;
            this.tab6_sb2.GroupControl = this.tabPage6;
            this.tab6_sb2.GroupMode = true;
            this.tab6_sb2.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb2.Image")));
            this.tab6_sb2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb2.InActiveForm = true;
            this.tab6_sb2.Location = new System.Drawing.Point(6, 34);
            this.tab6_sb2.MultiSelectionMode = true;
            this.tab6_sb2.Name = "tab6_sb2";
            this.tab6_sb2.OrgText = "";
            this.tab6_sb2.SelectMode = true;
            this.tab6_sb2.SelectType = GTS2D_adp.SelectType._CURVE;
            this.tab6_sb2.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb2.TabIndex = 1;
            this.tab6_sb2.TabStop = true;
            this.tab6_sb2.Text = "Select Curve(s)";
            this.tab6_sb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb2.UseVisualStyleBackColor = true;
            this.tab6_sb2.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // tab6_sb1
            // 
            this.tab6_sb1.Appearance = System.Windows.Forms.Appearance.Button;
            this.tab6_sb1.Checked = true;
            this.tab6_sb1.GroupControl = this.tabPage6;
            this.tab6_sb1.GroupMode = true;
            this.tab6_sb1.Image = ((System.Drawing.Image)(resources.GetObject("tab6_sb1.Image")));
            this.tab6_sb1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab6_sb1.InActiveForm = true;
            this.tab6_sb1.Location = new System.Drawing.Point(6, 6);
            this.tab6_sb1.MultiSelectionMode = true;
            this.tab6_sb1.Name = "tab6_sb1";
            this.tab6_sb1.OrgText = "";
            this.tab6_sb1.SelectMode = true;
            this.tab6_sb1.SelectType = GTS2D_adp.SelectType._POINT;
            this.tab6_sb1.Size = new System.Drawing.Size(241, 22);
            this.tab6_sb1.TabIndex = 0;
            this.tab6_sb1.TabStop = true;
            this.tab6_sb1.Text = "Select Point(s)";
            this.tab6_sb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab6_sb1.UseVisualStyleBackColor = true;
            this.tab6_sb1.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.tab6_sb1_SelectedKeyListChanged);
            this.tab6_sb1.Click += new System.EventHandler(this.tab6_SelectButtonClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Location = new System.Drawing.Point(253, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 254);
            this.panel1.TabIndex = 6;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.SelectedObject = this.tab6_sb1;
            this.propertyGrid1.Size = new System.Drawing.Size(395, 252);
            this.propertyGrid1.TabIndex = 0;
            // 
            // SelectButtonTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(688, 315);
            this.Controls.Add(this.tabControl1);
            this.Name = "SelectButtonTestForm";
            this.Text = "Form1";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private GTS2D_adp.SelectButton selectButton1_6;
        private GTS2D_adp.SelectButton selectButton1_1;
        private GTS2D_adp.SelectButton selectButton1_3;
        private GTS2D_adp.SelectButton selectButton1_2;
        private GTS2D_adp.SelectButton selectButton1_4;
        private GTS2D_adp.SelectButton selectButton1_5;
        private System.Windows.Forms.TabPage tabPage3;
        private GTS2D_adp.SelectButton selectButton3_6;
        private GTS2D_adp.SelectButton selectButton3_3;
        private GTS2D_adp.SelectButton selectButton3_4;
        private GTS2D_adp.SelectButton selectButton3_5;
        private GTS2D_adp.SelectButton selectButton3_2;
        private GTS2D_adp.SelectButton selectButton3_1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private GTS2D_adp.SelectButton selectButton2_12;
        private GTS2D_adp.SelectButton selectButton2_9;
        private GTS2D_adp.SelectButton selectButton2_10;
        private GTS2D_adp.SelectButton selectButton2_11;
        private GTS2D_adp.SelectButton selectButton2_8;
        private GTS2D_adp.SelectButton selectButton2_7;
        private System.Windows.Forms.GroupBox groupBox1;
        private GTS2D_adp.SelectButton selectButton2_6;
        private GTS2D_adp.SelectButton selectButton2_3;
        private GTS2D_adp.SelectButton selectButton2_4;
        private GTS2D_adp.SelectButton selectButton2_5;
        private GTS2D_adp.SelectButton selectButton2_2;
        private GTS2D_adp.SelectButton selectButton2_1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private SelectButtonTestUserControl selectButtonTestUserControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage6;
        private GTS2D_adp.SelectButton tab6_sb6;
        private GTS2D_adp.SelectButton tab6_sb5;
        private GTS2D_adp.SelectButton tab6_sb4;
        private GTS2D_adp.SelectButton tab6_sb3;
        private GTS2D_adp.SelectButton tab6_sb2;
        private GTS2D_adp.SelectButton tab6_sb1;
        private GTS2D_adp.SelectButton tab6_sb7;
        private GTS2D_adp.SelectButton tab6_sb8;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Panel panel1;
        private GTS2D_adp.SelectButton tab6_sb9;
    }
}
