/*
 * Builds an acceleration response spectrum from a panel of inputs: spectrum type, ground type,
 * soil factor, corner periods, damping, behavior factor, lower-bound factor and importance factor.
 * On load, InitCtrls fills the combo boxes and OnLoadForm makes the default selections and
 * attaches the change handlers. CtrlManager then decides which boxes are shown, editable or
 * read-only, and writes default soil factor and corner periods for standard ground types. Each
 * later change of a combo or radio button runs CtrlManager again. A caller invokes
 * MakeSpectrumData, which reads the boxes, checks them and fills period and acceleration lists
 * plus a name and description. Both methods branch on combo SelectedIndex values, so the item
 * order set in InitCtrls is what ties them together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using GTS2D_adp;

namespace TortaBex
{
    public class EC8_2004 : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only creates the child controls. Combo items, default selections and event wiring wait
		/// for the Load event, so before that the combos are empty and report index -1.
		/// </summary>
		public EC8_2004()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called through Dispose(), not from the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
        #region Windows Form Designer generated code
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.cmbSType = new System.Windows.Forms.ComboBox();
            this.lblSType = new System.Windows.Forms.Label();
            this.cmbGType = new System.Windows.Forms.ComboBox();
            this.lblGType = new System.Windows.Forms.Label();
            this.grpParam = new System.Windows.Forms.GroupBox();
            this.lblTd = new System.Windows.Forms.Label();
            this.lblTc = new System.Windows.Forms.Label();
            this.lblTb = new System.Windows.Forms.Label();
            this.lblSF = new System.Windows.Forms.Label();
            this.edtTd = new GTS2D_adp.UnitText(this.components);
            this.edtTc = new GTS2D_adp.UnitText(this.components);
            this.edtTb = new GTS2D_adp.UnitText(this.components);
            this.edtSF = new GTS2D_adp.UnitText(this.components);
            this.rdoUser = new System.Windows.Forms.RadioButton();
            this.rdoType2 = new System.Windows.Forms.RadioButton();
            this.rdoType1 = new System.Windows.Forms.RadioButton();
            this.lblDamp = new System.Windows.Forms.Label();
            this.edtDamp = new GTS2D_adp.UnitText(this.components);
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.lblDGA = new System.Windows.Forms.Label();
            this.edtAg = new GTS2D_adp.UnitText(this.components);
            this.lblQ = new System.Windows.Forms.Label();
            this.edtQ = new GTS2D_adp.UnitText(this.components);
            this.lblB = new System.Windows.Forms.Label();
            this.edtB = new GTS2D_adp.UnitText(this.components);
            this.lblI = new System.Windows.Forms.Label();
            this.cmbI = new System.Windows.Forms.ComboBox();
            this.grpParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSType
            // 
            this.cmbSType.DropDownHeight = 200;
            this.cmbSType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSType.FormattingEnabled = true;
            this.cmbSType.IntegralHeight = false;
            this.cmbSType.Location = new System.Drawing.Point(110, 3);
            this.cmbSType.Name = "cmbSType";
            this.cmbSType.Size = new System.Drawing.Size(173, 20);
            this.cmbSType.TabIndex = 1;
            // 
            // lblSType
            // 
            this.lblSType.AutoSize = true;
            this.lblSType.Location = new System.Drawing.Point(5, 7);
            this.lblSType.Name = "lblSType";
            this.lblSType.Size = new System.Drawing.Size(92, 12);
            this.lblSType.TabIndex = 0;
            this.lblSType.Text = "Spectrum Type";
            // 
            // cmbGType
            // 
            this.cmbGType.DropDownHeight = 200;
            this.cmbGType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGType.FormattingEnabled = true;
            this.cmbGType.IntegralHeight = false;
            this.cmbGType.Location = new System.Drawing.Point(110, 30);
            this.cmbGType.Name = "cmbGType";
            this.cmbGType.Size = new System.Drawing.Size(174, 20);
            this.cmbGType.TabIndex = 3;
            // 
            // lblGType
            // 
            this.lblGType.AutoSize = true;
            this.lblGType.Location = new System.Drawing.Point(5, 35);
            this.lblGType.Name = "lblGType";
            this.lblGType.Size = new System.Drawing.Size(79, 12);
            this.lblGType.TabIndex = 2;
            this.lblGType.Text = "Ground Type";
            // 
            // grpParam
            // 
            this.grpParam.Controls.Add(this.lblTd);
            this.grpParam.Controls.Add(this.lblTc);
            this.grpParam.Controls.Add(this.lblTb);
            this.grpParam.Controls.Add(this.lblSF);
            this.grpParam.Controls.Add(this.edtTd);
            this.grpParam.Controls.Add(this.edtTc);
            this.grpParam.Controls.Add(this.edtTb);
            this.grpParam.Controls.Add(this.edtSF);
            this.grpParam.Controls.Add(this.rdoUser);
            this.grpParam.Controls.Add(this.rdoType2);
            this.grpParam.Controls.Add(this.rdoType1);
            this.grpParam.Location = new System.Drawing.Point(5, 62);
            this.grpParam.Name = "grpParam";
            this.grpParam.Size = new System.Drawing.Size(279, 100);
            this.grpParam.TabIndex = 4;
            this.grpParam.TabStop = false;
            this.grpParam.Text = "Spectrum Parameters";
            // 
            // lblTd
            // 
            this.lblTd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTd.Location = new System.Drawing.Point(215, 46);
            this.lblTd.Name = "lblTd";
            this.lblTd.Size = new System.Drawing.Size(54, 21);
            this.lblTd.TabIndex = 9;
            this.lblTd.Text = "Td";
            this.lblTd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTc
            // 
            this.lblTc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTc.Location = new System.Drawing.Point(160, 46);
            this.lblTc.Name = "lblTc";
            this.lblTc.Size = new System.Drawing.Size(54, 21);
            this.lblTc.TabIndex = 7;
            this.lblTc.Text = "Tc";
            this.lblTc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTb
            // 
            this.lblTb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTb.Location = new System.Drawing.Point(105, 46);
            this.lblTb.Name = "lblTb";
            this.lblTb.Size = new System.Drawing.Size(54, 21);
            this.lblTb.TabIndex = 5;
            this.lblTb.Text = "Tb";
            this.lblTb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSF
            // 
            this.lblSF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSF.Location = new System.Drawing.Point(10, 46);
            this.lblSF.Name = "lblSF";
            this.lblSF.Size = new System.Drawing.Size(94, 21);
            this.lblSF.TabIndex = 3;
            this.lblSF.Text = "Soil Factor (S)";
            this.lblSF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edtTd
            // 
            this.edtTd.Location = new System.Drawing.Point(215, 70);
            this.edtTd.Name = "edtTd";
            this.edtTd.ReadOnly = true;
            this.edtTd.Size = new System.Drawing.Size(54, 21);
            this.edtTd.TabIndex = 10;
            this.edtTd.Text = "2";
            this.edtTd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTd.TransValue = false;
            this.edtTd.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtTd.UnitValue = 2D;
            this.edtTd.valueTypeDouble = true;
            // 
            // edtTc
            // 
            this.edtTc.Location = new System.Drawing.Point(160, 70);
            this.edtTc.Name = "edtTc";
            this.edtTc.ReadOnly = true;
            this.edtTc.Size = new System.Drawing.Size(54, 21);
            this.edtTc.TabIndex = 8;
            this.edtTc.Text = "0.5";
            this.edtTc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTc.TransValue = false;
            this.edtTc.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtTc.UnitValue = 0.5D;
            this.edtTc.valueTypeDouble = true;
            // 
            // edtTb
            // 
            this.edtTb.Location = new System.Drawing.Point(105, 70);
            this.edtTb.Name = "edtTb";
            this.edtTb.ReadOnly = true;
            this.edtTb.Size = new System.Drawing.Size(54, 21);
            this.edtTb.TabIndex = 6;
            this.edtTb.Text = "0.15";
            this.edtTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTb.TransValue = false;
            this.edtTb.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtTb.UnitValue = 0.15D;
            this.edtTb.valueTypeDouble = true;
            // 
            // edtSF
            // 
            this.edtSF.Location = new System.Drawing.Point(10, 70);
            this.edtSF.Name = "edtSF";
            this.edtSF.ReadOnly = true;
            this.edtSF.Size = new System.Drawing.Size(94, 21);
            this.edtSF.TabIndex = 4;
            this.edtSF.Text = "1.2";
            this.edtSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtSF.TransValue = false;
            this.edtSF.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSF.UnitValue = 1.2D;
            this.edtSF.valueTypeDouble = true;
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(168, 20);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(95, 16);
            this.rdoUser.TabIndex = 2;
            this.rdoUser.Text = "User Defined";
            this.rdoUser.UseVisualStyleBackColor = true;
            // 
            // rdoType2
            // 
            this.rdoType2.AutoSize = true;
            this.rdoType2.Location = new System.Drawing.Point(89, 20);
            this.rdoType2.Name = "rdoType2";
            this.rdoType2.Size = new System.Drawing.Size(58, 16);
            this.rdoType2.TabIndex = 1;
            this.rdoType2.Text = "Type2";
            this.rdoType2.UseVisualStyleBackColor = true;
            // 
            // rdoType1
            // 
            this.rdoType1.AutoSize = true;
            this.rdoType1.Checked = true;
            this.rdoType1.Location = new System.Drawing.Point(10, 21);
            this.rdoType1.Name = "rdoType1";
            this.rdoType1.Size = new System.Drawing.Size(58, 16);
            this.rdoType1.TabIndex = 0;
            this.rdoType1.TabStop = true;
            this.rdoType1.Text = "Type1";
            this.rdoType1.UseVisualStyleBackColor = true;
            // 
            // lblDamp
            // 
            this.lblDamp.AutoSize = true;
            this.lblDamp.Location = new System.Drawing.Point(5, 198);
            this.lblDamp.Name = "lblDamp";
            this.lblDamp.Size = new System.Drawing.Size(185, 12);
            this.lblDamp.TabIndex = 7;
            this.lblDamp.Text = "Viscous Damping Ratio (xi) (%)";
            // 
            // edtDamp
            // 
            this.edtDamp.Location = new System.Drawing.Point(205, 195);
            this.edtDamp.Name = "edtDamp";
            this.edtDamp.Size = new System.Drawing.Size(79, 21);
            this.edtDamp.TabIndex = 8;
            this.edtDamp.Text = "5";
            this.edtDamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDamp.TransValue = false;
            this.edtDamp.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDamp.UnitValue = 5D;
            this.edtDamp.valueTypeDouble = true;
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(5, 308);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 15;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(205, 302);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(79, 21);
            this.edtMaxPeriod.TabIndex = 16;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // lblDGA
            // 
            this.lblDGA.AutoSize = true;
            this.lblDGA.Location = new System.Drawing.Point(5, 172);
            this.lblDGA.Name = "lblDGA";
            this.lblDGA.Size = new System.Drawing.Size(188, 12);
            this.lblDGA.TabIndex = 5;
            this.lblDGA.Text = "Design Ground Acceleration (g) ";
            // 
            // edtAg
            // 
            this.edtAg.Location = new System.Drawing.Point(205, 168);
            this.edtAg.Name = "edtAg";
            this.edtAg.Size = new System.Drawing.Size(79, 21);
            this.edtAg.TabIndex = 6;
            this.edtAg.Text = "0.08";
            this.edtAg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtAg.TransValue = false;
            this.edtAg.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtAg.UnitValue = 0.08D;
            this.edtAg.valueTypeDouble = true;
            // 
            // lblQ
            // 
            this.lblQ.AutoSize = true;
            this.lblQ.Location = new System.Drawing.Point(5, 227);
            this.lblQ.Name = "lblQ";
            this.lblQ.Size = new System.Drawing.Size(114, 12);
            this.lblQ.TabIndex = 9;
            this.lblQ.Text = "Behavior Factor (q)";
            // 
            // edtQ
            // 
            this.edtQ.Location = new System.Drawing.Point(205, 222);
            this.edtQ.Name = "edtQ";
            this.edtQ.Size = new System.Drawing.Size(79, 21);
            this.edtQ.TabIndex = 10;
            this.edtQ.Text = "5";
            this.edtQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtQ.TransValue = false;
            this.edtQ.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtQ.UnitValue = 5D;
            this.edtQ.valueTypeDouble = true;
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(5, 255);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(140, 12);
            this.lblB.TabIndex = 11;
            this.lblB.Text = "Lower Bound Factor (b)";
            // 
            // edtB
            // 
            this.edtB.Location = new System.Drawing.Point(205, 249);
            this.edtB.Name = "edtB";
            this.edtB.Size = new System.Drawing.Size(79, 21);
            this.edtB.TabIndex = 12;
            this.edtB.Text = "5";
            this.edtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtB.TransValue = false;
            this.edtB.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtB.UnitValue = 5D;
            this.edtB.valueTypeDouble = true;
            // 
            // lblI
            // 
            this.lblI.AutoSize = true;
            this.lblI.Location = new System.Drawing.Point(5, 282);
            this.lblI.Name = "lblI";
            this.lblI.Size = new System.Drawing.Size(124, 12);
            this.lblI.TabIndex = 13;
            this.lblI.Text = "Importance Factor (I)";
            // 
            // cmbI
            // 
            this.cmbI.FormattingEnabled = true;
            this.cmbI.Location = new System.Drawing.Point(205, 276);
            this.cmbI.Name = "cmbI";
            this.cmbI.Size = new System.Drawing.Size(79, 20);
            this.cmbI.TabIndex = 14;
            // 
            // EC8_2004
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cmbI);
            this.Controls.Add(this.lblI);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.edtB);
            this.Controls.Add(this.lblQ);
            this.Controls.Add(this.edtQ);
            this.Controls.Add(this.lblDamp);
            this.Controls.Add(this.edtDamp);
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblDGA);
            this.Controls.Add(this.edtAg);
            this.Controls.Add(this.grpParam);
            this.Controls.Add(this.lblGType);
            this.Controls.Add(this.cmbGType);
            this.Controls.Add(this.lblSType);
            this.Controls.Add(this.cmbSType);
            this.Name = "EC8_2004";
            this.Size = new System.Drawing.Size(290, 334);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpParam.ResumeLayout(false);
            this.grpParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        Label lblI;
        Label lblB;
        ComboBox cmbI;
		#endregion

        private ComboBox cmbSType;
        private Label lblSType;
        private ComboBox cmbGType;
        private Label lblGType;
        private GroupBox grpParam;
        private RadioButton rdoUser;
        private RadioButton rdoType2;
        private RadioButton rdoType1;
        private Label lblSF;
        /// <summary>
        /// Soil factor and the three corner periods are read-only and overwritten by CtrlManager
        /// for standard ground types with Type1 or Type2. They become editable in user-defined
        /// mode.
        /// </summary>
        private UnitText edtTd;
        private UnitText edtTc;
        private UnitText edtTb;
        private UnitText edtSF;
        private Label lblTd;
        private Label lblTc;
        private Label lblTb;
        private Label lblDamp;
        private UnitText edtDamp;
        private Label lblMaxPeriod;
        private UnitText edtMaxPeriod;
        private Label lblDGA;
        private UnitText edtAg;
        private Label lblQ;
        private UnitText edtQ;
        private UnitText edtB;

        /// <summary>
        /// Must run before any SelectedIndex is set, because selecting an index in an empty item
        /// list throws ArgumentOutOfRangeException.
        /// </summary>
        void InitCtrls()
        {
            //-------------------------------------------------------
            // Unit Type
            //-------------------------------------------------------
            edtAg.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtDamp.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtQ.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtB.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            //-------------------------------------------------------
            // Controls
            //-------------------------------------------------------
            cmbSType.Items.Clear();
            // Indices 0 to 3 are the spectrum type codes that MakeSpectrumData and CtrlManager
            // branch on: 0 and 1 are elastic, 2 and 3 are design, and 1 and 3 are vertical.
            // Reordering these items changes the meaning of both methods.
            cmbSType.Items.AddRange(new object[] {
                "Horizontal Elastic Spectrum",
                "Vertical Elastic Spectrum",
                "Horizontal Design Spectrum",
                "Vertical Design Spectrum"});

            cmbGType.Items.Clear();
            // Indices 5 and 6 (S1, S2) are treated by CtrlManager as user-defined ground types.
            // Only indices 0 to 4 have default parameter tables.
            cmbGType.Items.AddRange(new object[] {
                "A", "B", "C", "D", "E", "S1", "S2"});

            cmbI.Items.Clear();
            // OnLoadForm selects index 1, so the importance factor starts at 1.0.
            cmbI.Items.AddRange(new object[] {"0.8", "1.0", "1.2", "1.4"});
        }

        bool SetValue()
        {
            return true;
        }
        /// <summary>
        /// Fills the caller's lists in place with one curve and sets funcName and funcDesc. It
        /// returns false after a message box when an input check fails.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc,
            ref List<double> period, ref List<double> accel)
        {
            funcName = string.Format("EURO2004 {0}", cmbSType.Text);
            SetValue();

            // Clearing happens before validation, so a false return leaves both lists empty while
            // funcName has already been set.
            period.Clear();
            accel.Clear();

            double minTime = 0.0;
            double maxTime = edtMaxPeriod.GetValue();
            if (maxTime <= 0.0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }

            // With the default maximum period of 10, timeTerm is 0.1 s and the loops produce 101
            // samples from 0 to 10 s. addTerm, 0.001 here, is the margin used to tell whether a
            // corner period lies strictly between two samples.
            int numPoint = 100;
            double timeTerm = ( maxTime - minTime) / (double)numPoint;
            double addTerm = timeTerm / (double)numPoint;

            //-----------------------------------------
            // Parameter
            //-----------------------------------------
            double damp = edtDamp.GetValue();
            double acceleration = 0.0;
            double Ag = edtAg.GetValue();
            double S = edtSF.GetValue();
            double Tb = edtTb.GetValue();
            double Tc = edtTc.GetValue();
            double Td = edtTd.GetValue();
            double q = edtQ.GetValue();
            double B = edtB.GetValue();
            // cmbI is editable rather than a drop-down list, so whatever text it holds is parsed
            // here. Text that is not a number is reported and no spectrum is made.
            double I;
            if (!System.Double.TryParse(cmbI.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out I))
            {
                MessageBox.Show(lblI.Text, DBAdapter.GetProductName());
                return false;
            }

            // Tb divides time in the rising branch and q divides 2.5 in the design branch, so zero
            // or negative values are rejected before either loop runs.
            if (Tb <= 0.0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblTb.Text), DBAdapter.GetProductName());
                return false;
            }
            if (Td <= 0.0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblTd.Text), DBAdapter.GetProductName());
                return false;
            }
            if (q <= 0.0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblQ.Text), DBAdapter.GetProductName());
                return false;
            }

            // An index outside 0 to 3, such as -1 before any selection, matches neither branch. In
            // that case the lists stay empty, funcDesc keeps its incoming value, and true is still
            // returned.
            int type = cmbSType.SelectedIndex;
            if (type == 0 || type == 1)
            {
                //-----------------------------------------
                // Horizontal, Vertical - Elastic
                //-----------------------------------------
                double eta = Math.Max(Math.Sqrt(10.0 / (5.0 + damp)), 0.55);
                double plateauFactor = 0.0;
                // The plateau height is Ag·S·eta·plateauFactor, using 2.5 for horizontal and 3.0
                // for vertical.
                if (type == 0) // 수평방향 응답스펙트럼
                {
                    plateauFactor = 2.5;
                }
                else if (type == 1) // 수직방향 응답스펙트럼
                {
                    plateauFactor = 3.0;
                }
                for (int i = 0; i <= numPoint; i++)
                {
                    double time = minTime + timeTerm * i;
                    // The curve is piecewise and continuous at each corner. With the defaults Ag
                    // 0.08, S 1.2, eta 1 and horizontal, it rises linearly from 0.096 at T = 0 to
                    // 0.24 at Tb. It stays at 0.24 until Tc, then falls as Tc/T until Td and as
                    // Tc·Td/T² until 4 s. From 4 s on it is held at the value reached at 4 s,
                    // since T² = 16 there.
                    if (time >= 0.0 && time < Tb)
                    {
                        acceleration = Ag * S * (1.0 + (time / Tb) * (eta * plateauFactor - 1.0));
                    }
                    else if (time >= Tb && time < Tc)
                    {
                        acceleration = Ag * S * eta * plateauFactor;
                    }
                    else if (time >= Tc && time < Td)
                    {
                        acceleration = (Ag * S * eta * plateauFactor) * (Tc / time);
                    }
                    else if (time >= Td && time < 4.0)
                    {
                        acceleration = Ag * S * eta * plateauFactor * (Tc * Td) / (time * time);
                    }
                    else if (time >= 4.0)
                    {
                        acceleration = Ag * S * eta * plateauFactor * (Tc * Td) / (16.0);
                    }

                    // Inserts a corner as an extra point just before the first sample past it. For
                    // example, with Tb 0.15 and step 0.1, the sample at 0.2 satisfies 0.151 < 0.2
                    // < 0.249, so (0.15, plateau) is added ahead of it. A corner that coincides
                    // with a sample, such as Tc 0.5, fails the upper bound at 0.6 and is not
                    // duplicated.
                    if (time > Tb + addTerm && time < Tb + timeTerm - addTerm)
                    {
                        period.Add(Tb);
                        accel.Add(Ag * S * eta * plateauFactor);
                    }
                    if (time > Tc + addTerm && time < Tc + timeTerm - addTerm)
                    {
                        period.Add(Tc);
                        accel.Add(Ag * S * eta * plateauFactor);
                    }
                    if (time > Td + addTerm && time < Td + timeTerm - addTerm)
                    {
                        period.Add(Td);
                        accel.Add((Ag * S * eta * plateauFactor) * (Tc / Td));
                    }
                    // The 4 s corner is added only when the step leaves 4 s strictly between two
                    // samples. Its value matches the constant tail.
                    if (time > 4.0 + addTerm && time < 4.0 + timeTerm - addTerm)
                    {
                        period.Add(4.0);
                        accel.Add(Ag * S * eta * plateauFactor * (Tc * Td) / (16.0));
                    }

                    // The regular sample is appended after any corner inserted in the same step,
                    // which keeps the periods ascending.
                    period.Add(time);
                    accel.Add(acceleration);
                }
            }
            else if (type == 2 || type == 3)
            {
                //-----------------------------------------
                // Horizontal, Vertical - Design 
                //-----------------------------------------
                for (int i = 0; i <= numPoint; i++)
                {
                    double time = minTime + timeTerm * i;
                    if (time >= 0.0 && time < Tb)
                    {
                        // The design curve starts at two thirds of Ag·S, which is 0.064 with the
                        // defaults. It reaches the plateau Ag·S·2.5/q at Tb, which is 0.048 with q
                        // 5. Unlike the elastic curve it has no constant tail after 4 s.
                        acceleration = Ag * S *
                            ((2.0 / 3.0) + ((time / Tb) * ((2.5 / q) - (2.0 / 3.0))));
                    }
                    else if (time >= Tb && time < Tc)
                    {
                        acceleration = Ag * S * (2.5 / q);
                    }
                    else if (time >= Tc && time < Td)
                    {
                        acceleration = Ag * S * (2.5 / q) * (Tc / time);
                        // From Tc on, the ordinate is not allowed below B·Ag. For example, with B
                        // 0.2 and Ag 0.08 the floor is 0.016.
                        acceleration = Math.Max(acceleration, B * Ag);
                    }
                    else if (time >= Td)
                    {
                        acceleration = Ag * S * (2.5 / q) * (Tc * Td) / (time * time);
                        acceleration = Math.Max(acceleration, B * Ag);
                    }
                    acceleration *= I;

                    if (time > Tb + addTerm && time < Tb + timeTerm - addTerm)
                    {
                        period.Add(Tb);
                        accel.Add(I* Ag * S * (2.5 / q));
                    }
                    if (time > Tc + addTerm && time < Tc + timeTerm - addTerm)
                    {
                        period.Add(Tc);
                        accel.Add(I* Ag * S * (2.5 / q));
                    }
                    if (time > Td + addTerm && time < Td + timeTerm - addTerm)
                    {
                        period.Add(Td);
                        // The Td corner applies the same B·Ag floor as the curve so the inserted
                        // point matches its neighbours.
                        accel.Add(Math.Max(I * Ag * S * (2.5 / q) * (Tc / Td),I* B * Ag));
                    }

                    period.Add(time);
                    accel.Add(acceleration);
                }
            }

            // gchar stays empty when no ground type is selected.
            int gtype = cmbGType.SelectedIndex;
            string gchar = string.Empty;
            switch (gtype)
            {
                case 0: gchar = "A"; break;//A-type
                case 1: gchar = "B"; break;
                case 2: gchar = "C"; break;
                case 3: gchar = "D"; break;
                case 4: gchar = "E"; break;
                case 5: gchar = "S1"; break;
                case 6: gchar = "S2"; break;
            }

            if (type == 0)
            {
                // The vertical variants label the acceleration "Avg" instead of "Ag". Elastic
                // descriptions report damping, while design descriptions report q, B and I. No
                // format provider is given, so the current culture's decimal separator is used.
                funcDesc = string.Format("G={0}, S={1:0.00}, Tb={2:0.00}, Tc={3:0.00}, Td={4:0.00}, Ag={5:0.00}g, Damping={6:0.00}",
                    gchar, S, Tb, Tc, Td, Ag, damp);
            }
            else if (type == 1)
            {
                funcDesc = string.Format("G={0}, S={1:0.00}, Tb={2:0.00}, Tc={3:0.00}, Td={4:0.00}, Avg={5:0.00}g, Damping={6:0.00}",
                    gchar, S, Tb, Tc, Td, Ag, damp);
            }
            else if (type == 2)
            {
                funcDesc = string.Format("G={0}, S={1:0.00}, Tb={2:0.00}, Tc={3:0.00}, Td={4:0.00}, Ag={5:0.00}g, q={6:0.00}, B={7:0.00}, I={8:0.0}",
                    gchar, S, Tb, Tc, Td, Ag, q, B, I);
            }
            else if (type == 3)
            {
                funcDesc = string.Format("G={0}, S={1:0.00}, Tb={2:0.00}, Tc={3:0.00}, Td={4:0.00}, Avg={5:0.00}g, q={6:0.00}, B={7:0.00}, I={8:0.0}",
                    gchar, S, Tb, Tc, Td, Ag, q, B, I);
            }
            return true;
        }
        /// <summary>
        /// Recomputes visibility, read-only state and default parameters from the current spectrum
        /// type, ground type and radio selection. It is called on load and after every relevant
        /// change.
        /// </summary>
        void CtrlManager()
        {
            bool damp_enabled = false;
            bool vert_enabled = false;
            bool user_enabled = false;
            bool user_enabled2 = false;
            bool def_param_enabled = true;

            int stype = cmbSType.SelectedIndex;
            int gtype = cmbGType.SelectedIndex;

            if (stype == 0 || stype == 1)
            {
                damp_enabled = true;
            }

            if (stype == 1 || stype == 3) // Vertical
            {
                vert_enabled = true;
            }

            // S1 and S2 have no default table, so they force user-defined input.
            if (gtype == 5 || gtype == 6)  // User Defined
            {
                user_enabled = true;
            }

            //-----------------------------------
            // special rule for user defined flag
            //-----------------------------------
            if (user_enabled)
            {
                // Once the handlers are attached, checking rdoUser raises CheckedChanged and
                // re-enters CtrlManager. The nested call finds rdoUser already checked, and the
                // event fires only on a change, so the re-entry ends there.
                rdoUser.Checked = true;
            }

            // With S1 or S2 selected, the standard radios are disabled, so user mode can only be
            // left by choosing another ground type.
            rdoType2.Enabled = rdoType1.Enabled = !user_enabled;

            // This covers the case where the user picked rdoUser directly for a standard ground
            // type.
            if (rdoUser.Checked)
            {
                user_enabled2 = true;
            }

            // Elastic spectra use damping and hide q, b and I. Design spectra show those three
            // instead.
            lblDamp.Enabled = edtDamp.Enabled = damp_enabled;
            if (damp_enabled)
            {
                lblQ.Hide(); edtQ.Hide();
                lblB.Hide(); edtB.Hide();
                lblI.Hide(); cmbI.Hide();
            }
            else
            {
                lblQ.Show(); edtQ.Show();
                lblB.Show(); edtB.Show();
                lblI.Show(); cmbI.Show();
            }

            //----------------------------------------
            // Parameters Enable or Disable
            //----------------------------------------
            if (user_enabled || user_enabled2)
            {
                def_param_enabled = false;
            }

            // In user mode the soil factor is editable only for horizontal spectra. Vertical
            // spectra keep it read-only, and it is forced to 1.0 at the end of this method.
            edtSF.ReadOnly = (!user_enabled && !user_enabled2) ? true : vert_enabled;
            edtTb.ReadOnly = !user_enabled && !user_enabled2;
            edtTc.ReadOnly = !user_enabled && !user_enabled2;
            edtTd.ReadOnly = !user_enabled && !user_enabled2;

            // In user mode no values are written, so the boxes keep their last values and those
            // become the starting point for editing.
            if (def_param_enabled)
            {
                // Vertical defaults do not depend on the ground type or on Type1 versus Type2, and
                // they leave the soil factor to the assignment at the end of this method.
                if (vert_enabled)
                {
                    //----------------------------------
                    // Vertical Spectrum
                    //----------------------------------
                    edtTb.SetValue(0.05);
                    edtTc.SetValue(0.15);
                    edtTd.SetValue(1.0);
                }
                else
                {
                    if (rdoType1.Checked)
                    {
                        //----------------------------------
                        // Horizontal User - Type1
                        //----------------------------------
                        switch (gtype)
                        {
                            case 0: // A-type
                                edtSF.SetValue(1.0);
                                edtTb.SetValue(0.15);
                                edtTc.SetValue(0.4);
                                edtTd.SetValue(2.0);
                                break;
                            case 1:
                                edtSF.SetValue(1.2);
                                edtTb.SetValue(0.15);
                                edtTc.SetValue(0.5);
                                edtTd.SetValue(2.0);
                                break;
                            case 2:
                                edtSF.SetValue(1.15);
                                edtTb.SetValue(0.2);
                                edtTc.SetValue(0.6);
                                edtTd.SetValue(2.0);
                                break;
                            case 3:
                                edtSF.SetValue(1.35);
                                edtTb.SetValue(0.2);
                                edtTc.SetValue(0.8);
                                edtTd.SetValue(2.0);
                                break;
                            case 4:
                                edtSF.SetValue(1.4);
                                edtTb.SetValue(0.15);
                                edtTc.SetValue(0.5);
                                edtTd.SetValue(2.0);
                                break;
                        }
                    }
                    else if (rdoType2.Checked)
                    {
                        //----------------------------------
                        // Horizontal User - Type2
                        //----------------------------------
                        switch (gtype)
                        {
                            case 0:
                                edtSF.SetValue(1.0);
                                edtTb.SetValue(0.05);
                                edtTc.SetValue(0.25);
                                edtTd.SetValue(1.2);
                                break;
                            case 1:
                                edtSF.SetValue(1.35);
                                edtTb.SetValue(0.05);
                                edtTc.SetValue(0.25);
                                edtTd.SetValue(1.2);
                                break;
                            case 2:
                                edtSF.SetValue(1.5);
                                edtTb.SetValue(0.1);
                                edtTc.SetValue(0.25);
                                edtTd.SetValue(1.2);
                                break;
                            case 3:
                                edtSF.SetValue(1.8);
                                edtTb.SetValue(0.1);
                                edtTc.SetValue(0.3);
                                edtTd.SetValue(1.2);
                                break;
                            case 4:
                                edtSF.SetValue(1.6);
                                edtTb.SetValue(0.05);
                                edtTc.SetValue(0.25);
                                edtTd.SetValue(1.2);
                                break;
                        }
                    }
                }
            }
            // Runs in every mode, including user mode, so a vertical spectrum uses S = 1.0 even if
            // the box held an edited value.
            if (vert_enabled) edtSF.SetValue(1.0);
        }
        /// <summary>
        /// Items are filled before selecting indices, and defaults are selected before the handlers
        /// are attached, so these assignments do not each run CtrlManager. The explicit call at the
        /// end then sets the initial state once.
        /// </summary>
        void OnLoadForm(object sender, System.EventArgs e)
		{
            InitCtrls();

            cmbSType.SelectedIndex = 0;
            cmbGType.SelectedIndex = 1;
            cmbI.SelectedIndex = 1;

            cmbSType.SelectedIndexChanged += new System.EventHandler(this.OnSelChangedSTypeCombo);
            cmbGType.SelectedIndexChanged += new System.EventHandler(this.OnSelChangedGTypeCombo);
            rdoType1.CheckedChanged += new System.EventHandler(this.OnChangeParamType);
            rdoType2.CheckedChanged += new System.EventHandler(this.OnChangeParamType);
            rdoUser.CheckedChanged += new System.EventHandler(this.OnChangeParamType);

            CtrlManager();
		}

        /// <summary>
        /// All three change handlers simply rerun CtrlManager, so any selection change re-derives
        /// the whole panel state.
        /// </summary>
        void OnChangeParamType(object sender, System.EventArgs e)
        {
            CtrlManager();
        }

        void OnSelChangedGTypeCombo(object sender, System.EventArgs e)
        {
            CtrlManager();
        }

        void OnSelChangedSTypeCombo(object sender, System.EventArgs e)
        {
            CtrlManager();
        }
	}
}
