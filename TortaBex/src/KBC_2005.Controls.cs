/*
 * Gathers the inputs for a design acceleration spectrum: seismic zone, site class, Ie, R, Sds, Sd1
 * and a maximum period. On load, InitCtrls fills the combo lists and defaults are selected.
 * CtrlManager then sets which inputs are editable, and SetSdsSd1 fills Sds and Sd1 from zone and
 * site when the code option is checked. Changing the radio buttons, the zone or the site repeats
 * these steps.
 */
using GTS2D_adp;

namespace TortaBex
{
    public partial class KBC_2005 : System.Windows.Forms.UserControl, ObserverLanguage
    {
        public KBC_2005()
        {
            InitializeComponent();

            ApplyLanguage();
        }
        protected void ApplyLanguage()
        {
            groupBox1.Text = TM._LS("설계스펙트럼 가속도", "IDS_DYNA_SPECTRUM_ACCL");
            lblSd1.Text = TM._LS("Sd1 (1초 주기)", "IDS_DYNA_SPECTRUM_SD1");
            lblSds.Text = TM._LS("Sds (단주기)", "IDS_DYNA_SPECTRUM_SDS");
            lblSite.Text = TM._LS("지역등급", "IDS_DYNA_SPECTRUM_LOCALGRADE");
            lblSeismic.Text = TM._LS("지진구역", "IDS_DYNA_SPECTRUM_EARTH");
            rdoUser.Text = TM._LS("사용자지정", "IDS_DYNA_SPECTRUM_USER");
            rdoCode.Text = TM._LS("설계기준", "IDS_DYNA_SPECTRUM_DGNSTANDARD");
            lblIe.Text = TM._LS("중요도계수 (Ie)", "IDS_DYNA_SPECTRUM_IE");
            lblR.Text = TM._LS("응답수정계수 (R)", "IDS_DYNA_SPECTRUM_R");
            chkRelieve.Text = TM._LS("0.3초 보다 작은 주기에 대하여 설계스펙트럼 가속도 완화 (Sd, Se)", "IDS_DYNA_SPECTRUM_RELEIEVE");
            lblMaxPeriod.Text = TM._LS("최대주기 (sec)", "IDS_DYNA_SPECTRUM_MAXPERIOD");
        }
        private void InitCtrls()
        {
            edtSd1.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtSds.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // 지진구역
            cmbZone.Items.Clear();
            // Item order matters: zone indices 0 and 1 and site indices 0 to 4 are what
            // CalcKBC2005SdsSd1 accepts, and CtrlManager treats site indices 3 and 4 as "Sd" and
            // "Se".
            cmbZone.Items.AddRange(new object[] {
                "Zone1(0.11)",
                "Zone2(0.07)"});

            cmbSite.Items.Clear();
            cmbSite.Items.AddRange(new object[] {
                "Sa",
                "Sb",
                "Sc",
                "Sd",
                "Se"});

            cmbIe.Items.Clear();
            cmbIe.Items.AddRange(new object[] {
                "0.8",
                "1.0",
                "1.2",
                "1.5"});

            cmbR.Items.Clear();
            cmbR.Items.AddRange(new object[] { "1.25", "1.5", "2.5", "3.0", "4.5", "5.0", "5.5", "6.0", "6.5", "7.0", "8.0" });
        }

        private void OnLoadForm(object sender, System.EventArgs e)
        {
            InitCtrls();

            // Each assignment fires its SelectedIndexChanged handler. When the zone is set first,
            // the site index is still -1, so SetSdsSd1 returns without writing. The defaults are
            // Zone1, Sd, Ie 1.2 and R 4.5.
            cmbZone.SelectedIndex = 0;
            cmbSite.SelectedIndex = 3;
            cmbIe.SelectedIndex = 2;
            cmbR.SelectedIndex = 4;

            CtrlManager();
            if (rdoCode.Checked)
                SetSdsSd1();
        }
        /// <summary>
        /// This handler is wired to CheckedChanged of both radio buttons, so one switch runs it
        /// once per button.
        /// </summary>
        private void OnCmdAccMethod(object sender, System.EventArgs e)
        {
            CtrlManager();
            if (rdoCode.Checked)
                SetSdsSd1();
        }
        private void OnSelchangeCmdZoneCmb(object sender, System.EventArgs e)
        {
            // The zone does not affect whether the relieve option is enabled, so unlike the site
            // handler this one skips CtrlManager.
            SetSdsSd1();
        }
        private void OnSelchangeCmdSiteCmb(object sender, System.EventArgs e)
        {
            CtrlManager();
            SetSdsSd1();
        }
        protected override void OnHandleCreated(System.EventArgs e)
        {
            // Attaching here and detaching in OnHandleDestroyed ties the registration to the
            // handle's lifetime.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
    }
}
