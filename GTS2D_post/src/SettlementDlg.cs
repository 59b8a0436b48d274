/*
 * Shows a consolidation settlement chart for the current post-processing selection. It draws a
 * load series on the primary Y axis and a settlement series on the secondary Y axis, with dashed
 * guide lines and value labels at each result point. The check-location combo, the stage combo and
 * the layer list are filled from the database adapter's current P1dcs, PXpnt and PCrsf keys.
 * ResetDlg rebuilds them in that order, fills _lstSettle and _lstResult through
 * UpdateSettlementData, and then ChartRedraw draws from those lists. Selector changes are written
 * back to postViewAdapter or to the eSELSTAGE room, and outside changes arrive through notify,
 * notifyUpdate and Echo; _IsListChanging and _bChangedByNotify make the selection handlers return
 * early during programmatic updates.
 */
namespace GTS2D_post
{
  /// <summary>
  /// Settlement_Chart생성 폼
  /// </summary>
  public class SettlementDlg : System.Windows.Forms.UserControl, GTS2D_adp.DBUpdateConnector, GTS2D_adp.ObserverPostSelect, GTS2D_adp.ObserverLanguage, GTS2D_adp.RoomMember
  {
    /// <summary>
    /// Current POsif key, read from the eSTALGPOSIF room message. InitStageCombo uses it to look up
    /// the analysis case that decides whether stages are listed.
    /// </summary>
    private uint _nPOsifK;
    /// <summary>
    /// Value that _nPOsifK held before the most recent CurPOsifK assignment, whether or not that
    /// assignment changed it.
    /// </summary>
    private uint _nBeforePOsifK;
    /// <summary>
    /// Set by CurPOsifK when a different key is assigned. Cleared only at the end of ResetDlg, and
    /// while set, the Current*Changed notification handlers return without doing anything.
    /// </summary>
    private bool _IsChangedPOsifK;
    /// <summary>
    /// True when the previous key handed to BeforePOsifK equals the new one. InitStageCombo uses it
    /// to keep the earlier stage selection even though _IsChangedPOsifK is set.
    /// </summary>
    private bool _IsSamePOsifK;
    /// <summary>
    /// Raised by the Init* fill methods while they rebuild a selector, so that the
    /// SelectedIndexChanged handlers ignore the selection changes these methods cause.
    /// </summary>
    private bool _IsListChanging;
    /// <summary>
    /// Raised while the control applies a selection that came from another member or from an
    /// observer notification, so that the selection handlers neither write it back nor echo it
    /// again.
    /// </summary>
    private bool _bChangedByNotify;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelCtrl;
    private System.Windows.Forms.Panel panelChart;
    private MIDAS.CDS.PlaneDraw.ChartDrawControl chartDrawCtrl;
    private System.Windows.Forms.Label lblCheckLocation;
    private MLib.MComboBoxStrNData cmbCheckLocation;
    private System.Windows.Forms.ListView lstLayer;
    private System.Windows.Forms.ColumnHeader clmLayer;
    private System.Windows.Forms.Label lblStage;
    private MLib.MComboBoxStrNData cmbStage;

    /// <summary>
    /// Every assignment updates the change flags, even when the value stays the same. Example: with
    /// _nPOsifK = 5 and _nBeforePOsifK = 3, assigning 7 gives _IsChangedPOsifK = true,
    /// _IsSamePOsifK = false (3 != 5), BeforePOsifK = 5 and _nPOsifK = 7. Assigning 7 again gives
    /// changed = false, and assigning 7 a third time makes _IsSamePOsifK true.
    /// </summary>
    private uint CurPOsifK
    {
      get { return _nPOsifK; }
      set
      {
        _IsChangedPOsifK = !(_nPOsifK == value);
        BeforePOsifK = _nPOsifK;
        if (_IsChangedPOsifK)
        {
          _nPOsifK = value;
        }
      }
    }

    /// <summary>
    /// The setter compares the incoming value with the stored one before overwriting it, so
    /// _IsSamePOsifK describes two assignments in a row and not the current key.
    /// </summary>
    public uint BeforePOsifK
    {
      get { return _nBeforePOsifK; }
      set
      {
        _IsSamePOsifK = (_nBeforePOsifK == value);
        _nBeforePOsifK = value;
      }
    }

    /// <summary>
    /// Line colour of the settlement series. GetLayerColorName resets it to red and then takes the
    /// selected layer's background colour when a layer cross key is current.
    /// </summary>
    private System.Drawing.Color _colorLayer = System.Drawing.Color.Red;
    /// <summary>
    /// Layer name shown in the two end-point labels. It falls back to the localized earth-surface
    /// string.
    /// </summary>
    private string _layerName = "";
    /// <summary>
    /// Settlement values drawn against their index, so the chart's X maximum is Count - 1. An empty
    /// list makes ChartRedraw stop right after clearing the chart.
    /// </summary>
    private System.Collections.Generic.List<double> _lstSettle = new System.Collections.Generic.List<double>();
    /// <summary>
    /// Result records giving time, dDeltaP and dSettle. They feed the load series and every guide
    /// line and label.
    /// </summary>
    private System.Collections.Generic.List<gdbAdapter.T_CN1D_STAG_LSETTLE_CS> _lstResult = new System.Collections.Generic.List<gdbAdapter.T_CN1D_STAG_LSETTLE_CS>();

    /// <summary>
    /// 생성자
    /// </summary>
    public SettlementDlg()
    {
      // ApplyLanguage needs the designer-created controls, and InitHandler hooks their events, so
      // both must run after InitializeComponent.
      InitializeComponent();
      ApplyLanguage();

      InitHandler();

      // 현재 P1DCSolK을 받아온다.
      GTS2D_adp.Room curRoom = new GTS2D_adp.Room(this, GTS2D_adp.RoomType.eSELSTAGE);
      // Registers a new eSELSTAGE room with this control as owner. cmbStage_SelectedIndexChanged
      // later posts the chosen stage key through this room, and OnHandleDestroyed removes it.
      GTS2D_adp.RoomManager.INSTANCE.RegisterRoom(curRoom);

      // CheckIn ignores a null room. A room is then checked in, and read, only when eSTALGPOSIF
      // exists.
      curRoom = GTS2D_adp.RoomManager.INSTANCE.RequestRoom(GTS2D_adp.RoomType.eSTALGPOSIF);
      CheckIn(ref curRoom);
      if (curRoom != null)
      {
        object message = GTS2D_adp.RoomManager.INSTANCE.GetMessage(GTS2D_adp.RoomType.eSTALGPOSIF);
        uint resultCurPOsifK = 0;
        // The room message is an object. Its string form is parsed as uint, and when the message
        // is null or not numeric TryParse leaves 0, so CurPOsifK becomes 0.
        uint.TryParse(message?.ToString(), out resultCurPOsifK);
        CurPOsifK = resultCurPOsifK;
      }
    }

    /// <summary>
    /// 소멸자
    /// </summary>
    ~SettlementDlg()
    {
      GTS2D_adp.NotifyCtrl.disconnect(this);
    }

