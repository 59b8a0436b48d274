/*
 * Plots soil reaction along a pile as one blue curve. UpdateData stores the four keys, reads the
 * pile nodes through the database adapter into _lstNodeD, and calls ChartRedraw, which draws one
 * point per node with the reaction on x and the node position on y. The Load event calls
 * UpdateData with the stored keys, so keys passed to the constructor are drawn once the control
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MIDAS.CDS.PlaneDraw.ChartData;
using MIDAS.CDS;


namespace GTS2D_post.Foundation.Chart
{
    public partial class SoilReaction : UserControl
    {
        /// <summary>
        /// Holds the nodes from the last read while connected; ChartRedraw plots them in list
        /// order.
        /// </summary>
        List<T_FPND_CS>          _lstNodeD          = new List<T_FPND_CS>();

        // 저장된 데이터를 보관한다.
        uint                     _nCurPOsifK;
        int                      _nCurPileID;
        uint                     _nCurFdniK;
        /// <summary>
        /// A value of 0 selects the SX series and reaction column 4; any other value selects SY and
        /// column 5.
        /// </summary>
        uint                     _nCurDir;

        //////////////////////////////////////////////////////////////////
        //  생성자
        public SoilReaction()
        {
            InitializeComponent();

            InitHandler();
        }

        /// <summary>
        /// Only stores the keys; nothing is read until the Load event runs OnLoadForm.
        /// </summary>
        public SoilReaction(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD )
        {
            InitializeComponent();

            InitHandler();

            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK  = nFdniK;
            _nCurDir    = nActDirD;
        }

        void InitHandler()
        {
            this.Load += new EventHandler(this.OnLoadForm);
        }

        //////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////
        //  데이터를 읽어 차트를 갱신한다.
        public void UpdateData(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD )
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            // DB와 연결되어 있지 않으면 종료
            if ( db.isConnectDB() == false )
                return;

            // Keys are stored only after the connection check, so a disconnected call leaves both
            // the keys and the chart from the previous call.
            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir   = nActDirD;

            // Clearing first means a read that returns no nodes leaves the list empty, and
            // ChartRedraw then shows an empty chart.
            _lstNodeD.Clear();

            List<T_FPND_CS> lstNodeD    = new List<T_FPND_CS>();
            uint[] ids = null;
            db.postAdapter.GetFPileNode(_nCurPOsifK, _nCurPileID, out ids, lstNodeD);
            for ( int i = 0; i < lstNodeD.Count; i++ )
            {
                _lstNodeD.Add(lstNodeD[i]);
            }

            ChartRedraw();
        }

        public void ConvertToEnhancedMetaFile(string filename)
        {
            // Exports whatever is currently drawn, so it reflects the most recent UpdateData.
            chartDrawCtrl.ConvertToEnhancedMetaFile(filename);
        }

        //////////////////////////////////////////////////////////////////
        //  ChartRedraw()
        void ChartRedraw()
        {
            // With no nodes the chart is cleared, so an empty chart replaces the previous curve.
            if ( _lstNodeD.Count < 1 ) { chartDrawCtrl.Clear(); chartDrawCtrl.ClearAssist(); return; }

            // Both clears run before new settings so no earlier series or assist drawing remains.
            chartDrawCtrl.Clear();
            chartDrawCtrl.ClearAssist();

            chartDrawCtrl.Option_LegendShow     = false;
            chartDrawCtrl.AxisPrimaryX_TitleFont  = CommonParam.postChartFont;
            chartDrawCtrl.AxisPrimaryY_TitleFont  = CommonParam.postChartFont;

            // Unit strings from the adapter are inserted into the localized title templates.
            chartDrawCtrl.AxisPrimaryX_Title = string.Format(TM._LS("IDS_POST_SOILREACTION_"), cAdapter.GetUnitSystem(D_UNITSYS._UNITSPRING));
            chartDrawCtrl.AxisPrimaryY_Title = string.Format(TM._LS("IDS_POST_POS_"), cAdapter.GetCurLengthString());

            chartDrawCtrl.AxisPrimaryX_TitleLocation = TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryY_TitleLocation = TickMarkLabelType.Outside;

            DataSeries data = new DataSeries();
            data.name = (_nCurDir == 0) ? TM._LS("IDS_POST_SOILREACTION_SX") : TM._LS("IDS_POST_SOILREACTION_SY");

            MIDAS.CDS.PlaneDraw.ChartData.PatternLine patLine = data.formatDataSeries.Line;

            patLine.ViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            patLine.Width    = 2.0f;
            patLine.Color    = Color.Blue;

            data.formatDataSeries.Line = patLine;

            // For example, _nCurDir 1 gives j = 5, plotting aValue[5] under the SY name.
            int j = (_nCurDir == 0) ?
                4 : 5;
            foreach (T_FPND_CS node in _lstNodeD)
            {
                data.xValues.Add(node.aValue[j]);
                // The designer reverses the y axis with minimum 0, so larger positions are drawn
                // lower.
                data.yValues.Add(node.dPos);
            }

            chartDrawCtrl.Add(data);
        }


        //////////////////////////////////////////////////////////////////
        //  화면을 갱신한다.
        void OnLoadForm(object sender, EventArgs e)
        {
            // With the parameterless constructor, all stored keys are still zero here.
            UpdateData( _nCurPOsifK, _nCurPileID, _nCurFdniK, _nCurDir );
        }
    }
}
