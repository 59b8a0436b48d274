/*
 * A WinForms user control that lays out the inputs for a seismic response spectrum. These inputs
 * are the spectrum type, seismic zone and spectrum used, the design and maximum Ss and S1
 * accelerations, the site factors for a soil type, I, ay, R, the damping ratio and the maximum
 * period. The constructor builds every control through InitializeComponent and hooks OnLoadForm to
 * the Load event.
 */
namespace TortaBex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TWN_2006 : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboBox cmbSpectrumType;
        private Label lblSpectrumType;
        private ComboBox cmbSeismic;
        private ComboBox cmbUsed;
        private Label lblSeismic;
        private Label lblUsed;
        private GroupBox groupBox1;
        private Label lblRsS1g;
        /// <summary>
        /// cmbSpectrumType, cmbSeismic, cmbUsed, cmbSoilType and cmbR are set to DropDownList.
        /// These value combos, cmbIF and cmbAY keep the editable default style, so the user can
        /// type a number as well as pick one.
        /// </summary>
        private ComboBox cmbRsS1Max;
        private Label lblRsS1;
        private ComboBox cmbRsS1Design;
        private Label lblRsSsg;
        private Label lblRSMax;
        private Label lblRSDesign;
        private ComboBox cmbRsSsMax;
        private Label lblRsSs;
        private ComboBox cmbRsSsDesign;
        private GroupBox groupBox2;
        private Label lblSoilType;
        private ComboBox cmbSoilType;
        private Label lblSiteS1g;
        private ComboBox cmbSiteS1Max;
        private Label lblSiteS1;
        private ComboBox cmbSiteS1Design;
        private Label lblSiteSsg;
        private Label lblSiteMax;
        private Label lblSiteDesign;
        private ComboBox cmbSiteSsMAx;
        private Label lblSiteSs;
        private ComboBox cmbSiteSsDesign;
        private Label lblMaxPeriod;
        /// <summary>
        /// Starts at 10, and both Text and UnitValue are set so the shown text and the stored
        /// number agree; edtDamp likewise starts at 0.05.
        /// </summary>
        private GTS2D_adp.UnitText edtMaxPeriod;
        private Label lblDamp;
        private GTS2D_adp.UnitText edtDamp;
        private Label lblR;
        private Label lblAY;
        private Label lblIF;
        private ComboBox cmbR;
        private ComboBox cmbAY;
        private ComboBox cmbIF;

        /// <summary>
        /// All control fields stay null until InitializeComponent runs, so nothing may touch them
        /// before this call.
        /// </summary>
        public TWN_2006()
        {
            // This call is required by the Windows.Forms Form Designer.
            this.InitializeComponent();
        }

        private void InitCtrls()
        {
        }

        private bool SetValue()
        {
            return true;
        }

        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, 
                                                     ref List<double> period, ref List<double> accel)
        {
            return true;
        }


        /// <summary>
        /// Wired to Load in InitializeComponent.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True only for an explicit Dispose, not finalization, so managed components are
            // released only then.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Releases the child controls and the window handle.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbSpectrumType = new System.Windows.Forms.ComboBox();
            this.lblSpectrumType = new System.Windows.Forms.Label();
            this.cmbSeismic = new System.Windows.Forms.ComboBox();
            this.cmbUsed = new System.Windows.Forms.ComboBox();
            this.lblSeismic = new System.Windows.Forms.Label();
            this.lblUsed = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblRsS1g = new System.Windows.Forms.Label();
            this.cmbRsS1Max = new System.Windows.Forms.ComboBox();
            this.lblRsS1 = new System.Windows.Forms.Label();
            this.cmbRsS1Design = new System.Windows.Forms.ComboBox();
            this.lblRsSsg = new System.Windows.Forms.Label();
            this.lblRSMax = new System.Windows.Forms.Label();
            this.lblRSDesign = new System.Windows.Forms.Label();
            this.cmbRsSsMax = new System.Windows.Forms.ComboBox();
            this.lblRsSs = new System.Windows.Forms.Label();
            this.cmbRsSsDesign = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSoilType = new System.Windows.Forms.Label();
            this.cmbSoilType = new System.Windows.Forms.ComboBox();
            this.lblSiteS1g = new System.Windows.Forms.Label();
            this.cmbSiteS1Max = new System.Windows.Forms.ComboBox();
            this.lblSiteS1 = new System.Windows.Forms.Label();
            this.cmbSiteS1Design = new System.Windows.Forms.ComboBox();
            this.lblSiteSsg = new System.Windows.Forms.Label();
            this.lblSiteMax = new System.Windows.Forms.Label();
            this.lblSiteDesign = new System.Windows.Forms.Label();
            this.cmbSiteSsMAx = new System.Windows.Forms.ComboBox();
            this.lblSiteSs = new System.Windows.Forms.Label();
            this.cmbSiteSsDesign = new System.Windows.Forms.ComboBox();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.lblDamp = new System.Windows.Forms.Label();
            this.edtDamp = new GTS2D_adp.UnitText(this.components);
            this.lblR = new System.Windows.Forms.Label();
            this.lblAY = new System.Windows.Forms.Label();
            this.lblIF = new System.Windows.Forms.Label();
            this.cmbR = new System.Windows.Forms.ComboBox();
            this.cmbAY = new System.Windows.Forms.ComboBox();
            this.cmbIF = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSpectrumType
            // 
            this.cmbSpectrumType.DropDownHeight = 200;
            this.cmbSpectrumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpectrumType.FormattingEnabled = true;
            this.cmbSpectrumType.IntegralHeight = false;
            this.cmbSpectrumType.Location = new System.Drawing.Point(121, 3);
            this.cmbSpectrumType.Name = "cmbSpectrumType";
            this.cmbSpectrumType.Size = new System.Drawing.Size(164, 20);
            this.cmbSpectrumType.TabIndex = 1;
            // 
            // lblSpectrumType
            // 
            this.lblSpectrumType.AutoSize = true;
            this.lblSpectrumType.Location = new System.Drawing.Point(5, 7);
            this.lblSpectrumType.Name = "lblSpectrumType";
            this.lblSpectrumType.Size = new System.Drawing.Size(92, 12);
            this.lblSpectrumType.TabIndex = 0;
            this.lblSpectrumType.Text = "Spectrum Type";
            // 
            // cmbSeismic
            // 
            this.cmbSeismic.DropDownHeight = 200;
            this.cmbSeismic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeismic.FormattingEnabled = true;
            this.cmbSeismic.IntegralHeight = false;
            this.cmbSeismic.Location = new System.Drawing.Point(121, 30);
            this.cmbSeismic.Name = "cmbSeismic";
            this.cmbSeismic.Size = new System.Drawing.Size(164, 20);
            this.cmbSeismic.TabIndex = 3;
            // 
            // cmbUsed
            // 
            this.cmbUsed.DropDownHeight = 200;
            this.cmbUsed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUsed.FormattingEnabled = true;
            this.cmbUsed.IntegralHeight = false;
            this.cmbUsed.Location = new System.Drawing.Point(121, 57);
            this.cmbUsed.Name = "cmbUsed";
            this.cmbUsed.Size = new System.Drawing.Size(164, 20);
            this.cmbUsed.TabIndex = 5;
            // 
            // lblSeismic
            // 
            this.lblSeismic.AutoSize = true;
            this.lblSeismic.Location = new System.Drawing.Point(5, 34);
            this.lblSeismic.Name = "lblSeismic";
            this.lblSeismic.Size = new System.Drawing.Size(84, 12);
            this.lblSeismic.TabIndex = 2;
            this.lblSeismic.Text = "Seismic Zone";
            // 
            // lblUsed
            // 
            this.lblUsed.AutoSize = true;
            this.lblUsed.Location = new System.Drawing.Point(5, 61);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.Size = new System.Drawing.Size(92, 12);
            this.lblUsed.TabIndex = 4;
            this.lblUsed.Text = "Spectrum Used";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblRsS1g);
            this.groupBox1.Controls.Add(this.cmbRsS1Max);
            this.groupBox1.Controls.Add(this.lblRsS1);
            this.groupBox1.Controls.Add(this.cmbRsS1Design);
            this.groupBox1.Controls.Add(this.lblRsSsg);
            this.groupBox1.Controls.Add(this.lblRSMax);
            this.groupBox1.Controls.Add(this.lblRSDesign);
            this.groupBox1.Controls.Add(this.cmbRsSsMax);
            this.groupBox1.Controls.Add(this.lblRsSs);
            this.groupBox1.Controls.Add(this.cmbRsSsDesign);
            this.groupBox1.Location = new System.Drawing.Point(5, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 100);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Spectral Response Acceleration";
            // 
            // lblRsS1g
            // 
            this.lblRsS1g.AutoSize = true;
            this.lblRsS1g.Location = new System.Drawing.Point(260, 75);
            this.lblRsS1g.Name = "lblRsS1g";
            this.lblRsS1g.Size = new System.Drawing.Size(12, 12);
            this.lblRsS1g.TabIndex = 9;
            this.lblRsS1g.Text = "g";
            // 
            // cmbRsS1Max
            // 
            this.cmbRsS1Max.DropDownHeight = 200;
            this.cmbRsS1Max.FormattingEnabled = true;
            this.cmbRsS1Max.IntegralHeight = false;
            this.cmbRsS1Max.Location = new System.Drawing.Point(187, 71);
            this.cmbRsS1Max.Name = "cmbRsS1Max";
            this.cmbRsS1Max.Size = new System.Drawing.Size(70, 20);
            this.cmbRsS1Max.TabIndex = 8;
            // 
            // lblRsS1
            // 
            this.lblRsS1.AutoSize = true;
            this.lblRsS1.Location = new System.Drawing.Point(7, 76);
            this.lblRsS1.Name = "lblRsS1";
            this.lblRsS1.Size = new System.Drawing.Size(104, 12);
            this.lblRsS1.TabIndex = 6;
            this.lblRsS1.Text = "1 sec Period (S1)";
            // 
            // cmbRsS1Design
            // 
            this.cmbRsS1Design.DropDownHeight = 200;
            this.cmbRsS1Design.FormattingEnabled = true;
            this.cmbRsS1Design.IntegralHeight = false;
            this.cmbRsS1Design.Location = new System.Drawing.Point(116, 71);
            this.cmbRsS1Design.Name = "cmbRsS1Design";
            this.cmbRsS1Design.Size = new System.Drawing.Size(70, 20);
            this.cmbRsS1Design.TabIndex = 7;
            // 
            // lblRsSsg
            // 
            this.lblRsSsg.AutoSize = true;
            this.lblRsSsg.Location = new System.Drawing.Point(260, 49);
            this.lblRsSsg.Name = "lblRsSsg";
            this.lblRsSsg.Size = new System.Drawing.Size(12, 12);
            this.lblRsSsg.TabIndex = 5;
            this.lblRsSsg.Text = "g";
            // 
            // lblRSMax
            // 
            this.lblRSMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRSMax.Location = new System.Drawing.Point(187, 22);
            this.lblRSMax.Name = "lblRSMax";
            this.lblRSMax.Size = new System.Drawing.Size(70, 20);
            this.lblRSMax.TabIndex = 1;
            this.lblRSMax.Text = "Maximum";
            this.lblRSMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRSDesign
            // 
            this.lblRSDesign.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRSDesign.Location = new System.Drawing.Point(116, 22);
            this.lblRSDesign.Name = "lblRSDesign";
            this.lblRSDesign.Size = new System.Drawing.Size(70, 20);
            this.lblRSDesign.TabIndex = 0;
            this.lblRSDesign.Text = "Design";
            this.lblRSDesign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbRsSsMax
            // 
            this.cmbRsSsMax.DropDownHeight = 200;
            this.cmbRsSsMax.FormattingEnabled = true;
            this.cmbRsSsMax.IntegralHeight = false;
            this.cmbRsSsMax.Location = new System.Drawing.Point(187, 45);
            this.cmbRsSsMax.Name = "cmbRsSsMax";
            this.cmbRsSsMax.Size = new System.Drawing.Size(70, 20);
            this.cmbRsSsMax.TabIndex = 4;
            // 
            // lblRsSs
            // 
            this.lblRsSs.AutoSize = true;
            this.lblRsSs.Location = new System.Drawing.Point(7, 50);
            this.lblRsSs.Name = "lblRsSs";
            this.lblRsSs.Size = new System.Drawing.Size(103, 12);
            this.lblRsSs.TabIndex = 2;
            this.lblRsSs.Text = "Short Period (Ss)";
            // 
            // cmbRsSsDesign
            // 
            this.cmbRsSsDesign.DropDownHeight = 200;
            this.cmbRsSsDesign.FormattingEnabled = true;
            this.cmbRsSsDesign.IntegralHeight = false;
            this.cmbRsSsDesign.Location = new System.Drawing.Point(116, 45);
            this.cmbRsSsDesign.Name = "cmbRsSsDesign";
            this.cmbRsSsDesign.Size = new System.Drawing.Size(70, 20);
            this.cmbRsSsDesign.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblSoilType);
            this.groupBox2.Controls.Add(this.cmbSoilType);
            this.groupBox2.Controls.Add(this.lblSiteS1g);
            this.groupBox2.Controls.Add(this.cmbSiteS1Max);
            this.groupBox2.Controls.Add(this.lblSiteS1);
            this.groupBox2.Controls.Add(this.cmbSiteS1Design);
            this.groupBox2.Controls.Add(this.lblSiteSsg);
            this.groupBox2.Controls.Add(this.lblSiteMax);
            this.groupBox2.Controls.Add(this.lblSiteDesign);
            this.groupBox2.Controls.Add(this.cmbSiteSsMAx);
            this.groupBox2.Controls.Add(this.lblSiteSs);
            this.groupBox2.Controls.Add(this.cmbSiteSsDesign);
            this.groupBox2.Location = new System.Drawing.Point(5, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 124);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Site Magnify Factor";
            // 
            // lblSoilType
            // 
            this.lblSoilType.AutoSize = true;
            this.lblSoilType.Location = new System.Drawing.Point(7, 26);
            this.lblSoilType.Name = "lblSoilType";
            this.lblSoilType.Size = new System.Drawing.Size(59, 12);
            this.lblSoilType.TabIndex = 0;
            this.lblSoilType.Text = "Soil Type";
            // 
            // cmbSoilType
            // 
            this.cmbSoilType.DropDownHeight = 200;
            this.cmbSoilType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoilType.FormattingEnabled = true;
            this.cmbSoilType.IntegralHeight = false;
            this.cmbSoilType.Location = new System.Drawing.Point(116, 21);
            this.cmbSoilType.Name = "cmbSoilType";
            this.cmbSoilType.Size = new System.Drawing.Size(141, 20);
            this.cmbSoilType.TabIndex = 1;
            // 
            // lblSiteS1g
            // 
            this.lblSiteS1g.AutoSize = true;
            this.lblSiteS1g.Location = new System.Drawing.Point(260, 99);
            this.lblSiteS1g.Name = "lblSiteS1g";
            this.lblSiteS1g.Size = new System.Drawing.Size(12, 12);
            this.lblSiteS1g.TabIndex = 11;
            this.lblSiteS1g.Text = "g";
            // 
            // cmbSiteS1Max
            // 
            this.cmbSiteS1Max.DropDownHeight = 200;
            this.cmbSiteS1Max.FormattingEnabled = true;
            this.cmbSiteS1Max.IntegralHeight = false;
            this.cmbSiteS1Max.Location = new System.Drawing.Point(187, 95);
            this.cmbSiteS1Max.Name = "cmbSiteS1Max";
            this.cmbSiteS1Max.Size = new System.Drawing.Size(70, 20);
            this.cmbSiteS1Max.TabIndex = 10;
            // 
            // lblSiteS1
            // 
            this.lblSiteS1.AutoSize = true;
            this.lblSiteS1.Location = new System.Drawing.Point(7, 100);
            this.lblSiteS1.Name = "lblSiteS1";
            this.lblSiteS1.Size = new System.Drawing.Size(104, 12);
            this.lblSiteS1.TabIndex = 8;
            this.lblSiteS1.Text = "1 sec Period (S1)";
            // 
            // cmbSiteS1Design
            // 
            this.cmbSiteS1Design.DropDownHeight = 200;
            this.cmbSiteS1Design.FormattingEnabled = true;
            this.cmbSiteS1Design.IntegralHeight = false;
            this.cmbSiteS1Design.Location = new System.Drawing.Point(116, 95);
            this.cmbSiteS1Design.Name = "cmbSiteS1Design";
            this.cmbSiteS1Design.Size = new System.Drawing.Size(70, 20);
            this.cmbSiteS1Design.TabIndex = 9;
            // 
            // lblSiteSsg
            // 
            this.lblSiteSsg.AutoSize = true;
            this.lblSiteSsg.Location = new System.Drawing.Point(260, 73);
            this.lblSiteSsg.Name = "lblSiteSsg";
            this.lblSiteSsg.Size = new System.Drawing.Size(12, 12);
            this.lblSiteSsg.TabIndex = 7;
            this.lblSiteSsg.Text = "g";
            // 
            // lblSiteMax
            // 
            this.lblSiteMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSiteMax.Location = new System.Drawing.Point(187, 46);
            this.lblSiteMax.Name = "lblSiteMax";
            this.lblSiteMax.Size = new System.Drawing.Size(70, 20);
            this.lblSiteMax.TabIndex = 3;
            this.lblSiteMax.Text = "Maximum";
            this.lblSiteMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSiteDesign
            // 
            this.lblSiteDesign.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSiteDesign.Location = new System.Drawing.Point(116, 46);
            this.lblSiteDesign.Name = "lblSiteDesign";
            this.lblSiteDesign.Size = new System.Drawing.Size(70, 20);
            this.lblSiteDesign.TabIndex = 2;
            this.lblSiteDesign.Text = "Design";
            this.lblSiteDesign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbSiteSsMAx
            // 
            this.cmbSiteSsMAx.DropDownHeight = 200;
            this.cmbSiteSsMAx.FormattingEnabled = true;
            this.cmbSiteSsMAx.IntegralHeight = false;
            this.cmbSiteSsMAx.Location = new System.Drawing.Point(187, 69);
            this.cmbSiteSsMAx.Name = "cmbSiteSsMAx";
            this.cmbSiteSsMAx.Size = new System.Drawing.Size(70, 20);
            this.cmbSiteSsMAx.TabIndex = 6;
            // 
            // lblSiteSs
            // 
            this.lblSiteSs.AutoSize = true;
            this.lblSiteSs.Location = new System.Drawing.Point(7, 74);
            this.lblSiteSs.Name = "lblSiteSs";
            this.lblSiteSs.Size = new System.Drawing.Size(103, 12);
            this.lblSiteSs.TabIndex = 4;
            this.lblSiteSs.Text = "Short Period (Ss)";
            // 
            // cmbSiteSsDesign
            // 
            this.cmbSiteSsDesign.DropDownHeight = 200;
            this.cmbSiteSsDesign.FormattingEnabled = true;
            this.cmbSiteSsDesign.IntegralHeight = false;
            this.cmbSiteSsDesign.Location = new System.Drawing.Point(116, 69);
            this.cmbSiteSsDesign.Name = "cmbSiteSsDesign";
            this.cmbSiteSsDesign.Size = new System.Drawing.Size(70, 20);
            this.cmbSiteSsDesign.TabIndex = 5;
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(11, 433);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 16;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(212, 427);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(72, 21);
            this.edtMaxPeriod.TabIndex = 17;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = 0;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // lblDamp
            // 
            this.lblDamp.AutoSize = true;
            this.lblDamp.Location = new System.Drawing.Point(11, 405);
            this.lblDamp.Name = "lblDamp";
            this.lblDamp.Size = new System.Drawing.Size(87, 12);
            this.lblDamp.TabIndex = 14;
            this.lblDamp.Text = "Damping Ratio";
            // 
            // edtDamp
            // 
            this.edtDamp.Location = new System.Drawing.Point(212, 400);
            this.edtDamp.Name = "edtDamp";
            this.edtDamp.Size = new System.Drawing.Size(72, 21);
            this.edtDamp.TabIndex = 15;
            this.edtDamp.Text = "0.05";
            this.edtDamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDamp.TransValue = false;
            this.edtDamp.UnitType = 0;
            this.edtDamp.UnitValue = 0.05D;
            this.edtDamp.valueTypeDouble = true;
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(11, 378);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(195, 12);
            this.lblR.TabIndex = 12;
            this.lblR.Text = "Response Modification Factor (R)";
            // 
            // lblAY
            // 
            this.lblAY.AutoSize = true;
            this.lblAY.Location = new System.Drawing.Point(11, 351);
            this.lblAY.Name = "lblAY";
            this.lblAY.Size = new System.Drawing.Size(167, 12);
            this.lblAY.TabIndex = 10;
            this.lblAY.Text = "Seismic Magnify Factor (ay)";
            // 
            // lblIF
            // 
            this.lblIF.AutoSize = true;
            this.lblIF.Location = new System.Drawing.Point(11, 324);
            this.lblIF.Name = "lblIF";
            this.lblIF.Size = new System.Drawing.Size(124, 12);
            this.lblIF.TabIndex = 8;
            this.lblIF.Text = "Importance Factor (I)";
            // 
            // cmbR
            // 
            this.cmbR.DropDownHeight = 200;
            this.cmbR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbR.FormattingEnabled = true;
            this.cmbR.IntegralHeight = false;
            this.cmbR.Location = new System.Drawing.Point(212, 374);
            this.cmbR.Name = "cmbR";
            this.cmbR.Size = new System.Drawing.Size(72, 20);
            this.cmbR.TabIndex = 13;
            // 
            // cmbAY
            // 
            this.cmbAY.DropDownHeight = 200;
            this.cmbAY.FormattingEnabled = true;
            this.cmbAY.IntegralHeight = false;
            this.cmbAY.Location = new System.Drawing.Point(212, 347);
            this.cmbAY.Name = "cmbAY";
            this.cmbAY.Size = new System.Drawing.Size(72, 20);
            this.cmbAY.TabIndex = 11;
            // 
            // cmbIF
            // 
            this.cmbIF.DropDownHeight = 200;
            this.cmbIF.FormattingEnabled = true;
            this.cmbIF.IntegralHeight = false;
            this.cmbIF.Location = new System.Drawing.Point(212, 320);
            this.cmbIF.Name = "cmbIF";
            this.cmbIF.Size = new System.Drawing.Size(72, 20);
            this.cmbIF.TabIndex = 9;
            // 
            // TWN_2006
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblDamp);
            this.Controls.Add(this.edtDamp);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.lblAY);
            this.Controls.Add(this.lblIF);
            this.Controls.Add(this.cmbR);
            this.Controls.Add(this.cmbAY);
            this.Controls.Add(this.cmbIF);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblUsed);
            this.Controls.Add(this.lblSeismic);
            this.Controls.Add(this.cmbUsed);
            this.Controls.Add(this.cmbSeismic);
            this.Controls.Add(this.lblSpectrumType);
            this.Controls.Add(this.cmbSpectrumType);
            this.Name = "TWN_2006";
            this.Size = new System.Drawing.Size(290, 456);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
