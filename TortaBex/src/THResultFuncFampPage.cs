/*
 * Edits the nComponent index of a T_THRD_CS record through a combo listing DX, DZ and RY. Data2Dlg
 * stores the record and shows its index; Dlg2Data writes the selected index back into it and hands
 * the stored record out. The label text follows language changes while the control has a window
 * handle, through attach and detach in the handle events.
 */
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex {
  public partial class THResultFuncFampPage : UserControl, ObserverLanguage {
    private gdbAdapter.T_THRD_CS _data = new gdbAdapter.T_THRD_CS();

    public THResultFuncFampPage() {
      InitializeComponent();
      ApplyLanguage();
    }

    public THResultFuncFampPage(gdbAdapter.T_THRD_CS data) {
      _data = data;
      InitializeComponent();
      ApplyLanguage();
    }

    private void ApplyLanguage() {
      this.lblCompo.Text = TM._LS("IDS_COMPONENT");
    }

    /// <summary>
    /// Items are added in OnLoadForm, so calling this before Load with nComponent 0 or more throws
    /// when setting SelectedIndex.
    /// </summary>
    public void Data2Dlg(gdbAdapter.T_THRD_CS data) {
        _data = data;
        cmbCompo.SelectedIndex = _data.nComponent;
    }

    public bool Dlg2Data(ref gdbAdapter.T_THRD_CS data) {
        _data.nComponent = cmbCompo.SelectedIndex;
        data = _data;
        return true;
    }

    protected override void OnHandleCreated(System.EventArgs e) {
      TM.INSTANCE.LangAttach(this);
      base.OnHandleCreated(e);
    }

    protected override void OnHandleDestroyed(System.EventArgs e) {
      TM.INSTANCE.LangDetach(this);
      base.OnHandleDestroyed(e);
    }

    private void OnLoadForm(object sender, System.EventArgs e) {
        cmbCompo.Items.Clear();
        cmbCompo.Items.AddRange(new object[] { "DX", "DZ", "RY" });
    }

    void ObserverLanguage.LangUpdate() {
      ApplyLanguage();
    }
  }
}