    /// <summary>
    /// 화면에 들어가는 ui 텍스트를 언어셋에 맞게 적용
    /// </summary>
    private void ApplyLanguage()
    {
      clmLayer.Text = GTS2D_adp.TM._LS("IDS_LAYER_SET");
      lblCheckLocation.Text = GTS2D_adp.TM._LS("IDS_CALPOSITION");
      Tag = GTS2D_adp.TM._LS("IDS_POST_SETTLE_CONSOLCURVE");
      lblStage.Text = GTS2D_adp.TM._LS("IDS_POST_STAGE_EACH_RESULT");
    }

    private void InitHandler()
    {
      // Load triggers the first full ResetDlg and attaches the post-select observer. Disposed
      // detaches the observer and checks out of the eSTALGPOSIF room.
      this.Load += new System.EventHandler(OnLoadForm);
      this.Disposed += new System.EventHandler(OnDisposed);
      cmbCheckLocation.SelectedIndexChanged += new System.EventHandler(cmbCheckLocation_SelectedIndexChanged);
      cmbStage.SelectedIndexChanged += new System.EventHandler(cmbStage_SelectedIndexChanged);
    }

    private void InitLocationCombo()
    {
      // The flag goes up before the connection check and is lowered only on the path that reaches
      // the end of the method.
      _IsListChanging = true;

      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return;
      }

      // Every entry is cleared and rebuilt. Each entry's key is the PXpnt key and its text is the
      // X coordinate of the linked STLP record, for example "X = 12.5".
      cmbCheckLocation.ResetItem();

      uint curP1dcsK = 0;
      if (geoDatabaseAdapter.postViewAdapter.GetCurrentP1dcsK(ref curP1dcsK))
      {
        uint[] arrPXpntK = null;
        geoDatabaseAdapter.postAdapter.GetPXpntKeyList(curP1dcsK, out arrPXpntK);
        // A point is listed only when both its STLP key and its STLP record can be read. Points
        // that fail either lookup are skipped silently.
        foreach (uint pxpntK in arrPXpntK)
        {
          uint stlpK = 0;
          if (geoDatabaseAdapter.postAdapter.GetStlpKByPXpntK(pxpntK, ref stlpK))
          {
            gdbAdapter.T_STLP_CS stlp = new gdbAdapter.T_STLP_CS();
            if (geoDatabaseAdapter.bndrAdapter.GetStlp(stlpK, stlp))
            {
              cmbCheckLocation.AddItem(pxpntK, string.Format("X = {0}", stlp.X));
            }
          }
        }
      }

      uint curPXpntK = 0;
      geoDatabaseAdapter.postViewAdapter.GetCurrentPXpntK(ref curPXpntK);
      // A current PXpnt key of 0 means none is set, and in that case the combo is left without an
      // explicit selection.
      if (curPXpntK != 0)
      {
        cmbCheckLocation.SetCurrentSelByKey(curPXpntK);
      }
      _IsListChanging = false;
    }

    private void InitStageCombo()
    {
      _IsListChanging = true;

      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return;
      }

      // The previous key and text are saved before ResetItem, so the earlier selection can be
      // restored after the list is rebuilt.
      uint curSelectedKey = (cmbStage.Items.Count < 1) ? 0 : cmbStage.GetCurSelKey();
      string curSelectedStr = (cmbStage.Items.Count < 1) ? string.Empty : cmbStage.GetCurSelStr();
      cmbStage.ResetItem();

      gdbAdapter.T_POSIF_CS posif = new gdbAdapter.T_POSIF_CS();
      if (geoDatabaseAdapter.postAdapter.GetPOsif(CurPOsifK, posif))
      {
        gdbAdapter.T_ACAS_CS acas = new gdbAdapter.T_ACAS_CS();
        // Stages are listed only when the analysis case of the current POsif has nAnalysisType ==
        // 1. Otherwise the combo stays empty and is disabled further down.
        if (geoDatabaseAdapter.stagAdapter.GetAcas(posif.nAcasK, acas) && acas.nAnalysisType == 1)
        {
          uint curP1dcsK = 0;
          geoDatabaseAdapter.postViewAdapter.GetCurrentP1dcsK(ref curP1dcsK);
          uint[] arrPStagK = null;
          int pstagCount = geoDatabaseAdapter.postAdapter.GetPStagKeyList(curP1dcsK, out arrPStagK);
          uint initStagCombo = 0;
          for (int i = 0; i < pstagCount; i++)
          {
            gdbAdapter.T_PSTAG_CS postegage = new gdbAdapter.T_PSTAG_CS();
            if (geoDatabaseAdapter.postAdapter.GetPStag(arrPStagK[i], postegage))
            {
              gdbAdapter.T_STAG_D_CS stage = new gdbAdapter.T_STAG_D_CS();
              if (geoDatabaseAdapter.stagAdapter.GetStag(postegage.StagK, stage))
              {
                // Each combo key is the 1-based position in arrPStagK, not the database StagK.
                // Entries that fail a lookup leave gaps. Example: if positions 0 and 2 resolve,
                // the keys are 1 and 3, and initStagCombo ends at 3.
                initStagCombo = (uint)(i + 1);
                cmbStage.AddItem(initStagCombo, stage.strName);
              }
            }
          }
          // The previous selection is kept when the POsif key did not change, or when it matches
          // the one before. Otherwise the last added stage, held in initStagCombo, is selected.
          if ((!_IsChangedPOsifK || _IsSamePOsifK) && curSelectedKey != 0 && curSelectedStr != string.Empty)
          {
            cmbStage.SetCurrentSelByKey(curSelectedKey);
          }
          else if (pstagCount > 0)
          {
            cmbStage.SetCurrentSelByKey(initStagCombo);
          }
        }
      }

