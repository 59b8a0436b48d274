/*
 * Lets the user pick one of two damping methods and edit that method's data on a sub-page shown in
 * panel1. The caller sets DampMethod, DampAllRatio, ModalData and MassData before showing the
 * dialog. On load, InitCtrls builds both pages from those values, and Data2Dlg shows only the page
 * for the stored method. Switching radio buttons swaps which page is visible. OK writes the
 * checked page's values back into the fields through Dlg2Data, and the caller reads them
 * afterwards.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    public partial class DampingForm : SFormBase
    {
        private DampModalPage _modalPage;
        private DampingMassPage _massPage;

        /// <summary>
        /// Data2Dlg acts only on 0 or 1; any other value leaves the radio buttons and page
        /// visibility unchanged.
        /// </summary>
        private int _dampMethod = 0;            //0 - 직접 모달법, 1 - 질량 및 강성일정법

        /// <summary>
        /// Overall ratio that only the modal page receives. It changes only when OK is pressed with
        /// the modal method checked.
        /// </summary>
        private double _dampAllRatio = 0.05;

        private T_DAMP_MODAL_CS _dataModal;
        private T_DAMP_MASS_CS _dataMass;

        public int DampMethod { get { return _dampMethod; } set { _dampMethod = value; } }
        public double DampAllRatio { get { return _dampAllRatio; } set { _dampAllRatio = value; } }
        public T_DAMP_MODAL_CS ModalData { get { return _dataModal; } set { _dataModal = value; } }
        public T_DAMP_MASS_CS MassData { get { return _dataMass; } set { _dataMass = value; } }
 
        
        public  DampingForm()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            rdoModal.Text = TM._LS("IDS_DYNA_DAMPING_MODAL");
            rdoMass.Text = TM._LS("IDS_FIXED_MASSSTIFF");
            lblMethod.Text = TM._LS("IDS_DYNA_DAMPING_METHOD");

            btnCancel.Text = TM._LS("IDS_CANCEL");
            btnOK.Text = TM._LS("IDS_OK");

            this.Text = TM._LS("IDS_DYNA_DAMPING");
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        public override void InitCtrls()
        {
            panel1.SuspendLayout();
            this.SuspendLayout();

            // The pages are built from the field values at load time, so the properties must be
            // set before the form is shown.
            _modalPage  = new DampModalPage(_dataModal, _dampAllRatio);
            _massPage = new DampingMassPage(_dataMass);

            panel1.Controls.Add(_modalPage);
            panel1.Controls.Add(_massPage); 
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override void Data2Dlg()
        {
            // Relies on InitCtrls having created both pages, which OnLoadForm guarantees by
            // calling it first.
            if (_dampMethod == 0)
            {
                rdoModal.Checked = true;
                rdoMass.Checked = false;

                _modalPage.Show();
                _modalPage.Data2Dlg(_dataModal, _dampAllRatio);

                _massPage.Hide();
            }
            else if (_dampMethod == 1)
            {
                rdoModal.Checked = false;
                rdoMass.Checked = true;

                _massPage.Show();
                _massPage.Data2Dlg(_dataMass);
                _modalPage.Hide();
            }
        }

        public override bool Dlg2Data()
        {
            // Only the checked method's data is copied back; the other method's field keeps its
            // previous value.
            if (rdoModal.Checked)
            {
                _dampMethod = 0;
                _modalPage.Dlg2Data(ref _dataModal, ref _dampAllRatio);
            }
            else if (rdoMass.Checked)
            {
                _dampMethod = 1;
                _massPage.Dlg2Data(ref _dataMass);
            }
            return true;
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch runs it twice; each run reads the
        /// current Checked state, so both runs give the same result.
        /// </summary>
        private void OnChangeDampingMethod(object sender, EventArgs e)
        {
            if (rdoModal.Checked)
            {
                _modalPage.Show();
                _massPage.Hide();
            }
            else if (rdoMass.Checked)
            {
                _modalPage.Hide();
                _massPage.Show();
            }
        }

        private void OnClickBtnOK(object sender, EventArgs e)
        {
            // Dlg2Data here returns true in every case, so OK always closes the dialog.
            if (!Dlg2Data()) return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnClickBtnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a database is connected and a main form exists;
            // otherwise the request does nothing.
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB())
            {
                if (pDBAdapter.CtrlManager.FormMain != null) pDBAdapter.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
