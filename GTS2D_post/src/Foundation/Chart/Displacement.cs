/*
 * A user control that charts one pile's nodes as a single blue line, with horizontal displacement
 * on the X axis against node position on the Y axis. The designer file reverses the Y axis. The
 * stored selection keys come from the constructor or from UpdateData. On Load, OnLoadForm passes
 * those keys to UpdateData. UpdateData reloads the node list from the database, and ChartRedraw
 * then rebuilds the chart from that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MIDAS.CDS.PlaneDraw.ChartData;

namespace GTS2D_post.Foundation.Chart
{
    public partial class Displacement : UserControl
    {
        /// <summary>
        /// Node cache filled by UpdateData and read only by ChartRedraw; it is emptied at the start
        /// of each successful update.
        /// </summary>
        private List<T_FPND_CS> _lstNodeD = new List<T_FPND_CS>();
        private uint _nCurPOsifK;
        private int  _nCurPileID;
        private uint _nCurFdniK;
        private uint _nCurDir;

        #region 생성자
        public Displacement()
        {
            InitializeComponent();
            InitHandler();
        }

        /// <summary>
        /// Only stores the keys; nothing is loaded until the Load event replays them through
        /// UpdateData.
        /// </summary>
        public Displacement(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD)
        {
            InitializeComponent();
            InitHandler();
            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir = nActDirD;
        }
        #endregion

        private void InitHandler()
        {
            Load += OnLoadForm;
        }

        public void UpdateData(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD)
        {
            GTS2D_adp.DBAdapter docDB = GTS2D_adp.DBAdapter.GetDocPoint();
            // When the database is not connected this returns before the keys or the node list
            // change, so the earlier chart stays on screen.
            if (!docDB.isConnectDB()) return;
            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir = nActDirD;
            _lstNodeD.Clear();
            List<T_FPND_CS> lstNode = new List<T_FPND_CS>();
            uint[] aSelectID = null;
            // The nodes are appended into lstNode and then copied one by one into the cache.
            docDB.postAdapter.GetFPileNode(_nCurPOsifK, _nCurPileID, out aSelectID, lstNode);
            for (int i = 0; i < lstNode.Count; i++)
            {
                _lstNodeD.Add(lstNode[i]);
            }
            ChartRedraw();
        }

        public void ConvertToEnhancedMetaFile(string filename)
        {
            chartDrawCtrl.ConvertToEnhancedMetaFile(filename);
        }

        private void ChartRedraw()
        {
            // With no nodes the chart is cleared and nothing is drawn, so the previous update does
            // not stay on screen.
            if (_lstNodeD.Count < 1) { chartDrawCtrl.Clear(); chartDrawCtrl.ClearAssist(); return; }
            int iDir = 0;

            chartDrawCtrl.Clear();
            chartDrawCtrl.ClearAssist();
            chartDrawCtrl.Option_LegendShow = false;
            chartDrawCtrl.AxisPrimaryX_TitleFont = GTS2D_adp.CommonParam.postChartFont; 
            chartDrawCtrl.AxisPrimaryY_TitleFont = GTS2D_adp.CommonParam.postChartFont; 
            // The localized format string takes the current length unit string as its argument.
            chartDrawCtrl.AxisPrimaryX_Title = string.Format(TM._LS("IDS_POST_DISPLACEMENT_HORIZ_"), cAdapter.GetCurLengthString());
            chartDrawCtrl.AxisPrimaryY_Title = string.Format(TM._LS("IDS_POST_POS_"), cAdapter.GetCurLengthString());
            chartDrawCtrl.AxisPrimaryX_TitleLocation = TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryY_TitleLocation = TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryX_LabelDecinalPlaces = 4;

            MIDAS.CDS.PlaneDraw.ChartData.DataSeries series = new MIDAS.CDS.PlaneDraw.ChartData.DataSeries();
            series.name = _nCurDir == 0 ? TM._LS("IDS_POST_DISPLACEMENT_HORIZ_DX") : TM._LS("IDS_POST_DISPLACEMENT_HORIZ_DY");

            MIDAS.CDS.PlaneDraw.ChartData.PatternLine pLine = series.formatDataSeries.Line;
            pLine.ViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            pLine.Width = 2f;
            pLine.Color = Color.Blue;
            series.formatDataSeries.Line = pLine;

            // Direction 0 reads aValue[0] and uses the DX series name; any other value, such as 1
            // or 2, reads aValue[1] and uses DY.
            iDir = (_nCurDir == 0) ? 0 : 1;

            foreach (T_FPND_CS item in _lstNodeD)
            {
                // Each node adds one point (displacement, dPos) in list order, and the line joins
                // the points in that order.
                series.xValues.Add(item.aValue[iDir]);
                series.yValues.Add(item.dPos);
            }
            chartDrawCtrl.Add(series);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // After the parameterless constructor every stored key is zero, so the first load uses
            // zero keys.
            UpdateData(_nCurPOsifK, _nCurPileID, _nCurFdniK, _nCurDir);
        }
    }
}
