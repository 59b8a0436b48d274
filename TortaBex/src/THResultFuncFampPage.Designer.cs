namespace TortaBex {

  partial class THResultFuncFampPage {
    /// <summary> 
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region 구성 요소 디자이너에서 생성한 코드

    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblCompo = new System.Windows.Forms.Label();
        this.cmbCompo = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // 
        // lblCompo
        // 
        this.lblCompo.AutoSize = true;
        this.lblCompo.Location = new System.Drawing.Point(3, 10);
        this.lblCompo.Name = "lblCompo";
        this.lblCompo.Size = new System.Drawing.Size(29, 12);
        this.lblCompo.TabIndex = 0;
        this.lblCompo.Text = "성분";
        // 
        // cmbCompo
        // 
        this.cmbCompo.DropDownHeight = 200;
        this.cmbCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbCompo.FormattingEnabled = true;
        this.cmbCompo.IntegralHeight = false;
        this.cmbCompo.Location = new System.Drawing.Point(76, 6);
        this.cmbCompo.Name = "cmbCompo";
        this.cmbCompo.Size = new System.Drawing.Size(200, 20);
        this.cmbCompo.TabIndex = 1;
        // 
        // THResultFuncFampPage
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.lblCompo);
        this.Controls.Add(this.cmbCompo);
        this.Name = "THResultFuncFampPage";
        this.Size = new System.Drawing.Size(279, 215);
        this.Load += this.OnLoadForm;
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    
    #endregion

    private System.Windows.Forms.Label lblCompo;
    private System.Windows.Forms.ComboBox cmbCompo;
    }
}
