namespace GTS2D_post
{
    partial class PileSAPResult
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
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을 
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edtPunchingRT = new System.Windows.Forms.TextBox();
            this.edtPunchingAT = new System.Windows.Forms.TextBox();
            this.edtPunchingT = new System.Windows.Forms.TextBox();
            this.btnPunchingRT = new System.Windows.Forms.Button();
            this.btnPunchingAT = new System.Windows.Forms.Button();
            this.btnPunchingT = new System.Windows.Forms.Button();
            this.cmbPile = new MLib.MComboBoxStrNData(this.components);
            this.lblPile = new System.Windows.Forms.Label();
            this.edtChangEReq = new System.Windows.Forms.TextBox();
            this.edtChangER = new System.Windows.Forms.TextBox();
            this.edtChangE = new System.Windows.Forms.TextBox();
            this.edtBucklingR = new System.Windows.Forms.TextBox();
            this.edtPunchingR = new System.Windows.Forms.TextBox();
            this.edtBearingR = new System.Windows.Forms.TextBox();
            this.edtMatlR = new System.Windows.Forms.TextBox();
            this.edtGroutR = new System.Windows.Forms.TextBox();
            this.edtSettleR = new System.Windows.Forms.TextBox();
            this.edtChangR = new System.Windows.Forms.TextBox();
            this.edtBucklingReq = new System.Windows.Forms.TextBox();
            this.edtPunchingAllow = new System.Windows.Forms.TextBox();
            this.edtBearingReq = new System.Windows.Forms.TextBox();
            this.edtMatlReq = new System.Windows.Forms.TextBox();
            this.edtGroutReq = new System.Windows.Forms.TextBox();
            this.edtSettleSa = new System.Windows.Forms.TextBox();
            this.edtChangReq = new System.Windows.Forms.TextBox();
            this.edtBuckling = new System.Windows.Forms.TextBox();
            this.edtPunching = new System.Windows.Forms.TextBox();
            this.edtBearing = new System.Windows.Forms.TextBox();
            this.edtMatl = new System.Windows.Forms.TextBox();
            this.edtGrout = new System.Windows.Forms.TextBox();
            this.edtSettleS = new System.Windows.Forms.TextBox();
            this.edtChang = new System.Windows.Forms.TextBox();
            this.btnChangERH = new System.Windows.Forms.Button();
            this.btnChangEReqH = new System.Windows.Forms.Button();
            this.btnChangEH = new System.Windows.Forms.Button();
            this.btnChangRH = new System.Windows.Forms.Button();
            this.btnChangReqH = new System.Windows.Forms.Button();
            this.btnChangH = new System.Windows.Forms.Button();
            this.btnChang = new System.Windows.Forms.Button();
            this.btnSettleRH = new System.Windows.Forms.Button();
            this.btnSettleSaH = new System.Windows.Forms.Button();
            this.btnSettleSH = new System.Windows.Forms.Button();
            this.btnSettle = new System.Windows.Forms.Button();
            this.btnBucklingRH = new System.Windows.Forms.Button();
            this.btnBucklingReqH = new System.Windows.Forms.Button();
            this.btnBucklingH = new System.Windows.Forms.Button();
            this.btnBuckling = new System.Windows.Forms.Button();
            this.btnPunchingRH = new System.Windows.Forms.Button();
            this.btnPunchingAllowH = new System.Windows.Forms.Button();
            this.btnPunchingH = new System.Windows.Forms.Button();
            this.btnPunching = new System.Windows.Forms.Button();
            this.btnBearingRH = new System.Windows.Forms.Button();
            this.btnBearingReqH = new System.Windows.Forms.Button();
            this.btnBearingH = new System.Windows.Forms.Button();
            this.btnBearing = new System.Windows.Forms.Button();
            this.btnMatlRH = new System.Windows.Forms.Button();
            this.btnMatlReqH = new System.Windows.Forms.Button();
            this.btnMatlH = new System.Windows.Forms.Button();
            this.btnMatl = new System.Windows.Forms.Button();
            this.btnGroutRH = new System.Windows.Forms.Button();
            this.btnGroutReqH = new System.Windows.Forms.Button();
            this.btnGroutH = new System.Windows.Forms.Button();
            this.btnGrout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // edtPunchingRT
            // 
            this.edtPunchingRT.BackColor = System.Drawing.Color.White;
            this.edtPunchingRT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtPunchingRT.Location = new System.Drawing.Point(448, 254);
            this.edtPunchingRT.Name = "edtPunchingRT";
            this.edtPunchingRT.ReadOnly = true;
            this.edtPunchingRT.Size = new System.Drawing.Size(62, 21);
            this.edtPunchingRT.TabIndex = 127;
            this.edtPunchingRT.Text = "-";
            this.edtPunchingRT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtPunchingAT
            // 
            this.edtPunchingAT.BackColor = System.Drawing.Color.White;
            this.edtPunchingAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtPunchingAT.Location = new System.Drawing.Point(300, 254);
            this.edtPunchingAT.Name = "edtPunchingAT";
            this.edtPunchingAT.ReadOnly = true;
            this.edtPunchingAT.Size = new System.Drawing.Size(149, 21);
            this.edtPunchingAT.TabIndex = 125;
            this.edtPunchingAT.Text = "-";
            this.edtPunchingAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtPunchingT
            // 
            this.edtPunchingT.BackColor = System.Drawing.Color.White;
            this.edtPunchingT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtPunchingT.Location = new System.Drawing.Point(161, 254);
            this.edtPunchingT.Name = "edtPunchingT";
            this.edtPunchingT.ReadOnly = true;
            this.edtPunchingT.Size = new System.Drawing.Size(140, 21);
            this.edtPunchingT.TabIndex = 126;
            this.edtPunchingT.Text = "-";
            this.edtPunchingT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnPunchingRT
            // 
            this.btnPunchingRT.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPunchingRT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunchingRT.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunchingRT.ForeColor = System.Drawing.Color.Black;
            this.btnPunchingRT.Location = new System.Drawing.Point(448, 220);
            this.btnPunchingRT.Name = "btnPunchingRT";
            this.btnPunchingRT.Size = new System.Drawing.Size(62, 35);
            this.btnPunchingRT.TabIndex = 124;
            this.btnPunchingRT.TabStop = false;
            this.btnPunchingRT.Text = "결과";
            this.btnPunchingRT.UseVisualStyleBackColor = false;
            // 
            // btnPunchingAT
            // 
            this.btnPunchingAT.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPunchingAT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunchingAT.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunchingAT.ForeColor = System.Drawing.Color.Black;
            this.btnPunchingAT.Location = new System.Drawing.Point(300, 220);
            this.btnPunchingAT.Name = "btnPunchingAT";
            this.btnPunchingAT.Size = new System.Drawing.Size(149, 35);
            this.btnPunchingAT.TabIndex = 122;
            this.btnPunchingAT.TabStop = false;
            this.btnPunchingAT.Text = "CON\'C 허용전단응력 Tva (tonf/mm^2)";
            this.btnPunchingAT.UseVisualStyleBackColor = false;
            // 
            // btnPunchingT
            // 
            this.btnPunchingT.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPunchingT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunchingT.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunchingT.ForeColor = System.Drawing.Color.Black;
            this.btnPunchingT.Location = new System.Drawing.Point(161, 220);
            this.btnPunchingT.Name = "btnPunchingT";
            this.btnPunchingT.Size = new System.Drawing.Size(140, 35);
            this.btnPunchingT.TabIndex = 123;
            this.btnPunchingT.TabStop = false;
            this.btnPunchingT.Text = "인장작용응력 (kN/m^2)";
            this.btnPunchingT.UseVisualStyleBackColor = false;
            // 
            // cmbPile
            // 
            this.cmbPile.DisplayMember = "strValue";
            this.cmbPile.DropDownHeight = 200;
            this.cmbPile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPile.FormattingEnabled = true;
            this.cmbPile.IntegralHeight = false;
            this.cmbPile.IsMeasuring = true;
            this.cmbPile.Location = new System.Drawing.Point(78, 9);
            this.cmbPile.Name = "cmbPile";
            this.cmbPile.Size = new System.Drawing.Size(123, 20);
            this.cmbPile.TabIndex = 121;
            this.cmbPile.ValueMember = "Key";
            // 
            // lblPile
            // 
            this.lblPile.AutoSize = true;
            this.lblPile.Location = new System.Drawing.Point(10, 12);
            this.lblPile.Name = "lblPile";
            this.lblPile.Size = new System.Drawing.Size(53, 12);
            this.lblPile.TabIndex = 120;
            this.lblPile.Text = "말뚝번호";
            // 
            // edtChangEReq
            // 
            this.edtChangEReq.BackColor = System.Drawing.Color.White;
            this.edtChangEReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtChangEReq.Location = new System.Drawing.Point(838, 199);
            this.edtChangEReq.Name = "edtChangEReq";
            this.edtChangEReq.ReadOnly = true;
            this.edtChangEReq.Size = new System.Drawing.Size(158, 21);
            this.edtChangEReq.TabIndex = 102;
            this.edtChangEReq.Text = "-";
            this.edtChangEReq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtChangER
            // 
            this.edtChangER.BackColor = System.Drawing.Color.White;
            this.edtChangER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtChangER.Location = new System.Drawing.Point(995, 199);
            this.edtChangER.Name = "edtChangER";
            this.edtChangER.ReadOnly = true;
            this.edtChangER.Size = new System.Drawing.Size(62, 21);
            this.edtChangER.TabIndex = 114;
            this.edtChangER.Text = "-";
            this.edtChangER.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtChangE
            // 
            this.edtChangE.BackColor = System.Drawing.Color.White;
            this.edtChangE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtChangE.Location = new System.Drawing.Point(669, 199);
            this.edtChangE.Name = "edtChangE";
            this.edtChangE.ReadOnly = true;
            this.edtChangE.Size = new System.Drawing.Size(170, 21);
            this.edtChangE.TabIndex = 101;
            this.edtChangE.Text = "-";
            this.edtChangE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtBucklingR
            // 
            this.edtBucklingR.BackColor = System.Drawing.Color.White;
            this.edtBucklingR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtBucklingR.Location = new System.Drawing.Point(995, 70);
            this.edtBucklingR.Name = "edtBucklingR";
            this.edtBucklingR.ReadOnly = true;
            this.edtBucklingR.Size = new System.Drawing.Size(62, 21);
            this.edtBucklingR.TabIndex = 113;
            this.edtBucklingR.Text = "-";
            this.edtBucklingR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtPunchingR
            // 
            this.edtPunchingR.BackColor = System.Drawing.Color.White;
            this.edtPunchingR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtPunchingR.Location = new System.Drawing.Point(448, 199);
            this.edtPunchingR.Name = "edtPunchingR";
            this.edtPunchingR.ReadOnly = true;
            this.edtPunchingR.Size = new System.Drawing.Size(62, 21);
            this.edtPunchingR.TabIndex = 112;
            this.edtPunchingR.Text = "-";
            this.edtPunchingR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtBearingR
            // 
            this.edtBearingR.BackColor = System.Drawing.Color.White;
            this.edtBearingR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtBearingR.Location = new System.Drawing.Point(448, 144);
            this.edtBearingR.Name = "edtBearingR";
            this.edtBearingR.ReadOnly = true;
            this.edtBearingR.Size = new System.Drawing.Size(62, 21);
            this.edtBearingR.TabIndex = 118;
            this.edtBearingR.Text = "-";
            this.edtBearingR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtMatlR
            // 
            this.edtMatlR.BackColor = System.Drawing.Color.White;
            this.edtMatlR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtMatlR.Location = new System.Drawing.Point(448, 101);
            this.edtMatlR.Name = "edtMatlR";
            this.edtMatlR.ReadOnly = true;
            this.edtMatlR.Size = new System.Drawing.Size(62, 21);
            this.edtMatlR.TabIndex = 119;
            this.edtMatlR.Text = "-";
            this.edtMatlR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtGroutR
            // 
            this.edtGroutR.BackColor = System.Drawing.Color.White;
            this.edtGroutR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtGroutR.Location = new System.Drawing.Point(448, 58);
            this.edtGroutR.Name = "edtGroutR";
            this.edtGroutR.ReadOnly = true;
            this.edtGroutR.Size = new System.Drawing.Size(62, 21);
            this.edtGroutR.TabIndex = 117;
            this.edtGroutR.Text = "-";
            this.edtGroutR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtSettleR
            // 
            this.edtSettleR.BackColor = System.Drawing.Color.White;
            this.edtSettleR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtSettleR.Location = new System.Drawing.Point(995, 113);
            this.edtSettleR.Name = "edtSettleR";
            this.edtSettleR.ReadOnly = true;
            this.edtSettleR.Size = new System.Drawing.Size(62, 21);
            this.edtSettleR.TabIndex = 115;
            this.edtSettleR.Text = "-";
            this.edtSettleR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtChangR
            // 
            this.edtChangR.BackColor = System.Drawing.Color.White;
            this.edtChangR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtChangR.Location = new System.Drawing.Point(995, 156);
            this.edtChangR.Name = "edtChangR";
            this.edtChangR.ReadOnly = true;
            this.edtChangR.Size = new System.Drawing.Size(62, 21);
            this.edtChangR.TabIndex = 116;
            this.edtChangR.Text = "-";
            this.edtChangR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtBucklingReq
            // 
            this.edtBucklingReq.BackColor = System.Drawing.Color.White;
            this.edtBucklingReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtBucklingReq.Location = new System.Drawing.Point(838, 70);
            this.edtBucklingReq.Name = "edtBucklingReq";
            this.edtBucklingReq.ReadOnly = true;
            this.edtBucklingReq.Size = new System.Drawing.Size(158, 21);
            this.edtBucklingReq.TabIndex = 103;
            this.edtBucklingReq.Text = "-";
            this.edtBucklingReq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtPunchingAllow
            // 
            this.edtPunchingAllow.BackColor = System.Drawing.Color.White;
            this.edtPunchingAllow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtPunchingAllow.Location = new System.Drawing.Point(300, 199);
            this.edtPunchingAllow.Name = "edtPunchingAllow";
            this.edtPunchingAllow.ReadOnly = true;
            this.edtPunchingAllow.Size = new System.Drawing.Size(149, 21);
            this.edtPunchingAllow.TabIndex = 100;
            this.edtPunchingAllow.Text = "-";
            this.edtPunchingAllow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtBearingReq
            // 
            this.edtBearingReq.BackColor = System.Drawing.Color.White;
            this.edtBearingReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtBearingReq.Location = new System.Drawing.Point(300, 144);
            this.edtBearingReq.Name = "edtBearingReq";
            this.edtBearingReq.ReadOnly = true;
            this.edtBearingReq.Size = new System.Drawing.Size(149, 21);
            this.edtBearingReq.TabIndex = 97;
            this.edtBearingReq.Text = "-";
            this.edtBearingReq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtMatlReq
            // 
            this.edtMatlReq.BackColor = System.Drawing.Color.White;
            this.edtMatlReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtMatlReq.Location = new System.Drawing.Point(300, 101);
            this.edtMatlReq.Name = "edtMatlReq";
            this.edtMatlReq.ReadOnly = true;
            this.edtMatlReq.Size = new System.Drawing.Size(149, 21);
            this.edtMatlReq.TabIndex = 98;
            this.edtMatlReq.Text = "-";
            this.edtMatlReq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtGroutReq
            // 
            this.edtGroutReq.BackColor = System.Drawing.Color.White;
            this.edtGroutReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtGroutReq.Location = new System.Drawing.Point(300, 58);
            this.edtGroutReq.Name = "edtGroutReq";
            this.edtGroutReq.ReadOnly = true;
            this.edtGroutReq.Size = new System.Drawing.Size(149, 21);
            this.edtGroutReq.TabIndex = 99;
            this.edtGroutReq.Text = "-";
            this.edtGroutReq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtSettleSa
            // 
            this.edtSettleSa.BackColor = System.Drawing.Color.White;
            this.edtSettleSa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtSettleSa.Location = new System.Drawing.Point(669, 113);
            this.edtSettleSa.Name = "edtSettleSa";
            this.edtSettleSa.ReadOnly = true;
            this.edtSettleSa.Size = new System.Drawing.Size(170, 21);
            this.edtSettleSa.TabIndex = 104;
            this.edtSettleSa.Text = "-";
            this.edtSettleSa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtChangReq
            // 
            this.edtChangReq.BackColor = System.Drawing.Color.White;
            this.edtChangReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtChangReq.Location = new System.Drawing.Point(838, 156);
            this.edtChangReq.Name = "edtChangReq";
            this.edtChangReq.ReadOnly = true;
            this.edtChangReq.Size = new System.Drawing.Size(158, 21);
            this.edtChangReq.TabIndex = 109;
            this.edtChangReq.Text = "-";
            this.edtChangReq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtBuckling
            // 
            this.edtBuckling.BackColor = System.Drawing.Color.White;
            this.edtBuckling.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtBuckling.Location = new System.Drawing.Point(669, 70);
            this.edtBuckling.Name = "edtBuckling";
            this.edtBuckling.ReadOnly = true;
            this.edtBuckling.Size = new System.Drawing.Size(170, 21);
            this.edtBuckling.TabIndex = 110;
            this.edtBuckling.Text = "-";
            this.edtBuckling.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtPunching
            // 
            this.edtPunching.BackColor = System.Drawing.Color.White;
            this.edtPunching.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtPunching.Location = new System.Drawing.Point(161, 199);
            this.edtPunching.Name = "edtPunching";
            this.edtPunching.ReadOnly = true;
            this.edtPunching.Size = new System.Drawing.Size(140, 21);
            this.edtPunching.TabIndex = 111;
            this.edtPunching.Text = "-";
            this.edtPunching.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtBearing
            // 
            this.edtBearing.BackColor = System.Drawing.Color.White;
            this.edtBearing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtBearing.Location = new System.Drawing.Point(161, 144);
            this.edtBearing.Name = "edtBearing";
            this.edtBearing.ReadOnly = true;
            this.edtBearing.Size = new System.Drawing.Size(140, 21);
            this.edtBearing.TabIndex = 108;
            this.edtBearing.Text = "-";
            this.edtBearing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtMatl
            // 
            this.edtMatl.BackColor = System.Drawing.Color.White;
            this.edtMatl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtMatl.Location = new System.Drawing.Point(161, 101);
            this.edtMatl.Name = "edtMatl";
            this.edtMatl.ReadOnly = true;
            this.edtMatl.Size = new System.Drawing.Size(140, 21);
            this.edtMatl.TabIndex = 105;
            this.edtMatl.Text = "-";
            this.edtMatl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtGrout
            // 
            this.edtGrout.BackColor = System.Drawing.Color.White;
            this.edtGrout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtGrout.Location = new System.Drawing.Point(161, 58);
            this.edtGrout.Name = "edtGrout";
            this.edtGrout.ReadOnly = true;
            this.edtGrout.Size = new System.Drawing.Size(140, 21);
            this.edtGrout.TabIndex = 106;
            this.edtGrout.Text = "-";
            this.edtGrout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtSettleS
            // 
            this.edtSettleS.BackColor = System.Drawing.Color.White;
            this.edtSettleS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtSettleS.Location = new System.Drawing.Point(838, 113);
            this.edtSettleS.Name = "edtSettleS";
            this.edtSettleS.ReadOnly = true;
            this.edtSettleS.Size = new System.Drawing.Size(158, 21);
            this.edtSettleS.TabIndex = 107;
            this.edtSettleS.Text = "-";
            this.edtSettleS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edtChang
            // 
            this.edtChang.BackColor = System.Drawing.Color.White;
            this.edtChang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtChang.Location = new System.Drawing.Point(669, 156);
            this.edtChang.Name = "edtChang";
            this.edtChang.ReadOnly = true;
            this.edtChang.Size = new System.Drawing.Size(170, 21);
            this.edtChang.TabIndex = 96;
            this.edtChang.Text = "-";
            this.edtChang.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnChangERH
            // 
            this.btnChangERH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChangERH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangERH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangERH.ForeColor = System.Drawing.Color.Black;
            this.btnChangERH.Location = new System.Drawing.Point(995, 177);
            this.btnChangERH.Name = "btnChangERH";
            this.btnChangERH.Size = new System.Drawing.Size(62, 23);
            this.btnChangERH.TabIndex = 95;
            this.btnChangERH.TabStop = false;
            this.btnChangERH.Text = "결과";
            this.btnChangERH.UseVisualStyleBackColor = false;
            // 
            // btnChangEReqH
            // 
            this.btnChangEReqH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChangEReqH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangEReqH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangEReqH.ForeColor = System.Drawing.Color.Black;
            this.btnChangEReqH.Location = new System.Drawing.Point(838, 177);
            this.btnChangEReqH.Name = "btnChangEReqH";
            this.btnChangEReqH.Size = new System.Drawing.Size(158, 23);
            this.btnChangEReqH.TabIndex = 93;
            this.btnChangEReqH.TabStop = false;
            this.btnChangEReqH.Text = "설계 하중 (kN)";
            this.btnChangEReqH.UseVisualStyleBackColor = false;
            // 
            // btnChangEH
            // 
            this.btnChangEH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChangEH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangEH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangEH.ForeColor = System.Drawing.Color.Black;
            this.btnChangEH.Location = new System.Drawing.Point(669, 177);
            this.btnChangEH.Name = "btnChangEH";
            this.btnChangEH.Size = new System.Drawing.Size(170, 23);
            this.btnChangEH.TabIndex = 94;
            this.btnChangEH.TabStop = false;
            this.btnChangEH.Text = "허용 수평지지력(지진시) (kN)";
            this.btnChangEH.UseVisualStyleBackColor = false;
            // 
            // btnChangRH
            // 
            this.btnChangRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChangRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangRH.ForeColor = System.Drawing.Color.Black;
            this.btnChangRH.Location = new System.Drawing.Point(995, 134);
            this.btnChangRH.Name = "btnChangRH";
            this.btnChangRH.Size = new System.Drawing.Size(62, 23);
            this.btnChangRH.TabIndex = 92;
            this.btnChangRH.TabStop = false;
            this.btnChangRH.Text = "결과";
            this.btnChangRH.UseVisualStyleBackColor = false;
            // 
            // btnChangReqH
            // 
            this.btnChangReqH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChangReqH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangReqH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangReqH.ForeColor = System.Drawing.Color.Black;
            this.btnChangReqH.Location = new System.Drawing.Point(838, 134);
            this.btnChangReqH.Name = "btnChangReqH";
            this.btnChangReqH.Size = new System.Drawing.Size(158, 23);
            this.btnChangReqH.TabIndex = 90;
            this.btnChangReqH.TabStop = false;
            this.btnChangReqH.Text = "설계 하중 (kN)";
            this.btnChangReqH.UseVisualStyleBackColor = false;
            // 
            // btnChangH
            // 
            this.btnChangH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChangH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChangH.ForeColor = System.Drawing.Color.Black;
            this.btnChangH.Location = new System.Drawing.Point(669, 134);
            this.btnChangH.Name = "btnChangH";
            this.btnChangH.Size = new System.Drawing.Size(170, 23);
            this.btnChangH.TabIndex = 91;
            this.btnChangH.TabStop = false;
            this.btnChangH.Text = "허용 수평지지력(평상시) (kN)";
            this.btnChangH.UseVisualStyleBackColor = false;
            // 
            // btnChang
            // 
            this.btnChang.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnChang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChang.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChang.ForeColor = System.Drawing.Color.Black;
            this.btnChang.Location = new System.Drawing.Point(520, 134);
            this.btnChang.Name = "btnChang";
            this.btnChang.Size = new System.Drawing.Size(149, 86);
            this.btnChang.TabIndex = 89;
            this.btnChang.TabStop = false;
            this.btnChang.Text = "수평지지력 검토";
            this.btnChang.UseVisualStyleBackColor = false;
            // 
            // btnSettleRH
            // 
            this.btnSettleRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSettleRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettleRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSettleRH.ForeColor = System.Drawing.Color.Black;
            this.btnSettleRH.Location = new System.Drawing.Point(995, 91);
            this.btnSettleRH.Name = "btnSettleRH";
            this.btnSettleRH.Size = new System.Drawing.Size(62, 23);
            this.btnSettleRH.TabIndex = 88;
            this.btnSettleRH.TabStop = false;
            this.btnSettleRH.Text = "결과";
            this.btnSettleRH.UseVisualStyleBackColor = false;
            // 
            // btnSettleSaH
            // 
            this.btnSettleSaH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSettleSaH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettleSaH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSettleSaH.ForeColor = System.Drawing.Color.Black;
            this.btnSettleSaH.Location = new System.Drawing.Point(669, 91);
            this.btnSettleSaH.Name = "btnSettleSaH";
            this.btnSettleSaH.Size = new System.Drawing.Size(170, 23);
            this.btnSettleSaH.TabIndex = 86;
            this.btnSettleSaH.TabStop = false;
            this.btnSettleSaH.Text = "허용침하량 Sa (mm)";
            this.btnSettleSaH.UseVisualStyleBackColor = false;
            // 
            // btnSettleSH
            // 
            this.btnSettleSH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSettleSH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettleSH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSettleSH.ForeColor = System.Drawing.Color.Black;
            this.btnSettleSH.Location = new System.Drawing.Point(838, 91);
            this.btnSettleSH.Name = "btnSettleSH";
            this.btnSettleSH.Size = new System.Drawing.Size(158, 23);
            this.btnSettleSH.TabIndex = 87;
            this.btnSettleSH.TabStop = false;
            this.btnSettleSH.Text = "침하량 s (mm)";
            this.btnSettleSH.UseVisualStyleBackColor = false;
            // 
            // btnSettle
            // 
            this.btnSettle.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnSettle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSettle.ForeColor = System.Drawing.Color.Black;
            this.btnSettle.Location = new System.Drawing.Point(520, 91);
            this.btnSettle.Name = "btnSettle";
            this.btnSettle.Size = new System.Drawing.Size(149, 43);
            this.btnSettle.TabIndex = 85;
            this.btnSettle.TabStop = false;
            this.btnSettle.Text = "침하량 검토";
            this.btnSettle.UseVisualStyleBackColor = false;
            // 
            // btnBucklingRH
            // 
            this.btnBucklingRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBucklingRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBucklingRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBucklingRH.ForeColor = System.Drawing.Color.Black;
            this.btnBucklingRH.Location = new System.Drawing.Point(995, 36);
            this.btnBucklingRH.Name = "btnBucklingRH";
            this.btnBucklingRH.Size = new System.Drawing.Size(62, 35);
            this.btnBucklingRH.TabIndex = 84;
            this.btnBucklingRH.TabStop = false;
            this.btnBucklingRH.Text = "결과";
            this.btnBucklingRH.UseVisualStyleBackColor = false;
            // 
            // btnBucklingReqH
            // 
            this.btnBucklingReqH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBucklingReqH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBucklingReqH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBucklingReqH.ForeColor = System.Drawing.Color.Black;
            this.btnBucklingReqH.Location = new System.Drawing.Point(838, 36);
            this.btnBucklingReqH.Name = "btnBucklingReqH";
            this.btnBucklingReqH.Size = new System.Drawing.Size(158, 35);
            this.btnBucklingReqH.TabIndex = 82;
            this.btnBucklingReqH.TabStop = false;
            this.btnBucklingReqH.Text = "재료의 탄성계수 한계값 EsLimit (kN/m^2)";
            this.btnBucklingReqH.UseVisualStyleBackColor = false;
            // 
            // btnBucklingH
            // 
            this.btnBucklingH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBucklingH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBucklingH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBucklingH.ForeColor = System.Drawing.Color.Black;
            this.btnBucklingH.Location = new System.Drawing.Point(669, 36);
            this.btnBucklingH.Name = "btnBucklingH";
            this.btnBucklingH.Size = new System.Drawing.Size(170, 35);
            this.btnBucklingH.TabIndex = 83;
            this.btnBucklingH.TabStop = false;
            this.btnBucklingH.Text = "지반의 수평방향 탄성계수 Es (kN/m2)";
            this.btnBucklingH.UseVisualStyleBackColor = false;
            // 
            // btnBuckling
            // 
            this.btnBuckling.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnBuckling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuckling.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBuckling.ForeColor = System.Drawing.Color.Black;
            this.btnBuckling.Location = new System.Drawing.Point(520, 36);
            this.btnBuckling.Name = "btnBuckling";
            this.btnBuckling.Size = new System.Drawing.Size(149, 55);
            this.btnBuckling.TabIndex = 81;
            this.btnBuckling.TabStop = false;
            this.btnBuckling.Text = "지중좌굴 검토";
            this.btnBuckling.UseVisualStyleBackColor = false;
            // 
            // btnPunchingRH
            // 
            this.btnPunchingRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPunchingRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunchingRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunchingRH.ForeColor = System.Drawing.Color.Black;
            this.btnPunchingRH.Location = new System.Drawing.Point(448, 165);
            this.btnPunchingRH.Name = "btnPunchingRH";
            this.btnPunchingRH.Size = new System.Drawing.Size(62, 35);
            this.btnPunchingRH.TabIndex = 80;
            this.btnPunchingRH.TabStop = false;
            this.btnPunchingRH.Text = "결과";
            this.btnPunchingRH.UseVisualStyleBackColor = false;
            // 
            // btnPunchingAllowH
            // 
            this.btnPunchingAllowH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPunchingAllowH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunchingAllowH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunchingAllowH.ForeColor = System.Drawing.Color.Black;
            this.btnPunchingAllowH.Location = new System.Drawing.Point(300, 165);
            this.btnPunchingAllowH.Name = "btnPunchingAllowH";
            this.btnPunchingAllowH.Size = new System.Drawing.Size(149, 35);
            this.btnPunchingAllowH.TabIndex = 78;
            this.btnPunchingAllowH.TabStop = false;
            this.btnPunchingAllowH.Text = "CON\'C 허용전단응력 Tva (tonf/mm^2)";
            this.btnPunchingAllowH.UseVisualStyleBackColor = false;
            // 
            // btnPunchingH
            // 
            this.btnPunchingH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPunchingH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunchingH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunchingH.ForeColor = System.Drawing.Color.Black;
            this.btnPunchingH.Location = new System.Drawing.Point(161, 165);
            this.btnPunchingH.Name = "btnPunchingH";
            this.btnPunchingH.Size = new System.Drawing.Size(140, 35);
            this.btnPunchingH.TabIndex = 79;
            this.btnPunchingH.TabStop = false;
            this.btnPunchingH.Text = "압축작용응력 (kN/m^2)";
            this.btnPunchingH.UseVisualStyleBackColor = false;
            // 
            // btnPunching
            // 
            this.btnPunching.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnPunching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPunching.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPunching.ForeColor = System.Drawing.Color.Black;
            this.btnPunching.Location = new System.Drawing.Point(12, 165);
            this.btnPunching.Name = "btnPunching";
            this.btnPunching.Size = new System.Drawing.Size(149, 110);
            this.btnPunching.TabIndex = 77;
            this.btnPunching.TabStop = false;
            this.btnPunching.Text = "Punching 전단검토";
            this.btnPunching.UseVisualStyleBackColor = false;
            // 
            // btnBearingRH
            // 
            this.btnBearingRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBearingRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBearingRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBearingRH.ForeColor = System.Drawing.Color.Black;
            this.btnBearingRH.Location = new System.Drawing.Point(448, 122);
            this.btnBearingRH.Name = "btnBearingRH";
            this.btnBearingRH.Size = new System.Drawing.Size(62, 23);
            this.btnBearingRH.TabIndex = 76;
            this.btnBearingRH.TabStop = false;
            this.btnBearingRH.Text = "결과";
            this.btnBearingRH.UseVisualStyleBackColor = false;
            // 
            // btnBearingReqH
            // 
            this.btnBearingReqH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBearingReqH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBearingReqH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBearingReqH.ForeColor = System.Drawing.Color.Black;
            this.btnBearingReqH.Location = new System.Drawing.Point(300, 122);
            this.btnBearingReqH.Name = "btnBearingReqH";
            this.btnBearingReqH.Size = new System.Drawing.Size(149, 23);
            this.btnBearingReqH.TabIndex = 74;
            this.btnBearingReqH.TabStop = false;
            this.btnBearingReqH.Text = "설계하중 (kN)";
            this.btnBearingReqH.UseVisualStyleBackColor = false;
            // 
            // btnBearingH
            // 
            this.btnBearingH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnBearingH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBearingH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBearingH.ForeColor = System.Drawing.Color.Black;
            this.btnBearingH.Location = new System.Drawing.Point(161, 122);
            this.btnBearingH.Name = "btnBearingH";
            this.btnBearingH.Size = new System.Drawing.Size(140, 23);
            this.btnBearingH.TabIndex = 75;
            this.btnBearingH.TabStop = false;
            this.btnBearingH.Text = "SAP 허용지지력 (kN/ea)";
            this.btnBearingH.UseVisualStyleBackColor = false;
            // 
            // btnBearing
            // 
            this.btnBearing.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnBearing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBearing.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBearing.ForeColor = System.Drawing.Color.Black;
            this.btnBearing.Location = new System.Drawing.Point(12, 122);
            this.btnBearing.Name = "btnBearing";
            this.btnBearing.Size = new System.Drawing.Size(149, 43);
            this.btnBearing.TabIndex = 73;
            this.btnBearing.TabStop = false;
            this.btnBearing.Text = "SAP 지지력 검토";
            this.btnBearing.UseVisualStyleBackColor = false;
            // 
            // btnMatlRH
            // 
            this.btnMatlRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMatlRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMatlRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMatlRH.ForeColor = System.Drawing.Color.Black;
            this.btnMatlRH.Location = new System.Drawing.Point(448, 79);
            this.btnMatlRH.Name = "btnMatlRH";
            this.btnMatlRH.Size = new System.Drawing.Size(62, 23);
            this.btnMatlRH.TabIndex = 72;
            this.btnMatlRH.TabStop = false;
            this.btnMatlRH.Text = "결과";
            this.btnMatlRH.UseVisualStyleBackColor = false;
            // 
            // btnMatlReqH
            // 
            this.btnMatlReqH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMatlReqH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMatlReqH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMatlReqH.ForeColor = System.Drawing.Color.Black;
            this.btnMatlReqH.Location = new System.Drawing.Point(300, 79);
            this.btnMatlReqH.Name = "btnMatlReqH";
            this.btnMatlReqH.Size = new System.Drawing.Size(149, 23);
            this.btnMatlReqH.TabIndex = 70;
            this.btnMatlReqH.TabStop = false;
            this.btnMatlReqH.Text = "설계하중 (kN)";
            this.btnMatlReqH.UseVisualStyleBackColor = false;
            // 
            // btnMatlH
            // 
            this.btnMatlH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnMatlH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMatlH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMatlH.ForeColor = System.Drawing.Color.Black;
            this.btnMatlH.Location = new System.Drawing.Point(161, 79);
            this.btnMatlH.Name = "btnMatlH";
            this.btnMatlH.Size = new System.Drawing.Size(140, 23);
            this.btnMatlH.TabIndex = 71;
            this.btnMatlH.TabStop = false;
            this.btnMatlH.Text = "재료 설계강도 (kN)";
            this.btnMatlH.UseVisualStyleBackColor = false;
            // 
            // btnMatl
            // 
            this.btnMatl.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnMatl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMatl.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMatl.ForeColor = System.Drawing.Color.Black;
            this.btnMatl.Location = new System.Drawing.Point(12, 79);
            this.btnMatl.Name = "btnMatl";
            this.btnMatl.Size = new System.Drawing.Size(149, 43);
            this.btnMatl.TabIndex = 69;
            this.btnMatl.TabStop = false;
            this.btnMatl.Text = "재료 설계강도 검토";
            this.btnMatl.UseVisualStyleBackColor = false;
            // 
            // btnGroutRH
            // 
            this.btnGroutRH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnGroutRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroutRH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGroutRH.ForeColor = System.Drawing.Color.Black;
            this.btnGroutRH.Location = new System.Drawing.Point(448, 36);
            this.btnGroutRH.Name = "btnGroutRH";
            this.btnGroutRH.Size = new System.Drawing.Size(62, 23);
            this.btnGroutRH.TabIndex = 68;
            this.btnGroutRH.TabStop = false;
            this.btnGroutRH.Text = "결과";
            this.btnGroutRH.UseVisualStyleBackColor = false;
            // 
            // btnGroutReqH
            // 
            this.btnGroutReqH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnGroutReqH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroutReqH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGroutReqH.ForeColor = System.Drawing.Color.Black;
            this.btnGroutReqH.Location = new System.Drawing.Point(300, 36);
            this.btnGroutReqH.Name = "btnGroutReqH";
            this.btnGroutReqH.Size = new System.Drawing.Size(149, 23);
            this.btnGroutReqH.TabIndex = 66;
            this.btnGroutReqH.TabStop = false;
            this.btnGroutReqH.Text = "설계하중 (kN/ea)";
            this.btnGroutReqH.UseVisualStyleBackColor = false;
            // 
            // btnGroutH
            // 
            this.btnGroutH.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnGroutH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroutH.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGroutH.ForeColor = System.Drawing.Color.Black;
            this.btnGroutH.Location = new System.Drawing.Point(161, 36);
            this.btnGroutH.Name = "btnGroutH";
            this.btnGroutH.Size = new System.Drawing.Size(140, 23);
            this.btnGroutH.TabIndex = 67;
            this.btnGroutH.TabStop = false;
            this.btnGroutH.Text = "SAP Grout 부착력 (kN/ea)";
            this.btnGroutH.UseVisualStyleBackColor = false;
            // 
            // btnGrout
            // 
            this.btnGrout.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnGrout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGrout.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGrout.ForeColor = System.Drawing.Color.Black;
            this.btnGrout.Location = new System.Drawing.Point(12, 36);
            this.btnGrout.Name = "btnGrout";
            this.btnGrout.Size = new System.Drawing.Size(149, 43);
            this.btnGrout.TabIndex = 65;
            this.btnGrout.TabStop = false;
            this.btnGrout.Text = "SAP && Grounting 부착검토";
            this.btnGrout.UseVisualStyleBackColor = false;
            // 
            // PileSAPResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.edtPunchingRT);
            this.Controls.Add(this.edtPunchingAT);
            this.Controls.Add(this.edtPunchingT);
            this.Controls.Add(this.btnPunchingRT);
            this.Controls.Add(this.btnPunchingAT);
            this.Controls.Add(this.btnPunchingT);
            this.Controls.Add(this.cmbPile);
            this.Controls.Add(this.lblPile);
            this.Controls.Add(this.edtChangEReq);
            this.Controls.Add(this.edtChangER);
            this.Controls.Add(this.edtChangE);
            this.Controls.Add(this.edtBucklingR);
            this.Controls.Add(this.edtPunchingR);
            this.Controls.Add(this.edtBearingR);
            this.Controls.Add(this.edtMatlR);
            this.Controls.Add(this.edtGroutR);
            this.Controls.Add(this.edtSettleR);
            this.Controls.Add(this.edtChangR);
            this.Controls.Add(this.edtBucklingReq);
            this.Controls.Add(this.edtPunchingAllow);
            this.Controls.Add(this.edtBearingReq);
            this.Controls.Add(this.edtMatlReq);
            this.Controls.Add(this.edtGroutReq);
            this.Controls.Add(this.edtSettleSa);
            this.Controls.Add(this.edtChangReq);
            this.Controls.Add(this.edtBuckling);
            this.Controls.Add(this.edtPunching);
            this.Controls.Add(this.edtBearing);
            this.Controls.Add(this.edtMatl);
            this.Controls.Add(this.edtGrout);
            this.Controls.Add(this.edtSettleS);
            this.Controls.Add(this.edtChang);
            this.Controls.Add(this.btnChangERH);
            this.Controls.Add(this.btnChangEReqH);
            this.Controls.Add(this.btnChangEH);
            this.Controls.Add(this.btnChangRH);
            this.Controls.Add(this.btnChangReqH);
            this.Controls.Add(this.btnChangH);
            this.Controls.Add(this.btnChang);
            this.Controls.Add(this.btnSettleRH);
            this.Controls.Add(this.btnSettleSaH);
            this.Controls.Add(this.btnSettleSH);
            this.Controls.Add(this.btnSettle);
            this.Controls.Add(this.btnBucklingRH);
            this.Controls.Add(this.btnBucklingReqH);
            this.Controls.Add(this.btnBucklingH);
            this.Controls.Add(this.btnBuckling);
            this.Controls.Add(this.btnPunchingRH);
            this.Controls.Add(this.btnPunchingAllowH);
            this.Controls.Add(this.btnPunchingH);
            this.Controls.Add(this.btnPunching);
            this.Controls.Add(this.btnBearingRH);
            this.Controls.Add(this.btnBearingReqH);
            this.Controls.Add(this.btnBearingH);
            this.Controls.Add(this.btnBearing);
            this.Controls.Add(this.btnMatlRH);
            this.Controls.Add(this.btnMatlReqH);
            this.Controls.Add(this.btnMatlH);
            this.Controls.Add(this.btnMatl);
            this.Controls.Add(this.btnGroutRH);
            this.Controls.Add(this.btnGroutReqH);
            this.Controls.Add(this.btnGroutH);
            this.Controls.Add(this.btnGrout);
            this.Name = "PileSAPResult";
            this.Size = new System.Drawing.Size(1068, 285);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox edtPunchingRT;
        private System.Windows.Forms.TextBox edtPunchingAT;
        private System.Windows.Forms.TextBox edtPunchingT;
        private System.Windows.Forms.Button btnPunchingRT;
        private System.Windows.Forms.Button btnPunchingAT;
        private System.Windows.Forms.Button btnPunchingT;
        private MLib.MComboBoxStrNData cmbPile;
        private System.Windows.Forms.Label lblPile;
        private System.Windows.Forms.TextBox edtChangEReq;
        private System.Windows.Forms.TextBox edtChangER;
        private System.Windows.Forms.TextBox edtChangE;
        private System.Windows.Forms.TextBox edtBucklingR;
        private System.Windows.Forms.TextBox edtPunchingR;
        private System.Windows.Forms.TextBox edtBearingR;
        private System.Windows.Forms.TextBox edtMatlR;
        private System.Windows.Forms.TextBox edtGroutR;
        private System.Windows.Forms.TextBox edtSettleR;
        private System.Windows.Forms.TextBox edtChangR;
        private System.Windows.Forms.TextBox edtBucklingReq;
        private System.Windows.Forms.TextBox edtPunchingAllow;
        private System.Windows.Forms.TextBox edtBearingReq;
        private System.Windows.Forms.TextBox edtMatlReq;
        private System.Windows.Forms.TextBox edtGroutReq;
        private System.Windows.Forms.TextBox edtSettleSa;
        private System.Windows.Forms.TextBox edtChangReq;
        private System.Windows.Forms.TextBox edtBuckling;
        private System.Windows.Forms.TextBox edtPunching;
        private System.Windows.Forms.TextBox edtBearing;
        private System.Windows.Forms.TextBox edtMatl;
        private System.Windows.Forms.TextBox edtGrout;
        private System.Windows.Forms.TextBox edtSettleS;
        private System.Windows.Forms.TextBox edtChang;
        private System.Windows.Forms.Button btnChangERH;
        private System.Windows.Forms.Button btnChangEReqH;
        private System.Windows.Forms.Button btnChangEH;
        private System.Windows.Forms.Button btnChangRH;
        private System.Windows.Forms.Button btnChangReqH;
        private System.Windows.Forms.Button btnChangH;
        private System.Windows.Forms.Button btnChang;
        private System.Windows.Forms.Button btnSettleRH;
        private System.Windows.Forms.Button btnSettleSaH;
        private System.Windows.Forms.Button btnSettleSH;
        private System.Windows.Forms.Button btnSettle;
        private System.Windows.Forms.Button btnBucklingRH;
        private System.Windows.Forms.Button btnBucklingReqH;
        private System.Windows.Forms.Button btnBucklingH;
        private System.Windows.Forms.Button btnBuckling;
        private System.Windows.Forms.Button btnPunchingRH;
        private System.Windows.Forms.Button btnPunchingAllowH;
        private System.Windows.Forms.Button btnPunchingH;
        private System.Windows.Forms.Button btnPunching;
        private System.Windows.Forms.Button btnBearingRH;
        private System.Windows.Forms.Button btnBearingReqH;
        private System.Windows.Forms.Button btnBearingH;
        private System.Windows.Forms.Button btnBearing;
        private System.Windows.Forms.Button btnMatlRH;
        private System.Windows.Forms.Button btnMatlReqH;
        private System.Windows.Forms.Button btnMatlH;
        private System.Windows.Forms.Button btnMatl;
        private System.Windows.Forms.Button btnGroutRH;
        private System.Windows.Forms.Button btnGroutReqH;
        private System.Windows.Forms.Button btnGroutH;
        private System.Windows.Forms.Button btnGrout;
    }
}
