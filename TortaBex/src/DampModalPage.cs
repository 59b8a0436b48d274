/*
 * Edits modal damping as one ratio for all modes plus a list of per-mode override ratios. Data2Dlg
 * copies the parallel aModeID/aDamping lists of a T_DAMP_MODAL_CS into list view rows, with the
 * mode as the row text and the ratio as its second column. The Add, Modify and Delete buttons
 * change only those rows. Dlg2Data then rebuilds the stored data's lists from the rows in their
 * current order. Selecting a row loads its values back into the editing controls, and while the
 * window handle exists the page is registered with TM so its texts follow language changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    public partial class DampModalPage : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Starts equal to the default shown in edtAllRatio and is used until a constructor or
        /// Data2Dlg supplies a ratio.
        /// </summary>
        private double _dampAllRatio = 0.05;
        private T_DAMP_MODAL_CS _data;
        private bool _isListChanging = false;

        /// <summary>
        /// DampModalPage 클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public DampModalPage()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// DampModalPage 클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="data">모달 감쇠 데이터 구조체 입니다.</param>
        /// <param name="dampAllRatio">전체 모드 감쇠비를 나타내는 double값 입니다.</param>
        public DampModalPage(T_DAMP_MODAL_CS data, double dampAllRatio)
        {
            InitializeComponent();
            ApplyLanguage();
            _data = data;
            _dampAllRatio = dampAllRatio;
        }

        /// <summary>
        /// 파일에 저장된 언어에 따라 텍스트를 변경한다.
        /// </summary>
        private void ApplyLanguage()
        {
            grp.Text = TM._LS("IDS_DYNA_DAMPMODAL_DIRECT");
            grpOverride.Text = TM._LS("IDS_DYNA_DAMPMODAL_OVERRIDE");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnAdd.Text = TM._LS("IDS_ADD");
            columnMode.Text = TM._LS("IDS_DYNA_MODE");
            columnRatio.Text = TM._LS("IDS_DYNA_DAMPINGRATIO");
            lblRatio.Text = TM._LS("IDS_DYNA_DAMPINGRATIO");
            lblMode.Text = TM._LS("IDS_DYNA_MODE");
            lblAllRatio.Text = TM._LS("IDS_DYNA_DAMPMODAL_ALLRATIO");
        }

        /// <summary>
        /// 구조체의 데이터를 UI에 뿌려주는 메소드 입니다.
        /// </summary>
        /// <param name="data">모달 감쇠 데이터 구조체 입니다.</param>
        /// <param name="dampAllRatio">전체 모드 감쇠비를 나타내는 double값 입니다. 뿌려지는 edtAllratio에 값입니다.</param>
        public void Data2Dlg(T_DAMP_MODAL_CS data, double dampAllRatio)
        {
            _data = data;
            _dampAllRatio = dampAllRatio;

            edtAllRatio.SetValue(_dampAllRatio);
            lstDamp.Items.Clear();
            ListViewItem item = null;
            // Reads aDamping at the same index as aModeID, so aDamping needs at least as many
            // entries as aModeID.
            for (int i = 0; i < _data.aModeID.Count; i++)
            {
                item = new ListViewItem();
                item.Text = _data.aModeID[i].ToString();
                item.SubItems.Add(_data.aDamping[i].ToString());
                lstDamp.Items.Add(item);
            }
        }

        /// <summary>
        /// UI 컨트롤에 설정된 값을 데이터에 뿌려주는 메소드 입니다.
        /// </summary>
        /// <param name="data">모달 감쇠 데이터 구조체 입니다.</param>
        /// <param name="dampAllRatio">전체 모드 감쇠비를 나타내는 double값 입니다. 뿌려지는 edtAllratio에 값입니다.</param>
        /// <returns>실행 성패를 반환</returns>
        public bool Dlg2Data(ref T_DAMP_MODAL_CS data, ref double dampAllRatio)
        {
            // Dlg2Data works on the stored _data, so the parameterized constructor or Data2Dlg
            // must have supplied it first.
            _dampAllRatio = edtAllRatio.GetValue();
            // Both lists are emptied before the refill so that rows deleted in the page do not
            // survive, and mode i stays paired with ratio i.
            _data.aModeID.Clear();
            _data.aDamping.Clear();

            foreach (ListViewItem item in lstDamp.Items)
            {
                // Row texts come from Data2Dlg, Add or Modify, so they are expected to parse back;
                // a text that does not parse throws here rather than making the method return
                // false.
                _data.aModeID.Add(int.Parse(item.Text));
                _data.aDamping.Add(double.Parse(item.SubItems[1].Text));
            }

            data = _data;
            dampAllRatio = _dampAllRatio;

            return true;
        }

        /// <summary>
        /// Windows ONHANDLECREATED
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Attaching on handle creation and detaching on handle destruction keeps this page in
            // TM's observer list only while it has a window.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }
        /// <summary>
        /// Windows ONHANDLEDESTROYED
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }
        #region Event

        private void OnLoadForm(object sender, EventArgs e)
        {

        }

        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            // edtMode allows whole numbers from 1 to 10000 only, so the text is a plain integer
            // such as "3" that can be compared with row texts; if rows "1" and "3" exist, adding
            // mode 3 shows the error and no row is added.
            string sMode = edtMode.Value.ToString();
            foreach (ListViewItem item in lstDamp.Items)
            {
                if (item.Text == sMode)
                {
                    MessageBox.Show(TM._LS("IDS_DYNA_DAMPMODAL_ERROR"), DBAdapter.GetProductName());
                    return;
                }
            }

            ListViewItem i2 = new ListViewItem();
            i2.Text = sMode;
            i2.SubItems.Add(edtDampRatio.GetValue().ToString());
            lstDamp.Items.Add(i2);
            // Scrolls so the newly appended last row is visible.
            lstDamp.EnsureVisible(lstDamp.Items[lstDamp.Items.Count - 1].Index);
        }

        private void OnClickBtnModify(object sender, EventArgs e)
        {
            Int32 nSelCount = lstDamp.SelectedItems.Count;
            if (nSelCount < 1) return;

            string sMode = edtMode.Value.ToString();
            foreach (ListViewItem item in lstDamp.Items)
            {
                // The selected row is skipped so it can keep its own mode; with rows "1" and "3"
                // and "3" selected, saving mode 3 with a new ratio works, but saving mode 1 is
                // refused.
                if (item.Index != lstDamp.SelectedItems[0].Index && item.Text == sMode)
                {
                    MessageBox.Show(TM._LS("IDS_DYNA_DAMPMODAL_ERROR"), DBAdapter.GetProductName());
                    return;
                }
            }

            // Only the first selected row is changed, and both its mode text and its ratio column
            // are replaced.
            ListViewItem item3 = lstDamp.SelectedItems[0];
            item3.Text = sMode;
            item3.SubItems[1].Text = edtDampRatio.GetValue().ToString();
            return;
        }

        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            Int32 nSelCount = lstDamp.SelectedItems.Count;
            if (nSelCount < 1) return;

            foreach (ListViewItem item in lstDamp.SelectedItems)
            {
                lstDamp.Items.Remove(item);
            }
            return;
        }

        private void OnSelchangeListDamp(object sender, EventArgs e)
        {
            if (this._isListChanging) return;

            Int32 nSelCount = lstDamp.SelectedItems.Count;
            if (nSelCount < 1) return;

            ListViewItem item = lstDamp.SelectedItems[0];
            int mode = int.Parse(item.Text);
            // A mode below 1 is raised to 1, because 1 is edtMode's minimum; a row text "0"
            // therefore shows as 1.
            edtMode.Value = mode < 1 ? 1 : mode;
            edtDampRatio.SetValue(double.Parse(item.SubItems[1].Text));
        }

        // ObserverLanguage implementation
        void ObserverLanguage.LangUpdate() { ApplyLanguage(); }

        #endregion Event
    }
}
