/*
 * Shows and edits one design setting, the allowed residual settlement, stored in a T_COPT_CS
 * record held by the shared DBAdapter. When the page loads, it sets both unit controls to length
 * and then copies the stored record into the text box. OnOK copies the text box back into the same
 * record and saves it with AddCopt. Captions are set once in the constructor and set again through
 * LangUpdate while the page is attached to TM's language notifications.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;


namespace GTS2D_dgn
{
  public class DesignConsolidationPage : UserControl, ObserverLanguage
  {
    private IContainer components;
    private GroupBox grpPermissionultimateSettlement;
    private Label lblPermissionResidual;
    private Button btnPermissionResidual;
    private UnitLable ulblPermissionResidual;
    private UnitText utxtPermissionResidual;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      this.grpPermissionultimateSettlement = new GroupBox();
      this.btnPermissionResidual = new Button();
      this.ulblPermissionResidual = new UnitLable(this.components);
      this.utxtPermissionResidual = new UnitText(this.components);
      this.lblPermissionResidual = new Label();
      this.grpPermissionultimateSettlement.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpPermissionultimateSettlement
      // 
      this.grpPermissionultimateSettlement.Controls.Add(this.btnPermissionResidual);
      this.grpPermissionultimateSettlement.Controls.Add(this.ulblPermissionResidual);
      this.grpPermissionultimateSettlement.Controls.Add(this.utxtPermissionResidual);
      this.grpPermissionultimateSettlement.Controls.Add(this.lblPermissionResidual);
      this.grpPermissionultimateSettlement.Location = new Point(0, 5);
      this.grpPermissionultimateSettlement.Name = "grpPermissionultimateSettlement";
      this.grpPermissionultimateSettlement.Size = new Size(492, 51);
      this.grpPermissionultimateSettlement.TabIndex = 1;
      this.grpPermissionultimateSettlement.TabStop = false;
      this.grpPermissionultimateSettlement.Text = "허용 침하량 기준";
      // 
      // btnPermissionResidual
      // 
      this.btnPermissionResidual.Location = new Point(321, 18);
      this.btnPermissionResidual.Name = "btnPermissionResidual";
      this.btnPermissionResidual.Size = new Size(36, 23);
      this.btnPermissionResidual.TabIndex = 3;
      this.btnPermissionResidual.Text = "...";
      this.btnPermissionResidual.UseVisualStyleBackColor = true;
      // 
      // ulblPermissionResidual
      // 
      this.ulblPermissionResidual.AutoSize = true;
      this.ulblPermissionResidual.Location = new Point(289, 23);
      this.ulblPermissionResidual.Name = "ulblPermissionResidual";
      this.ulblPermissionResidual.Size = new Size(27, 12);
      this.ulblPermissionResidual.TabIndex = 2;
      this.ulblPermissionResidual.Text = "mm";
      this.ulblPermissionResidual.UnitType = 0;
      // 
      // utxtPermissionResidual
      // 
      this.utxtPermissionResidual.Location = new Point(160, 18);
      this.utxtPermissionResidual.Name = "utxtPermissionResidual";
      this.utxtPermissionResidual.Size = new Size(126, 21);
      this.utxtPermissionResidual.TabIndex = 1;
      this.utxtPermissionResidual.TextAlign = HorizontalAlignment.Right;
      this.utxtPermissionResidual.TransValue = true;
      this.utxtPermissionResidual.UnitType = 0;
      this.utxtPermissionResidual.UnitValue = 0d;
      this.utxtPermissionResidual.valueTypeDouble = true;
      // 
      // lblPermissionResidual
      // 
      this.lblPermissionResidual.AutoSize = true;
      this.lblPermissionResidual.Location = new Point(7, 23);
      this.lblPermissionResidual.Name = "lblPermissionResidual";
      this.lblPermissionResidual.Size = new Size(89, 12);
      this.lblPermissionResidual.TabIndex = 0;
      this.lblPermissionResidual.Text = "허용잔류침하량";
      // 
      // DesignConsolidationPage
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.grpPermissionultimateSettlement);
      this.Name = "DesignConsolidationPage";
      this.Size = new Size(497, 462);
      this.grpPermissionultimateSettlement.ResumeLayout(false);
      this.grpPermissionultimateSettlement.PerformLayout();
      this.ResumeLayout(false);
    }

    DBAdapter _DB = DBAdapter.GetDocPoint();

    // 업무 콘트롤 인터페이스...
    T_COPT_CS _CoptD = new T_COPT_CS();

    // 생성자, 소멸자...
    public DesignConsolidationPage()
    {
      InitializeComponent();
      this.ApplyLanguage();

      InitCtrls();
      InitHandler();
    }
    ~DesignConsolidationPage()
    {
      FreeHandler();
    }

    void ApplyLanguage()
    {
      this.grpPermissionultimateSettlement.Text = TM._LS("IDS_DGN_CONSOL_SETTLE");
      this.lblPermissionResidual .Text = TM._LS("IDS_DGN_RESSETTLE");
    }

    void InitCtrls()
    {
      // The criteria button stays visible only for Korea (_KR); other nations get just the value field.
      EN_NATION_CODE eCode = DBAdapter.GetNationCode();
      if (eCode != EN_NATION_CODE._KR)
      {
        btnPermissionResidual.Hide();
      }
    }

    void InitHandler()
    {
      this.Load       += new EventHandler(OnLoadForm);
      btnPermissionResidual.Click += new EventHandler(btnPermissionResidual_Click);
    }
    void FreeHandler()
    {
      this.Load -= new EventHandler(OnLoadForm);
      btnPermissionResidual.Click -= new EventHandler(btnPermissionResidual_Click);
    }


    void InitCtrl()
    {
      ulblPermissionResidual.SetUnitType(D_UNITSYS._LENGTH);
      utxtPermissionResidual.SetUnitType(D_UNITSYS._LENGTH);
    }


    // 내부 함수들..
    public void Data2Dlg()
    {
      // If GetCopt returns false, the record is reset with Initialize so the text box still gets a
      // value.
      if (_DB.dgnAdapter.GetCopt(ref _CoptD) == false)
      {
        _CoptD.Initialize();
      }

      utxtPermissionResidual.SetValue(_CoptD.dAllowResidualSettle);
    }

    public bool Dlg2Data()
    {
      _CoptD.dAllowResidualSettle = utxtPermissionResidual.GetValue();
      return true;
    }

    public bool OnOK()
    {
      // Dlg2Data always returns true here, so OnOK returns false only when AddCopt fails.
      if (Dlg2Data() == false) return false;
      if (_DB.dgnAdapter.AddCopt(_CoptD) == false) return false;

      return true;
    }


    protected override void OnHandleCreated(EventArgs e)
    {
      // Attaching here and detaching in OnHandleDestroyed limits language updates to the time the
      // window handle exists.
      TM.INSTANCE.LangAttach(this);
      base.OnHandleCreated(e);
    }
    protected override void OnHandleDestroyed(EventArgs e)
    {
      TM.INSTANCE.LangDetach(this);
      base.OnHandleDestroyed(e);
    }


    // 메시지...
    public void OnLoadForm(object sender, EventArgs e)
    {
      // The length unit type is set before Data2Dlg writes the value.
      InitCtrl();
      Data2Dlg();
    }

    public void btnPermissionResidual_Click(object sender, EventArgs e)
    {
      // 허용잔류 침하량
      PermissionultimateSettlement dlg = new PermissionultimateSettlement();
      dlg.SetInitPos(MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
      // The dialog's result is not read, so the text box is left unchanged.
      dlg.ShowDialog();
    }

    public void LangUpdate() { ApplyLanguage(); }
  }
}
