namespace GTS2D_post {
  partial class FreeBodyDiagramAndForcePolygon {
    /// <summary>
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form 디자이너에서 생성한 코드

    private void InitializeComponent() {
      this.lblSliceNumAndMethod = new System.Windows.Forms.Label();
      this.btnClose = new System.Windows.Forms.Button();
      this.listView = new System.Windows.Forms.ListView();
      this.headerComponent = new System.Windows.Forms.ColumnHeader();
      this.columnValue = new System.Windows.Forms.ColumnHeader();
      this.btnLeft = new System.Windows.Forms.Button();
      this.btnRight = new System.Windows.Forms.Button();
      this.btnMoreLeft = new System.Windows.Forms.Button();
      this.btnMoreRight = new System.Windows.Forms.Button();
      this.sliceDiagramView = new SliceDiagramView();
      this.SuspendLayout();
      // 
      // lblSliceNumAndMethod
      // 
      this.lblSliceNumAndMethod.Location = new System.Drawing.Point(12, 9);
      this.lblSliceNumAndMethod.Name = "lblSliceNumAndMethod";
      this.lblSliceNumAndMethod.Size = new System.Drawing.Size(399, 21);
      this.lblSliceNumAndMethod.TabIndex = 1;
      this.lblSliceNumAndMethod.Text = "절편 0 - 방법";
      this.lblSliceNumAndMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.Location = new System.Drawing.Point(387, 473);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 7;
      this.btnClose.Text = "닫기";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // listView
      // 
      this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
      this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerComponent,
            this.columnValue});
      this.listView.GridLines = true;
      this.listView.HideSelection = false;
      this.listView.Location = new System.Drawing.Point(468, 33);
      this.listView.Name = "listView";
      this.listView.ShowItemToolTips = true;
      this.listView.Size = new System.Drawing.Size(326, 463);
      this.listView.TabIndex = 8;
      this.listView.UseCompatibleStateImageBehavior = false;
      this.listView.View = System.Windows.Forms.View.Details;
      // 
      // headerComponent
      // 
      this.headerComponent.Text = "성분";
      this.headerComponent.Width = 178;
      // 
      // columnValue
      // 
      this.columnValue.Text = "값";
      this.columnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.columnValue.Width = 135;
      // 
      // btnLeft
      // 
      this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLeft.Location = new System.Drawing.Point(169, 473);
      this.btnLeft.Name = "btnLeft";
      this.btnLeft.Size = new System.Drawing.Size(75, 23);
      this.btnLeft.TabIndex = 9;
      this.btnLeft.Text = "좌측 <";
      this.btnLeft.UseVisualStyleBackColor = true;
      this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
      // 
      // btnRight
      // 
      this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRight.Location = new System.Drawing.Point(250, 473);
      this.btnRight.Name = "btnRight";
      this.btnRight.Size = new System.Drawing.Size(75, 23);
      this.btnRight.TabIndex = 10;
      this.btnRight.Text = "우측 >";
      this.btnRight.UseVisualStyleBackColor = true;
      this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
      // 
      // btnMoreLeft
      // 
      this.btnMoreLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMoreLeft.Location = new System.Drawing.Point(113, 473);
      this.btnMoreLeft.Name = "btnMoreLeft";
      this.btnMoreLeft.Size = new System.Drawing.Size(50, 23);
      this.btnMoreLeft.TabIndex = 11;
      this.btnMoreLeft.Text = "10 <<";
      this.btnMoreLeft.UseVisualStyleBackColor = true;
      this.btnMoreLeft.Click += new System.EventHandler(this.btnMoreLeft_Click);
      // 
      // btnMoreRight
      // 
      this.btnMoreRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMoreRight.Location = new System.Drawing.Point(331, 473);
      this.btnMoreRight.Name = "btnMoreRight";
      this.btnMoreRight.Size = new System.Drawing.Size(50, 23);
      this.btnMoreRight.TabIndex = 12;
      this.btnMoreRight.Text = ">> 10";
      this.btnMoreRight.UseVisualStyleBackColor = true;
      this.btnMoreRight.Click += new System.EventHandler(this.btnMoreRight_Click);
      // 
      // sliceDiagramView
      // 
      this.sliceDiagramView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.sliceDiagramView.ArrowColor1 = System.Drawing.Color.Blue;
      this.sliceDiagramView.ArrowColor2 = System.Drawing.Color.Black;
      this.sliceDiagramView.ArrowColor3 = System.Drawing.Color.Red;
      this.sliceDiagramView.ArrowColor4 = System.Drawing.Color.Green;
      this.sliceDiagramView.ArrowColor5 = System.Drawing.Color.Purple;
      this.sliceDiagramView.ArrowColor6 = System.Drawing.Color.HotPink;
      this.sliceDiagramView.ArrowSpacing = 4F;
      this.sliceDiagramView.ArrowWidth = 1F;
      this.sliceDiagramView.BackgroundColorBottom = System.Drawing.Color.PapayaWhip;
      this.sliceDiagramView.BackgroundColorTop = System.Drawing.Color.White;
      this.sliceDiagramView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.sliceDiagramView.Location = new System.Drawing.Point(12, 33);
      this.sliceDiagramView.MinHeightOfShortEdge = 10;
      this.sliceDiagramView.MinHeightOfShortEdgeUnit = PaddingUnits.Pixel;
      this.sliceDiagramView.Name = "sliceDiagramView";
      this.sliceDiagramView.PaddingBodyDiagram = new System.Windows.Forms.Padding(10, 15, 5, 10);
      this.sliceDiagramView.PaddingForcePolygon = new System.Windows.Forms.Padding(5, 10, 10, 10);
      this.sliceDiagramView.PaddingSliceBottom = 20;
      this.sliceDiagramView.PaddingUnit = PaddingUnits.Percent;
      this.sliceDiagramView.Size = new System.Drawing.Size(450, 434);
      this.sliceDiagramView.SliceColor = System.Drawing.Color.LemonChiffon;
      this.sliceDiagramView.SliceDir = SliceDiagramView.SLICE_DIR._TO_RIGHT;
      this.sliceDiagramView.SliceOutlineColor = System.Drawing.Color.Black;
      this.sliceDiagramView.SliceOutlineWidth = 1F;
      this.sliceDiagramView.TabIndex = 0;
      this.sliceDiagramView.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
      this.sliceDiagramView.ValueFormat = "0.####";
      this.sliceDiagramView.VisibleBodyDiagram = true;
      this.sliceDiagramView.VisibleForcePolygon = true;
      // 
      // FreeBodyDiagramAndForcePolygon
      // 
      this.ClientSize = new System.Drawing.Size(806, 508);
      this.Controls.Add(this.btnMoreRight);
      this.Controls.Add(this.btnMoreLeft);
      this.Controls.Add(this.btnRight);
      this.Controls.Add(this.btnLeft);
      this.Controls.Add(this.listView);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.lblSliceNumAndMethod);
      this.Controls.Add(this.sliceDiagramView);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.MinimumSize = new System.Drawing.Size(660, 115);
      this.Name = "FreeBodyDiagramAndForcePolygon";
      this.Text = "자유물체도";
      this.ResumeLayout(false);
    }

    #endregion

    private SliceDiagramView sliceDiagramView;
    private System.Windows.Forms.Label lblSliceNumAndMethod;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.ListView listView;
    private System.Windows.Forms.ColumnHeader headerComponent;
    private System.Windows.Forms.ColumnHeader columnValue;
    private System.Windows.Forms.Button btnLeft;
    private System.Windows.Forms.Button btnRight;
    private System.Windows.Forms.Button btnMoreLeft;
    private System.Windows.Forms.Button btnMoreRight;
  }
}
