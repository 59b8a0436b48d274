/*
 * Draws a bar chart comparing one foundation's design results across its analysis cases, for
 * vertical bearing, horizontal bearing or settlement. On Load, ResetDlg runs InitCtrl, which loads
 * the cases into a checked list and their results into _dicPOsifResult, then ChartRedraw.
 * ChartRedraw takes the checked cases, builds series for the chosen standard and passes them to
 * ApplyChartStyles for colors, axis ranges and titles. Case keys place the bars, and the axis
 * label handler maps them back to case names through _dicPOsif. The series builders fill _dMinX
 * and _dMaxX, which ApplyChartStyles reads, so they must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AdminTool;

using GTS2D_adp;

using gdbAdapter;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;
using System.Drawing;

using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;


using BCGControlBarLib = BCGSoft.BCGControlBars;
using BCGSoftLib = BCGSoft;
using vcl = BCGSoft.BCGControlBars.BCGDocumentBar;

using Syncfusion.Windows.Forms.Chart;

//MAF.UI.Forms.dll
namespace GTS2D_post
{
    public partial class FdniBarChart : UserControl, ObserverLanguage
    {
        #region const define
        /// <summary>
        /// Taken from mChartComp in the constructor and used by every redraw; the Load handler
        /// needs it, so it must be set before the control loads.
        /// </summary>
        private ChartManager ChtManager;
        /// <summary>
        /// Key of the foundation whose cases and results are shown; ChangingCheckData replaces it.
        /// </summary>
        private uint _curFdniK;
        private DBAdapter _DB;
        /// <summary>
        /// Read from the foundation record's nType. If the lookup fails it keeps its previous
        /// value, which is _PILE_GROUP (0) before the first read.
        /// </summary>
        private E_FDNI_TYPE _curFdniType;
        /// <summary>
        /// Smallest and largest plotted value across all series of one redraw. Both are reset to 0
        /// in ChartRedraw, so the range always includes 0.
        /// </summary>
        private double _dMinX;
        private double _dMaxX;
        private double _dMaxY;
        /// <summary>
        /// Largest and smallest key among the checked cases, used for the case-axis range. In
        /// settlement mode the maximum is raised by one for the extra allowable row.
        /// </summary>
        private uint _nMaxPOsifKOver;
        private uint _nMinPOsifKOver;

        /// <summary>
        /// Series built by the last redraw and passed to the chart manager.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();
        /// <summary>
        /// Case key to display name for the checked cases, plus the allowable settlement row when
        /// shown. The label handler reads it, so it must match what is plotted.
        /// </summary>
        private Dictionary<uint, string> _dicPOsif = new Dictionary<uint, string>();
        /// <summary>
        /// Case key to per-pile design results. A case is stored only when it has at least one
        /// result row. Every series reads entry nPileIdx of each list.
        /// </summary>
        private Dictionary<uint, List<T_FPDGN_RES_CS>> _dicPOsifResult = new Dictionary<uint, List<T_FPDGN_RES_CS>>();
        /// <summary>
        /// Passed unchanged to GetFPileDgnResult for every case.
        /// </summary>
        private int _KeyType = 3;

        private Font _fontTitle = new Font("Verdana", 12, FontStyle.Regular);
        private Font _fontChart = new Font("Verdana", 7, FontStyle.Regular);

        /// <summary>
        /// Series colors. ApplyChartStyles repeats them every ten series, so series 10 uses entry 0
        /// again.
        /// </summary>
        private Color[] _RandomColor = new[] {
        Color.Purple, Color.YellowGreen, Color.Peru,
        Color.RoyalBlue, Color.DodgerBlue, Color.LightSkyBlue,
        Color.LightSeaGreen, Color.MediumTurquoise,	Color.LightCyan,
        Color.DeepSkyBlue, Color.SeaGreen
        };

        /// <summary>
        /// Axis ranges. The first is set briefly before the computed ranges; the other two are
        /// reused and overwritten on each redraw.
        /// </summary>
        private MinMaxInfo _orgAxisMinMax = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _XaxisMinMax = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _YaxisMinMax = new MinMaxInfo(0, 0, 0);

        /// <summary>
        /// Values match the keys added to cmbResultStd in InitCtrl, so the selected key can be cast
        /// to this enum.
        /// </summary>
        private enum E_STD
        {
            _VER, _HOR, _SETTLE, _NUM
        }

        /// <summary>
        /// Cast straight from the stored foundation type number, so these values must match it.
        /// </summary>
        private enum E_FDNI_TYPE
        {
            _PILE_GROUP = 0, _PILE_SINGLE = 1, _PLSF = 2
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Handlers are attached before the foundation type is read. The type must be known before
        /// ApplyLanguage, which picks the tab title from it.
        /// </summary>
        public FdniBarChart(uint nFdniK)
        {
            InitializeComponent();

            InitHandler();

            _curFdniK = nFdniK;

            _DB = DBAdapter.GetDocPoint();
            _DB.isConnectDB();

            T_FDNI_CS sFdni = new T_FDNI_CS();
            if (_DB.fdnAdapter.GetFdni(_curFdniK, sFdni))
            {
                _curFdniType = (E_FDNI_TYPE)sFdni.nType;
            }

            ApplyLanguage();

            ChtManager = mChartComp.GetManager();
            ChtManager.GetInstance().ToolBar.Show();
        }
        /// <summary>
        /// Detaches the handlers added by InitHandler.
        /// </summary>
        ~FdniBarChart()
        {
            FreeHandler();
        }

        /// <summary>
        /// Sets all visible texts through TM._LS. The Tag title depends on _curFdniType, so call
        /// this again after the type changes.
        /// </summary>
        private void ApplyLanguage()
        {
            if (_curFdniType == E_FDNI_TYPE._PLSF)
            { this.Tag = TM._LS("직접기초설계결과분석", "IDS_FDN_DGN_RESULT_ANALYSIS_FOOTING"); }
            else
            { this.Tag = TM._LS("말뚝설계결과분석", "IDS_FDN_DGN_RESULT_ANALYSIS"); }
            lblResultStd.Text = TM._LS("결과분석기준", "IDS_POST_RESULTTYPE");
            lblPileNum.Text = TM._LS("말뚝번호", "IDS_POST_PILENUM");

            btnRedraw.Text = TM._LS("차트 새로 그리기", "IDS_CMD_PREANAL_CHART_REDRAW");
            btnCheck.Text = TM._LS("전체선택", "IDS_SELECT_ALL");
            btnUnCheck.Text = TM._LS("전체선택해제", "IDS_DESELECT_ALL");

            colPOsifName.Text = TM._LS("선택", "IDS_SELECT");
            colPOsifNum.Text = TM._LS("해석케이스", "IDS_ANALCASE");
        }

        /// <summary>
        /// Rebuilds the result-standard combo, the case list, the result cache and, for pile
        /// groups, the pile combo. ChartRedraw depends on the list and caches filled here.
        /// </summary>
        private void InitCtrl()
        {
            string[] strType = { TM._LS("연직지지력", "IDS_POST_VER_BEARING"),
	                               TM._LS("수평지지력", "IDS_POST_HOR_BEARING"),
	                               TM._LS("침하량", "IDS_SETTLE") };
            cmbResultStd.ResetItem();
            // Adds keys 0 to 2 in E_STD order, so the key selected later casts directly to E_STD.
            int nResultCnt = 3;
            for (int nIdx = 0; nIdx < nResultCnt; nIdx++)
            {
                cmbResultStd.AddItem((uint)nIdx, strType[nIdx]);
            }
            if (nResultCnt > 0)
                cmbResultStd.SetCurrentSelByKey(0);

            // Both are cleared before the lookup below. If the foundation is missing, the method
            // returns with an empty list and panelPileNum keeps its current visibility.
            lstPOsif.Items.Clear();
            _dicPOsifResult.Clear();

            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();


            T_FDNI_CS sFdni = new T_FDNI_CS();
            if (!pDB.fdnAdapter.GetFdni(_curFdniK, sFdni)) return;
            UInt32[] nPOsifKeyList = null;
            // nPOsifCnt is how many keys are read from nPOsifKeyList. A case whose record can't be
            // read gets no list row.
            int nPOsifCnt = pDB.postAdapter.GetPOsifKeyListFdni(sFdni.strName, out nPOsifKeyList);
            for (int nIdx = 0; nIdx < nPOsifCnt; nIdx++)
            {
                T_POSIF_CS sPOsif = new T_POSIF_CS();
                if (pDB.postAdapter.GetPOsif(nPOsifKeyList[nIdx], sPOsif))
                {
                    ListViewItem lvItem = new ListViewItem();
                    // Each new row starts checked, so the first chart shows every case.
                    lvItem.Checked = true;
                    // ChartRedraw unboxes this Tag as uint and reads the name from SubItems[1], so
                    // the Tag type and subitem order must stay as set here.
                    lvItem.Tag = nPOsifKeyList[nIdx];
                    lvItem.SubItems.Add(sPOsif.strName);

                    lstPOsif.Items.Add(lvItem);
                    _dMaxY = nPOsifKeyList[nIdx] > _dMaxY ? nPOsifKeyList[nIdx] : _dMaxY;

                    List<T_FPDGN_RES_CS> lpdgnRes = new List<T_FPDGN_RES_CS>();
                    // Cases with zero result rows stay in the list but have no dictionary entry,
                    // so every series builder skips them.
                    if (pDB.postAdapter.GetFPileDgnResult(sPOsif.nAcasK, lpdgnRes, _KeyType) > 0)
                    {
                        _dicPOsifResult.Add(nPOsifKeyList[nIdx], lpdgnRes);
                    }
                }
            }
            // Pile names come from the first stored case's result list. The combo key is the
            // position in that list and is used as the index into every case's results.
            if (_curFdniType == E_FDNI_TYPE._PILE_GROUP)
            {
                cmbPileNum.ResetItem();
                int nPileIdx = 0;
                if (_dicPOsifResult.Keys.Count > 0)
                {
                    var enumerator = _dicPOsifResult.GetEnumerator();
                    enumerator.MoveNext();
                    foreach (T_FPDGN_RES_CS item in enumerator.Current.Value)
                    {
                        cmbPileNum.AddItem((uint)nPileIdx++, item.strPileName);
                    }
                    if (cmbPileNum.Items.Count > 0)
                        cmbPileNum.SetCurrentSelByKey(0);
                }
            }
            // The pile selector is shown only for pile groups.
            if (_curFdniType != E_FDNI_TYPE._PILE_GROUP)
            {
                panelPileNum.Hide();
            }
            else
            {
                panelPileNum.Show();
            }
        }

        /// <summary>
        /// Registers the Load, button and axis-label handlers. FreeHandler removes the same set.
        /// </summary>
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
            btnRedraw.Click += new EventHandler(btnRedraw_Click);
            btnCheck.Click += new EventHandler(btnCheckUnCheck_Click);
            btnUnCheck.Click += new EventHandler(btnCheckUnCheck_Click);
            // Axis labels are produced by FdniBarChart_ChartFormatAxisLabel, which turns case keys
            // into names.
            mChartComp.GetManager().GetInstance().ChartFormatAxisLabel += new ChartFormatAxisLabelEventHandler(FdniBarChart_ChartFormatAxisLabel);
        }

        private void FreeHandler()
        {
            this.Load -= new EventHandler(OnLoadForm);
            btnRedraw.Click -= new EventHandler(btnRedraw_Click);
            btnCheck.Click -= new EventHandler(btnCheckUnCheck_Click);
            btnUnCheck.Click -= new EventHandler(btnCheckUnCheck_Click);
            mChartComp.GetManager().GetInstance().ChartFormatAxisLabel -= new ChartFormatAxisLabelEventHandler(FdniBarChart_ChartFormatAxisLabel);
        }

        /// <summary>
        /// Does nothing when the key is unchanged. Otherwise it reloads the type, relabels the
        /// control and rebuilds the list and chart.
        /// </summary>
        public void ChangingCheckData(uint nCurFdniK)
        {
            if (_curFdniK != nCurFdniK)
            {
                _curFdniK = nCurFdniK;
                T_FDNI_CS sFdni = new T_FDNI_CS();
                if (_DB.fdnAdapter.GetFdni(_curFdniK, sFdni))
                {
                    _curFdniType = (E_FDNI_TYPE)sFdni.nType;
                }
                ApplyLanguage();
                ResetDlg();
                return;
            }
        }

        /// <summary>
        /// Rebuilds the chart from the current check states, result standard and pile selection. It
        /// does not reread the database; results come from the cache filled by InitCtrl.
        /// </summary>
        private void ChartRedraw()
        {
            ChtManager.GetInstance().BeginUpdate();
            _series.Clear();
            _dicPOsif.Clear();
            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();
            _dicPOsif.Clear();
            _nMaxPOsifKOver = 0;
            _nMinPOsifKOver = 0;

            // A case's key counts toward the min/max only when its row is checked. With nothing
            // checked both stay 0 and every series is empty.
            int nItemCnt = lstPOsif.Items.Count; int nCheckCnt = 0;
            for (int nIdx = 0; nIdx < nItemCnt; nIdx++)
            {
                if (lstPOsif.Items[nIdx].Checked)
                {
                    string strName = lstPOsif.Items[nIdx].SubItems[1].Text;
                    UInt32 nPOsifK = (uint)lstPOsif.Items[nIdx].Tag;
                    _dicPOsif.Add(nPOsifK, strName);
                    if (nPOsifK > _nMaxPOsifKOver) _nMaxPOsifKOver = nPOsifK;
                    nCheckCnt++;
                    // The first checked key sets the minimum, since the 0 set above would
                    // otherwise never be beaten. For example, checked keys 5, 3, 8 give a minimum
                    // of 3 and a maximum of 8.
                    if ((nCheckCnt == 1) || (nPOsifK < _nMinPOsifKOver)) _nMinPOsifKOver = nPOsifK;
                }
            }

            E_STD eStd = (E_STD)cmbResultStd.GetCurSelKey();
            // Reset so the value range covers only the series built in this call.
            _dMinX = 0.0f; _dMaxX = 0.0f;
            if (eStd == E_STD._VER)
            {
                AddStAllowVerF(ref _series);
                AddRaAllowVerF(ref _series);
                AddRoAllowVerF(ref _series);
                AddMaxAllowVerF(ref _series);

                // Pile body allowable load is charted only for pile foundations.
                if (_curFdniType != E_FDNI_TYPE._PLSF)
                {
                    AddPileBodyAllowVerF(ref _series);
                }
            }
            else if (eStd == E_STD._HOR)
            {
                AddMaxAllowHorF(ref _series);
                // Footings plot allowable shear; piles plot head-fixed and head-free capacity
                // instead.
                if (_curFdniType == E_FDNI_TYPE._PLSF)
                {
                    AddAllowShearF(ref _series);
                }
                else
                {
                    AddPileHeadFixedAllowHorF(ref _series);
                    AddPileHeadFreeAllowHorF(ref _series);
                }

            }
            else if (eStd == E_STD._SETTLE)
            {
                if (_nMaxPOsifKOver != 0)
                {
                    // Adds an extra row one key above the largest checked case for the allowable
                    // settlement. It must be in _dicPOsif before AddSettlement runs so the label
                    // handler can name that row. AddSettlement then skips that key while looping,
                    // even if an unchecked case with the same key has results.
                    _nMaxPOsifKOver++;
                    _dicPOsif.Add(_nMaxPOsifKOver, TM._LS("허용침하량", "IDS_DGN_FDNOPTION_SETTLE"));
                }
                AddSettlement(ref _series);
            }

            // The old series are removed before the new list is set; styling follows, because
            // ApplyChartStyles counts the chart's series.
            ChtManager.ChartSeriesClear();
            ChtManager.SetSeriesData(_series);
            ApplyChartStyles(ChtManager.GetInstance(), nCheckCnt);

            ChtManager.Redraw(true);
            ChtManager.GetInstance().EndUpdate();
        }

        /// <summary>
        /// Builds one bar per checked case that has results, taken from bearing slot 0 of the
        /// selected pile. A case is skipped when the matching flag is false or the value is NaN.
        /// The same pattern is used by the other bearing, horizontal and shear builders with their
        /// own slot or field.
        /// </summary>
        private void AddStAllowVerF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("구조물 기초", "IDS_FDN_STRUCTURE");
            ChartSeries P1 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            // Keys are visited in _dicPOsif insertion order, which is the list order of the
            // checked rows.
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bBearing[0])
                    {
                        // A NaN result adds no point for this case, so no bar is drawn for it.
                        if (!Double.IsNaN(listRes[nPileIdx].dBearing[0]))
                        {
                            // The bar position is the case key, which the label handler turns into
                            // the case name.
                            P1.Points.Add(nPOsifK, listRes[nPileIdx].dBearing[0]);
                            // Each plotted value widens the shared range that ApplyChartStyles
                            // uses for the value axis.
                            if (_dMinX > listRes[nPileIdx].dBearing[0]) _dMinX = listRes[nPileIdx].dBearing[0];
                            if (_dMaxX < listRes[nPileIdx].dBearing[0]) _dMaxX = listRes[nPileIdx].dBearing[0];
                        }
                    }
                }

            }
            P1.Style.DisplayText = true;
            aSeries.Add(P1);
        }

        /// <summary>
        /// Same pattern as AddStAllowVerF, reading bearing slot 1.
        /// </summary>
        private void AddRaAllowVerF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("철도교", "IDS_POST_PILEDGN_VERT_RA");
            ChartSeries P2 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bBearing[1])
                    {
                        if (!Double.IsNaN(listRes[nPileIdx].dBearing[1]))
                        {
                            P2.Points.Add(nPOsifK, listRes[nPileIdx].dBearing[1]);
                            if (_dMinX > listRes[nPileIdx].dBearing[1]) _dMinX = listRes[nPileIdx].dBearing[1];
                            if (_dMaxX < listRes[nPileIdx].dBearing[1]) _dMaxX = listRes[nPileIdx].dBearing[1];
                        }
                    }
                }

            }
            P2.Style.DisplayText = true;
            aSeries.Add(P2);
        }

        /// <summary>
        /// Same pattern, reading bearing slot 2.
        /// </summary>
        private void AddRoAllowVerF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("도로교", "IDS_POST_PILEDGN_VERT_RO");
            ChartSeries P3 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bBearing[2])
                    {
                        if (!Double.IsNaN(listRes[nPileIdx].dBearing[2]))
                        {
                            P3.Points.Add(nPOsifK, listRes[nPileIdx].dBearing[2]);
                            if (_dMinX > listRes[nPileIdx].dBearing[2]) _dMinX = listRes[nPileIdx].dBearing[2];
                            if (_dMaxX < listRes[nPileIdx].dBearing[2]) _dMaxX = listRes[nPileIdx].dBearing[2];
                        }
                    }
                }

            }
            P3.Style.DisplayText = true;
            aSeries.Add(P3);
        }

        /// <summary>
        /// Plots the absolute value of dFx[0] for every case with results. No flag or NaN check is
        /// made. Only the series title changes for footings.
        /// </summary>
        private void AddMaxAllowVerF(ref List<ChartSeries> aSeries)
        {
            string str = string.Empty;

            if (_curFdniType == E_FDNI_TYPE._PLSF)
                str = TM._LS("연직반력", "IDS_FDN_VER_REACTION");
            else
                str = TM._LS("최대연직력", "IDS_SWX_COMM_FORCE_VERTICAL_MAX");

            ChartSeries P4 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    // The absolute value keeps compressive and tensile results on the same side.
                    // For example, -120 is plotted as 120.
                    double dTtl = Math.Abs(listRes[nPileIdx].dFx[0]);
                    P4.Points.Add(nPOsifK, dTtl);
                    if (_dMinX > dTtl) _dMinX = dTtl;
                    if (_dMaxX < dTtl) _dMaxX = dTtl;
                }

            }
            P4.Style.DisplayText = true;
            aSeries.Add(P4);
        }

        /// <summary>
        /// Plots dBody_Allow when bBody_Allow is set. Unlike the bearing builders, there is no NaN
        /// check here.
        /// </summary>
        private void AddPileBodyAllowVerF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("말뚝본체허용하중", "IDS_FDN_BODY_ALLOW_LOAD");
            ChartSeries P5 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bBody_Allow)
                    {

                        P5.Points.Add(nPOsifK, listRes[nPileIdx].dBody_Allow);
                        if (_dMinX > listRes[nPileIdx].dBody_Allow) _dMinX = listRes[nPileIdx].dBody_Allow;
                        if (_dMaxX < listRes[nPileIdx].dBody_Allow) _dMaxX = listRes[nPileIdx].dBody_Allow;
                    }
                }
            }
            P5.Style.DisplayText = true;
            aSeries.Add(P5);
        }

        /// <summary>
        /// Horizontal capacity slot 0, with the same flag and NaN gating as the bearing series.
        /// </summary>
        private void AddPileHeadFixedAllowHorF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("말뚝머리구속", "IDS_POST_PILEDGN_HORIZ_HEADFIXED");
            ChartSeries P6 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bHoriCapa[0])
                    {
                        if (!Double.IsNaN(listRes[nPileIdx].dHoriCapa[0]))
                        {
                            P6.Points.Add(nPOsifK, listRes[nPileIdx].dHoriCapa[0]);
                            if (_dMinX > listRes[nPileIdx].dHoriCapa[0]) _dMinX = listRes[nPileIdx].dHoriCapa[0];
                            if (_dMaxX < listRes[nPileIdx].dHoriCapa[0]) _dMaxX = listRes[nPileIdx].dHoriCapa[0];
                        }
                    }
                }
            }
            P6.Style.DisplayText = true;
            aSeries.Add(P6);
        }

        /// <summary>
        /// Horizontal capacity slot 1, with the same gating as slot 0.
        /// </summary>
        private void AddPileHeadFreeAllowHorF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("말뚝머리자유", "IDS_POST_PILEDGN_HORIZ_HEADFREE");
            ChartSeries P7 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bHoriCapa[1])
                    {
                        if (!Double.IsNaN(listRes[nPileIdx].dHoriCapa[1]))
                        {
                            P7.Points.Add(nPOsifK, listRes[nPileIdx].dHoriCapa[1]);
                            if (_dMinX > listRes[nPileIdx].dHoriCapa[1]) _dMinX = listRes[nPileIdx].dHoriCapa[1];
                            if (_dMaxX < listRes[nPileIdx].dHoriCapa[1]) _dMaxX = listRes[nPileIdx].dHoriCapa[1];
                        }


                    }
                }
            }
            P7.Style.DisplayText = true;
            aSeries.Add(P7);
        }

        /// <summary>
        /// Footing shear allowance, gated by bShear_Allow and a NaN check.
        /// </summary>
        private void AddAllowShearF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("IDS_POST_PILEDGN_HORIZ_BEARFORCE");
            ChartSeries P1 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bShear_Allow)
                    {
                        if (!Double.IsNaN(listRes[nPileIdx].dShear_Allow))
                        {
                            P1.Points.Add(nPOsifK, listRes[nPileIdx].dShear_Allow);
                            if (_dMinX > listRes[nPileIdx].dShear_Allow) _dMinX = listRes[nPileIdx].dShear_Allow;
                            if (_dMaxX < listRes[nPileIdx].dShear_Allow) _dMaxX = listRes[nPileIdx].dShear_Allow;
                        }
                    }
                }

            }
            P1.Style.DisplayText = true;
            aSeries.Add(P1);
        }



        /// <summary>
        /// Plots the larger absolute value of dFX and dFY for each case with results, without flag
        /// or NaN checks.
        /// </summary>
        private void AddMaxAllowHorF(ref List<ChartSeries> aSeries)
        {
            string str = TM._LS("최대수평작용력", "IDS_FDN_HOR_FORCE_MAX");
            ChartSeries P1 = new ChartSeries(str, ChartSeriesType.Bar);

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            for (int nIdx = 0, nCnt = keyPOsif.Count; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                if (_dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];

                    double x = Math.Abs(listRes[nPileIdx].dFX);
                    double y = Math.Abs(listRes[nPileIdx].dFY);

                    // For example, dFX = -30 and dFY = 20 give 30.
                    double dMax = x > y ? x : y;

                    P1.Points.Add(nPOsifK, dMax);
                    if (_dMinX > dMax) _dMinX = dMax;
                    if (_dMaxX < dMax) _dMaxX = dMax;
                }
            }
            P1.Style.DisplayText = true;
            aSeries.Add(P1);
        }

        /// <summary>
        /// Unlike the other builders, this makes a separate series for each case, named after it.
        /// Each case therefore gets its own legend entry and color, followed by a final
        /// allowable-settlement series.
        /// </summary>
        private void AddSettlement(ref List<ChartSeries> aSeries)
        {

            int nPileIdx = (int)cmbPileNum.GetCurSelKey();
            var keyPOsif = _dicPOsif.Keys;
            int nCnt = keyPOsif.Count;
            double dMaxSettle = 0.0f;
            for (int nIdx = 0; nIdx < nCnt; nIdx++)
            {
                UInt32 nPOsifK = keyPOsif.ToArray()[nIdx];
                // Skips the extra allowable row's key, which has no own results in this mode.
                if (nPOsifK != _nMaxPOsifKOver && _dicPOsifResult.ContainsKey(nPOsifK))
                {
                    List<T_FPDGN_RES_CS> listRes = _dicPOsifResult[nPOsifK];
                    if (listRes[nPileIdx].bCodeSettle_max)
                    {
                        if (!Double.IsNaN(listRes[nPileIdx].dCodeSettle_max))
                        {
                            ChartSeries P = new ChartSeries(_dicPOsif[nPOsifK], ChartSeriesType.Bar);
                            P.Points.Add(nPOsifK, listRes[nPileIdx].dCodeSettle_max);
                            P.Style.DisplayText = true;
                            aSeries.Add(P);
                            if (_dMinX > listRes[nPileIdx].dCodeSettle_max) _dMinX = listRes[nPileIdx].dCodeSettle_max;
                            if (_dMaxX < listRes[nPileIdx].dCodeSettle_max) _dMaxX = listRes[nPileIdx].dCodeSettle_max;
                            // The allowable row uses the largest dSettle_Allow among the plotted
                            // cases. That value also widens the X range here, and it starts from
                            // 0.
                            if (listRes[nPileIdx].dSettle_Allow > dMaxSettle)
                            {
                                dMaxSettle = listRes[nPileIdx].dSettle_Allow;
                                if (_dMinX > dMaxSettle) _dMinX = dMaxSettle;
                                if (_dMaxX < dMaxSettle) _dMaxX = dMaxSettle;
                            }
                        }
                    }
                }
            }
            // The allowable bar is added only when a case was checked, matching the key added to
            // _dicPOsif in ChartRedraw. With no plotted case its value stays 0.
            if (_nMaxPOsifKOver != 0)
            {
                ChartSeries P = new ChartSeries(TM._LS("허용침하량", "IDS_DGN_FDNOPTION_SETTLE"), ChartSeriesType.Bar);
                P.Points.Add(_nMaxPOsifKOver, dMaxSettle);
                P.Style.DisplayText = true;
                aSeries.Add(P);
            }

        }

        /// <summary>
        /// Applies colors, borders, axis ranges, titles and legend. It must run after the series
        /// are set, because it sizes the palette from chart.Series.Count and reads the ranges
        /// gathered while building them.
        /// </summary>
        private void ApplyChartStyles(ChartControl chart, int nChkPOsifCnt)
        {
            E_STD eStd = (E_STD)cmbResultStd.GetCurSelKey();
            // Treats zero checked cases as one, so the case-axis interval division below never
            // divides by zero.
            int nTCnt = nChkPOsifCnt == 0 ? 1 : nChkPOsifCnt;
            int iSeriesCount = chart.Series.Count;
            chart.Palette = ChartColorPalette.Pastel;
            chart.CustomPalette = new Color[iSeriesCount];
            for (int nIdx = 0; nIdx < iSeriesCount; nIdx++)
            {
                // Cycles the color index every ten series: index 12 takes _RandomColor[2].
                int nRIdx = nIdx > 9 ? nIdx % 10 : nIdx;
                chart.CustomPalette[nIdx] = _RandomColor[nRIdx];
            }

            chart.BackInterior = new BrushInfo(GradientStyle.Horizontal, Color.FromArgb(215, 228, 189), Color.White);
            chart.ChartArea.BackInterior = new BrushInfo(GradientStyle.Vertical, Color.Transparent, Color.Transparent);
            chart.ChartInterior = new BrushInfo(GradientStyle.Vertical, Color.Transparent, Color.Transparent);

            chart.BorderAppearance.SkinStyle = ChartBorderSkinStyle.Wood;
            chart.BorderAppearance.BaseColor = Color.DarkOliveGreen;
            chart.BorderAppearance.FrameThickness = new ChartThickness(-2, -2, 1, 1);
            chart.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            chart.ChartArea.PrimaryXAxis.HidePartialLabels = true;

            chart.ElementsSpacing = 5;

            chart.PrimaryXAxis.Range = _orgAxisMinMax;
            chart.PrimaryYAxis.Range = _orgAxisMinMax;

            chart.PrimaryXAxis.GridLineType.ForeColor = Color.FromArgb(231, 231, 231);
            chart.PrimaryYAxis.GridLineType.ForeColor = Color.FromArgb(231, 231, 231);

            chart.PrimaryXAxis.LineType.ForeColor = Color.Teal;
            chart.PrimaryYAxis.LineType.ForeColor = Color.Teal;
            chart.PrimaryXAxis.TickColor = Color.Transparent;
            chart.PrimaryYAxis.TickColor = Color.Transparent;

            chart.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            chart.PrimaryYAxis.RangePaddingType = ChartAxisRangePaddingType.None;

            chart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
            // Values below 1 get a fixed 0.2 step and 1 of headroom. Otherwise the span is split
            // into ten steps with two steps of headroom. For example, min 0 and max 500 give an
            // interval of 50 and an axis max of 600.
            double interval = _dMaxX < 1 ? 0.2 : (_dMaxX - _dMinX) / 10;
            double dMaxX = _dMaxX < 1 ? _dMaxX + 1 : _dMaxX + interval * 2;
            _XaxisMinMax.Min = _dMinX;
            _XaxisMinMax.Max = dMaxX;
            _XaxisMinMax.Interval = interval;

            chart.PrimaryXAxis.Range = _XaxisMinMax;

            chart.PrimaryYAxis.RangeType = ChartAxisRangeType.Set;
            // Case-axis span in keys; the maximum is never below the minimum, as both come from
            // checked keys.
            uint iRange = _nMaxPOsifKOver - _nMinPOsifKOver;
            if (eStd == E_STD._SETTLE)
            {
                // Settlement uses one key of margin on each side. For example, keys 3 to 8 plus
                // the allowable row at 9 give an axis from 2 to 10.
                interval = 1.0f;
                _YaxisMinMax.Max = _nMaxPOsifKOver + interval;
                _YaxisMinMax.Min = _nMinPOsifKOver - interval;
                _YaxisMinMax.Interval = interval;
            }
            else
            {
                iRange = _nMaxPOsifKOver - _nMinPOsifKOver;
                // Margin is one key for spans below 3, else the maximum key integer-divided by the
                // checked count. For example, keys 4 to 12 with 4 checked give 3, so the axis runs
                // from 1 to 15. The tick interval stays 1 so every key can get a label.
                interval = iRange < 3 ? 1.0 : _nMaxPOsifKOver / nTCnt;
                _YaxisMinMax.Max = _nMaxPOsifKOver + interval;
                _YaxisMinMax.Min = _nMinPOsifKOver - interval;
                _YaxisMinMax.Interval = 1;
            }


            chart.PrimaryYAxis.Range = _YaxisMinMax;

            string strForceUnit = string.Empty;
            switch (eStd)
            {
                case E_STD._VER:
                    chart.Text = TM._LS("허용연직지지력", "IDS_FDN_VER_BEARING");
                    if (_curFdniType == E_FDNI_TYPE._PLSF)
                    {
                        // Footings show a pressure unit on the value axis; piles show a force
                        // unit.
                        strForceUnit = string.Format("({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
                    }
                    else
                    {
                        strForceUnit = string.Format("({0})", cAdapter.GetCurForceString());
                    }
                    chart.PrimaryXAxis.Title = TM._STR(strForceUnit);
                    chart.PrimaryYAxis.Title = TM._LS("해석케이스", "IDS_ANALCASE");

                    break;
                case E_STD._HOR:
                    chart.Text = TM._LS("허용수평지지력", "IDS_POST_PILEDGN_HORIZ_BEARFORCE");
                    strForceUnit = string.Format("({0})", cAdapter.GetCurForceString());
                    chart.PrimaryXAxis.Title = TM._STR(strForceUnit);
                    chart.PrimaryYAxis.Title = TM._LS("해석케이스", "IDS_ANALCASE");

                    break;
                case E_STD._SETTLE:
                    if (_curFdniType == E_FDNI_TYPE._PLSF)
                    {
                        chart.Text = TM._LS("직접기초침하량", "IDS_FDN_FOOTING_SETTLEMENT");
                    }
                    else
                    {
                        chart.Text = TM._LS("말뚝침하량", "IDS_FDN_PILE_SETTELMENT");
                    }
                    strForceUnit = string.Format("({0})", cAdapter.GetCurLengthString());
                    chart.PrimaryXAxis.Title = TM._STR(strForceUnit);
                    // No case-axis title in settlement mode; the legend names each case.
                    chart.PrimaryYAxis.Title = "";

                    break;

                case E_STD._NUM: break;
            }

            chart.Titles[0].Font = _fontTitle;
            chart.Font = _fontChart;

            for (int nIdx = 0; nIdx < iSeriesCount; nIdx++)
            {
                // Series value labels use a scientific-style format, and bar borders are made
                // transparent.
                chart.Series[nIdx].Style.TextOrientation = ChartTextOrientation.Custom;
                chart.Series[nIdx].Style.TextFormat = "{0:0.###+E00}";
                chart.Series[nIdx].Style.Border.Color = Color.Transparent;
            }


            chart.Legend.RepresentationType = ChartLegendRepresentationType.Rectangle; //색좌표 색칠에 대한 형태
            chart.LegendPosition = ChartDock.Right;
            chart.LegendsPlacement = ChartPlacement.Outside;
            chart.LegendAlignment = ChartAlignment.Near;
        }
        #endregion

        #region Handler

        /// <summary>
        /// Full rebuild of data and chart. It runs on Load, on foundation change and on language
        /// change.
        /// </summary>
        public void ResetDlg()
        {
            InitCtrl();
            ChartRedraw();
        }

        void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
        }

        /// <summary>
        /// Redraws with the current check states without reloading data.
        /// </summary>
        void btnRedraw_Click(object sender, EventArgs e)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Shared by both buttons; the sender decides whether to check or uncheck all. Only rows in
        /// the other state are changed. The chart is not redrawn here.
        /// </summary>
        void btnCheckUnCheck_Click(object sender, EventArgs e)
        {
            bool bIsCheckAll = sender == btnCheck;
            int nItemCnt = lstPOsif.Items.Count;

            for (int nIdx = 0; nIdx < nItemCnt; nIdx++)
            {
                if (lstPOsif.Items[nIdx].Checked != bIsCheckAll)
                    lstPOsif.Items[nIdx].Checked = bIsCheckAll;
            }
        }

        /// <summary>
        /// Case-axis labels are names only at values that parse as an unsigned integer and are keys
        /// in _dicPOsif. Any other tick is blank, including fractional ticks and margin ticks
        /// outside the plotted keys. Value-axis labels are always blank.
        /// </summary>
        void FdniBarChart_ChartFormatAxisLabel(object sender, ChartFormatAxisLabelEventArgs e)
        {
            if (e.AxisOrientation == ChartOrientation.Vertical)
            {
                uint nValue = 0;
                bool bRet = UInt32.TryParse(e.Value.ToString(), out nValue);
                if (bRet && _dicPOsif.Keys.Contains(nValue))
                {
                    e.Label = _dicPOsif[nValue];
                }
                else
                {
                    e.Label = string.Empty;
                }
                e.Handled = true;
            }
            if (e.AxisOrientation == ChartOrientation.Horizontal)
            {
                e.Label = string.Empty;
                e.Handled = true;
            }

        }

        #endregion

        #region implements
        /// <summary>
        /// Relabels the fixed texts, then rebuilds so the combo items and the allowable row name
        /// are reloaded in the new language.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
            ResetDlg();
        }
        #endregion
    }
}