      // The combo is enabled only when it holds items. An empty combo, such as one for a
      // non-matching analysis type, is disabled.
      if (cmbStage.Items.Count > 0 && !cmbStage.Enabled)
      {
        cmbStage.Enabled = true;
      }
      if (cmbStage.Items.Count < 1 && cmbStage.Enabled)
      {
        cmbStage.Enabled = false;
      }
      _IsListChanging = false;
    }

    private void InitLayerList()
    {
      _IsListChanging = true;

      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return;
      }

      // Row 0 is always the fixed earth-surface row with sub-item "0". The other rows carry the
      // PCrsf key as sub-item text, and OnSelectedIndexListLayer and GetLayerColorName parse it
      // back from there.
      lstLayer.Items.Clear();

      uint curPXpntK = 0;
      uint[] arrPCrsfK = null;
      if (geoDatabaseAdapter.postViewAdapter.GetCurrentPXpntK(ref curPXpntK))
      {
        System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
        lvi.Text = GTS2D_adp.TM._LS("IDS_POST_EARTHSURFACE");   // "지연층" 고정
        lvi.SubItems.Add(0.ToString());
        lstLayer.Items.Add(lvi);

        geoDatabaseAdapter.postAdapter.GetPCrsfKeyListByPXpntK(curPXpntK, out arrPCrsfK);
        foreach (uint pcrsfK in arrPCrsfK)
        {
          uint surfK = 0;
          if (geoDatabaseAdapter.postAdapter.GetSurfKByPCrsfK(pcrsfK, ref surfK))
          {
            gdbAdapter.T_SURF_CS surf = new gdbAdapter.T_SURF_CS();
            if (geoDatabaseAdapter.geomAdapter.GetSurf(surfK, surf))
            {
              gdbAdapter.T_LAYR_CS layr = new gdbAdapter.T_LAYR_CS();
              if (geoDatabaseAdapter.geomAdapter.GetLayr(surf.lkey, layr))
              {
                lvi = new System.Windows.Forms.ListViewItem();
                lvi.Text = layr.strName;
                // The row background takes the layer surface colour. GetLayerColorName later
                // copies this back colour as the settlement line colour.
                lvi.BackColor = GTS2D_adp.DBAdapter.ConvertColor(layr.nSurfaceColor);
                lvi.SubItems.Add(pcrsfK.ToString());
                lstLayer.Items.Add(lvi);
              }
            }
          }
        }
      }
      uint curPCrsfK = 0;
      geoDatabaseAdapter.postViewAdapter.GetCurrentPCrsfK(ref curPCrsfK);
      // Row 0 is selected while _IsListChanging is still true, so OnSelectedIndexListLayer ignores
      // this selection.
      if (lstLayer.Items.Count > 0)
      {
        lstLayer.Items[0].Selected = true;
      }
      _IsListChanging = false;
    }

    private void ChartRedraw()
    {
      // Old series and assists are removed first. When there is no settlement data the chart stays
      // blank, and the axis and title settings below are not touched.
      chartDrawCtrl.Clear();
      chartDrawCtrl.ClearAssist();

      if (_lstSettle.Count < 1)
      {
        return;
      }
      // Refreshes _colorLayer and _layerName and selects the matching row in lstLayer, before the
      // settlement pen and the end labels use them.
      GetLayerColorName();

      chartDrawCtrl.AxisPrimaryX_Title = GTS2D_adp.TM._LS("IDS_POST_TIME_DAY");
      chartDrawCtrl.AxisPrimaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.Outside;
      chartDrawCtrl.AxisPrimaryX_AutoMax = false;
      chartDrawCtrl.AxisPrimaryX_Maximum = _lstSettle.Count - 1;

      // The axis titles embed the current stress and length unit strings, so a unit change must
      // redraw the chart, and notifyUpdate does this through ResetDlg.
      chartDrawCtrl.AxisPrimaryY_Title = string.Format(GTS2D_adp.TM._LS("IDS_POST_LOAD_"), gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._STRESS));
      chartDrawCtrl.AxisPrimaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.Outside;
      chartDrawCtrl.AxisPrimaryY_AutoMin = false;
      chartDrawCtrl.AxisPrimaryY_Minimum = 0;

      chartDrawCtrl.AxisSecondaryY_Title = string.Format(GTS2D_adp.TM._LS("IDS_POST_SETTLE_"), gdbAdapter.cAdapter.GetCurLengthString());
      chartDrawCtrl.AxisSecondaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.Outside;
      chartDrawCtrl.AxisSecondaryY_AutoMin = false;
      chartDrawCtrl.AxisSecondaryY_Minimum = 0;
      chartDrawCtrl.Option_Title = GetCurChartTitle();

      MIDAS.CDS.PlaneDraw.ChartData.DataSeries dataSeriesLoad = new MIDAS.CDS.PlaneDraw.ChartData.DataSeries();
      dataSeriesLoad.name = "Load";
      dataSeriesLoad.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Primary;
      MIDAS.CDS.PlaneDraw.ChartData.PatternLine pen = dataSeriesLoad.formatDataSeries.Line;
      pen.ViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
      pen.Width = 2;
      pen.Color = System.Drawing.Color.Blue;
      dataSeriesLoad.formatDataSeries.Line = pen;

      // Despite the names, maxY starts at double.MaxValue and keeps the smallest dDeltaP seen,
      // while minY starts at double.MinValue and keeps the largest.
      double maxY = double.MaxValue;
      double minY = double.MinValue;
      foreach (gdbAdapter.T_CN1D_STAG_LSETTLE_CS tcs in _lstResult)
      {
        dataSeriesLoad.xValues.Add(tcs.time);
        dataSeriesLoad.yValues.Add(tcs.dDeltaP);

        if (maxY > tcs.dDeltaP)
        {
          maxY = tcs.dDeltaP;
        }
        if (minY < tcs.dDeltaP)
        {
          minY = tcs.dDeltaP;
        }
      }
      chartDrawCtrl.Add(dataSeriesLoad);

      // When the smallest load is negative and larger in magnitude than the largest, the primary Y
      // maximum is fixed to that magnitude. Example: loads -8 and 3 give maximum 8. When the
      // smallest load is zero or positive, auto maximum is used.
      if (System.Math.Abs(maxY - 1e-13d) != 0 && maxY < 0)
      {
        if (System.Math.Abs(maxY) > System.Math.Abs(minY))
        {
          chartDrawCtrl.AxisPrimaryY_AutoMax = false;
          chartDrawCtrl.AxisPrimaryY_Maximum = System.Math.Abs(maxY);
        }
      }
      else
      {
        chartDrawCtrl.AxisPrimaryY_AutoMax = true;
      }

      MIDAS.CDS.PlaneDraw.ChartData.DataSeries dataSeriesSettle = new MIDAS.CDS.PlaneDraw.ChartData.DataSeries();
      dataSeriesSettle.name = "Settle";
      dataSeriesSettle.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Secondary;
      MIDAS.CDS.PlaneDraw.ChartData.PatternMarker markerSettle = dataSeriesSettle.formatDataSeries.Marker;
      markerSettle.ViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
      dataSeriesSettle.formatDataSeries.Marker = markerSettle;
      pen = dataSeriesSettle.formatDataSeries.Line;
      pen.ViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
      pen.Width = 2;
      pen.Color = _colorLayer;
      dataSeriesSettle.formatDataSeries.Line = pen;

      // Settlement points are plotted at x = 0, 1, 2 and so on by index, while the load series
      // uses tcs.time as x.
      for (int i = 0; i < _lstSettle.Count; i++)
      {
        dataSeriesSettle.xValues.Add(i);
        dataSeriesSettle.yValues.Add(_lstSettle[i]);
      }
      chartDrawCtrl.Add(dataSeriesSettle);

      // 구해진 합성곡선에 해당하는 데이터 표시
      for (int i = 1; i < _lstResult.Count - 1; i++)
      {
        gdbAdapter.T_CN1D_STAG_LSETTLE_CS tcs = _lstResult[i];
        MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData line1 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
        line1.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Line;
        line1.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Primary;
        line1.line.Color = System.Drawing.Color.Red;
        line1.line.Style = MIDAS.CDS.BaseData.LType.Dashed;
        line1.line.Width = 1;
        line1.xValues.Add(tcs.time);
        line1.yValues.Add(0d);
        line1.xValues.Add(tcs.time);
        line1.yValues.Add(tcs.dDeltaP);
        chartDrawCtrl.AddAssist(line1);

        MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData line2 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
        line2.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Line;
        line2.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Secondary;
        line2.line.Color = System.Drawing.Color.Red;
        line2.line.Style = MIDAS.CDS.BaseData.LType.Dashed;
        line2.line.Width = 1;
        line2.xValues.Add(tcs.time);
        line2.yValues.Add(0d);
        line2.xValues.Add(tcs.time);
        line2.yValues.Add(tcs.dSettle);
        chartDrawCtrl.AddAssist(line2);

        MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData pText1 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
        pText1.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Text;
        pText1.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Primary;
        pText1.font.Color = System.Drawing.Color.Blue;
        pText1.font.Size = 8;
        pText1.locationType = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Right;
        pText1.SetValue(tcs.time, tcs.dDeltaP);
        pText1.name = string.Format("{0}", GTS2D_adp.UtilFunction.Instance.GetSFormulaString(tcs.dDeltaP, 3, false));
        chartDrawCtrl.AddAssist(pText1);

        MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData pText2 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
        pText2.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Text;
        pText2.font.Color = System.Drawing.Color.Blue;
        pText2.font.Size = 8;
        // The time label alternates: odd i sits Bottom and even i sits Left, so labels at
        // neighbouring times are not stacked in the same place.
        pText2.locationType = (i % 2 == 1) ? MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Bottom : MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Left;
        pText2.SetValue(tcs.time, 0);
        pText2.name = string.Format("{0}", tcs.time);
        chartDrawCtrl.AddAssist(pText2);

        MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData pText3 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
        pText3.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Text;
        pText3.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Secondary;
        pText3.font.Color = System.Drawing.Color.Blue;
        pText3.font.Size = 8;
        pText3.locationType = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Right;
        pText3.SetValue(tcs.time, tcs.dSettle);
        pText3.name = string.Format("{0}", GTS2D_adp.UtilFunction.Instance.GetSFormulaString(tcs.dSettle, 5, false));
        chartDrawCtrl.AddAssist(pText3);
      }

      // The final record's load label adds the layer name and the stress unit, for example "Clay :
      // 12.345 kN/m2" when those are the layer name and unit.
      MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData pText4 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
      pText4.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Text;
      pText4.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Primary;
      pText4.font.Color = System.Drawing.Color.Blue;
      pText4.font.Size = 8;
      pText4.locationType = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Left;
      pText4.SetValue(_lstResult[_lstResult.Count - 1].time, _lstResult[_lstResult.Count - 1].dDeltaP);
      string strval = GTS2D_adp.UtilFunction.Instance.GetSFormulaString(_lstResult[_lstResult.Count - 1].dDeltaP, 3, false);
      pText4.name = string.Format("{0} : {1} {2}", _layerName, strval, gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._STRESS));
      chartDrawCtrl.AddAssist(pText4);

      MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData pText5 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
      pText5.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Text;
      pText5.font.Color = System.Drawing.Color.Blue;
      pText5.font.Size = 8;
      pText5.locationType = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Top;
      pText5.SetValue(_lstResult[_lstResult.Count - 1].time, 0);
      pText5.name = string.Format("{0}", _lstResult[_lstResult.Count - 1].time);
      chartDrawCtrl.AddAssist(pText5);

      // The final settlement label formats to 5 significant places, like the in-loop settlement
      // labels. Load labels use 3.
      MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData pText6 = new MIDAS.CDS.PlaneDraw.ChartData.ChartAssistData();
      pText6.assistType = MIDAS.CDS.PlaneDraw.ChartData.ChartAssistType.Text;
      pText6.useYAxis = MIDAS.CDS.PlaneDraw.ChartData.UseAxis.Secondary;
      pText6.font.Color = System.Drawing.Color.Blue;
      pText6.font.Size = 8;
      pText6.locationType = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Left;
      pText6.SetValue(_lstResult[_lstResult.Count - 1].time, _lstResult[_lstResult.Count - 1].dSettle);
      string strSettle = GTS2D_adp.UtilFunction.Instance.GetSFormulaString(_lstResult[_lstResult.Count - 1].dSettle, 5, false);
      pText6.name = string.Format("{0} : {1} {2}", _layerName, strSettle, gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH));
      chartDrawCtrl.AddAssist(pText6);
    }

    private void UpdateSettlementData()
    {
      // Every early return leaves _lstSettle and _lstResult as they were, so ChartRedraw then
      // draws the previous data.
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return;
      }

      uint curP1dcsK = 0;
      uint curPXpntK = 0;
      uint curPCrsfK = 0;
      uint curPStageK = cmbStage.GetCurSelKey();
      if (!geoDatabaseAdapter.postViewAdapter.GetCurrentP1dcsK(ref curP1dcsK))
      {
        return;
      }
      if (!geoDatabaseAdapter.postViewAdapter.GetCurrentPXpntK(ref curPXpntK))
      {
        return;
      }
      // When no cross surface is current, key 0 is passed, which is the same value the
      // earth-surface row stores.
      if (!geoDatabaseAdapter.postViewAdapter.GetCurrentPCrsfK(ref curPCrsfK))
      {
        curPCrsfK = 0;
      }

      geoDatabaseAdapter.postAdapter.GetCsolResultLSettle(curP1dcsK, curPXpntK, curPCrsfK,
                                                          curPStageK, true, _lstSettle, _lstResult);

      return;
    }

    /// <summary>
    /// Builds "POsif : X = x : stage : layer : curve title". The stage part appears only when
    /// cmbStage has items, and any lookup that fails leaves its part as an empty string.
    /// </summary>
    private string GetCurChartTitle()
    {
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return "";
      }
      string posifName = "";
      string pxpntName = "";
      string pcrsfName = "";

      uint curP1dcsK = 0;
      uint curPXpntK = 0;
      uint curPCrsfK = 0;
      uint curStlpK = 0;

      if (geoDatabaseAdapter.postViewAdapter.GetCurrentP1dcsK(ref curP1dcsK))
      {
        gdbAdapter.T_P1DCS_CS p1dcs = new gdbAdapter.T_P1DCS_CS();
        if (geoDatabaseAdapter.postAdapter.GetP1dcs(curP1dcsK, p1dcs))
        {
          gdbAdapter.T_POSIF_CS posif = new gdbAdapter.T_POSIF_CS();
          if (geoDatabaseAdapter.postAdapter.GetPOsif(p1dcs.POsifK, posif))
          {
            posifName = posif.strName;
          }
        }
      }
      if (geoDatabaseAdapter.postViewAdapter.GetCurrentPXpntK(ref curPXpntK))
      {
        if (geoDatabaseAdapter.postAdapter.GetStlpKByPXpntK(curPXpntK, ref curStlpK))
        {
          gdbAdapter.T_STLP_CS stlp = new gdbAdapter.T_STLP_CS();
          if (geoDatabaseAdapter.bndrAdapter.GetStlp(curStlpK, stlp))
          {
            pxpntName = string.Format("X = {0}", stlp.X);
          }
        }
      }
      if (geoDatabaseAdapter.postViewAdapter.GetCurrentPCrsfK(ref curPCrsfK))
      {
        gdbAdapter.T_PCRSF_CS pcrsf = new gdbAdapter.T_PCRSF_CS();
        if (geoDatabaseAdapter.postAdapter.GetPCrsf(curPCrsfK, pcrsf))
        {
          gdbAdapter.T_PSURF_CS psurf = new gdbAdapter.T_PSURF_CS();
          if (geoDatabaseAdapter.postAdapter.GetPSurf(pcrsf.PSurfK, psurf))
          {
            gdbAdapter.T_SURF_CS surf = new gdbAdapter.T_SURF_CS();
            if (geoDatabaseAdapter.geomAdapter.GetSurf(psurf.SurfK, surf))
            {
              gdbAdapter.T_LAYR_CS layr = new gdbAdapter.T_LAYR_CS();
              if (geoDatabaseAdapter.geomAdapter.GetLayr(surf.lkey, layr))
              {
                pcrsfName = layr.strName;
              }
            }
          }
        }
      }
      else
      {
        // No current PCrsf key means the earth surface is shown, so that name is used in place of
        // a layer name.
        pcrsfName = GTS2D_adp.TM._LS("IDS_POST_EARTHSURFACE");
      }
      return (cmbStage.Items.Count > 0)
             ? string.Format("{0} : {1} : {2} : {3} : {4}", posifName, pxpntName, cmbStage.GetCurSelStr(), pcrsfName, GTS2D_adp.TM._LS("IDS_POST_SETTLE_CURVE"))
                : string.Format("{0} : {1} : {2} : {3}", posifName, pxpntName, pcrsfName, GTS2D_adp.TM._LS("IDS_POST_SETTLE_CURVE"));
    }

    /// <summary>
    /// The order matters. The location combo and the stage combo must be filled before
    /// UpdateSettlementData reads cmbStage's key, and the data must be loaded before ChartRedraw.
    /// Clearing _IsChangedPOsifK at the end re-enables the notification handlers.
    /// </summary>
    public void ResetDlg()
    {
      InitLocationCombo();
      InitStageCombo();
      InitLayerList();

      UpdateSettlementData();

      ChartRedraw();

      if (_IsChangedPOsifK)
      {
        _IsChangedPOsifK = false;
      }
    }

    /// <summary>
    /// 옵저버
    /// </summary>
    private void AttachObserver()
    {
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      geoDatabaseAdapter.PostSelectControl.AttachObserver(this);
    }

    /// <summary>
    /// 옵저버
    /// </summary>
    private void DettachObserver()
    {
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      geoDatabaseAdapter.PostSelectControl.DettachObserver(this);

    }

    protected override void OnHandleCreated(System.EventArgs e)
    {
      // Connects to NotifyCtrl once a window handle exists, which is what lets notifyUpdate calls
      // reach this control.
      GTS2D_adp.NotifyCtrl.connect(this);
      base.OnHandleCreated(e);
    }

    protected override void OnHandleDestroyed(System.EventArgs e)
    {
      GTS2D_adp.NotifyCtrl.disconnect(this);
      // eSELSTAGE was registered in the constructor. It is removed here, together with the
      // handle.
      GTS2D_adp.RoomManager.INSTANCE.RemoveRoom(GTS2D_adp.RoomType.eSELSTAGE);
      base.OnHandleDestroyed(e);
    }
    
    /// <summary>
    /// Settlement Chart Form을 활성화 할 때 등록되는 이벤트 핸들러
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnLoadForm(object sender, System.EventArgs e)
    {
      ResetDlg();
      // The observer is attached only after the first ResetDlg, so notify is not called before the
      // selectors have been filled.
      AttachObserver();
    }

    private void OnDisposed(object sender, System.EventArgs e)
    {
      DettachObserver();
      GTS2D_adp.Room room = GTS2D_adp.RoomManager.INSTANCE.RequestRoom(GTS2D_adp.RoomType.eSTALGPOSIF);
      // Leaves the eSTALGPOSIF room that the constructor joined. CheckOut does nothing when the
      // room no longer exists.
      CheckOut(ref room);
    }

    public void cmbCheckLocation_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (_IsListChanging || _bChangedByNotify)
      {
        return;
      }
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return;
      }
      // Only the shared current PXpnt is set here. The rest of the refresh depends on the
      // post-select observer calling notify, not on this handler.
      geoDatabaseAdapter.postViewAdapter.SetCurrentPXpntK(cmbCheckLocation.GetCurSelKey());
    }

    private void cmbStage_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (_IsListChanging || _bChangedByNotify)
      {
        return;
      }
      // The key is stored in the room before Echo. The other members read it back through
      // GetMessage(eSELSTAGE).
      GTS2D_adp.Room room = GTS2D_adp.RoomManager.INSTANCE.RequestRoom(GTS2D_adp.RoomType.eSELSTAGE);
      // The stage key is stored in the room before Echo. The other members read it back through
      // GetMessage(eSELSTAGE).
      GTS2D_adp.RoomManager.INSTANCE.SendMessage(GTS2D_adp.RoomType.eSELSTAGE, cmbStage.GetCurSelKey());
      room?.Echo(this, GTS2D_adp.EchoType.eChangedStage);

      UpdateSettlementData();
      ChartRedraw();
    }

    private void OnSelectedIndexListLayer(object sender, System.EventArgs e)
    {
      if (_IsListChanging || _bChangedByNotify)
      {
        return;
      }
      // With MultiSelect off, at most one row is selected. A change that leaves none selected is
      // ignored.
      if (lstLayer.SelectedItems.Count == 0)
      {
        return;
      }
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return;
      }

      uint subKeyCrossKey = 0;
      if (!uint.TryParse(lstLayer.SelectedItems[0].SubItems[1].Text, out subKeyCrossKey))
      {
        return;
      }

      // 0번은 지연층. 순서 입력 때 0을 넣어줌
      if (subKeyCrossKey == 0)
      {
        geoDatabaseAdapter.postViewAdapter.ResetCurrentPCrsfK();
      }
      else
      {
        geoDatabaseAdapter.postViewAdapter.SetCurrentPCrsfK(subKeyCrossKey);
      }
    }

    #region 연결 상호 연결 인터페이스

    void GTS2D_adp.DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
    {
      // Only the unit hint is handled, because units appear in axis titles, labels and the chart
      // title. Every other hint is ignored.
      if (lHint == gdbAdapter.D_UPDATE._UNIT)
      {
        ResetDlg();
      }
    }

    /// <summary>
    /// 옵저버 전용 (조회 콤보 값 변경될 때 연쇄 변경)
    /// </summary>
    /// <param name="selNotify"></param>
    public void notify(GTS2D_adp.PostSelectionNotify selNotify)
    {
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      GTS2D_adp.PostSelectType postType;
      uint selectedKey;
      // The select type and key come from PostSelectControl, not from selNotify, and when
      // GetSelectInfo fails nothing is done.
      if (!geoDatabaseAdapter.PostSelectControl.GetSelectInfo(out postType, out selectedKey))
      {
        return;
      }
      switch (postType)
      {
        case GTS2D_adp.PostSelectType.CURRENT_1DCSOL:
          {
            Current1DCSolChanged(selectedKey);
            break;
          }
        case GTS2D_adp.PostSelectType.CURRENT_XPOINT:
          {
            CurrentXPointChanged(selectedKey);
            break;
          }
        case GTS2D_adp.PostSelectType.CURRENT_CRSEC:
          {
            CurrentCrossSurfaceChanged(selectedKey);
            break;
          }
      }
    }

    /// <summary>
    /// selectedKey is not used. A new 1D solution makes every selector depend on new keys, so the
    /// whole dialog is rebuilt.
    /// </summary>
    private void Current1DCSolChanged(uint selectedKey)
    {
      if (_IsChangedPOsifK)
      {
        return;
      }
      _bChangedByNotify = true;

      ResetDlg();

      _bChangedByNotify = false;
    }

    private void CurrentXPointChanged(uint selectedKey)
    {
      if (_IsChangedPOsifK)
      {
        return;
      }
      _bChangedByNotify = true;

      // The location combo is set directly and not cleared, while the stage combo and layer list
      // are refilled for the new point. _bChangedByNotify keeps the combo handler from writing the
      // key back.
      cmbCheckLocation.SetCurrentSelByKey(selectedKey);
      InitStageCombo();
      InitLayerList();
      UpdateSettlementData();
      ChartRedraw();

      _bChangedByNotify = false;
    }

    private void CurrentCrossSurfaceChanged(uint selectedKey)
    {
      if (_IsChangedPOsifK)
      {
        return;
      }
      _bChangedByNotify = true;

      uint subKey = 0;
      // The stage combo is refilled, but the layer list is not. The row whose parsed sub-item
      // equals selectedKey is selected, and when no row matches the selection is left as it was.
      InitStageCombo();
      {
        foreach (System.Windows.Forms.ListViewItem lvi in lstLayer.Items)
        {
          if (uint.TryParse(lvi.SubItems[1].Text, out subKey))
          {
            if (selectedKey == subKey)
            {
              lvi.Selected = true;
              break;
            }
          }
        }
      }
      UpdateSettlementData();
      ChartRedraw();

      _bChangedByNotify = false;
    }

    /// <summary>
    /// Returns false and keeps red and the earth-surface name when there is no connection or no
    /// current PCrsf key. Otherwise it selects the matching row and copies its back colour and
    /// text; a current key of 0 still gives red and the earth-surface name.
    /// </summary>
    private bool GetLayerColorName()
    {
      _colorLayer = System.Drawing.Color.Red;
      _layerName = GTS2D_adp.TM._LS("IDS_POST_EARTHSURFACE");
      uint curPCrsfK = 0;
      GTS2D_adp.DBAdapter geoDatabaseAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
      if (!geoDatabaseAdapter.isConnectDB())
      {
        return false;
      }
      if (!geoDatabaseAdapter.postViewAdapter.GetCurrentPCrsfK(ref curPCrsfK))
      {
        return false;
      }
      uint subKeyCrossKey = 0;
      foreach (System.Windows.Forms.ListViewItem lstitem in lstLayer.Items)
      {
        if (uint.TryParse(lstitem.SubItems[1].Text, out subKeyCrossKey) && curPCrsfK == subKeyCrossKey)
        {
          lstitem.Selected = true;

          _colorLayer = (curPCrsfK == 0 || lstLayer.SelectedItems.Count == 0)
                         ? System.Drawing.Color.Red : lstLayer.SelectedItems[0].BackColor;
          _layerName = (curPCrsfK == 0 || lstLayer.SelectedItems.Count == 0)
                        ? GTS2D_adp.TM._LS("IDS_POST_EARTHSURFACE") : lstLayer.SelectedItems[0].Text;
          break;
        }
      }
      return true;
    }

    #endregion 연결 상호 연결 인터페이스

    void GTS2D_adp.ObserverLanguage.LangUpdate()
    {
      // Only the control texts are re-read. The chart keeps its localized titles until the next
      // redraw.
      ApplyLanguage();
    }

    #region RoomMember 상속 구현

    /// <summary>
    /// 들어왔으면 Room에 등록한다.
    /// </summary>
    /// <param name="room"></param>
    public void CheckIn(ref GTS2D_adp.Room room)
    {
      // A null room, as when RequestRoom finds no such room, is ignored, so callers need no null
      // check.
      if (room == null)
      {
        return;
      }
      else
      {
        room.Accept(this);
      }
    }

    /// <summary>
    /// 나갔으면 Room에서 삭제한다.
    /// </summary>
    /// <param name="room"></param>
    public void CheckOut(ref GTS2D_adp.Room room)
    {
      if (room == null)
      {
        return;
      }
      else
      {
        room.Remove(this);
      }
    }

    /// <summary>
    /// 다른 RoomMember로 부터 들어오는 메시지를 처리한다.
    /// room과 연결된 나를 제외한 모든 RoomMember로부터 echo를 전달 받는다.
    /// </summary>
    /// <param name="Caller"></param>
    /// <param name="echoType"></param>
    public void Echo(GTS2D_adp.RoomMember Caller, GTS2D_adp.EchoType echoType)
    {
      // Echoes from this same control are ignored, so a stage change posted here does not redraw a
      // second time.
      if (Caller != this)
      {
        if (echoType == GTS2D_adp.EchoType.eChangedPOSIF)
        {
          object message = GTS2D_adp.RoomManager.INSTANCE.GetMessage(GTS2D_adp.RoomType.eSTALGPOSIF);
          uint resultCurPOsifK = 0;
          uint.TryParse(message?.ToString(), out resultCurPOsifK);
          // The POsif change only updates the key and its flags. Nothing is redrawn until the next
          // ResetDlg, and _IsChangedPOsifK stays set until then.
          CurPOsifK = resultCurPOsifK;
        }
        else if (echoType == GTS2D_adp.EchoType.eChangedStage)
        {
          object message = GTS2D_adp.RoomManager.INSTANCE.GetMessage(GTS2D_adp.RoomType.eSELSTAGE);
          uint resultCurKey = 0;
          uint.TryParse(message?.ToString(), out resultCurKey);
          _bChangedByNotify = true;
          // The combos are filled only when they are empty. SetCurrentSelByKey needs the key to
          // exist in cmbStage before it can select it.
          if (cmbCheckLocation.Items.Count < 1)
          {
            InitLocationCombo();
          }
          if (cmbStage.Items.Count < 1)
          {
            InitStageCombo();
          }
          cmbStage.SetCurrentSelByKey(resultCurKey);
          // The flag is lowered before the layer list is rebuilt, and the layer list is then
          // guarded by _IsListChanging instead.
          _bChangedByNotify = false;
          InitLayerList();
          UpdateSettlementData();
          ChartRedraw();
        }
      }
    }

    /// <summary>  
    /// 긍정적인 메시지를 발송한다.
    /// </summary>
    /// <param name="Sender"></param>
    /// <param name="receiveType"></param>
    public void ReturnEcho(GTS2D_adp.RoomMember Sender, GTS2D_adp.EchoType receiveType)
    {
    }
    #endregion
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
          this.panelCtrl = new System.Windows.Forms.Panel();
          this.lstLayer = new System.Windows.Forms.ListView();
          this.clmLayer = new System.Windows.Forms.ColumnHeader();
          this.lblCheckLocation = new System.Windows.Forms.Label();
          this.cmbCheckLocation = new MLib.MComboBoxStrNData(this.components);
          this.panelChart = new System.Windows.Forms.Panel();
          this.chartDrawCtrl = new MIDAS.CDS.PlaneDraw.ChartDrawControl();
          this.cmbStage = new MLib.MComboBoxStrNData(this.components);
          this.lblStage = new System.Windows.Forms.Label();
          this.panelCtrl.SuspendLayout();
          this.panelChart.SuspendLayout();
          this.SuspendLayout();
          // 
          // panelCtrl
          // 
          this.panelCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
          this.panelCtrl.Controls.Add(this.lblStage);
          this.panelCtrl.Controls.Add(this.cmbStage);
          this.panelCtrl.Controls.Add(this.lstLayer);
          this.panelCtrl.Controls.Add(this.lblCheckLocation);
          this.panelCtrl.Controls.Add(this.cmbCheckLocation);
          this.panelCtrl.Location = new System.Drawing.Point(3, 3);
          this.panelCtrl.Name = "panelCtrl";
          this.panelCtrl.Size = new System.Drawing.Size(147, 273);
          this.panelCtrl.TabIndex = 0;
          // 
          // lstLayer
          // 
          this.lstLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
          this.lstLayer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmLayer});
          this.lstLayer.FullRowSelect = true;
          this.lstLayer.GridLines = true;
          this.lstLayer.HideSelection = false;
          this.lstLayer.Location = new System.Drawing.Point(3, 97);
          this.lstLayer.MultiSelect = false;
          this.lstLayer.Name = "lstLayer";
          this.lstLayer.ShowItemToolTips = true;
          this.lstLayer.Size = new System.Drawing.Size(141, 176);
          this.lstLayer.TabIndex = 4;
          this.lstLayer.UseCompatibleStateImageBehavior = false;
          this.lstLayer.View = System.Windows.Forms.View.Details;
          this.lstLayer.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexListLayer);
          // 
          // clmLayer
          // 
          this.clmLayer.Text = "레이어세트";
          this.clmLayer.Width = 110;
          // 
          // lblCheckLocation
          // 
          this.lblCheckLocation.AutoSize = true;
          this.lblCheckLocation.Location = new System.Drawing.Point(3, 7);
          this.lblCheckLocation.Name = "lblCheckLocation";
          this.lblCheckLocation.Size = new System.Drawing.Size(53, 12);
          this.lblCheckLocation.TabIndex = 0;
          this.lblCheckLocation.Text = "검토위치";
          // 
          // cmbCheckLocation
          // 
          this.cmbCheckLocation.DisplayMember = "strValue";
          this.cmbCheckLocation.DropDownHeight = 200;
          this.cmbCheckLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbCheckLocation.FormattingEnabled = true;
          this.cmbCheckLocation.IntegralHeight = false;
          this.cmbCheckLocation.IsMeasuring = true;
          this.cmbCheckLocation.Location = new System.Drawing.Point(3, 22);
          this.cmbCheckLocation.Name = "cmbCheckLocation";
          this.cmbCheckLocation.Size = new System.Drawing.Size(141, 20);
          this.cmbCheckLocation.TabIndex = 1;
          this.cmbCheckLocation.ValueMember = "Key";
          // 
          // panelChart
          // 
          this.panelChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.panelChart.AutoScroll = true;
          this.panelChart.Controls.Add(this.chartDrawCtrl);
          this.panelChart.Location = new System.Drawing.Point(156, 3);
          this.panelChart.Name = "panelChart";
          this.panelChart.Size = new System.Drawing.Size(755, 273);
          this.panelChart.TabIndex = 1;
          // 
          // chartDrawCtrl
          // 
          this.chartDrawCtrl.AxisPrimaryX_AutoMajorUnit = true;
          this.chartDrawCtrl.AxisPrimaryX_AutoMax = true;
          this.chartDrawCtrl.AxisPrimaryX_AutoMin = true;
          this.chartDrawCtrl.AxisPrimaryX_AutoMinorUnit = true;
          this.chartDrawCtrl.AxisPrimaryX_CrossesAt = 0;
          this.chartDrawCtrl.AxisPrimaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
          this.chartDrawCtrl.AxisPrimaryX_LabelDecinalPlaces = 0;
          this.chartDrawCtrl.AxisPrimaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
          this.chartDrawCtrl.AxisPrimaryX_LabelFontColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisPrimaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
          this.chartDrawCtrl.AxisPrimaryX_LineColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisPrimaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.AxisPrimaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
          this.chartDrawCtrl.AxisPrimaryX_LineWidth = 1F;
          this.chartDrawCtrl.AxisPrimaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisPrimaryX_Maximum = 10;
          this.chartDrawCtrl.AxisPrimaryX_Minimum = -10;
          this.chartDrawCtrl.AxisPrimaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisPrimaryX_Reverse = false;
          this.chartDrawCtrl.AxisPrimaryX_TickMajorUint = 2D;
          this.chartDrawCtrl.AxisPrimaryX_TickMinorUint = 0.5D;
          this.chartDrawCtrl.AxisPrimaryX_Title = "";
          this.chartDrawCtrl.AxisPrimaryX_TitleColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisPrimaryX_TitleFont = new System.Drawing.Font("Arial", 9F);
          this.chartDrawCtrl.AxisPrimaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
          this.chartDrawCtrl.AxisPrimaryY_AutoMajorUnit = true;
          this.chartDrawCtrl.AxisPrimaryY_AutoMax = true;
          this.chartDrawCtrl.AxisPrimaryY_AutoMin = true;
          this.chartDrawCtrl.AxisPrimaryY_AutoMinorUnit = true;
          this.chartDrawCtrl.AxisPrimaryY_CrossesAt = 0;
          this.chartDrawCtrl.AxisPrimaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
          this.chartDrawCtrl.AxisPrimaryY_LabelDecinalPlaces = 0;
          this.chartDrawCtrl.AxisPrimaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
          this.chartDrawCtrl.AxisPrimaryY_LabelFontColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisPrimaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
          this.chartDrawCtrl.AxisPrimaryY_LineColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisPrimaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.AxisPrimaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
          this.chartDrawCtrl.AxisPrimaryY_LineWidth = 1F;
          this.chartDrawCtrl.AxisPrimaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisPrimaryY_Maximum = 10;
          this.chartDrawCtrl.AxisPrimaryY_Minimum = -10;
          this.chartDrawCtrl.AxisPrimaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisPrimaryY_Reverse = false;
          this.chartDrawCtrl.AxisPrimaryY_TickMajorUint = 5D;
          this.chartDrawCtrl.AxisPrimaryY_TickMinorUint = 1D;
          this.chartDrawCtrl.AxisPrimaryY_Title = "";
          this.chartDrawCtrl.AxisPrimaryY_TitleColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisPrimaryY_TitleFont = new System.Drawing.Font("Arial", 9F);
          this.chartDrawCtrl.AxisPrimaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
          this.chartDrawCtrl.AxisSecondaryX_AutoMajorUnit = true;
          this.chartDrawCtrl.AxisSecondaryX_AutoMax = true;
          this.chartDrawCtrl.AxisSecondaryX_AutoMin = true;
          this.chartDrawCtrl.AxisSecondaryX_AutoMinorUnit = true;
          this.chartDrawCtrl.AxisSecondaryX_CrossesAt = 0;
          this.chartDrawCtrl.AxisSecondaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
          this.chartDrawCtrl.AxisSecondaryX_IsPrivateRange = false;
          this.chartDrawCtrl.AxisSecondaryX_LabelDecinalPlaces = 0;
          this.chartDrawCtrl.AxisSecondaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
          this.chartDrawCtrl.AxisSecondaryX_LabelFontColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisSecondaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
          this.chartDrawCtrl.AxisSecondaryX_LineColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisSecondaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.AxisSecondaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
          this.chartDrawCtrl.AxisSecondaryX_LineWidth = 1F;
          this.chartDrawCtrl.AxisSecondaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisSecondaryX_Maximum = 10;
          this.chartDrawCtrl.AxisSecondaryX_Minimum = -10;
          this.chartDrawCtrl.AxisSecondaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisSecondaryX_PrivateSize = -1;
          this.chartDrawCtrl.AxisSecondaryX_Reverse = false;
          this.chartDrawCtrl.AxisSecondaryX_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
          this.chartDrawCtrl.AxisSecondaryX_TickMajorUint = 2D;
          this.chartDrawCtrl.AxisSecondaryX_TickMinorUint = 0.5D;
          this.chartDrawCtrl.AxisSecondaryX_Title = "";
          this.chartDrawCtrl.AxisSecondaryX_TitleColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisSecondaryX_TitleFont = new System.Drawing.Font("Arial", 9F);
          this.chartDrawCtrl.AxisSecondaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
          this.chartDrawCtrl.AxisSecondaryY_AutoMajorUnit = true;
          this.chartDrawCtrl.AxisSecondaryY_AutoMax = true;
          this.chartDrawCtrl.AxisSecondaryY_AutoMin = true;
          this.chartDrawCtrl.AxisSecondaryY_AutoMinorUnit = true;
          this.chartDrawCtrl.AxisSecondaryY_CrossesAt = 0;
          this.chartDrawCtrl.AxisSecondaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Maximum;
          this.chartDrawCtrl.AxisSecondaryY_IsPrivateRange = true;
          this.chartDrawCtrl.AxisSecondaryY_LabelDecinalPlaces = 0;
          this.chartDrawCtrl.AxisSecondaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
          this.chartDrawCtrl.AxisSecondaryY_LabelFontColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisSecondaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
          this.chartDrawCtrl.AxisSecondaryY_LineColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisSecondaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.AxisSecondaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
          this.chartDrawCtrl.AxisSecondaryY_LineWidth = 1F;
          this.chartDrawCtrl.AxisSecondaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisSecondaryY_Maximum = 10;
          this.chartDrawCtrl.AxisSecondaryY_Minimum = -10;
          this.chartDrawCtrl.AxisSecondaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
          this.chartDrawCtrl.AxisSecondaryY_PrivateSize = -1;
          this.chartDrawCtrl.AxisSecondaryY_Reverse = true;
          this.chartDrawCtrl.AxisSecondaryY_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Show;
          this.chartDrawCtrl.AxisSecondaryY_TickMajorUint = 5D;
          this.chartDrawCtrl.AxisSecondaryY_TickMinorUint = 1D;
          this.chartDrawCtrl.AxisSecondaryY_Title = "";
          this.chartDrawCtrl.AxisSecondaryY_TitleColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.AxisSecondaryY_TitleFont = new System.Drawing.Font("Arial", 9F);
          this.chartDrawCtrl.AxisSecondaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
          this.chartDrawCtrl.BackColor = System.Drawing.Color.White;
          this.chartDrawCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.chartDrawCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
          this.chartDrawCtrl.Grid_XMajorColor = System.Drawing.Color.Gray;
          this.chartDrawCtrl.Grid_XMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_XMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.Grid_XMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_XMajorWidth = 0F;
          this.chartDrawCtrl.Grid_XMinorColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.Grid_XMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_XMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.Grid_XMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_XMinorWidth = 1F;
          this.chartDrawCtrl.Grid_YMajorColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.Grid_YMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_YMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.Grid_YMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_YMajorWidth = 1F;
          this.chartDrawCtrl.Grid_YMinorColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.Grid_YMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_YMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.Grid_YMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
          this.chartDrawCtrl.Grid_YMinorWidth = 1F;
          this.chartDrawCtrl.Location = new System.Drawing.Point(0, 0);
          this.chartDrawCtrl.Name = "chartDrawCtrl";
          this.chartDrawCtrl.Option_LegendColor = System.Drawing.Color.White;
          this.chartDrawCtrl.Option_LegendFont = new System.Drawing.Font("Arial", 10F);
          this.chartDrawCtrl.Option_LegendFontColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.Option_LegendLineColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.Option_LegendLineStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.Option_LegendLineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
          this.chartDrawCtrl.Option_LegendLineWidth = 1F;
          this.chartDrawCtrl.Option_LegendLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Right;
          this.chartDrawCtrl.Option_LegendShow = false;
          this.chartDrawCtrl.Option_LegendSpace = new System.Drawing.Size(10, 10);
          this.chartDrawCtrl.Option_MajorTickSize = 6;
          this.chartDrawCtrl.Option_MinorTickSize = 3;
          this.chartDrawCtrl.Option_Title = "";
          this.chartDrawCtrl.Option_TitleColor = System.Drawing.Color.Black;
          this.chartDrawCtrl.Option_TitleFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
          this.chartDrawCtrl.Option_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Top;
          this.chartDrawCtrl.Option_TitleShow = true;
          this.chartDrawCtrl.Option_TitleSpace = 0;
          this.chartDrawCtrl.PlotArea_AreaColor = System.Drawing.Color.White;
          this.chartDrawCtrl.PlotArea_BorderColor = System.Drawing.Color.White;
          this.chartDrawCtrl.PlotArea_BorderStyle = MIDAS.CDS.BaseData.LType.Solid;
          this.chartDrawCtrl.PlotArea_BorderViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
          this.chartDrawCtrl.PlotArea_BorderWidth = 1F;
          this.chartDrawCtrl.Size = new System.Drawing.Size(755, 273);
          this.chartDrawCtrl.TabIndex = 0;
          this.chartDrawCtrl.View_AutoScaleMargin = new System.Drawing.Printing.Margins(0, 0, 0, 0);
          this.chartDrawCtrl.View_DoubleBuffer = true;
          this.chartDrawCtrl.View_PaperBorderStyle = MIDAS.CDS.PlaneDraw.DrawPaperStyle.None;
          this.chartDrawCtrl.View_PaperMagin = new System.Drawing.Printing.Margins(10, 10, 10, 10);
          this.chartDrawCtrl.View_PaperOutColor = System.Drawing.SystemColors.ControlDark;
          this.chartDrawCtrl.View_PaperShadow = false;
          // 
          // cmbStage
          // 
          this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbStage.FormattingEnabled = true;
          this.cmbStage.IsMeasuring = true;
          this.cmbStage.Location = new System.Drawing.Point(5, 71);
          this.cmbStage.Name = "cmbStage";
          this.cmbStage.Size = new System.Drawing.Size(139, 20);
          this.cmbStage.TabIndex = 5;
          // 
          // lblStage
          // 
          this.lblStage.AutoSize = true;
          this.lblStage.Location = new System.Drawing.Point(3, 51);
          this.lblStage.Name = "lblStage";
          this.lblStage.Size = new System.Drawing.Size(69, 12);
          this.lblStage.TabIndex = 6;
          this.lblStage.Text = "단계별 결과";
          // 
          // SettlementDlg
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.AutoScroll = true;
          this.Controls.Add(this.panelChart);
          this.Controls.Add(this.panelCtrl);
          this.Name = "SettlementDlg";
          this.Size = new System.Drawing.Size(914, 279);
          this.Tag = "압밀침하량 곡선";
          this.panelCtrl.ResumeLayout(false);
          this.panelCtrl.PerformLayout();
          this.panelChart.ResumeLayout(false);
          this.ResumeLayout(false);

    }
    #endregion
  }
}
