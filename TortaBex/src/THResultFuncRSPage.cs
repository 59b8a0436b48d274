/*
 * Edits the response-spectrum fields of a result-function record through three drop-down lists.
 * Data2Dlg loads a record's type and component and rebuilds the damping list for its analysis
 * case. Dlg2Data writes the three choices back into the held record and returns it. The page joins
 * TM's language observers while its window handle exists, so the labels follow a language change.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex {
  /// <summary>
  /// Page of THResultFuncForm for response-spectrum result functions: the spectrum kind (nResultType 0 Sd,
  /// 1 Sv, 2 Sa), the component (nComponent 0 DX, 1 DZ) and the damping ratio of the spectrum.
  /// </summary>
  public class THResultFuncRSPage : UserControl, ObserverLanguage {
    private gdbAdapter.T_THRD_CS _data = new gdbAdapter.T_THRD_CS();
    private static readonly double[] DefaultDampings = { 0.02, 0.05, 0.10, 0.20 };

    private Label lblType;
    private ComboBox cmbType;
    private Label lblCompo;
    private ComboBox cmbCompo;
    private Label lblDamping;
    private ComboBox cmbDamping;

    public THResultFuncRSPage() {
      InitializeComponent();
      ApplyLanguage();
    }

    public THResultFuncRSPage(gdbAdapter.T_THRD_CS data) {
      _data = data;
      InitializeComponent();
      ApplyLanguage();
    }

    private void InitializeComponent() {
      this.lblType = new Label { AutoSize = true, Location = new System.Drawing.Point(3, 10), Name = "lblType", Text = "Type" };
      this.cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(76, 6), Name = "cmbType", Size = new System.Drawing.Size(200, 20) };
      this.lblCompo = new Label { AutoSize = true, Location = new System.Drawing.Point(3, 36), Name = "lblCompo", Text = "Component" };
      this.cmbCompo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(76, 32), Name = "cmbCompo", Size = new System.Drawing.Size(200, 20) };
      this.lblDamping = new Label { AutoSize = true, Location = new System.Drawing.Point(3, 62), Name = "lblDamping", Text = "Damping" };
      this.cmbDamping = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(76, 58), Name = "cmbDamping", Size = new System.Drawing.Size(200, 20) };
      this.SuspendLayout();
      this.cmbType.Items.AddRange(new object[] { "Sd", "Sv", "Sa" });
      this.cmbCompo.Items.AddRange(new object[] { "DX", "DZ" });
      this.Controls.AddRange(new Control[] { lblType, cmbType, lblCompo, cmbCompo, lblDamping, cmbDamping });
      this.Name = "THResultFuncRSPage";
      this.Size = new System.Drawing.Size(279, 215);
      this.ResumeLayout(false);
      this.PerformLayout();
      SetCmbDampingAndCompo(0);
    }

    private void ApplyLanguage() {
      this.lblType.Text = TM._LS("IDS_TYPE");
      this.lblCompo.Text = TM._LS("IDS_COMPONENT");
      this.lblDamping.Text = TM._LS("IDS_DAMPING_RATIO");
    }

    /// <summary>
    /// Fills the damping list for analysis case <paramref name="acasK"/>: the usual ratios plus the uniform
    /// damping of its time-history load case; keeps the current choice when it is still listed.
    /// </summary>
    public void SetCmbDampingAndCompo(uint acasK) {
      // A SortedSet drops duplicates and keeps the ratios ascending: a load-case damping of 0.05
      // adds nothing, while 0.03 gives 0.02, 0.03, 0.05, 0.1, 0.2.
      var ratios = new SortedSet<double>(DefaultDampings);
      DBAdapter db = DBAdapter.GetDocPoint();
      // Case key 0, as passed during construction, lists only the defaults and the record's own
      // ratio.
      if (acasK > 0 && db.isConnectDB()) {
        var acas = new gdbAdapter.T_ACAS_CS();
        var thlc = new gdbAdapter.T_THLC_CS();
        if (db.stagAdapter.GetAcas(acasK, acas)
            && db.dynaAdapter.GetThlc(acas.ThlcK, thlc) && thlc.dDampAll > 0)
          ratios.Add(thlc.dDampAll);
      }
      // The record's own ratio is added so the selection below can find it.
      ratios.Add(_data.dDampingRatio);
      cmbDamping.Items.Clear();
      // Dlg2Data parses this "0.###" text back, so a ratio comes back with at most three decimals:
      // 0.125 stays 0.125, while 0.12345 becomes 0.123.
      foreach (double r in ratios) cmbDamping.Items.Add(r.ToString("0.###", CultureInfo.InvariantCulture));
      cmbDamping.SelectedIndex = new List<double>(ratios).IndexOf(_data.dDampingRatio);
      if (cmbCompo.SelectedIndex < 0) cmbCompo.SelectedIndex = 0;
    }

    public void Data2Dlg(gdbAdapter.T_THRD_CS data) {
      _data = data;
      // Codes out of range fall back to Sa (2) for the type and DX (0) for the component.
      cmbType.SelectedIndex = _data.nResultType >= 0 && _data.nResultType < cmbType.Items.Count ? _data.nResultType : 2;
      cmbCompo.SelectedIndex = _data.nComponent >= 0 && _data.nComponent < cmbCompo.Items.Count ? _data.nComponent : 0;
      // Runs after the component is set, so the empty-component default in that method does not
      // override it.
      SetCmbDampingAndCompo(_data.AcasK);
    }

    public bool Dlg2Data(ref gdbAdapter.T_THRD_CS data) {
      double ratio;
      if (cmbType.SelectedIndex < 0 || cmbCompo.SelectedIndex < 0 || cmbDamping.SelectedItem == null
          || !double.TryParse(cmbDamping.SelectedItem.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out ratio)) {
        MessageBox.Show(TM._LS("IDS_ERROR_NOITEM"), DBAdapter.GetProductName());
        return false;
      }
      // The list indices are the stored codes because the items were added in code order.
      _data.nResultType = cmbType.SelectedIndex;
      _data.nComponent = cmbCompo.SelectedIndex;
      _data.dDampingRatio = ratio;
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

    void ObserverLanguage.LangUpdate() {
      ApplyLanguage();
    }
  }
}
