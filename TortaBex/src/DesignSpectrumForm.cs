/*
 * Runs a modal dialog where the user picks a design-spectrum code from a combo box and fills in
 * that code's input page, which sits inside a panel. When the user confirms, the page builds a
 * spectrum function name, a description and period/acceleration lists, which callers read back
 * through the read-only properties. When the form loads, InitCtrls asks the connected database for
 * the available spectra, fills the combo, creates one page per returned key, picks a default code
 * from the nation code and calls ShowPage. ShowPage hides every created page, shows the one
 * matching the combo's current key and resizes the form around it. A flag stops the combo's change
 * event from running ShowPage while the items are still being added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    /// <summary>
    /// Holds one lazily created page per supported spectrum code and swaps which page is visible.
    /// The chosen page produces the result data when OK is pressed.
    /// </summary>
    public class DesignSpectrumForm : SFormBase
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it before the base form
        /// disposes the rest.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each item pairs a uint key, which is the D_SPDB value, with a display string. ShowPage
        /// and OnOK both read the selection back through GetCurSelKey.
        /// </summary>
        private MLib.MComboBoxStrNData cmbSpectrum;
        private System.Windows.Forms.Label lblSpectrum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Spectrum code currently selected. InitCtrls sets it to a nation default, and ShowPage
        /// and OnOK then overwrite it from the combo's current key.
        /// </summary>
        private D_SPDB _dbID;
        /// <summary>
        /// Callers can read the chosen code after the dialog closes. A value set before the form
        /// loads is replaced in InitCtrls, so it does not act as an initial selection.
        /// </summary>
        public D_SPDB DBID
        {
            get { return _dbID; }
            set { _dbID = value; }
        }

        // 리턴 데이터
        private string _funcName = string.Empty;
        /// <summary>
        /// Empty string until a page's MakeSpectrumData succeeds in OnOK; after Cancel it keeps
        /// whatever it held before.
        /// </summary>
        public string FuncName
        {
            get { return _funcName; }
        }
        /// <summary>
        /// Description text written by the selected page alongside the name; empty string until a
        /// successful OK.
        /// </summary>
        private string _funcDesc = string.Empty;
        public string FuncDesc
        {
            get { return _funcDesc; }
        }
        /// <summary>
        /// Passed by ref to MakeSpectrumData, so the page may fill this list or replace it with a
        /// new instance. The aPeriod property returns whatever instance the field holds afterwards.
        /// </summary>
        private List<double>
            _period = new List<double>();
        /// <summary>
        /// Returns the live list object, not a copy; changes made by the caller show up in the
        /// form's field.
        /// </summary>
        public List<double>
            aPeriod
        {
            get { return _period; }
        }
        /// <summary>
        /// Acceleration values written by the same MakeSpectrumData call that fills _period, also
        /// passed by ref.
        /// </summary>
        private List<double>
            _accel = new List<double>();
        public List<double>
            aAccel
        {
            get { return _accel; }
        }

        // Page Instance
        private KOR_1992A _KOR_1992A;
        /// <summary>
        /// Page fields stay null until CreateDesignSpectrumPage sees their key in the database
        /// list. ShowPage and OnOK guard with null checks for pages that were never created.
        /// </summary>
        private KOR_2000A _KOR_2000A;
        private KOR_BRDG _KOR_BRDG;

        private KBC_2005 _KBC_2005;
        private KBC_2009 _KBC_2009;

        private CHN_GB50011 _CHN_GB50011;
        private CHN_JTJ0489 _CHN_JTJ0489;
        private CHN_GBJ11 _CHN_GBJ11;
        private CHN_DGJ08 _CHN_DGJ08;

        private CHN_GB_2006 _CHN_GB_2006;
        private CHN_JTG_2008 _CHN_JTG_2008;

        private JPN_2000 _JPN_2000;
        private JPN_2002B _JPN_2002B;

        private EC8_1996D _EC8_1996D;
        private EC8_1996E _EC8_1996E;
        private EC8_2004 _EC8_2004;

        private TWN_1989BH _TWN_1989BH;
        private TWN_1989BV _TWN_1989BV;
        private TWN_2006 _TWN_2006;

        private IBC_2000 _IBC_2000;

        private UBC_8894 _UBC_8894;
        private UBC_1997 _UBC_1997;

        private NBC_1995 _NBC_1995;

        /// <summary>
        /// Pages for the two KDS codes follow the same create, add, show and MakeSpectrumData
        /// pattern as the others.
        /// </summary>
        private KDS_2018 _KDS_2018;
        private KDS_2019 _KDS_2019;

        /// <summary>
        /// Starts false by default, so SelectedIndexChanged events raised before InitCtrls finishes
        /// filling the combo are ignored.
        /// </summary>
        private bool _isAllowSelChangeCombo; // combobox sel change

        /// <summary>
        /// Page size before the form margins are added in ShowPage; the initial value only matters
        /// until a page is shown.
        /// </summary>
        Size _sz = new System.Drawing.Size(313, 301);

        /// <summary>
        /// Builds the controls and swaps designer texts for localized strings. Combo items and
        /// pages are created later, in the Load handler.
        /// </summary>
        public DesignSpectrumForm()
        {
            InitializeComponent();

            ApplyLanguage();
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly; the base class then disposes
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignSpectrumForm));
            this.cmbSpectrum = new MLib.MComboBoxStrNData(this.components);
            this.lblSpectrum = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbSpectrum
            //
            this.cmbSpectrum.DisplayMember = "strValue";
            this.cmbSpectrum.DropDownHeight = 400;
            this.cmbSpectrum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpectrum.FormattingEnabled = true;
            this.cmbSpectrum.IntegralHeight = false;
            this.cmbSpectrum.IsMeasuring = true;
            this.cmbSpectrum.Location = new System.Drawing.Point(117, 12);
            this.cmbSpectrum.Name = "cmbSpectrum";
            this.cmbSpectrum.Size = new System.Drawing.Size(173, 20);
            this.cmbSpectrum.TabIndex = 3;
            this.cmbSpectrum.ValueMember = "Key";
            this.cmbSpectrum.SelectedIndexChanged += new System.EventHandler(this.OnSelchangedSpectrumCmb);
            // 
            // lblSpectrum
            // 
            this.lblSpectrum.AutoSize = true;
            this.lblSpectrum.Location = new System.Drawing.Point(9, 16);
            this.lblSpectrum.Name = "lblSpectrum";
            this.lblSpectrum.Size = new System.Drawing.Size(81, 12);
            this.lblSpectrum.TabIndex = 0;
            this.lblSpectrum.Text = "설계 스펙트럼";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(6, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(290, 186);
            this.panel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(221, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(140, 231);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // DesignSpectrumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(301, 266);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblSpectrum);
            this.Controls.Add(this.cmbSpectrum);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Name = "DesignSpectrumForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "설계 스펙트럼 생성";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Replaces the label, button and title texts with strings looked up through TM._LS by
        /// resource key. The title uses a two-argument overload that also passes the designer
        /// caption.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblSpectrum.Text = TM._LS("IDS_DYNA_RSFUNCTION_SPECTRUM");
            
            btnCancel.Text = TM._LS("IDS_CANCEL");
            btnOK.Text = TM._LS("IDS_OK");

            this.Text = TM._LS("설계 스펙트럼 생성", "IDS_DYNA_SPECTRUM_NAME");
        }

        /// <summary>
        /// Rebuilds the spectrum list from the document database and shows an initial page.
        /// ResetItem clears the combo first, so items are not duplicated if this runs again. Pages
        /// already created are reused by CreateDesignSpectrumPage rather than rebuilt.
        /// </summary>
        public override void InitCtrls()
        {
            cmbSpectrum.ResetItem();

            // Without a database connection the method returns with an empty combo, no pages are
            // created and the panel stays blank.
            DBAdapter docPt = DBAdapter.GetDocPoint();
            if (!docPt.isConnectDB())
            {
                return;
            }

            // 설계스펙트럼
            List<string>
                str = new List<string>();
            // Parallel lists: str receives display names and key receives the matching numeric
            // codes, paired by index.
            List<uint>
                key = new List<uint>();

            // The returned count drives the loop below, which indexes both lists up to it. A count
            // of zero or less ends setup with nothing selected and no page shown.
            int arraySize = docPt.dynaAdapter.GetDesignSpectrumList(str, key);
            if (arraySize < 1) { return; }

            // Blocks ShowPage from running through the change handler until every page exists;
            // otherwise ShowPage could reach a page field that is still null.
            _isAllowSelChangeCombo = false;

            // Layout is suspended on both the panel and the form while many pages are added, and
            // resumed once after the loop.
            panel1.SuspendLayout();  // 패널 내 자식요소 성능을 위해
            this.SuspendLayout();

            for (int i = 0; i < arraySize; ++i)
            {
                cmbSpectrum.AddItem( key[i], str[i] );
                
                // The key goes uint to int to D_SPDB. A key with no matching case in
                // CreateDesignSpectrumPage gets a combo item but no page.
                CreateDesignSpectrumPage( (D_SPDB)(int)key[i] );
            }

            panel1.ResumeLayout(false);  // 패널 내 자식요소 성능을 위해
            panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            // From here on, selection changes in the combo switch the visible page.
            _isAllowSelChangeCombo = true;  // 체인지 이벤트 처리를 허용한다.

            // 초기값을 설정해준다.
            EN_NATION_CODE enNat = DBAdapter.GetNationCode();
            // Picks the default code by nation: _CH selects CHN_GB50011, _JP selects JPN_2000, _KR
            // selects EC8_1996D and any other nation selects KBC_2005.
            if( enNat == EN_NATION_CODE._CH )
            {
                DBID = D_SPDB.CHN_GB50011;
            }
            else if( enNat == EN_NATION_CODE._JP )
            {
                DBID = D_SPDB.JPN_2000;
            }
            else if( enNat == EN_NATION_CODE._KR )
            {
                DBID = D_SPDB.EC8_1996D;
            }
            else
            {
                DBID = D_SPDB.KBC_2005;
            }
            // Moves the combo to the default key. Because the change flag is now true, a resulting
            // SelectedIndexChanged would also call ShowPage.
            cmbSpectrum.SetCurrentSelByKey((uint)DBID);

            // ShowPage reads the key back from the combo, so DBID ends up as whatever the combo
            // actually selected.
            ShowPage();
        }

        /// <summary>
        /// Creates the page for the given code on first request and reuses it afterwards, then adds
        /// it to panel1. Each case pairs one D_SPDB value with its own field, and codes without a
        /// case are ignored.
        /// </summary>
        private void CreateDesignSpectrumPage( D_SPDB nDBID )
        {
            switch (nDBID)
            {
                case D_SPDB.KOR_1992A:
                    if (_KOR_1992A == null)
                    {
                        _KOR_1992A = new KOR_1992A();
                    }
                    panel1.Controls.Add(_KOR_1992A);
                    break;

                case D_SPDB.KOR_2000A:
                    if (_KOR_2000A == null)
                    {
                        _KOR_2000A = new KOR_2000A();
                    }
                    panel1.Controls.Add(_KOR_2000A);
                    break;

                case D_SPDB.KOR_BRDG:
                    if (_KOR_BRDG == null)
                    {
                        _KOR_BRDG = new KOR_BRDG();
                    }
                    panel1.Controls.Add(_KOR_BRDG);
                    break;

                case D_SPDB.KBC_2005:
                    if (_KBC_2005 == null)
                    {
                        _KBC_2005 = new KBC_2005();
                    }
                    panel1.Controls.Add(_KBC_2005);
                    break;

                case D_SPDB.KBC_2009:
                    if (_KBC_2009 == null)
                    {
                        _KBC_2009 = new KBC_2009();
                    }
                    panel1.Controls.Add(_KBC_2009);
                    break;

                case D_SPDB.CHN_GB50011:
                    if (_CHN_GB50011 == null)
                    {
                        _CHN_GB50011 = new CHN_GB50011();
                    }
                    panel1.Controls.Add(_CHN_GB50011);
                    break;

                case D_SPDB.CHN_JTJ0489:
                    if (_CHN_JTJ0489 == null)
                    {
                        _CHN_JTJ0489 = new CHN_JTJ0489();
                    }
                    panel1.Controls.Add(_CHN_JTJ0489);
                    break;

                case D_SPDB.CHN_GBJ11:
                    if (_CHN_GBJ11 == null)
                    {
                        _CHN_GBJ11 = new CHN_GBJ11();
                    }
                    panel1.Controls.Add(_CHN_GBJ11);
                    break;

                case D_SPDB.CHN_DGJ08:
                    if (_CHN_DGJ08 == null)
                    {
                        _CHN_DGJ08 = new CHN_DGJ08();
                    }
                    panel1.Controls.Add(_CHN_DGJ08);
                    break;

                case D_SPDB.CHN_GB_2006:
                    if (_CHN_GB_2006 == null)
                    {
                        _CHN_GB_2006 = new CHN_GB_2006();
                    }
                    panel1.Controls.Add(_CHN_GB_2006);
                    break;

                case D_SPDB.CHN_JTG_2008:
                    if (_CHN_JTG_2008 == null)
                    {
                        _CHN_JTG_2008 = new CHN_JTG_2008();
                    }
                    panel1.Controls.Add(_CHN_JTG_2008);
                    break;

                case D_SPDB.JPN_2000:
                    if (_JPN_2000 == null)
                    {
                        _JPN_2000 = new JPN_2000();
                    }
                    panel1.Controls.Add(_JPN_2000);
                    break;

                case D_SPDB.JPN_2002B:
                    if (_JPN_2002B == null)
                    {
                        _JPN_2002B = new JPN_2002B();
                    }
                    panel1.Controls.Add(_JPN_2002B);
                    break;

                case D_SPDB.EC8_1996D:
                    if (_EC8_1996D == null)
                    {
                        _EC8_1996D = new EC8_1996D();
                    }
                    panel1.Controls.Add(_EC8_1996D);
                    break;

                case D_SPDB.EC8_1996E:
                    if (_EC8_1996E == null)
                    {
                        _EC8_1996E = new EC8_1996E();
                    }
                    panel1.Controls.Add(_EC8_1996E);
                    break;

                case D_SPDB.EC8_2004:
                    if (_EC8_2004 == null)
                    {
                        _EC8_2004 = new EC8_2004();
                    }
                    panel1.Controls.Add(_EC8_2004);
                    break;

                case D_SPDB.TWN_1989BH:
                    if (_TWN_1989BH == null)
                    {
                        _TWN_1989BH = new TWN_1989BH();
                    }
                    panel1.Controls.Add(_TWN_1989BH);
                    break;

                case D_SPDB.TWN_1989BV:
                    if (_TWN_1989BV == null)
                    {
                        _TWN_1989BV = new TWN_1989BV();
                    }
                    panel1.Controls.Add(_TWN_1989BV);
                    break;

                case D_SPDB.TWN_2006:
                    if (_TWN_2006 == null)
                    {
                        _TWN_2006 = new TWN_2006();
                    }
                    panel1.Controls.Add(_TWN_2006);
                    break;

                case D_SPDB.IBC_2000:
                    if (_IBC_2000 == null)
                    {
                        _IBC_2000 = new IBC_2000();
                    }
                    panel1.Controls.Add(_IBC_2000);
                    break;

                case D_SPDB.UBC_8894:
                    if (_UBC_8894 == null)
                    {
                        _UBC_8894 = new UBC_8894();
                    }
                    panel1.Controls.Add(_UBC_8894);
                    break;

                case D_SPDB.UBC_1997:
                    if (_UBC_1997 == null)
                    {
                        _UBC_1997 = new UBC_1997();
                    }
                    panel1.Controls.Add(_UBC_1997);
                    break;

                case D_SPDB.NBC_1995:
                    if (_NBC_1995 == null)
                    {
                        _NBC_1995 = new NBC_1995();
                    }
                    panel1.Controls.Add(_NBC_1995);
                    break;

                case D_SPDB.KDS_2018:
                    if (_KDS_2018 == null)
                    {
                        _KDS_2018 = new KDS_2018();
                    }
                    panel1.Controls.Add(_KDS_2018);
                    break;
                case D_SPDB.KDS_2019:
                    if (_KDS_2019 == null)
                    {
                        _KDS_2019 = new KDS_2019();
                    }
                    panel1.Controls.Add(_KDS_2019);
                    break;

                // Unknown codes create nothing, so ShowPage and OnOK later find no page for them.
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides every page that exists, shows the one for the combo's current key and sizes the
        /// form to that page. Only one page is visible at a time because all pages share the same
        /// panel.
        /// </summary>
        private void ShowPage()
        {
            if (_KOR_1992A != null) _KOR_1992A.Hide();
            if (_KOR_2000A != null) _KOR_2000A.Hide();
            if (_KOR_BRDG != null) _KOR_BRDG.Hide();

            if (_KBC_2005 != null) _KBC_2005.Hide();
            if (_KBC_2009 != null) _KBC_2009.Hide();

            if (_CHN_GB50011 != null) _CHN_GB50011.Hide();
            if (_CHN_JTJ0489 != null) _CHN_JTJ0489.Hide();
            if (_CHN_GBJ11 != null) _CHN_GBJ11.Hide();
            if (_CHN_DGJ08 != null) _CHN_DGJ08.Hide();

            if( _CHN_GB_2006 != null ) _CHN_GB_2006.Hide();
            if( _CHN_JTG_2008 != null ) _CHN_JTG_2008.Hide();

            if (_JPN_2000 != null) _JPN_2000.Hide();
            if (_JPN_2002B != null) _JPN_2002B.Hide();

            if (_EC8_1996D != null) _EC8_1996D.Hide();
            if (_EC8_1996E != null) _EC8_1996E.Hide();
            if (_EC8_2004 != null) _EC8_2004.Hide();

            if (_TWN_1989BH != null) _TWN_1989BH.Hide();
            if (_TWN_1989BV != null) _TWN_1989BV.Hide();
            if (_TWN_2006 != null) _TWN_2006.Hide();

            if (_IBC_2000 != null) _IBC_2000.Hide();

            if (_UBC_8894 != null) _UBC_8894.Hide();
            if (_UBC_1997 != null) _UBC_1997.Hide();

            if (_NBC_1995 != null) _NBC_1995.Hide();

            if (_KDS_2018 != null) _KDS_2018.Hide();
            if (_KDS_2019 != null) _KDS_2019.Hide();

            // DBID is refreshed from the combo here, so it always matches the page being shown.
            DBID = (D_SPDB)cmbSpectrum.GetCurSelKey();

            // Each case also records the shown page's size in _sz for the resize below. In the
            // default case _sz keeps its previous value.
            switch (DBID)
            {
                case D_SPDB.KOR_1992A:  // 한반도(FEMA)
                    _KOR_1992A.Show();
                    _sz = _KOR_1992A.Size;
                    break;
                case D_SPDB.KOR_2000A:
                    _KOR_2000A.Show();
                    _sz = _KOR_2000A.Size;
                    break;
                case D_SPDB.KOR_BRDG:
                    _KOR_BRDG.Show();
                    _sz = _KOR_BRDG.Size;
                    break;

                case D_SPDB.KBC_2005:
                    _KBC_2005.Show();
                    _sz = _KBC_2005.Size;
                    break;
                case D_SPDB.KBC_2009:
                    _KBC_2009.Show();
                    _sz = _KBC_2009.Size;
                    break;

                case D_SPDB.CHN_GB50011:
                    _CHN_GB50011.Show();
                    _sz = _CHN_GB50011.Size;
                    break;
                case D_SPDB.CHN_JTJ0489:
                    _CHN_JTJ0489.Show();
                    _sz = _CHN_JTJ0489.Size;
                    break;
                case D_SPDB.CHN_GBJ11:
                    _CHN_GBJ11.Show();
                    _sz = _CHN_GBJ11.Size;
                    break;
                case D_SPDB.CHN_DGJ08:
                    _CHN_DGJ08.Show();
                    _sz = _CHN_DGJ08.Size;
                    break;

                case D_SPDB.CHN_GB_2006:
                    _CHN_GB_2006.Show();
                    _sz = _CHN_GB_2006.Size;
                    break;
                case D_SPDB.CHN_JTG_2008:
                    _CHN_JTG_2008.Show();
                    _sz = _CHN_JTG_2008.Size;
                    break;

                case D_SPDB.JPN_2000:
                    _JPN_2000.Show();
                    _sz = _JPN_2000.Size;
                    break;
                case D_SPDB.JPN_2002B:
                    _JPN_2002B.Show();
                    _sz = _JPN_2002B.Size;
                    break;

                case D_SPDB.EC8_1996D:
                    _EC8_1996D.Show();
                    _sz = _EC8_1996D.Size;
                    break;
                case D_SPDB.EC8_1996E:
                    _EC8_1996E.Show();
                    _sz = _EC8_1996E.Size;
                    break;
                case D_SPDB.EC8_2004:
                    _EC8_2004.Show();
                    _sz = _EC8_2004.Size;
                    break;

                case D_SPDB.TWN_1989BH:
                    _TWN_1989BH.Show();
                    _sz = _TWN_1989BH.Size;
                    break;
                case D_SPDB.TWN_1989BV:
                    _TWN_1989BV.Show();
                    _sz = _TWN_1989BV.Size;
                    break;
                case D_SPDB.TWN_2006:
                    _TWN_2006.Show();
                    _sz = _TWN_2006.Size;
                    break;

                case D_SPDB.IBC_2000:
                    _IBC_2000.Show();
                    _sz = _IBC_2000.Size;
                    break;

                case D_SPDB.UBC_8894:
                    _UBC_8894.Show();
                    _sz = _UBC_8894.Size;
                    break;
                case D_SPDB.UBC_1997:
                    _UBC_1997.Show();
                    _sz = _UBC_1997.Size;
                    break;

                case D_SPDB.NBC_1995:
                    _NBC_1995.Show();
                    _sz = _NBC_1995.Size;
                    break;

                case D_SPDB.KDS_2018:
                    _KDS_2018.Show();
                    _sz = _KDS_2018.Size;
                    break;
                case D_SPDB.KDS_2019:
                    _KDS_2019.Show();
                    _sz = _KDS_2019.Size;
                    break;
                default:
                    break;
            }

            // Adds room around the page for the combo row above and the button row below. For
            // example, a 290 x 186 page gives a 313 x 299 form. The panel is anchored on all four
            // sides, so it stretches along with the form.
            _sz.Width += 23;
            _sz.Height += 113;
            this.Size = _sz;

            // Repaints right away so the page swap and the resize appear together.
            this.Update();
        }

        /// <summary>
        /// Runs setup on Load rather than in the constructor, so the combo and pages are filled
        /// only when the form is about to be shown.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Ignores changes while InitCtrls is still adding items; afterwards every selection change
        /// swaps the visible page.
        /// </summary>
        private void OnSelchangedSpectrumCmb(object sender, EventArgs e)
        {
            if (!_isAllowSelChangeCombo) { return; }

            ShowPage();
        }

        /// <summary>
        /// Reads the current key and asks that code's page to build the spectrum. The page writes
        /// name, description, periods and accelerations straight into the return fields through ref
        /// parameters. The dialog closes with OK only when MakeSpectrumData returns true; otherwise
        /// it stays open and the fields may already hold partial output.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            bool ret = false;
            DBID = (D_SPDB)cmbSpectrum.GetCurSelKey();

            switch( DBID )
            {
                case D_SPDB.KOR_1992A:
                    // If the page was never created, the handler returns without closing, and the
                    // user stays in the dialog.
                    if( _KOR_1992A == null)
                    {
                        return;
                    }
                    // Passing the backing fields by ref is how results reach FuncName, FuncDesc,
                    // aPeriod and aAccel without any copying step here.
                    ret = _KOR_1992A.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.KOR_2000A:
                    if( _KOR_2000A == null)
                    {
                        return;
                    }
                    ret = _KOR_2000A.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.KOR_BRDG:
                    if( _KOR_BRDG == null)
                    {
                        return;
                    }
                    ret = _KOR_BRDG.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.KBC_2005:
                    if( _KBC_2005 == null)
                    {
                        return;
                    }
                    ret = _KBC_2005.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.KBC_2009:
                    if( _KBC_2009 == null)
                    {
                        return;
                    }
                    ret = _KBC_2009.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.CHN_GB50011:
                    if( _CHN_GB50011 == null)
                    {
                        return;
                    }
                    ret = _CHN_GB50011.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.CHN_JTJ0489:
                    if( _CHN_JTJ0489 == null)
                    {
                        return;
                    }
                    ret = _CHN_JTJ0489.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.CHN_GBJ11:
                    if( _CHN_GBJ11 == null)
                    {
                        return;
                    }
                    ret = _CHN_GBJ11.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.CHN_DGJ08:
                    if( _CHN_DGJ08 == null)
                    {
                        return;
                    }
                    ret = _CHN_DGJ08.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

                case D_SPDB.CHN_GB_2006:
                    if (_CHN_GB_2006 == null)
                    {
                        return;
                    }
                    ret = _CHN_GB_2006.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
                case D_SPDB.CHN_JTG_2008:
                    if (_CHN_JTG_2008 == null)
                    {
                        return;
                    }
                    ret = _CHN_JTG_2008.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.JPN_2000:
                    if( _JPN_2000 == null)
                    {
                        return;
                    }
                    ret = _JPN_2000.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.JPN_2002B:
                    if( _JPN_2002B == null)
                    {
                        return;
                    }
                    ret = _JPN_2002B.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.EC8_1996D:
                    if( _EC8_1996D == null)
                    {
                        return;
                    }
                    ret = _EC8_1996D.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.EC8_1996E:
                    if( _EC8_1996E == null)
                    {
                        return;
                    }
                    ret = _EC8_1996E.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.EC8_2004:
                    if( _EC8_2004 == null)
                    {
                        return;
                    }
                    ret = _EC8_2004.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.TWN_1989BH:
                    if( _TWN_1989BH == null)
                    {
                        return;
                    }
                    ret = _TWN_1989BH.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.TWN_1989BV:
                    if( _TWN_1989BV == null)
                    {
                        return;
                    }
                    ret = _TWN_1989BV.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.TWN_2006:
                    if( _TWN_2006 == null)
                    {
                        return;
                    }
                    ret = _TWN_2006.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.IBC_2000:
                    if( _IBC_2000 == null)
                    {
                        return;
                    }
                    ret = _IBC_2000.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.UBC_8894:
                    if( _UBC_8894 == null)
                    {
                        return;
                    }
                    ret = _UBC_8894.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
               case D_SPDB.UBC_1997:
                    if( _UBC_1997 == null)
                    {
                        return;
                    }
                    ret = _UBC_1997.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.NBC_1995:
                    if( _NBC_1995 == null)
                    {
                        return;
                    }
                    ret = _NBC_1995.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;

               case D_SPDB.KDS_2018:
                    if (_KDS_2018 == null)
                    {
                        return;
                    }
                    ret = _KDS_2018.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
                case D_SPDB.KDS_2019:
                    if (_KDS_2019 == null)
                    {
                        return;
                    }
                    ret = _KDS_2019.MakeSpectrumData(ref _funcName, ref _funcDesc, ref _period, ref _accel);
                    break;
            }

            // When ret is false the dialog stays open; this includes a key with no case in the
            // switch, where ret keeps its initial false.
            if (ret)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Closes with Cancel and leaves the return fields as they were, so callers should check
        /// DialogResult before reading them.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Forwards F1 help to the main form's online help, but only when the database is
        /// connected.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPt = DBAdapter.GetDocPoint();
            if (!docPt.isConnectDB()) return;

            FormMainBase frmMain = docPt.CtrlManager.FormMain;
            // The null-conditional call skips help when the control manager has no main form.
            frmMain?.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
