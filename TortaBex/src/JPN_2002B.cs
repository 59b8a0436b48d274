/*
 * Collects an earthquake level, soil class, zone and damping ratio, and turns them into a response
 * spectrum of period and acceleration pairs. MakeSpectrumData reads the edit boxes and gets the
 * curve from GetSpectrumValue: corner periods, plateau values and exponents chosen by the checked
 * level and soil buttons, with values rescaled through the connected document's gravity and length
 * unit. It then samples 101 periods from zero to the maximum period into the caller's lists and
 * builds a description string. Zone buttons write Cz into a read-only box that MakeSpectrumData
 * later reads. Labels are refreshed from TM whenever a language change is pushed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using gdbAdapter;

using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// Implements ObserverLanguage so TM can push language changes through LangUpdate while the
    /// control is attached.
    /// </summary>
    public class JPN_2002B : UserControl, ObserverLanguage
    {
        private IContainer components;
        private GroupBox grpEarth;
        private RadioButton rdoLevel3;
        private RadioButton rdoLevel2;
        private RadioButton rdoLevel1;
        private GroupBox grpSoil;
        private RadioButton rdoIII;
        private RadioButton rdoII;
        private RadioButton rdoI;
        private GroupBox grpSeis;
        private Label lblCz;
        /// <summary>
        /// Read-only here; OnChangeZone fills it and MakeSpectrumData multiplies every ordinate by
        /// its value.
        /// </summary>
        private UnitText edtCz;
        private RadioButton rdoC;
        private RadioButton rdoB;
        private RadioButton rdoA;
        private Label lblDamp;
        private UnitText edtDamp;
        private Label lblMaxPeriod;
        /// <summary>
        /// Must be positive, or MakeSpectrumData rejects the input.
        /// </summary>
        private UnitText edtMaxPeriod;

        public JPN_2002B()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer's default texts on
            // controls that must already exist.
            ApplyLanguage();
        }

        protected void ApplyLanguage()
        {
            grpEarth.Text   = TM._LS( "Earthquake Input Method", "IDS_DYNA_SPECTRUM_JPN_2002B_EARTHINPUT");
            lblDamp.Text    = TM._LS( "Damping Ratio", "IDS_DYNA_SPECTRUM_DAMP");

            rdoLevel3.Text  = TM._LS( "Level 3 (Type II)", "IDS_DYNA_SPECTRUM_JPN_2002B_LVL3");
            rdoLevel2.Text  = TM._LS( "Level 2 (Type I)", "IDS_DYNA_SPECTRUM_JPN_2002B_LVL2");
            rdoLevel1.Text  = TM._LS( "Level 1", "IDS_DYNA_SPECTRUM_JPN_2002B_LVL1");
            grpSoil.Text    = TM._LS( "Soil Class", "IDS_DYNA_SPECTRUM_JPN_SOIL");
            grpSeis.Text    = TM._LS( "Seismic Zone Factor (Z)", "IDS_DYNA_SPECTRUM_JPN_SEIS");
            lblCz.Text      = TM._LS( "Modification Factor (Cz)", "IDS_DYNA_SPECTRUM_JPN_2002B_CZ");

            lblMaxPeriod.Text = TM._LS( "IDS_DYNA_SPECTRUM_MAXPERIOD");
        }

        /// <summary>
        /// Runs from the Load handler and marks all three edit boxes as unitless.
        /// </summary>
        private void InitCtrls()
        {
            edtCz.SetUnitType( D_UNITSYS._NONE);
            edtDamp.SetUnitType( D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType( D_UNITSYS._NONE);
        }

        private bool SetValue()
        {
            return true;
        }

        /// <summary>
        /// Clears both lists and sets funcName before validating, so on a false return (maximum
        /// period not positive) the lists are empty; true otherwise.
        /// </summary>
        public bool MakeSpectrumData( ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            funcName            = "JP-Bridge02";
            SetValue();

            period.Clear();
            accel.Clear();

            //
            // 지역지도계수
            //
            double dCz          = edtCz.GetValue();

            double dmCoef       = edtDamp.GetValue();
            // Damping correction, equal to 1.0 at the default ratio: 1.5 / (40 × 0.05 + 1) + 0.5 =
            // 0.5 + 0.5; at 0.02 it is 1.5 / 1.8 + 0.5 ≈ 1.33.
            double dDampCoef    = 1.5 / ( 40 * dmCoef + 1.0) + 0.5;

            //
            // 고유주기
            //
            double dStartPeriod = 0;
            double dEndPeriod   = edtMaxPeriod.GetValue();

            // A zero or negative period would give a zero or negative step, so the user is told
            // and nothing is produced.
            if( dEndPeriod <= 0)
            {
                MessageBox.Show( string.Format( "{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }

            int nDelta          = 100;

            // The step between samples; the loop below runs 0..100, giving 101 samples. For a
            // maximum of 10 s the step is 0.1 and the tolerance below is 0.001.
            double dTerm        = ( dEndPeriod - dStartPeriod) / nDelta;
            double dPrevTerm    = dTerm / nDelta;

            // Combined factor applied to every ordinate written to accel.
            double dSf          = dCz * dDampCoef;

            double t1           = 0.0;
            double t2           = 0.0;
            double t3           = 0.0;
            double sm           = 0.0;
            double s1           = 0.0;
            double s2           = 0.0;
            double s3           = 0.0;
            double e1           = 0.0;
            double e2           = 0.0;

            // Fills the curve parameters for the checked level and soil; anything not checked
            // leaves them at zero.
            GetSpectrumValue( ref t1, ref t2, ref t3, ref sm, ref s1, ref s2, ref s3, ref e1, ref e2);

            for( int i = 0; i <= nDelta; ++i)
            {
                //
                // 스펙트럼값
                //
                double dPeriod          = dStartPeriod + dTerm * i;
                double dDepAccel        = 0.0;

                // Four branches: constant sm, rising curve, plateau s2, and decaying tail. When t1
                // and t2 are zero, as for Level 2 soil I, the plateau starts at period 0.
                if( dPeriod >= 0 && dPeriod < t1)
                {
                    dDepAccel           = sm;
                }
                else if( dPeriod >= t1 && dPeriod < t2)
                {
                    // The rising curve is kept no lower than sm. For Level 1 soil I, 431 ×
                    // 0.05^(1/3) ≈ 158.8, so 160 is used at 0.05 s.
                    dDepAccel           = Math.Max( sm, s1 * Math.Pow( dPeriod, e1));
                }
                else if( dPeriod >= t2 && dPeriod < t3)
                {
                    dDepAccel           = s2;
                }
                else
                {
                    dDepAccel           = s3 / Math.Pow( dPeriod, e2);
                }

                //
                // 데이터 추가
                //
                if( ( dPeriod > t1 + dPrevTerm) && 
                    ( dPeriod < t1 + dTerm - dPrevTerm))
                {
                    period.Add( t1);
                    accel.Add( sm * dSf);
                }

                if( ( dPeriod > t2 + dPrevTerm) && 
                    ( dPeriod < t2 + dTerm - dPrevTerm))
                {
                    period.Add( t2);
                    accel.Add( s2 * dSf);
                }

                if( ( dPeriod > t3 + dPrevTerm) && 
                    ( dPeriod < t3 + dTerm - dPrevTerm))
                {
                    period.Add( t3);
                    // The point at t3 takes the plateau value s2, the level reached from the left.
                    accel.Add( s2 * dSf);
                }

                period.Add( dPeriod);
                accel.Add( dDepAccel * dSf);
            }

            // Description parts use the checked buttons' current, possibly translated, texts and
            // stay empty if none is checked.
            string strMethod    = string.Empty;

            if( rdoLevel1.Checked == true)
            {
                strMethod       = rdoLevel1.Text;
            }
            else if( rdoLevel2.Checked == true)
            {
                strMethod       = rdoLevel2.Text;
            }
            else if( rdoLevel3.Checked == true)
            {
                strMethod       = rdoLevel3.Text;
            }

            string strZone      = string.Empty;

            if( rdoA.Checked == true)
            {
                strZone         = rdoA.Text;
            }
            else if( rdoB.Checked == true)
            {
                strZone         = rdoB.Text;
            }
            else if( rdoC.Checked == true)
            {
                strZone         = rdoC.Text;
            }

            string strSoil      = string.Empty;

            if( rdoI.Checked == true)
            {
                strSoil         = rdoI.Text;
            }
            else if( rdoII.Checked == true)
            {
                strSoil         = rdoII.Text;
            }
            else if( rdoIII.Checked == true)
            {
                strSoil         = rdoIII.Text;
            }

            // Damping is printed with two decimals, e.g. 0.05 gives "Damp=0.05".
            funcDesc            = string.Format( "Method={0}, Zone={1}, Soil={2}, Damp={3:0.00}", strMethod, strZone, strSoil, dmCoef);

            return true;
        }

        /// <summary>
        /// Picks the table row by level, then soil. The exponents are set per level even when no
        /// soil is checked, and only sm, s1, s2 and s3 are then rescaled.
        /// </summary>
        private void GetSpectrumValue(       ref double t1, ref double t2, ref double t3,
                                       ref double sm, ref double s1, ref double s2, ref double s3,
                                           ref double e1, ref double e2)
        {
            if( rdoLevel1.Checked == true)
            {
                if( rdoI.Checked == true)
                {
                    t1              = 0.05;
                    t2              = 0.1;
                    t3              = 1.1;

                    sm              = 160;
                    s1              = 431;
                    s2              = 200;
                    s3              = 220;
                }
                else if( rdoII.Checked == true)
                {
                    t1              = 0.1;
                    t2              = 0.2;
                    t3              = 1.3;

                    sm              = 200;
                    s1              = 427;
                    s2              = 250;
                    s3              = 325;
                }
                else if( rdoIII.Checked == true)
                {
                    t1              = 0.17;
                    t2              = 0.34;
                    t3              = 1.5;

                    sm              = 240;
                    s1              = 430;
                    s2              = 300;
                    s3              = 450;
                }

                e1                  = 1.0 / 3.0;
                e2                  = 1;
            }
            else if( rdoLevel2.Checked == true)
            {
                if( rdoI.Checked == true)
                {
                    t1              = 0;
                    t2              = 0;
                    t3              = 1.4;

                    sm              = 0;
                    s1              = 0;
                    s2              = 700;
                    s3              = 980;
                }
                else if( rdoII.Checked == true)
                {
                    t1              = 0.1;
                    t2              = 0.18;
                    t3              = 1.6;

                    sm              = 700;
                    s1              = 1505;
                    s2              = 850;
                    s3              = 1360;
                }
                else if( rdoIII.Checked == true)
                {
                    t1              = 0.1;
                    t2              = 0.29;
                    t3              = 2.0;

                    sm              = 700;
                    s1              = 1511;
                    s2              = 1000;
                    s3              = 2000;
                }

                e1                  = 1.0 / 3.0;
                e2                  = 1;
            }
            else if( rdoLevel3.Checked == true)
            {
                if( rdoI.Checked == true)
                {
                    // Level 3 has no constant start, so the curve rises from zero. Here 4463 ×
                    // 0.3^(2/3) ≈ 2000 meets s2 at t2.
                    t1              = 0;
                    t2              = 0.3;
                    t3              = 0.7;

                    sm              = 0;
                    s1              = 4463;
                    s2              = 2000;
                    s3              = 1104;
                }
                else if( rdoII.Checked == true)
                {
                    t1              = 0;
                    t2              = 0.4;
                    t3              = 1.2;

                    sm              = 0;
                    s1              = 3224;
                    s2              = 1750;
                    s3              = 2371;
                }
                else if( rdoIII.Checked == true)
                {
                    t1              = 0;
                    t2              = 0.5;
                    t3              = 1.5;

                    sm              = 0;
                    s1              = 2381;
                    s2              = 1500;
                    s3              = 2948;
                }

                e1                  = 2.0 / 3.0;
                e2                  = 5.0 / 3.0;
            }

            //
            // 구한 단위로 변환
            //
            DBAdapter doc1          = DBAdapter.GetDocPoint();

            // Without a database connection the raw table values are returned unscaled.
            if( doc1.isConnectDB() == false)
                return;

            T_INIP_CS inip          = new T_INIP_CS();

            doc1.mainAdapter.GetInip( inip);

            D_UNIT_INDEX Bunit      = new D_UNIT_INDEX( true);
            doc1.mainAdapter.GetUnitIndexCurrent( ref Bunit);

            // Gravity expressed in the current base length unit; an unrecognised unit leaves it at
            // zero.
            double dAccelFactor     = 0;

            if( Bunit.nBase_Length == D_UNITSYS_LENGTH._INDEX_MM)
            {
                dAccelFactor        = inip.dGravity * D_UNITSYS_LENGTH._FACTOR_MM;
            }
            else if( Bunit.nBase_Length == D_UNITSYS_LENGTH._INDEX_CM)
            {
                dAccelFactor        = inip.dGravity * D_UNITSYS_LENGTH._FACTOR_CM;
            }
            else if( Bunit.nBase_Length == D_UNITSYS_LENGTH._INDEX_M)
            {
                dAccelFactor        = inip.dGravity * D_UNITSYS_LENGTH._FACTOR_M;
            }
            else if( Bunit.nBase_Length == D_UNITSYS_LENGTH._INDEX_IN)
            {
                dAccelFactor        = inip.dGravity * D_UNITSYS_LENGTH._FACTOR_IN;
            }
            else if( Bunit.nBase_Length == D_UNITSYS_LENGTH._INDEX_FT)
            {
                dAccelFactor        = inip.dGravity * D_UNITSYS_LENGTH._FACTOR_FT;
            }

            // Falls back to 1 so the division below never divides by zero.
            if( dAccelFactor == 0)
            {
                dAccelFactor        = 1;
            }

            // Multiplies each table value by 0.01 and divides it by the gravity factor; periods
            // and exponents are untouched.
            sm                      *= ( 0.01 / dAccelFactor);
            s1                      *= ( 0.01 / dAccelFactor);
            s2                      *= ( 0.01 / dAccelFactor);
            s3                      *= ( 0.01 / dAccelFactor);
        }

        #region Control Event

        private void OnLoadForm( object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Fires for both the button being unchecked and the one being checked, and each call
        /// recomputes from whichever is checked: A 1.0, B 0.85, C 0.70, or 0 if none is checked.
        /// </summary>
        private void OnChangeZone( object sender, EventArgs e)
        {
            double dReult       = 0;

            if( rdoA.Checked == true)
                dReult          = 1.0;
            else if( rdoB.Checked == true)
                dReult          = 0.85;
            else if( rdoC.Checked == true)
                dReult          = 0.70;

            edtCz.SetValue( dReult);
        }
        #endregion
        #region OBSERVER
        /// <summary>
        /// Attaching on handle creation and detaching on destruction ties the TM subscription to
        /// the window handle, so a recreated handle attaches again.
        /// </summary>
        protected override void OnHandleCreated( EventArgs e)
        {
            TM.INSTANCE.LangAttach( this);
            base.OnHandleCreated( e);
        }

        protected override void OnHandleDestroyed( EventArgs e)
        {
            TM.INSTANCE.LangDetach( this);
            base.OnHandleDestroyed( e);
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through ObserverLanguage.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
        #endregion

        /// <summary>
        /// The components container owns the three UnitText boxes created with it, so disposing it
        /// releases them.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            if( disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpEarth = new System.Windows.Forms.GroupBox();
            this.rdoLevel3 = new System.Windows.Forms.RadioButton();
            this.rdoLevel2 = new System.Windows.Forms.RadioButton();
            this.rdoLevel1 = new System.Windows.Forms.RadioButton();
            this.grpSoil = new System.Windows.Forms.GroupBox();
            this.rdoIII = new System.Windows.Forms.RadioButton();
            this.rdoII = new System.Windows.Forms.RadioButton();
            this.rdoI = new System.Windows.Forms.RadioButton();
            this.grpSeis = new System.Windows.Forms.GroupBox();
            this.lblCz = new System.Windows.Forms.Label();
            this.edtCz = new GTS2D_adp.UnitText(this.components);
            this.rdoC = new System.Windows.Forms.RadioButton();
            this.rdoB = new System.Windows.Forms.RadioButton();
            this.rdoA = new System.Windows.Forms.RadioButton();
            this.lblDamp = new System.Windows.Forms.Label();
            this.edtDamp = new GTS2D_adp.UnitText(this.components);
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.grpEarth.SuspendLayout();
            this.grpSoil.SuspendLayout();
            this.grpSeis.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEarth
            // 
            this.grpEarth.Controls.Add(this.rdoLevel3);
            this.grpEarth.Controls.Add(this.rdoLevel2);
            this.grpEarth.Controls.Add(this.rdoLevel1);
            this.grpEarth.Location = new System.Drawing.Point(5, 3);
            this.grpEarth.Name = "grpEarth";
            this.grpEarth.Size = new System.Drawing.Size(279, 90);
            this.grpEarth.TabIndex = 0;
            this.grpEarth.TabStop = false;
            this.grpEarth.Text = "Earthquake Input Method";
            // 
            // rdoLevel3
            // 
            this.rdoLevel3.AutoSize = true;
            this.rdoLevel3.Location = new System.Drawing.Point(41, 66);
            this.rdoLevel3.Name = "rdoLevel3";
            this.rdoLevel3.Size = new System.Drawing.Size(116, 16);
            this.rdoLevel3.TabIndex = 2;
            this.rdoLevel3.Text = "Level 3 (Type II)";
            this.rdoLevel3.UseVisualStyleBackColor = true;
            // 
            // rdoLevel2
            // 
            this.rdoLevel2.AutoSize = true;
            this.rdoLevel2.Location = new System.Drawing.Point(41, 43);
            this.rdoLevel2.Name = "rdoLevel2";
            this.rdoLevel2.Size = new System.Drawing.Size(113, 16);
            this.rdoLevel2.TabIndex = 1;
            this.rdoLevel2.Text = "Level 2 (Type I)";
            this.rdoLevel2.UseVisualStyleBackColor = true;
            // 
            // rdoLevel1
            // 
            this.rdoLevel1.AutoSize = true;
            this.rdoLevel1.Checked = true;
            this.rdoLevel1.Location = new System.Drawing.Point(41, 21);
            this.rdoLevel1.Name = "rdoLevel1";
            this.rdoLevel1.Size = new System.Drawing.Size(63, 16);
            this.rdoLevel1.TabIndex = 0;
            this.rdoLevel1.TabStop = true;
            this.rdoLevel1.Text = "Level 1";
            this.rdoLevel1.UseVisualStyleBackColor = true;
            // 
            // grpSoil
            // 
            this.grpSoil.Controls.Add(this.rdoIII);
            this.grpSoil.Controls.Add(this.rdoII);
            this.grpSoil.Controls.Add(this.rdoI);
            this.grpSoil.Location = new System.Drawing.Point(5, 176);
            this.grpSoil.Name = "grpSoil";
            this.grpSoil.Size = new System.Drawing.Size(279, 45);
            this.grpSoil.TabIndex = 3;
            this.grpSoil.TabStop = false;
            this.grpSoil.Text = "Soil Class";
            // 
            // rdoIII
            // 
            this.rdoIII.AutoSize = true;
            this.rdoIII.Location = new System.Drawing.Point(191, 21);
            this.rdoIII.Name = "rdoIII";
            this.rdoIII.Size = new System.Drawing.Size(32, 16);
            this.rdoIII.TabIndex = 2;
            this.rdoIII.Text = "III";
            this.rdoIII.UseVisualStyleBackColor = true;
            // 
            // rdoII
            // 
            this.rdoII.AutoSize = true;
            this.rdoII.Location = new System.Drawing.Point(107, 21);
            this.rdoII.Name = "rdoII";
            this.rdoII.Size = new System.Drawing.Size(29, 16);
            this.rdoII.TabIndex = 1;
            this.rdoII.Text = "II";
            this.rdoII.UseVisualStyleBackColor = true;
            // 
            // rdoI
            // 
            this.rdoI.AutoSize = true;
            this.rdoI.Checked = true;
            this.rdoI.Location = new System.Drawing.Point(26, 21);
            this.rdoI.Name = "rdoI";
            this.rdoI.Size = new System.Drawing.Size(26, 16);
            this.rdoI.TabIndex = 0;
            this.rdoI.TabStop = true;
            this.rdoI.Text = "I";
            this.rdoI.UseVisualStyleBackColor = true;
            // 
            // grpSeis
            // 
            this.grpSeis.Controls.Add(this.lblCz);
            this.grpSeis.Controls.Add(this.edtCz);
            this.grpSeis.Controls.Add(this.rdoC);
            this.grpSeis.Controls.Add(this.rdoB);
            this.grpSeis.Controls.Add(this.rdoA);
            this.grpSeis.Location = new System.Drawing.Point(5, 99);
            this.grpSeis.Name = "grpSeis";
            this.grpSeis.Size = new System.Drawing.Size(279, 71);
            this.grpSeis.TabIndex = 2;
            this.grpSeis.TabStop = false;
            this.grpSeis.Text = "Seismic Zone Factor (Z)";
            // 
            // lblCz
            // 
            this.lblCz.AutoSize = true;
            this.lblCz.Location = new System.Drawing.Point(24, 46);
            this.lblCz.Name = "lblCz";
            this.lblCz.Size = new System.Drawing.Size(142, 12);
            this.lblCz.TabIndex = 4;
            this.lblCz.Text = "Modification Factor (Cz)";
            // 
            // edtCz
            // 
            this.edtCz.Location = new System.Drawing.Point(173, 41);
            this.edtCz.Name = "edtCz";
            this.edtCz.ReadOnly = true;
            this.edtCz.Size = new System.Drawing.Size(100, 21);
            this.edtCz.TabIndex = 3;
            this.edtCz.Text = "1";
            this.edtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtCz.TransValue = false;
            this.edtCz.UnitType = 0;
            this.edtCz.UnitValue = 1D;
            this.edtCz.valueTypeDouble = true;
            // 
            // rdoC
            // 
            this.rdoC.AutoSize = true;
            this.rdoC.Location = new System.Drawing.Point(191, 20);
            this.rdoC.Name = "rdoC";
            this.rdoC.Size = new System.Drawing.Size(32, 16);
            this.rdoC.TabIndex = 2;
            this.rdoC.Text = "C";
            this.rdoC.UseVisualStyleBackColor = true;
            this.rdoC.CheckedChanged += new System.EventHandler(this.OnChangeZone);
            // 
            // rdoB
            // 
            this.rdoB.AutoSize = true;
            this.rdoB.Location = new System.Drawing.Point(107, 20);
            this.rdoB.Name = "rdoB";
            this.rdoB.Size = new System.Drawing.Size(31, 16);
            this.rdoB.TabIndex = 1;
            this.rdoB.Text = "B";
            this.rdoB.UseVisualStyleBackColor = true;
            this.rdoB.CheckedChanged += new System.EventHandler(this.OnChangeZone);
            // 
            // rdoA
            // 
            this.rdoA.AutoSize = true;
            this.rdoA.Checked = true;
            this.rdoA.Location = new System.Drawing.Point(26, 20);
            this.rdoA.Name = "rdoA";
            this.rdoA.Size = new System.Drawing.Size(31, 16);
            this.rdoA.TabIndex = 0;
            this.rdoA.TabStop = true;
            this.rdoA.Text = "A";
            this.rdoA.UseVisualStyleBackColor = true;
            this.rdoA.CheckedChanged += new System.EventHandler(this.OnChangeZone);
            // 
            // lblDamp
            // 
            this.lblDamp.AutoSize = true;
            this.lblDamp.Location = new System.Drawing.Point(8, 231);
            this.lblDamp.Name = "lblDamp";
            this.lblDamp.Size = new System.Drawing.Size(87, 12);
            this.lblDamp.TabIndex = 4;
            this.lblDamp.Text = "Damping Ratio";
            // 
            // edtDamp
            // 
            this.edtDamp.Location = new System.Drawing.Point(184, 227);
            this.edtDamp.Name = "edtDamp";
            this.edtDamp.Size = new System.Drawing.Size(100, 21);
            this.edtDamp.TabIndex = 5;
            this.edtDamp.Text = "0.05";
            this.edtDamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDamp.TransValue = false;
            this.edtDamp.UnitType = 0;
            this.edtDamp.UnitValue = 0.05D;
            this.edtDamp.valueTypeDouble = true;
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(8, 260);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 14;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(184, 254);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            this.edtMaxPeriod.TabIndex = 15;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = 0;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // JPN_2002B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblDamp);
            this.Controls.Add(this.edtDamp);
            this.Controls.Add(this.grpSoil);
            this.Controls.Add(this.grpSeis);
            this.Controls.Add(this.grpEarth);
            this.Name = "JPN_2002B";
            this.Size = new System.Drawing.Size(290, 285);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpEarth.ResumeLayout(false);
            this.grpEarth.PerformLayout();
            this.grpSoil.ResumeLayout(false);
            this.grpSoil.PerformLayout();
            this.grpSeis.ResumeLayout(false);
            this.grpSeis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
