/*
 * Shows one slice of a limit-equilibrium analysis result in two ways: SliceDiagramView draws the
 * slice and its forces, and a two-column list shows each component with its value. The constructor
 * first reads from the document whether horizontal seismic load is included, and that flag decides
 * whether the table gets a seismic-force row. OnLoad reads the slice count and the current slice
 * index, fills the label, diagram, table and buttons, and only then registers the form for
 * selection and database-update notifications. The navigation buttons only write a new slice index
 * to the view adapter; notify takes a SLICE_INDEX selection as the index to redraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post {
  /// <summary>
  /// 자유물체도 및 Force Polygon 대화상자
  /// </summary>
  public partial class FreeBodyDiagramAndForcePolygon : SFormBase, ObserverPostSelect, DBUpdateConnector, ObserverLanguage {
    #region Constants

    /// <summary>
    /// Each key serves as the ListViewItem name when a row is added and as the lookup key in
    /// Items[key] later, so rows are found by name and never by position.
    /// </summary>
    static private readonly string FOS           = "FOS";
    static private readonly string GID           = "GID";
    static private readonly string GRID_PT_X     = "GRID_PT_X";
    static private readonly string GRID_PT_Z     = "GRID_PT_Z";
    static private readonly string RID           = "RID";
    static private readonly string RADIUS        = "RADIUS";
    static private readonly string SID           = "SID";
    static private readonly string SWIDTH        = "SWIDTH";
    static private readonly string LENGTH        = "LENGTH";
    static private readonly string MAT_ANGLE     = "MAT_ANGLE";
    static private readonly string LID           = "LID";
    static private readonly string MAT_C         = "MAT_C";
    static private readonly string PHI           = "PHI";
    static private readonly string WEIGHT        = "WEIGHT";
    static private readonly string PORE_PRESS    = "PORE_PRESS";
    static private readonly string SIGMA         = "SIGMA";
    static private readonly string TAU           = "TAU";
    static private readonly string BASE_N        = "BASE_N";
    static private readonly string BASE_T        = "BASE_T";
    static private readonly string BASE_Nr       = "BASE_Nr";
    static private readonly string BASE_Tr       = "BASE_Tr";
    static private readonly string LEFT_N        = "LEFT_N";
    static private readonly string LEFT_T        = "LEFT_T";
    static private readonly string RIGHT_N       = "RIGHT_N";
    static private readonly string RIGHT_T       = "RIGHT_T";
    static private readonly string LAMBDA        = "LAMBDA";
    static private readonly string HORI_SEIS     = "HORI_SEIS";

    #endregion

    #region Fields

    /// <summary>
    /// Custom numeric format with at most four decimals and trailing zeros dropped, for example
    /// 1.23456 becomes "1.2346" and 2.5 becomes "2.5".
    /// </summary>
    private      string   valueFormat      = "0.####";

    /// <summary>
    /// Set once in the constructor, before the table is built. The HORI_SEIS row exists only when
    /// this is true, and every access to that row checks it first, because Items[HORI_SEIS] would
    /// be null otherwise.
    /// </summary>
    private      bool     _Include_Hori_Seis   = false;
    /// <summary>
    /// A count of zero or less disables all four navigation buttons, and it is the upper bound used
    /// when clamping in MoveCurrentSliceIndex.
    /// </summary>
    private int currentSliceCount;
    /// <summary>
    /// Zero-based index of the shown slice; -1 means no slice, and UpdateSliceDiagramView then
    /// empties the diagram and the table.
    /// </summary>
    private int currentSliceIndex = -1;

    #endregion

    #region Construction & Destruction & Language

    /// <summary>
    /// 생성자
    /// </summary>
    public FreeBodyDiagramAndForcePolygon() {
      // InitializeComponent must run first so the controls exist, and SetHori_Seis must run before
      // InitializeTable because its flag decides whether the seismic row is created.
      InitializeComponent();
      ApplyLanguage();
      SetHori_Seis();
      InitializeTable();
    }

    /// <summary>
    /// Replaces the designer texts with localized strings; the two ten-step buttons are not touched
    /// and keep their designer text.
    /// </summary>
    protected override void ApplyLanguage() {
      lblSliceNumAndMethod.Text = TM._LS("IDS_POST_FREEBODY_SECTION0");
      btnClose.Text = TM._LS("IDS_CLOSE");
      headerComponent.Text = TM._LS("IDS_COMPONENT");
      columnValue.Text = TM._LS("IDS_VALUE");
      btnLeft.Text = TM._LS("IDS_POST_FREEBODY_LEFT");
      btnRight.Text = TM._LS("IDS_POST_FREEBODY_RIGHT");
      Text = TM._LS("IDS_POST_FREEBODY");
    }

    /// <summary>
    /// When the database is not connected, the flag keeps its default false and the table is built
    /// without the seismic row.
    /// </summary>
    private void SetHori_Seis() {
      DBAdapter doc = DBAdapter.GetDocPoint();
      if (!doc.isConnectDB())
        return;

      // Post Selection Control 에서 구한 POsif K 를 통해서
      // 수평지진력 포함여부를 판별한다.
      // 해석 단계에 따라 수평 지진력포함 여부가 결정됨.
      uint iPOsifK = 0;
      doc.postViewAdapter.GetCurrentPOsifK(ref iPOsifK);
      // Whether horizontal seismic load applies is derived from the analysis step key that the
      // post selection control reports.
      this._Include_Hori_Seis = doc.postAdapter.IsIncludeHoriSeismicLoad(iPOsifK);

      // The same flag goes to the diagram view so that the drawing and the table agree on the
      // seismic force.
      sliceDiagramView.Hori_Seis = this._Include_Hori_Seis;
    }

    private void InitializeTable() {
      //아이템을 미리 추가해놓고 사용한다.
      this.listView.Items.Add(FOS, FOS, 0);
      this.listView.Items.Add(GID, "Grid Point ID", 0);
      this.listView.Items.Add(GRID_PT_X, "Grid Point X", 0);
      this.listView.Items.Add(GRID_PT_Z, "Grid Point Z", 0);
      this.listView.Items.Add(RID, "Radius ID", 0);
      this.listView.Items.Add(RADIUS, "Radius", 0);
      this.listView.Items.Add(SID, "Slice ID", 0);
      this.listView.Items.Add(SWIDTH, "Slice Width", 0);
      this.listView.Items.Add(LENGTH, "Slice Base Length", 0);
      this.listView.Items.Add(MAT_ANGLE, "Slice Base Angle", 0);
      this.listView.Items.Add(LID, "Material ID", 0);
      this.listView.Items.Add(MAT_C, "Material C", 0);
      this.listView.Items.Add(PHI, "Material φ", 0);
      this.listView.Items.Add(WEIGHT, "W (Include Vertical Seismic)", 0);
      this.listView.Items.Add(PORE_PRESS, "Pore Pressure", 0);
      this.listView.Items.Add(SIGMA, "σ total", 0);
      this.listView.Items.Add(TAU, "τ", 0);
      this.listView.Items.Add(BASE_N, "N (Base)", 0);
      this.listView.Items.Add(BASE_T, "T (Base)", 0);
      this.listView.Items.Add(BASE_Nr, "Nr (Base)", 0);
      this.listView.Items.Add(BASE_Tr, "Tr (Base)", 0);
      this.listView.Items.Add(LEFT_N, "N (Left Side)", 0);
      this.listView.Items.Add(LEFT_T, "T (Left Side)", 0);
      this.listView.Items.Add(RIGHT_N, "N (Right Side)", 0);
      this.listView.Items.Add(RIGHT_T, "T (Right Side)", 0);
      // Inserted only with seismic load and placed before Lambda, so Lambda always stays the last
      // row.
      if (this._Include_Hori_Seis)
        this.listView.Items.Add(HORI_SEIS, "Horizontal Seismic Force", 0);
      this.listView.Items.Add(LAMBDA, "Lambda", 0);

      this.listView.Items[FOS].SubItems.Add(string.Empty);
      this.listView.Items[GID].SubItems.Add(string.Empty);
      this.listView.Items[GRID_PT_X].SubItems.Add(string.Empty);
      this.listView.Items[GRID_PT_Z].SubItems.Add(string.Empty);
      this.listView.Items[RID].SubItems.Add(string.Empty);
      this.listView.Items[RADIUS].SubItems.Add(string.Empty);
      this.listView.Items[SID].SubItems.Add(string.Empty);
      this.listView.Items[SWIDTH].SubItems.Add(string.Empty);
      this.listView.Items[LENGTH].SubItems.Add(string.Empty);
      this.listView.Items[MAT_ANGLE].SubItems.Add(string.Empty);
      this.listView.Items[LID].SubItems.Add(string.Empty);
      this.listView.Items[MAT_C].SubItems.Add(string.Empty);
      this.listView.Items[PHI].SubItems.Add(string.Empty);
      this.listView.Items[WEIGHT].SubItems.Add(string.Empty);
      this.listView.Items[PORE_PRESS].SubItems.Add(string.Empty);
      this.listView.Items[SIGMA].SubItems.Add(string.Empty);
      this.listView.Items[TAU].SubItems.Add(string.Empty);
      this.listView.Items[BASE_N].SubItems.Add(string.Empty);
      this.listView.Items[BASE_T].SubItems.Add(string.Empty);
      this.listView.Items[BASE_Nr].SubItems.Add(string.Empty);
      this.listView.Items[BASE_Tr].SubItems.Add(string.Empty);
      this.listView.Items[LEFT_N].SubItems.Add(string.Empty);
      this.listView.Items[LEFT_T].SubItems.Add(string.Empty);
      this.listView.Items[RIGHT_N].SubItems.Add(string.Empty);
      this.listView.Items[RIGHT_T].SubItems.Add(string.Empty);
      if (this._Include_Hori_Seis)
        this.listView.Items[HORI_SEIS].SubItems.Add(string.Empty);
      this.listView.Items[LAMBDA].SubItems.Add(string.Empty);
    }

    #endregion

    #region FormBase 재정의 메소드

    /// <summary>
    /// OnLoad
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      // Data2Dlg fills the controls before AttachObserver registers the form, so the initial state
      // is in place before any notification can arrive.
      InitCtrls();
      Data2Dlg();
      AttachObserver();
    }

    /// <summary>
    /// OnFormClosing
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e) {
      base.OnFormClosing(e);
      // Deregistration on closing keeps notify and notifyUpdate from reaching a closed form.
      DettachObserver();
    }

    private void AttachObserver() {
      DBAdapter doc = DBAdapter.GetDocPoint();
      // Registers for selection changes (handled in notify) and for database update hints (handled
      // in notifyUpdate); DettachObserver undoes both.
      doc.PostSelectControl.AttachObserver(this);
      NotifyCtrl.connect(this);
    }

    private void DettachObserver() {
      DBAdapter doc = DBAdapter.GetDocPoint();
      doc.PostSelectControl.DettachObserver(this);
      NotifyCtrl.disconnect(this);
    }

    /// <summary>
    /// InitCtrls
    /// </summary>
    public override void InitCtrls() {
    }

    /// <summary>
    /// Data2Dlg : Data to Dialog
    /// </summary>
    public override void Data2Dlg() {
      DBAdapter doc = DBAdapter.GetDocPoint();
      // Without a connection nothing is read: the index stays -1, the count stays 0, and the label
      // keeps the text from ApplyLanguage.
      if (!doc.isConnectDB())
        return;

      currentSliceCount = doc.postAdapter.GetCurrentSliceCount();
      // If the view adapter cannot supply a current index, the first slice is shown.
      if (!doc.postViewAdapter.GetCurrentSliceIndex(ref currentSliceIndex))
        currentSliceIndex = 0;

      UpdateLabelSliceNumAndMethod();
      UpdateSliceDiagramView();
      UpdateButtonEnable();
    }

    /// <summary>
    /// Dlg2Data : Dialog to Data
    /// </summary>
    public override bool Dlg2Data() {
      // The dialog only displays data, so nothing is written back and it always reports success.
      return true;
    }

    #endregion


    #region UI 갱신 메소드

    private void UpdateButtonEnable() {
      // All four buttons share one state; going past either end is handled by clamping in
      // MoveCurrentSliceIndex, not by disabling single buttons.
      if (currentSliceCount <= 0) {
        btnLeft.Enabled = false;
        btnRight.Enabled = false;
        btnMoreLeft.Enabled = false;
        btnMoreRight.Enabled = false;
      } else {
        btnLeft.Enabled = true;
        btnRight.Enabled = true;
        btnMoreLeft.Enabled = true;
        btnMoreRight.Enabled = true;
      }
    }

    private void UpdateLabelSliceNumAndMethod() {
      string methodStr = TM._LS("IDS_NONE");

      DBAdapter doc = DBAdapter.GetDocPoint();
      // The method code comes back as a number and is cast to the enum; any value without a case
      // below keeps the localized "none" text.
      T_PBCGR_CS.Method method = (T_PBCGR_CS.Method)doc.postAdapter.GetCurrentMethod();

      switch (method) {
        case T_PBCGR_CS.Method.BISHOP:
          methodStr = "Bishop";
          break;
        // The corrected and simplified Janbu variants are both shown as "Janbu".
        case T_PBCGR_CS.Method.JANBU_CORRECTED:
          methodStr = "Janbu";
          break;
        case T_PBCGR_CS.Method.JANBU_SIMPLIFIED:
          methodStr = "Janbu";
          break;
        case T_PBCGR_CS.Method.MORGENSTERN_PRICE:
          methodStr = "Morgenstern-price";
          break;
        case T_PBCGR_CS.Method.ORDINARY:
          methodStr = "Ordinary";
          break;
        case T_PBCGR_CS.Method.SARMA_VERTICAL:
          methodStr = "Sarma vertical";
          break;
        case T_PBCGR_CS.Method.SPENCER:
          methodStr = "Spencer";
          break;
      }

      // The format receives the one-based slice number, the count and the method name; for
      // example, index 4 of 20 slices passes 5 and 20, and index -1 passes 0.
      lblSliceNumAndMethod.Text = string.Format(TM._LS("IDS_POST_FREEBODY_SECTION_METHOD_"), currentSliceIndex + 1, currentSliceCount, methodStr);
    }

    /// <summary>
    /// Reads the slice corners and forces into a new SliceData together with the slice table
    /// values. It then looks up the current grid, grid point and circle to fill the table, reads
    /// the analysis direction, and hands the data to the view last. The early returns for index -1
    /// and for a failed slice read also empty the diagram; the returns for an empty grid-point or
    /// circle list clear only the table.
    /// </summary>
    private void UpdateSliceDiagramView() {
      if (currentSliceIndex == -1) {
        sliceDiagramView.SetSliceData(SliceData.Empty);
        RemoveTableAllItem();
        return;
      }

      SliceData sliceData = new SliceData();
      DBAdapter doc = DBAdapter.GetDocPoint();
      gdbAdapter.GridTableInfoCS tableInfo = new gdbAdapter.GridTableInfoCS();

      if (!doc.postAdapter.GetCurrentSliceDataByIndex(currentSliceIndex, sliceData.Corners, sliceData.Forces, ref tableInfo)) {
        sliceDiagramView.SetSliceData(SliceData.Empty);
        RemoveTableAllItem();
        return;
      }

      uint iCurG = 0;
      // On failure the table is cleared but execution continues with the key still 0, so the steps
      // below may fill the table again.
      if (!doc.postViewAdapter.GetCurrentGrid(ref iCurG))
        RemoveTableAllItem();

      //그리드
      uint[] grptIDK = null;
      // A return of zero means no grid-point keys, and the method stops; otherwise grptIDK[0] is
      // the first key, used below to number the grid point.
      if (doc.postAdapter.GetPGrptKeyListByPBcgrK(iCurG, out grptIDK) == 0) {
        RemoveTableAllItem();
        return;
      }

      uint iCurGrpt = 0;
      T_PGRPT_CS GrptSet = new T_PGRPT_CS();

      if (!doc.postViewAdapter.GetCurrentGridPoint(ref iCurGrpt))
        RemoveTableAllItem();

      if (!doc.postAdapter.GetPGrpt(iCurGrpt, GrptSet))
        RemoveTableAllItem();

      //절점
      uint[] circleIDK = null;
      if (doc.postAdapter.GetPCiclKeyListByPGrptK(iCurGrpt, out circleIDK) == 0) {
        RemoveTableAllItem();
        return;
      }

      uint iCurCircle = 0;
      T_PCICL_CS CirclSet = new T_PCICL_CS();

      if (!doc.postViewAdapter.GetCurrentGridCircle(ref iCurCircle))
        RemoveTableAllItem();

      if (!doc.postAdapter.GetPCicl(iCurCircle, CirclSet))
        RemoveTableAllItem();

      listView.Items[FOS].SubItems[1].Text = GetFormattedString(CirclSet.dSafetyFactor, D_UNITSYS._NONE);     //FOS
      // Shown as a one-based position from the first key; for example, with a first key of 101 and
      // a current key of 103 the table shows 3. The radius ID below is numbered the same way.
      listView.Items[GID].SubItems[1].Text = (iCurGrpt - grptIDK[0] + 1).ToString();                           //GID
      listView.Items[GRID_PT_X].SubItems[1].Text = GetFormattedString(GrptSet.x, D_UNITSYS._LENGTH);           //GRID_PT_X
      listView.Items[GRID_PT_Z].SubItems[1].Text = GetFormattedString(GrptSet.z, D_UNITSYS._LENGTH);           //GRID_PT_Z
      listView.Items[RID].SubItems[1].Text = (iCurCircle - circleIDK[0] + 1).ToString();                      //RID
      listView.Items[RADIUS].SubItems[1].Text = GetFormattedString(tableInfo.dRadius, D_UNITSYS._LENGTH);     //RADIUS
      listView.Items[SID].SubItems[1].Text = string.Format("{0}/{1}", currentSliceIndex + 1, currentSliceCount);  //SID
      listView.Items[SWIDTH].SubItems[1].Text = GetFormattedString(tableInfo.dDW, D_UNITSYS._LENGTH);         //SWIDTH
      listView.Items[LENGTH].SubItems[1].Text = GetFormattedString(tableInfo.dDL, D_UNITSYS._LENGTH);         //LENGTH
      listView.Items[MAT_ANGLE].SubItems[1].Text = GetFormattedString(tableInfo.dAlpha, D_UNITSYS._DEGREE);  //MAT_ANGLE
      // The layer key goes through the numeric format with _NONE, so it is shown without a unit.
      listView.Items[LID].SubItems[1].Text = GetFormattedString(tableInfo.LayrK, D_UNITSYS._NONE);            //LID
      listView.Items[MAT_C].SubItems[1].Text = GetFormattedString(tableInfo.dCoehs, D_UNITSYS._STRESS);       //MAT_C
      listView.Items[PHI].SubItems[1].Text = GetFormattedString(tableInfo.dFrica, D_UNITSYS._DEGREE);         //PHI
      // Positions in Forces read here: 0 weight, 1 and 2 base N and T, 3 and 4 left and right N, 5
      // and 6 left and right T, 7 and 8 base Nr and Tr, 11 horizontal seismic force. Left and
      // right values alternate, so N and T for one side are not adjacent.
      listView.Items[WEIGHT].SubItems[1].Text = GetFormattedString(sliceData.Forces[0], D_UNITSYS._UNITLOAD); //WEIGHT
      listView.Items[PORE_PRESS].SubItems[1].Text = GetFormattedString(tableInfo.dPP, D_UNITSYS._STRESS);     //PORE_PRESS
      listView.Items[SIGMA].SubItems[1].Text = GetFormattedString(tableInfo.dSig_tot, D_UNITSYS._STRESS);     //SIGMA
      listView.Items[TAU].SubItems[1].Text = GetFormattedString(tableInfo.dTau, D_UNITSYS._STRESS);           //TAU
      listView.Items[BASE_N].SubItems[1].Text = GetFormattedString(sliceData.Forces[1], D_UNITSYS._FORCE);    //BASE_N
      listView.Items[BASE_T].SubItems[1].Text = GetFormattedString(sliceData.Forces[2], D_UNITSYS._FORCE);    //BASE_T
      listView.Items[BASE_Nr].SubItems[1].Text = GetFormattedString(sliceData.Forces[7], D_UNITSYS._FORCE);   //BASE_Nr
      listView.Items[BASE_Tr].SubItems[1].Text = GetFormattedString(sliceData.Forces[8], D_UNITSYS._FORCE);   //BASE_Tr
      listView.Items[LEFT_N].SubItems[1].Text = GetFormattedString(sliceData.Forces[3], D_UNITSYS._FORCE);    //LEFT_N
      listView.Items[LEFT_T].SubItems[1].Text = GetFormattedString(sliceData.Forces[5], D_UNITSYS._FORCE);    //LEFT_T
      listView.Items[RIGHT_N].SubItems[1].Text = GetFormattedString(sliceData.Forces[4], D_UNITSYS._FORCE);   //RIGHT_N
      listView.Items[RIGHT_T].SubItems[1].Text = GetFormattedString(sliceData.Forces[6], D_UNITSYS._FORCE);   //RIGHT_T
      if (this._Include_Hori_Seis)
        listView.Items[HORI_SEIS].SubItems[1].Text = GetFormattedString(sliceData.Forces[11], D_UNITSYS._FORCE);    //Horizontal Seismic Force 
      listView.Items[LAMBDA].SubItems[1].Text = GetFormattedString(tableInfo.dLambda, D_UNITSYS._NONE);       //LAMBDA

      //해석방향을 넘겨준다.
      uint curPOsifK = 0;
      // The analysis case is reached from the current step key, and its stage control record
      // supplies the left/right setting that the view needs.
      doc.postViewAdapter.GetCurrentPOsifK(ref curPOsifK);

      uint ACasK = 0;
      doc.postAdapter.GetAcasKByPOsifK(curPOsifK, ref ACasK);
      T_ACTL_SLEM_CS slemCS = new T_ACTL_SLEM_CS();
      T_ACTL_SOPT_CS soptCS = new T_ACTL_SOPT_CS();
      T_ACTL_SSTC_CS sstcCS = new T_ACTL_SSTC_CS();
      doc.stagAdapter.GetActlSlem(ACasK, slemCS, soptCS, sstcCS);

      // Any setting other than _RIGHT draws the slice toward the left.
      sliceDiagramView.SliceDir = slemCS.nLeftRight == (uint)T_ACTL_SLEM_CS.T_ACTL_DIR._RIGHT ? SliceDiagramView.SLICE_DIR._TO_RIGHT : SliceDiagramView.SLICE_DIR._TO_LEFT;
      // Set after SliceDir so the new data is drawn with the direction of this analysis case.
      sliceDiagramView.SetSliceData(sliceData);
    }

    /// <summary>
    /// Formats the value with valueFormat and adds a space plus the unit text unless the unit type
    /// is _NONE; for example, 12.345678 with _LENGTH becomes "12.3457" followed by the length unit.
    /// </summary>
    private string GetFormattedString(double value, int unitType) {
      string str = string.Format("{0:" + valueFormat + "}", value);

      if (unitType != D_UNITSYS._NONE)
        str += string.Format(" {0}", cAdapter.GetUnitSystem(unitType));

      return str;
    }

    /// <summary>
    /// Blanks only the value column and keeps the component names; this relies on every row having
    /// SubItems[1], which InitializeTable ensures.
    /// </summary>
    private void RemoveTableAllItem() {
      foreach (ListViewItem item in this.listView.Items) {
        item.SubItems[1].Text = string.Empty;
      }
    }

    #endregion

    #region 이벤트 핸들러

    private void btnLeft_Click(object sender, EventArgs e) {
      MoveCurrentSliceIndex(-1);
    }

    private void btnRight_Click(object sender, EventArgs e) {
      MoveCurrentSliceIndex(1);
    }

    private void btnMoreLeft_Click(object sender, EventArgs e) {
      MoveCurrentSliceIndex(-10);
    }

    private void btnMoreRight_Click(object sender, EventArgs e) {
      MoveCurrentSliceIndex(10);
    }

    /// <summary>
    /// Clamps the target to the range 0 to count-1. For example, index 3 moved by -10 gives -7 and
    /// becomes 0; index 5 of 8 slices moved by +10 gives 15 and becomes 7. With a count of zero,
    /// the upper clamp gives -1 and the lower clamp then gives 0.
    /// </summary>
    private void MoveCurrentSliceIndex(int distance) {
      DBAdapter doc = DBAdapter.GetDocPoint();
      if (!doc.isConnectDB())
        return;

      int i = currentSliceIndex + distance;
      if (i >= currentSliceCount)
        i = currentSliceCount - 1;

      if (i < 0)
        i = 0;

      // Skips the call when clamping leaves the index unchanged, as when pressing left on the
      // first slice.
      if (i == currentSliceIndex)
        return;

      // Only the view adapter is updated here; currentSliceIndex and the display change in notify
      // when a SLICE_INDEX selection arrives.
      doc.postViewAdapter.SetCurrentSliceIndex(i);
    }

    private void btnClose_Click(object sender, EventArgs e) {
      Close();
    }

    #endregion

    #region Observer

    /// <summary>
    /// Ignores the notification when no selection info is available. A GRID selection refreshes the
    /// count, label and buttons but not the diagram; SLICE_INDEX takes objectSetK as the new
    /// zero-based index and redraws; RADIUS does nothing.
    /// </summary>
    public void notify(PostSelectionNotify selNotify) {
      DBAdapter doc = DBAdapter.GetDocPoint();

      PostSelectType selType;
      uint objectSetK = 0;

      if (!doc.PostSelectControl.GetSelectInfo(out selType, out objectSetK))
        return;

      switch (selType) {
        case PostSelectType.GRID:
          currentSliceCount = doc.postAdapter.GetCurrentSliceCount();
          UpdateLabelSliceNumAndMethod();
          UpdateButtonEnable();
          break;

        case PostSelectType.SLICE_INDEX:
          currentSliceIndex = (int)objectSetK;
          UpdateLabelSliceNumAndMethod();
          UpdateSliceDiagramView();
          break;

        case PostSelectType.RADIUS:
          break;
      }
    }

    #endregion


    #region DBUpdateConnector

    public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) {
      // A page change refreshes only the label, and a unit change redraws the table so values get
      // the new unit texts; other hints are ignored.
      if (lHint == D_UPDATE._PLOT_PG_CHANGE) {
        UpdateLabelSliceNumAndMethod();
        return;
      }
      else if (lHint == D_UPDATE._UNIT) {
        UpdateSliceDiagramView();
        return;
      }
    }
    #endregion
  }
}
