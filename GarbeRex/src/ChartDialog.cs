/*
 * Plots columns of a grid-backed DataTable as line series in a chart dialog, with one column or
 * the row index as X and any checked columns as Y. Selecting columns, then Draw, runs DrawGraph,
 * which converts cell values to doubles in MakeSeiesData, rebuilds _mapSeries and computes
 * _minmaxX/_minmaxY. SetXAxisLabel and SetAxisValueRange then apply labels and ranges to the chart
 * through _chartManager. Per-column line styles live in _mapGraphStyle and outlive each redraw,
 * while series are rebuilt every time. Derived classes must override the virtual column hooks and
 * call Initialize after construction; the two ignore flags stay true until then, so control events
 * raised during setup do nothing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Syncfusion.Windows.Forms.Chart;

using GTS2D_adp;
using MLib;
using MAF.UI.Forms.Chart;


namespace GarbeRex
{
    public class ChartDialog : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key for the pseudo-column that plots the row number; GetColumnID maps it to -1, which
        /// GetCastingType turns into CastingType.Index.
        /// </summary>
        private static readonly string INDEX_AXIS = "INDEX";

        /// <summary>
        /// Fraction of the Y data span added above and below the data before the range is applied.
        /// </summary>
        private const double Y_AXIS_MARGIN = 0.1;
        private const int X_AXIS_DEFAULT_DIV_COUNT = 5;
        private const int Y_AXIS_DEFAULT_DIV_COUNT = 10;
        private const float DEFAULT_LINE_WIDTH = 2.0f;

        /// <summary>
        /// Line appearance remembered per column name; SetSeriesStyle copies it onto a ChartSeries.
        /// </summary>
        private class GraphStyle
        {
            public Color   LineColor;
            public float   LineWidth;
            public System.Drawing.Drawing2D.DashStyle LineType;
        };
        /// <summary>
        /// How a column's cell values are turned into doubles in MakeSeiesData and SetXAxisLabel;
        /// None makes drawing fail.
        /// </summary>
        private enum CastingType
        {
            None = 0,
            Index = 1,
            Int = 2,
            Uint = 3,
            Double = 4,
            String = 5,
            Boolean = 6,
        }
        /// <summary>
        /// Series from the last successful draw, keyed by column name; MakeSeiesData clears and
        /// refills it on every draw.
        /// </summary>
        private Dictionary<string, ChartSeries> _mapSeries = new Dictionary<string, ChartSeries>();
        /// <summary>
        /// Styles keyed by column name, filled once by InitializeGraphStyleMap; style edits stay
        /// here across redraws.
        /// </summary>
        private Dictionary<string, GraphStyle> _mapGraphStyle = new Dictionary<string, GraphStyle>();

        /// <summary>
        /// Shared by all instances; the constructor resets it so each dialog hands out colors from
        /// the start of DefaultColors again.
        /// </summary>
        static int ColorIdx = 0;
        static readonly Color[] DefaultColors = new Color[] {
            Color.Red, Color.RoyalBlue,Color.Green,Color.Violet,Color.Orange,
            Color.Black,Color.LightGray,Color.Indigo,Color.LightCyan,Color.LightPink, Color.SeaGreen};

        ChartManager _chartManager = null;
        ITableForChart  _tableCtrl = null;

        /// <summary>
        /// The chart manager is fetched after InitializeComponent, because norbeviaChart only
        /// exists once that has run.
        /// </summary>
        public ChartDialog(ITableForChart tableCtrl)
        {
            InitializeComponent();
            ApplyLanguage();

            _chartManager = norbeviaChart.GetManager();

            _tableCtrl = tableCtrl;

            // With the reset, the Index entry gets Red and the first visible column gets
            // RoyalBlue, because InitializeGraphStyleMap adds INDEX_AXIS first.
            ColorIdx = 0;
        }
        /// <summary>
        /// Assigns control captions, mostly through TM._LS keys; the invert checkbox gets a fixed
        /// literal.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpGraphType.Text       = TM._LS("IDS_DYNA_THRESULTGRAPH_DEFINE");
            chkInvertAxis.Text      = "Invert";
            chkYExp.Text            = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");  // 지수
            chkXExp.Text            = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");  // 지수
            lblYDecimal.Text        = TM._LS("IDS_DYNA_THRESULTGRAPH_YDECIMAL");  // Y 축 소수점 자릿 수
            lblXDecimal.Text        = TM._LS("IDS_DYNA_THRESULTGRAPH_XDECIMAL");  // X 축 소수점 자릿 수
            lblYTitle.Text          = TM._LS("IDS_DYNA_THRESULTGRAPH_YTITLE"); // Y 축 이름
            lblXTitle.Text          = TM._LS("IDS_DYNA_THRESULTGRAPH_XTITLE"); // X 축 이름
            lblGraphTitle.Text      = TM._LS("IDS_DYNA_THRESULTGRAPH_GRAPHTITLE");   // 그래프 이름
            grpYAxis.Text           = TM._LS("IDS_DYNA_THRESULTGRAPH_YAXIS");  // Y 축
            grpXAxis.Text           = TM._LS("IDS_DYNA_THRESULTGRAPH_XAXIS");  // X 축

            btnCapture.Text         = TM._LS("이미지파일 출력하기", "IDS_DYNA_THRESULTGRAPH_EXPORT_IMAGE");
            grpGraphOption.Text     = TM._LS("그래프옵션", "IDS_DYNA_THRESULTGRAPH_GRAPH_OPTION");
            btnCopyFromGraph.Text   = TM._LS("현재 그래프값 사용", "IDS_DYNA_THRESULTGRAPH_USE_CUR_VAL");
            lblYAxis.Text           = TM._LS("Y 축", "IDS_DYNA_THRESULTGRAPH_YAXIS");
            lblDivCount.Text        = TM._LS("IDS_DIV_COUNT");
            lblMaxVal.Text          = TM._LS("IDS_MAXVALUE");
            lblMinVal.Text          = TM._LS("IDS_MINVALUE");

            lblXAxis.Text           = TM._LS("X 축", "IDS_DYNA_THRESULTGRAPH_XAXIS");
            chkUseMinMax.Text       = TM._LS("최소/최대값 고려", "IDS_DYNA_THRESULTGRAPH_USE_MINMAX");

            grpGraphStyle.Text      = TM._LS("그래프 스타일", "IDS_DYNA_THRESULTGRAPH_GRAPH_STYLE");
            lblLineWidth.Text       = TM._LS("선 너비", "IDS_DYNA_THRESULTGRAPH_LINE_WIDTH");
            lblLineType.Text        = TM._LS("선 대시종류", "IDS_DYNA_THRESULTGRAPH_LINE_TYPE");
            lblLineColor.Text       = TM._LS("선색", "IDS_DYNA_THRESULTGRAPH_LINE_COLOR");

            btnApply.Text           = TM._LS("IDS_DRAW");

            this.Text               = TM._LS("Table/Graph", "IDS_TB_TABLEGRAPH");
        }
        /// <summary>
        /// Must run after construction. Columns are checked only after InitializeDialog has filled
        /// lstYAxis, because CheckSelectedColumns looks items up by column name. Clearing the flags
        /// last keeps the option and style handlers idle during setup.
        /// </summary>
        protected void Initialize(Syncfusion.Windows.Forms.Grid.GridRangeInfoList selectedColumns)
        {
            InitializeDialog();

            if (selectedColumns != null)
            {
                CheckSelectedColumns(selectedColumns);
            }
            _bIgnoreGraphOptionValueChanged = false;
            _bIgnoreGraphStyleValueChanged = false;
        }
        /// <summary>
        /// Seeds _minmaxX/_minmaxY from the chart's current zoomed range, so SetAxisValueRange has
        /// values before anything is drawn. The five line-type items must stay in the order Solid,
        /// Dot, Dash, DashDot, DashDotDot to match imageListLineType and the switch in
        /// SetSeriesStyle.
        /// </summary>
        void InitializeDialog()
        {
            ChartAxis xAxis = _chartManager.GetPrimaryXAxis();
            ChartAxis yAxis = _chartManager.GetPrimaryYAxis();
            _minmaxX.Min = xAxis.ZoomedRange.Min;
            _minmaxX.Max = xAxis.ZoomedRange.Max;
            _minmaxX.Interval = xAxis.ZoomedRange.Interval;

            _minmaxY.Min = yAxis.ZoomedRange.Min;
            _minmaxY.Max = yAxis.ZoomedRange.Max;
            _minmaxY.Interval = yAxis.ZoomedRange.Interval;

            txtGraphTitle.Text = "Table/Graph";

            chkInvertAxis.Checked = false;
            txtXTitle.Text          = "X";
            txtYTitle.Text          = "Y";
            txtXDecimal.Value       = 4;
            txtYDecimal.Value       = 4;
            chkXExp.Checked         = false;
            chkYExp.Checked         = false;

            // Both groups stay disabled until DrawGraph succeeds and a series is selectable.
            grpGraphOption.Enabled  = false;
            chkUseMinMax.Checked    = false;
            grpGraphStyle.Enabled   = false;

            cmbLineType.Items.Add( new ComboBoxExItem(string.Empty, 0 ) );
            cmbLineType.Items.Add( new ComboBoxExItem(string.Empty, 1 ) );
            cmbLineType.Items.Add( new ComboBoxExItem(string.Empty, 2 ) );
            cmbLineType.Items.Add( new ComboBoxExItem(string.Empty, 3 ) );
            cmbLineType.Items.Add( new ComboBoxExItem(string.Empty, 4 ) );

            SetGraphStyleDefault();

            // InitializeAxis and InitializeGraphStyleMap skip the same hidden columns, so every
            // list entry gets a style entry; MakeSeiesData relies on that when it indexes
            // _mapGraphStyle.
            InitializeAxis();

            InitializeGraphStyleMap();
        }
        /// <summary>
        /// Runs from the Load event, after the chart control exists. It configures chart behaviour,
        /// fonts and colors, then applies the axis number format.
        /// </summary>
        void InitializeChart()
        {
            _chartManager.EnableAutoPlotPoint(false);
            _chartManager.SetShowSymbol(false);
            _chartManager.SetEnableToolbar(false);
            _chartManager.ShowLegend(true);
            _chartManager.SetLegendAlignment(MAFChartAlignment.Center);
            _chartManager.SetLegendPosition(MAFChartDock.Top);
            _chartManager.EnableTooltip(false);
            _chartManager.EnableZoom(true);
            _chartManager.EnableEffectAutoHighlight(false);
            _chartManager.SetLegendRepresentationType(MAFChartLegendRepresentationType.Line);
            _chartManager.SetLegendRepresentationSize( new Size(16, 16) );

            // Set Axes Font
            ChartAxis pAxis = _chartManager.GetPrimaryXAxis();
            FontFamily curFontFamily = pAxis.Font.FontFamily;

            System.Drawing.Font curFont = CommonParam.chartFont;
            pAxis.Font = curFont;

            pAxis = _chartManager.GetPrimaryYAxis();
            curFontFamily = pAxis.Font.FontFamily;

            curFont = CommonParam.chartFont;
            pAxis.Font = curFont;

            this.norbeviaChart.BackInterior = CommonParam.syncBrushChartBack;
            this.norbeviaChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            this.norbeviaChart.PrimaryXAxis.ForeColor = Color.Black;
            this.norbeviaChart.PrimaryXAxis.LineType.ForeColor = Color.Black;

            this.norbeviaChart.PrimaryYAxis.ForeColor = Color.Black;
            this.norbeviaChart.PrimaryYAxis.LineType.ForeColor = Color.Black;

            SetAxisFormat();
        }
        /// <summary>
        /// Fills the X combo and Y list with the Index entry followed by visible columns. Columns
        /// are skipped if the schema marks them hidden or the grid has their index in
        /// ColHiddenEntries. Each list item's key and Tag are the column name.
        /// </summary>
        void InitializeAxis()
        {
            cmbXAxis.Items.Clear();
            lstYAxis.Items.Clear();

            cmbXAxis.Items.Add( new KeyValueItem<string>(INDEX_AXIS, "Index") );
            lstYAxis.Items.Add(INDEX_AXIS, "Index", -1);
            lstYAxis.Items[INDEX_AXIS].Tag = INDEX_AXIS;

            Syncfusion.Windows.Forms.Grid.GridModel xGridModel = GetGridModel();
            ColumnSchema[] colSchemas = GetColumns();

            Syncfusion.Windows.Forms.Grid.GridColHiddenCollection hiddenColInfo = xGridModel.ColHiddenEntries;

            foreach( ColumnSchema colSchema in colSchemas )
            {
                if (colSchema.IsHide)
                {
                    continue;
                }
                int c = ColNameToColIndex( colSchema.Name );
                if (hiddenColInfo.Contains(new Syncfusion.Windows.Forms.Grid.GridColHidden(c)))
                {
                    continue;
                }
                cmbXAxis.Items.Add(new KeyValueItem<string>(colSchema.Name, colSchema.HeaderNamePure));

                System.Windows.Forms.ListViewItem item
                    = lstYAxis.Items.Add( colSchema.Name, colSchema.HeaderNamePure, -1 );
                item.Tag = colSchema.Name;
            }
            // Setting SelectedIndex to 0 raises cmbXAxis_SelectedIndexChanged, which replaces the
            // X title with the Index item's display text.
            if (cmbXAxis.Items.Count > 0)
            {
                cmbXAxis.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Only whole-column selections count. For each column in the range, the grid style's Tag
        /// must hold the column name, and the matching Y list item is checked.
        /// </summary>
        private void CheckSelectedColumns(Syncfusion.Windows.Forms.Grid.GridRangeInfoList selectedColumns)
        {           
            if (selectedColumns == null) return;

            foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo colRange in selectedColumns)
            {
                if (colRange.IsCols)
                {
                    for (int c = colRange.Left; c <= colRange.Right; c++)
                    {
                        Syncfusion.Windows.Forms.Grid.GridStyleInfo styleInfo = GetColumnStyleInfo(c);
                        string target = styleInfo.Tag as string;

                        if (target != null)
                        {
                            ColumnSchema colSchema = GetColumnByName( target );

                            lstYAxis.Items[colSchema.Name].Checked = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs whenever the style group is disabled; index -1 leaves the line-type combo with no
        /// selection.
        /// </summary>
        void SetGraphStyleDefault()
        {
            this.lblSelectedItemName.Text = string.Empty;
            this.clrLine.SetColor(SystemColors.Control);
            this.cmbLineType.SelectedIndex = -1;
        }
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this must run only once per dialog. Each
        /// call to GetNewGraphStyle also advances ColorIdx.
        /// </summary>
        void InitializeGraphStyleMap()
        {
            Syncfusion.Windows.Forms.Grid.GridModel xGridModel = GetGridModel();
            ColumnSchema[] colSchemas = GetColumns();

            _mapGraphStyle.Add(INDEX_AXIS, GetNewGraphStyle());

            Syncfusion.Windows.Forms.Grid.GridColHiddenCollection hiddenColInfo = xGridModel.ColHiddenEntries;

            foreach (ColumnSchema colSchema in colSchemas)
            {
                if (colSchema.IsHide)
                {
                    continue;
                }
                int c = ColNameToColIndex(colSchema.Name);
                if (hiddenColInfo.Contains(new Syncfusion.Windows.Forms.Grid.GridColHidden(c)))
                {
                    continue;
                }
                _mapGraphStyle.Add(colSchema.Name, GetNewGraphStyle() );
            }
        }

        /// <summary>
        /// Colors cycle through the 11 defaults: the 12th style created gets index 11 % 11 = 0,
        /// which is Red again.
        /// </summary>
        GraphStyle GetNewGraphStyle()
        {
            GraphStyle graphStyle = new GraphStyle();
            graphStyle.LineColor = DefaultColors[ColorIdx % DefaultColors.Length ];
            ColorIdx++;
            graphStyle.LineWidth = DEFAULT_LINE_WIDTH;
            graphStyle.LineType = System.Drawing.Drawing2D.DashStyle.Solid;
            return graphStyle;
        }

        /// <summary>
        /// Column hooks for derived classes; the base versions return null or -1. Axis setup,
        /// casting and labelling all read columns through them.
        /// </summary>
        protected virtual Syncfusion.Windows.Forms.Grid.GridModel GetGridModel()
        {
            return null;
        }
        protected virtual ColumnSchema[] GetColumns()
        {
            return null;
        }
        protected virtual int ColNameToColIndex(string colName)
        {
            return -1;
        }
        virtual protected ColumnSchema GetColumnByName(string name)
        {
            return null;
        }
        virtual protected Syncfusion.Windows.Forms.Grid.GridStyleInfo GetColumnStyleInfo(int i)
        {
            return null;
        }
        /// <summary>
        /// The returned ID serves both as an index into GetColumns() and as the DataTable column
        /// index in MakeSeiesData.
        /// </summary>
        private int GetColumnID(string colName)
        {
            if(colName == INDEX_AXIS ) return -1;

            return GetColumnByName(colName).ID;
        }
        /// <summary>
        /// A negative ID means the row index; any other ID selects the schema at that position,
        /// whose .NET type decides the cast.
        /// </summary>
        private CastingType GetCastingType(int nColID)
        {
            if (nColID < 0)
            {
                return CastingType.Index;
            }
            
            ColumnSchema[] colSchemas = GetColumns();
            return GetCastingType(colSchemas[nColID].Type);
        }
        /// <summary>
        /// Exact type match only; other types such as float or long give None, and drawing then
        /// stops.
        /// </summary>
        private CastingType GetCastingType(Type type)
        {
            if( type == typeof(double) )
            {
                return CastingType.Double;
            }
            else if ( type == typeof(int) )
            {
                return CastingType.Int;
            }
            else if (type == typeof(uint) )
            {
                return CastingType.Uint;
            }
            else if (type == typeof(string) )
            {
                return CastingType.String;
            }
            else if (type == typeof(bool))
            {
                return CastingType.Boolean;
            }
            return CastingType.None;
        }

        void OnInvertAxis()
        {
            foreach(ChartSeries series in _mapSeries.Values)
            {
                series.Type = SeriesType;
            }
            _chartManager.ChartSeriesClear();
            _chartManager.SetSeriesData(_mapSeries.Values.ToList<ChartSeries>());

            _chartManager.SetChartAxisTitleName(TxtXTitle.Text, TxtYTitle.Text);
            _chartManager.SetXAxisPlotPoint(TxtXDecimal.Value);
            _chartManager.SetYAxisPlotPoint(TxtYDecimal.Value);

            SetAxisValueRange();
            _chartManager.ResetZoom();
        }
        /// <summary>
        /// Fills an empty Y title with the checked items' texts joined by commas, e.g. "A,B"; a
        /// non-empty title is left unchanged.
        /// </summary>
        private void UpdateTxtYTitle()
        {
            if( txtYTitle.Text == string.Empty )
            {
                if( lstYAxis.CheckedItems.Count == 0 )
                {
                    return;
                }
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append( lstYAxis.CheckedItems[0].Text );
                for(int i=1; i< lstYAxis.CheckedItems.Count; i++)
                {
                    strBuilder.Append(",");
                    strBuilder.Append( lstYAxis.CheckedItems[i].Text );
                }
                txtYTitle.Text = strBuilder.ToString();
            }
        }
        /// <summary>
        /// Redraws the columns now plotted, using their keys and series names, so fresh table data
        /// appears without reading the list checks again.
        /// </summary>
        void RedrawGraph()
        {
            List<KeyValuePair<string, string>> colItem = new List<KeyValuePair<string, string>>();
            foreach (var item in _mapSeries)
            {
                colItem.Add( new KeyValuePair<string, string>(item.Key, item.Value.Name) );
            }
            DrawGraph(colItem);
        }
        /// <summary>
        /// Entry point from the Draw button. It copies the checked Y items into a list and passes
        /// them on to the key/text overload.
        /// </summary>
        bool DrawGraph()
        {
            List<System.Windows.Forms.ListViewItem> colItem = new List<System.Windows.Forms.ListViewItem>();
            colItem.Capacity = lstYAxis.CheckedItems.Count;
            foreach (System.Windows.Forms.ListViewItem item in lstYAxis.CheckedItems)
            {
                colItem.Add(item);
            }
            return DrawGraph(colItem);
        }
        /// <summary>
        /// Turns list items into (column name, display text) pairs; items without a string Tag are
        /// dropped.
        /// </summary>
        bool DrawGraph(IEnumerable<System.Windows.Forms.ListViewItem> colItem)
        {
            List<KeyValuePair<string, string>> k = new List<KeyValuePair<string, string>>();
            foreach( System.Windows.Forms.ListViewItem item in colItem )
            {
                string tag = item.Tag as string;
                if (tag != null)
                {
                    k.Add(new KeyValuePair<string, string>(tag, item.Text));
                }
            }
            return DrawGraph(k);
        }
        /// <summary>
        /// If the series cannot be built, it returns false and leaves the chart as it was.
        /// SetXAxisLabel must follow MakeSeiesData because it adjusts the freshly computed
        /// _minmaxX, and SetAxisValueRange comes after both so it sends the final values.
        /// </summary>
        bool DrawGraph(IEnumerable<KeyValuePair<string, string>> colItem)
        {
            if(!MakeSeiesData(colItem))
            {
                return false;
            }

            _chartManager.ChartSeriesClear();
            _chartManager.SetSeriesData(_mapSeries.Values.ToList<ChartSeries>());

            SetXAxisLabel();
            SetAxisValueRange();

            grpGraphOption.Enabled = true;
            UpdateGraphStyle();
            return true;
        }
        /// <summary>
        /// Builds one series per pair, keyed by column name and titled with the header text. X and
        /// Y extents are combined across all series into _minmaxX/_minmaxY. Returns false when no X
        /// column is chosen, the pairs are empty, or a column type is unsupported.
        /// </summary>
        private bool MakeSeiesData(IEnumerable<KeyValuePair<string, string>> colItem)
        {
            if(cmbXAxis.SelectedIndex < 0 )
            {
                return false;
            }

            if( colItem.Count() == 0 )
            {
                return false;
            }

            DataTable pData = _tableCtrl.GetDataTable();
            double xData;
            double yData;

            // Sentinels: the first value read replaces each of them in Math.Min/Math.Max.
            double minX = Double.MaxValue;
            double maxX = Double.MinValue;
            double minY = Double.MaxValue;
            double maxY = Double.MinValue;

            KeyValueItem<string> item = cmbXAxis.SelectedItem as KeyValueItem<string>;
            int nXCol = GetColumnID(item.Key);
            CastingType xType = GetCastingType(nXCol);

            if (xType == CastingType.None)
            {
                return false;
            }

            // X values are converted once here and reused for every Y series, so all series share
            // the same X per row.
            double[] xAxis = new double[pData.Rows.Count];
            for (int iRow = 0; iRow < pData.Rows.Count; ++iRow)
            {
                switch (xType)
                {
                    case CastingType.Index:
                        xData = iRow;
                        break;
                    case CastingType.Double:
                        xData = (double)pData.Rows[iRow][nXCol];
                        break;
                    case CastingType.Int:
                        xData = (int)pData.Rows[iRow][nXCol];
                        break;
                    case CastingType.Uint:
                        xData = (uint)pData.Rows[iRow][nXCol];
                        break;
                    case CastingType.Boolean:
                        xData = (bool)pData.Rows[iRow][nXCol] ? 1 : 0;
                        break;
                    // Strings are parsed with Double.Parse; text that fails to parse plots as 0
                    // instead of aborting the draw.
                    case CastingType.String:
                        try
                        {
                            xData = Double.Parse((string)pData.Rows[iRow][nXCol]);
                        }
                        catch (Exception)
                        {
                            xData = 0;
                        }
                        break;
                    default:
                        return false;
                }
                maxX = Math.Max(maxX, xData);
                minX = Math.Min(minX, xData);
                xAxis[iRow] = xData;
            }

            // Cleared only after the X column has been read, so a failure above leaves the
            // previous series in place.
            _mapSeries.Clear();
            foreach (KeyValuePair<string, string> pairItem in colItem)
            {
                ChartSeries series = new ChartSeries(pairItem.Value /* this is header text */, SeriesType);
                series.Style.Border.Width = 2.0f;

                string colName = pairItem.Key /* this is (short) column name */;
                int nCol = GetColumnID(colName);
                CastingType yType = GetCastingType(nCol);
                if (yType == CastingType.None)
                {
                    return false;
                }
                for (int iRow = 0; iRow < pData.Rows.Count; ++iRow)
                {
                    xData = xAxis[iRow];
                    switch (yType)
                    {
                        case CastingType.Index:
                            yData = iRow;
                            break;
                        case CastingType.Double:
                            yData = (double)pData.Rows[iRow][nCol];
                            break;
                        case CastingType.Int:
                            yData = (int)pData.Rows[iRow][nCol];
                            break;
                        case CastingType.Uint:
                            yData = (uint)pData.Rows[iRow][nCol];
                            break;
                        case CastingType.Boolean:
                            yData = (bool)pData.Rows[iRow][nCol] ? 1:0;
                            break;
                        case CastingType.String:
                            try
                            {
                                yData = Double.Parse((string)pData.Rows[iRow][nCol]);
                            }
                            catch (Exception)
                            {
                                yData = 0;
                            }
                            break;
                        default:
                            _mapSeries.Clear();
                            return false;
                    }
                    maxY = Math.Max(maxY, yData);
                    minY = Math.Min(minY, yData);
                    series.Points.Add(xData, yData);
                }

                // Throws if the column has no style entry; plotted columns come from lists built
                // alongside InitializeGraphStyleMap.
                GraphStyle graphStyle = _mapGraphStyle[colName];
                SetSeriesStyle(series, graphStyle);

                _mapSeries.Add(colName, series );
            }

            // Example: Y data from 0 to 50 gives diffY = 5, a Y range of -5..55 and an interval of
            // 60/10 = 6.
            double diffY = (maxY - minY) * Y_AXIS_MARGIN;
            maxY += diffY;
            minY -= diffY;

            // Example: X from 0 to 10 gives an interval of 10/5 = 2.
            double incX = (maxX - minX) / X_AXIS_DEFAULT_DIV_COUNT;
            double incY = (maxY - minY) / Y_AXIS_DEFAULT_DIV_COUNT;

            _minmaxX.Min = minX;
            _minmaxX.Max = maxX;
            _minmaxX.Interval = incX;

            _minmaxY.Min = minY;
            _minmaxY.Max = maxY;
            _minmaxY.Interval = incY;

            return true;
        }
        /// <summary>
        /// Builds a .NET numeric format for each axis from the swapped controls: 4 decimals gives
        /// "F4", or "E4" when the exponent box is checked.
        /// </summary>
        private void SetAxisFormat()
        {
            _chartManager.SetXAxisPlotPoint(TxtXDecimal.Value);
            _chartManager.SetYAxisPlotPoint(TxtYDecimal.Value);
            _chartManager.SetXAxisDisplayExponents(ChkXExp.Checked);
            _chartManager.SetYAxisDisplayExponents(ChkYExp.Checked);

            string xFormat;
            if (ChkXExp.Checked)
            {
                xFormat = "E";
            }
            else
            {
                xFormat = "F";
            }
            xFormat += TxtXDecimal.Value.ToString();

            this.norbeviaChart.PrimaryXAxis.Format = xFormat;

            string yFormat;
            if (ChkYExp.Checked)
            {
                yFormat = "E";
            }
            else
            {
                yFormat = "F";
            }
            yFormat += TxtYDecimal.Value.ToString();
            this.norbeviaChart.PrimaryYAxis.Format = yFormat;

            _chartManager.Redraw(true);
        }
        /// <summary>
        /// Swaps numeric X labels for display text only when the X column's grid style has a
        /// DataTable DataSource. Each row's ValueMember becomes an integer ID, and its
        /// DisplayMember is placed at that index. Example: IDs 1 and 3 with texts A and B give the
        /// labels ["", "A", "", "B"].
        /// </summary>
        private void SetXAxisLabel()
        {
            // reset previous state
            _chartManager.SetEnableXAxisLabel(false);
            this.norbeviaChart.PrimaryXAxis.LabelRotate = true;
            this.norbeviaChart.PrimaryXAxis.LabelAlignment = StringAlignment.Center;
            this.norbeviaChart.PrimaryXAxis.LabelRotateAngle = 0;

            KeyValueItem<string> item = cmbXAxis.SelectedItem as KeyValueItem<string>;

            string xAxis = item.Key;
            if( xAxis == INDEX_AXIS)
            {
                return;
            }
            int xAxisCol = ColNameToColIndex(xAxis);

            if (xAxisCol < 0)
            {
                return;
            }

            Syncfusion.Windows.Forms.Grid.GridStyleInfo styleInfo = GetColumnStyleInfo(xAxisCol);
            DataTable table = styleInfo.DataSource as DataTable;
            if (table != null)
            {
                CastingType type = GetCastingType(table.Columns[DataTableHelper.ValueMember].DataType);
                int maxID = 0;
                int[] ids = new int[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    switch (type)
                    {
                        case CastingType.Double:
                            // Double and uint IDs are truncated to int; unparsable string IDs
                            // become 0 and overwrite whatever label slot 0 held.
                            ids[i] = (int)(double)row[DataTableHelper.ValueMember];
                            break;
                        case CastingType.Int:
                            ids[i] = (int)row[DataTableHelper.ValueMember];
                            break;
                        case CastingType.Uint:
                            ids[i] = (int)(uint)row[DataTableHelper.ValueMember];
                            break;
                        case CastingType.Boolean:
                            ids[i] = (bool)row[DataTableHelper.ValueMember] ? 1 : 0;
                            break;
                        case CastingType.String:
                            try
                            {
                                ids[i] = int.Parse((string)row[DataTableHelper.ValueMember]);
                            }
                            catch (Exception)
                            {
                                ids[i] = 0;
                            }
                            break;
                        default:
                            return;
                    }
                    maxID = Math.Max(maxID, ids[i]);
                }
                // Slots with no matching ID stay empty, so gaps in the IDs show no label.
                string[] display = new string[maxID + 1];
                for (int i = 0; i <= maxID; i++)
                {
                    display[i] = string.Empty;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    display[ids[i]] = row[DataTableHelper.DisplayMember].ToString();
                }

                List<string> xAxisLabels = display.ToList<string>();

                _chartManager.SetXAxisLabel(xAxisLabels);
                _chartManager.SetEnableXAxisLabel(true);

                // Widening by one on each side keeps the first and last IDs inside the axis, and
                // an interval of 1 gives one tick per ID.
                _minmaxX.Min -= 1;
                _minmaxX.Max += 1;
                _minmaxX.Interval = 1;

                this.norbeviaChart.PrimaryXAxis.LabelRotate = true;
                this.norbeviaChart.PrimaryXAxis.LabelAlignment = StringAlignment.Near;
                this.norbeviaChart.PrimaryXAxis.LabelRotateAngle = -30;
            }
        }

        /// <summary>
        /// True until Initialize finishes; it is also raised for a moment while
        /// SetMinMaxValueFromGraph fills the boxes.
        /// </summary>
        bool _bIgnoreGraphOptionValueChanged = true;
        /// <summary>
        /// Fills the range boxes only when all four are still at the designer default of 0, so
        /// values the user typed survive toggling the checkbox.
        /// </summary>
        void SetMinMaxValueFromGraphFirstTimeOnly()
        {
            if( txtMinX.Value == 0 && txtMaxX.Value == 0 && txtMinY.Value == 0 && txtMaxY.Value == 0)
            {
                SetMinMaxValueFromGraph();
            }
        }
        /// <summary>
        /// Copies the chart's zoomed range into the boxes. The six assignments would each raise
        /// OnGraphOptionValueChanged, so the flag holds them back, is restored, and the range is
        /// applied once at the end.
        /// </summary>
        void SetMinMaxValueFromGraph()
        {
            bool bIgnore = _bIgnoreGraphOptionValueChanged;
            _bIgnoreGraphOptionValueChanged = true;

            ChartAxis xAxis = _chartManager.GetPrimaryXAxis();
            ChartAxis yAxis = _chartManager.GetPrimaryYAxis();
            TxtMinX.Value = xAxis.ZoomedRange.Min;
            TxtMaxX.Value = xAxis.ZoomedRange.Max;
            TxtDivCountX.Value = xAxis.ZoomedRange.NumberOfIntervals;

            TxtMinY.Value = yAxis.ZoomedRange.Min;
            TxtMaxY.Value = yAxis.ZoomedRange.Max;
            TxtDivCountY.Value = yAxis.ZoomedRange.NumberOfIntervals;

            _bIgnoreGraphOptionValueChanged = bIgnore;
            OnGraphOptionValueChanged();
        }
        /// <summary>
        /// Box edits reach the chart only after setup and only while chkUseMinMax is checked.
        /// </summary>
        void OnGraphOptionValueChanged()
        {
            if (_bIgnoreGraphOptionValueChanged) return;
            if (!chkUseMinMax.Checked) return;

            SetAxisValueRange();
        }
        /// <summary>
        /// MinMaxX/MinMaxY choose between the user's boxes and the computed ranges, and they honour
        /// the invert swap.
        /// </summary>
        void SetAxisValueRange()
        {
            _chartManager.SetXAxisValueRange(this.MinMaxX);
            _chartManager.SetYAxisValueRange(this.MinMaxY);
        }

        /// <summary>
        /// Same pattern as the option flag; it keeps UpdateGraphStyle from writing back its own
        /// control updates.
        /// </summary>
        bool _bIgnoreGraphStyleValueChanged = true;
        /// <summary>
        /// Loads the style of the current series into the style controls, or disables the group
        /// when there is no single current series. The flag is held during the loads so that
        /// SetSeriesStyle does not run.
        /// </summary>
        void UpdateGraphStyle()
        {
            ChartSeries series = this.CurrentGraphStyleSeries;
            GraphStyle style = CurrentGraphStyle;
            if (series != null && style != null)
            {
                bool ignore = _bIgnoreGraphStyleValueChanged;
                _bIgnoreGraphStyleValueChanged = true;
                this.lblSelectedItemName.Text = series.Text;
                this.clrLine.SetColor(style.LineColor);
                this.pointLineWidth.Point = style.LineWidth;

                // DashStyle numbers Solid 0, Dash 1, Dot 2, while the combo lists Solid, Dot,
                // Dash, so Dash maps to 2 and Dot to 1. DashDot and DashDotDot already match at 3
                // and 4, and any value of 5 or above shows no selection.
                int nIdx = (int)style.LineType;
                if (nIdx == (int)System.Drawing.Drawing2D.DashStyle.Dash) nIdx = 2;
                else if (nIdx == (int)System.Drawing.Drawing2D.DashStyle.Dot) nIdx = 1;
                this.cmbLineType.SelectedIndex = (nIdx < 5) ? nIdx : -1;

                grpGraphStyle.Enabled = true;
                _bIgnoreGraphStyleValueChanged = ignore;
            }
            else
            {
                grpGraphStyle.Enabled = false;
            }
        }

        /// <summary>
        /// Runs for color, width and line-type changes; it does nothing while UpdateGraphStyle
        /// loads controls or while there is no current series.
        /// </summary>
        void OnGraphStyleChanged()
        {
            if (_bIgnoreGraphStyleValueChanged) return;
            if (!grpGraphStyle.Enabled) return;

            SetSeriesStyle();
        }
        /// <summary>
        /// Writes the controls back into the stored GraphStyle, so the change survives later
        /// redraws, then applies it to the live series. A combo index of -1 maps to Solid.
        /// </summary>
        private void SetSeriesStyle()
        {
            ChartSeries series = this.CurrentGraphStyleSeries;
            GraphStyle style = CurrentGraphStyle;
            if (series == null) return;
            if (style == null) return;

            // gather style info
            style.LineColor = this.clrLine.GetColor();
            style.LineWidth = pointLineWidth.Point;
            System.Drawing.Drawing2D.DashStyle lineType = System.Drawing.Drawing2D.DashStyle.Dash;
            switch (this.cmbLineType.SelectedIndex)
            {
                case 0: lineType    = System.Drawing.Drawing2D.DashStyle.Solid;
                break;
                case 1: lineType    = System.Drawing.Drawing2D.DashStyle.Dot;
                break;
                case 2: lineType    = System.Drawing.Drawing2D.DashStyle.Dash;
                break;
                case 3: lineType    = System.Drawing.Drawing2D.DashStyle.DashDot;
                break;
                case 4: lineType    = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                break;
                default:    lineType    = System.Drawing.Drawing2D.DashStyle.Solid;
                break;
            }
            style.LineType = lineType;

            // apply
            SetSeriesStyle(series, style);
        }
        /// <summary>
        /// Interior carries the line color here, and Border carries the width and dash pattern.
        /// </summary>
        private void SetSeriesStyle(ChartSeries series, GraphStyle style)
        {
            series.Style.Interior = new Syncfusion.Drawing.BrushInfo(style.LineColor);
            series.Style.Border.Width  = style.LineWidth;
            series.Style.Border.DashStyle = style.LineType;
        }
        /// <summary>
        /// Saves one image per plotted column, named after its header text, into the chosen folder.
        /// It then redraws all of them together and saves that under the chosen file name. Each
        /// save redraws the chart, so the final DrawGraph restores the full set.
        /// </summary>
        void CaptureGraph()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            StringBuilder filterBuilder = new StringBuilder();
            for (int i = 0; i < PairImageFormat.Length; ++i)
            {
                filterBuilder.Append(PairImageFormat[i].strFilter);
                if (i < PairImageFormat.Length - 1)
                {
                    filterBuilder.Append("|");
                }
            }
            dlg.Filter = filterBuilder.ToString();
            //default format
            for (int i = 0; i < PairImageFormat.Length; ++i)
            {
                // FilterIndex is 1-based: PNG is at array position 3, so it becomes FilterIndex 4.
                if (PairImageFormat[i].imageFormat == System.Drawing.Imaging.ImageFormat.Png)
                {
                    dlg.FilterIndex = i + 1;
                    break;
                }
            }

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Folder part of the chosen path, taken up to the last backslash; the per-series
                // files go there.
                string dir = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf("\\"));

                System.Drawing.Imaging.ImageFormat fmt = PairImageFormat[dlg.FilterIndex - 1].imageFormat;
                string ext = PairImageFormat[dlg.FilterIndex - 1].strExt;

                Bitmap capture = new Bitmap(norbeviaChart.ClientRectangle.Width, norbeviaChart.ClientRectangle.Height);
                // Keys are collected before the loop, because each DrawGraph call below replaces
                // _mapSeries.
                List<KeyValuePair<string, string>> colItem = new List<KeyValuePair<string, string>>();
                foreach (string key in _mapSeries.Keys)
                {
                    ColumnSchema colSchema = GetColumnByName(key);
                    colItem.Add(new KeyValuePair<string, string>(colSchema.Name, colSchema.HeaderNamePure));
                }

                foreach (KeyValuePair<string, string> item in colItem)
                {
                    DrawGraph(new KeyValuePair<string, string>[]{item} );
                    norbeviaChart.DrawToBitmap(capture, norbeviaChart.ClientRectangle);
                    capture.Save(string.Format("{0}\\{1}.{2}", dir, item.Value, ext), fmt);
                }
                DrawGraph(colItem);
                norbeviaChart.DrawToBitmap(capture, norbeviaChart.ClientRectangle);
                capture.Save(dlg.FileName, fmt);
            }
        }
        #region DBUpdateConnector Members

        private void ConnectNotify()
        {
            NotifyCtrl.connect(this);
        }
        private void DisconnectNotify()
        {
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Only unit updates trigger a refresh, and that replots the current columns from the
        /// table's current data.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if( lHint == gdbAdapter.D_UPDATE._UNIT )
            {
                RedrawGraph();
            }
        }

        #endregion

        /// <summary>
        /// Update notifications and language attachment follow the window handle's lifetime, paired
        /// with OnHandleDestroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ConnectNotify();
            TM.INSTANCE.LangAttach(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            DisconnectNotify();
            TM.INSTANCE.LangDetach(this);
        }

        /// <summary>
        /// The order here sets the save dialog's filter indexes; CaptureGraph maps FilterIndex - 1
        /// back to this array.
        /// </summary>
        private static readonly ImageFormatFilterInfo[] PairImageFormat
            = new ImageFormatFilterInfo[]
            {
                new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Bmp, "bmp", "BITMAP (*.bmp)|*.bmp"),
                new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Tiff, "tif", "TIFF (*.tif)|*.tif"),
                new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Jpeg, "jpg", "JPEG (*.jpg)|*.jpg"),
                new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Png, "png", "PNG (*.png)|*.png"),
                new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Gif, "gif", "GIF (*.gif)|*.gif"),
            };
        /// <summary>
        /// Pairs an image format with its file extension and its save-dialog filter string.
        /// </summary>
        private class ImageFormatFilterInfo
        {
            public ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat imageFormat, string strExt, string strFilter)
            {
                this.imageFormat = imageFormat;
                this.strExt = strExt;
                this.strFilter = strFilter;
            }
            public System.Drawing.Imaging.ImageFormat imageFormat;
            public string strExt;
            public string strFilter;
        }

        private void ChartDialog_Load(object sender, EventArgs e)
        {
            InitializeChart();
        }

        /// <summary>
        /// The chart title follows the text box on every keystroke.
        /// </summary>
        private void txtGraphTitle_TextChanged(object sender, EventArgs e)
        {
            _chartManager.SetChartTitleName(txtGraphTitle.Text);
        }

        private void chkInvertAxis_CheckedChanged(object sender, EventArgs e)
        {
            OnInvertAxis();
        }

        private void OnAxisTitleTextChanged(object sender, EventArgs e)
        {
            _chartManager.SetChartAxisTitleName(TxtXTitle.Text, TxtYTitle.Text);
        }
        private void OnDecimalValueChanged(object sender, EventArgs e)
        {
            SetAxisFormat();
        }
        private void OnExpCheckedChanged(object sender, EventArgs e)
        {
            SetAxisFormat();
        }
        /// <summary>
        /// Re-syncs the min/max panel with the checkbox whenever the group's Enabled state changes.
        /// </summary>
        private void grpGraphOption_EnabledChanged(object sender, EventArgs e)
        {
            panelMinMax.Enabled = chkUseMinMax.Checked;
        }

        /// <summary>
        /// Toggling switches the axis source between the boxes and the computed range, then resets
        /// zoom so the new range is shown at once.
        /// </summary>
        private void chkUseMinMax_CheckedChanged(object sender, EventArgs e)
        {
            panelMinMax.Enabled = chkUseMinMax.Checked;
            if (chkUseMinMax.Checked)
            {
                SetMinMaxValueFromGraphFirstTimeOnly();
            }
            SetAxisValueRange();
            _chartManager.ResetZoom();
        }

        /// <summary>
        /// Always refreshes the boxes from the chart, but resets zoom only when those boxes are the
        /// active range source.
        /// </summary>
        private void btnCopyFromGraph_Click(object sender, EventArgs e)
        {
            SetMinMaxValueFromGraph();

            if (chkUseMinMax.Checked)
            {
                _chartManager.ResetZoom();
            }
        }

        private void OnGraphOptionValueChanged(object sender, EventArgs e)
        {
            OnGraphOptionValueChanged();
        }
        /// <summary>
        /// Computed ranges from the last draw, seeded from the chart's zoomed range in
        /// InitializeDialog.
        /// </summary>
        MinMaxInfo _minmaxX = new MinMaxInfo(0, 0, 0);
        MinMaxInfo _minmaxY = new MinMaxInfo(0, 0, 0);
        private TextBox TxtXTitle { get { return chkInvertAxis.Checked ? txtYTitle : txtXTitle; } }
        private TextBox TxtYTitle { get { return chkInvertAxis.Checked ? txtXTitle : txtYTitle; } }

        private MLib.MControl.MDoubleValueBox TxtMinX { get { return chkInvertAxis.Checked ? txtMinY : txtMinX; } }
        private MLib.MControl.MDoubleValueBox TxtMinY { get { return chkInvertAxis.Checked ? txtMinX : txtMinY; } }
        private MLib.MControl.MDoubleValueBox TxtMaxX { get { return chkInvertAxis.Checked ? txtMaxY : txtMaxX; } }
        private MLib.MControl.MDoubleValueBox TxtMaxY { get { return chkInvertAxis.Checked ? txtMaxX : txtMaxY; } }
        private MLib.MControl.MIntegerValueBox TxtDivCountX { get { return chkInvertAxis.Checked ? txtDivCountY : txtDivCountX; } }
        private MLib.MControl.MIntegerValueBox TxtDivCountY { get { return chkInvertAxis.Checked ? txtDivCountX : txtDivCountY; } }
        private MLib.MControl.MIntegerValueBox TxtXDecimal { get { return chkInvertAxis.Checked ? txtYDecimal : txtXDecimal; } }
        private MLib.MControl.MIntegerValueBox TxtYDecimal { get { return chkInvertAxis.Checked ? txtXDecimal : txtYDecimal; } }
        private CheckBox ChkXExp { get { return chkInvertAxis.Checked ? chkYExp : chkXExp; } }
        private CheckBox ChkYExp { get { return chkInvertAxis.Checked ? chkXExp : chkYExp; } }

        /// <summary>
        /// Example: min 0, max 100 and 5 divisions give an interval of 20.
        /// </summary>
        private double TxtIntervalX { get { return (TxtMaxX.Value - TxtMinX.Value) / TxtDivCountX.Value; } }
        private double TxtIntervalY { get { return (TxtMaxY.Value - TxtMinY.Value) / TxtDivCountY.Value; } }

        /// <summary>
        /// With chkUseMinMax checked, a new range is built from the boxes; otherwise the stored
        /// computed range is returned, swapped when the axes are inverted.
        /// </summary>
        private MinMaxInfo MinMaxX
        {
            get
            {
                if (chkUseMinMax.Checked)
                {
                    return new MinMaxInfo(TxtMinX.Value, TxtMaxX.Value, TxtIntervalX);
                }
                return chkInvertAxis.Checked ? _minmaxY : _minmaxX;
            }
        }
        private MinMaxInfo MinMaxY
        {
            get
            {
                if (chkUseMinMax.Checked)
                {
                    return new MinMaxInfo(TxtMinY.Value, TxtMaxY.Value, TxtIntervalY);
                }
                return chkInvertAxis.Checked ? _minmaxX : _minmaxY;
            }
        }

        /// <summary>
        /// Inverting plots rotated splines; otherwise plain lines.
        /// </summary>
        private ChartSeriesType SeriesType { get { return chkInvertAxis.Checked ? ChartSeriesType.RotatedSpline : ChartSeriesType.Line; } }

        /// <summary>
        /// With exactly one series drawn, that series; otherwise the single selected Y list item's
        /// series. Null when neither applies or the item isn't plotted.
        /// </summary>
        private ChartSeries CurrentGraphStyleSeries
        {
            get
            {
                string tag = string.Empty;
                if (_mapSeries.Count == 1)
                {
                    tag = _mapSeries.First().Key;
                }
                else if (lstYAxis.SelectedItems.Count == 1)
                {
                    tag = lstYAxis.SelectedItems[0].Tag as string;
                }
                if( _mapSeries.Keys.Contains(tag) )
                {
                    return _mapSeries[tag];
                }
                return null;
            }
        }
        /// <summary>
        /// Picks the column the same way as CurrentGraphStyleSeries, but looks it up in
        /// _mapGraphStyle, so the two properties name the same column.
        /// </summary>
        private GraphStyle CurrentGraphStyle
        {
            get
            {
                string tag = string.Empty;
                if (_mapSeries.Count == 1)
                {
                    tag = _mapSeries.First().Key;
                }
                else if (lstYAxis.SelectedItems.Count == 1)
                {
                    tag = lstYAxis.SelectedItems[0].Tag as string;
                }
                if (_mapGraphStyle.Keys.Contains(tag))
                {
                    return _mapGraphStyle[tag];
                }
                return null;
            }
        }

        private void grpGraphStyle_EnabledChanged(object sender, EventArgs e)
        {
            if (!grpGraphStyle.Enabled)
            {
                SetGraphStyleDefault();
            }
        }

        private void OnGraphStyleChanged(object sender, EventArgs e)
        {
            OnGraphStyleChanged();
        }

        /// <summary>
        /// The X title follows the chosen X column's display text.
        /// </summary>
        private void cmbXAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtXTitle.Text = (cmbXAxis.SelectedItem as KeyValueItem<string>).Value;
        }

        private void lstYAxis_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        /// <summary>
        /// A change of selection loads that column's style into the style group.
        /// </summary>
        private void lstYAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGraphStyle();
        }

        /// <summary>
        /// Zoom is reset after drawing so the new ranges are shown instead of a stale zoom.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            DrawGraph();
            _chartManager.ResetZoom();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            CaptureGraph();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring; the handlers above are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDialog));
            this.norbeviaChart = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.grpGraphType = new System.Windows.Forms.GroupBox();
            this.chkInvertAxis = new System.Windows.Forms.CheckBox();
            this.txtYDecimal = new MLib.MControl.MIntegerValueBox();
            this.txtXDecimal = new MLib.MControl.MIntegerValueBox();
            this.chkYExp = new System.Windows.Forms.CheckBox();
            this.chkXExp = new System.Windows.Forms.CheckBox();
            this.lblYDecimal = new System.Windows.Forms.Label();
            this.lblXDecimal = new System.Windows.Forms.Label();
            this.txtYTitle = new System.Windows.Forms.TextBox();
            this.lblYTitle = new System.Windows.Forms.Label();
            this.txtXTitle = new System.Windows.Forms.TextBox();
            this.lblXTitle = new System.Windows.Forms.Label();
            this.txtGraphTitle = new System.Windows.Forms.TextBox();
            this.lblGraphTitle = new System.Windows.Forms.Label();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpGraphStyle = new System.Windows.Forms.GroupBox();
            this.pointLineWidth = new MLib.MControl.MPointUpDown();
            this.cmbLineType = new MLib.MComboBoxEx();
            this.imageListLineType = new System.Windows.Forms.ImageList(this.components);
            this.clrLine = new MLib.MColorButton();
            this.lblSelectedItemName = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.lblLineType = new System.Windows.Forms.Label();
            this.lblLineColor = new System.Windows.Forms.Label();
            this.grpGraphOption = new System.Windows.Forms.GroupBox();
            this.panelMinMax = new System.Windows.Forms.Panel();
            this.txtDivCountY = new MLib.MControl.MIntegerValueBox();
            this.txtDivCountX = new MLib.MControl.MIntegerValueBox();
            this.txtMaxY = new MLib.MControl.MDoubleValueBox();
            this.txtMaxX = new MLib.MControl.MDoubleValueBox();
            this.txtMinY = new MLib.MControl.MDoubleValueBox();
            this.txtMinX = new MLib.MControl.MDoubleValueBox();
            this.lblYAxis = new System.Windows.Forms.Label();
            this.lblDivCount = new System.Windows.Forms.Label();
            this.lblMaxVal = new System.Windows.Forms.Label();
            this.lblMinVal = new System.Windows.Forms.Label();
            this.lblXAxis = new System.Windows.Forms.Label();
            this.btnCopyFromGraph = new System.Windows.Forms.Button();
            this.chkUseMinMax = new System.Windows.Forms.CheckBox();
            this.grpYAxis = new System.Windows.Forms.GroupBox();
            this.lstYAxis = new System.Windows.Forms.ListView();
            this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderYAxis = new System.Windows.Forms.ColumnHeader();
            this.grpXAxis = new System.Windows.Forms.GroupBox();
            this.cmbXAxis = new System.Windows.Forms.ComboBox();
            this.grpGraphType.SuspendLayout();
            this.grpGraphStyle.SuspendLayout();
            this.grpGraphOption.SuspendLayout();
            this.panelMinMax.SuspendLayout();
            this.grpYAxis.SuspendLayout();
            this.grpXAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // norbeviaChart
            // 
            this.norbeviaChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.norbeviaChart.AutoHighlight = true;
            this.norbeviaChart.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.FromArgb(255, 238, 217));
            this.norbeviaChart.ChartArea.AutoScale = true;
            this.norbeviaChart.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.norbeviaChart.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.norbeviaChart.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.norbeviaChart.ChartTitleName = "chart title";
            this.norbeviaChart.DisplaySeriesContextMenu = false;
            this.norbeviaChart.EnableXZooming = true;
            this.norbeviaChart.EnableYZooming = true;
            this.norbeviaChart.Legend.Location = new System.Drawing.Point(586, 54);
            this.norbeviaChart.Legends.Add(this.norbeviaChart.Legend);
            this.norbeviaChart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.norbeviaChart.Location = new System.Drawing.Point(263, 140);
            this.norbeviaChart.Name = "norbeviaChart";
            this.norbeviaChart.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.norbeviaChart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.norbeviaChart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.norbeviaChart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.norbeviaChart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.norbeviaChart.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.norbeviaChart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.norbeviaChart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.norbeviaChart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.norbeviaChart.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.norbeviaChart.PrimaryYAxis.ForceZero = true;
            this.norbeviaChart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.norbeviaChart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.norbeviaChart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.norbeviaChart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.norbeviaChart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.norbeviaChart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.norbeviaChart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.norbeviaChart.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.norbeviaChart.Size = new System.Drawing.Size(643, 452);
            this.norbeviaChart.TabIndex = 7;
            this.norbeviaChart.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.norbeviaChart.Titles.Add(this.norbeviaChart.Title);
            this.norbeviaChart.ZoomOutIncrement = 1.5D;
            // 
            // grpGraphType
            // 
            this.grpGraphType.Controls.Add(this.txtYDecimal);
            this.grpGraphType.Controls.Add(this.txtXDecimal);
            this.grpGraphType.Controls.Add(this.chkYExp);
            this.grpGraphType.Controls.Add(this.chkXExp);
            this.grpGraphType.Controls.Add(this.lblYDecimal);
            this.grpGraphType.Controls.Add(this.lblXDecimal);
            this.grpGraphType.Controls.Add(this.txtYTitle);
            this.grpGraphType.Controls.Add(this.lblYTitle);
            this.grpGraphType.Controls.Add(this.txtXTitle);
            this.grpGraphType.Controls.Add(this.lblXTitle);
            this.grpGraphType.Controls.Add(this.txtGraphTitle);
            this.grpGraphType.Controls.Add(this.lblGraphTitle);
            this.grpGraphType.Location = new System.Drawing.Point(11, 12);
            this.grpGraphType.Name = "grpGraphType";
            this.grpGraphType.Size = new System.Drawing.Size(239, 181);
            this.grpGraphType.TabIndex = 0;
            this.grpGraphType.TabStop = false;
            this.grpGraphType.Text = "그래프 정의";
            // 
            // chkInvertAxis
            // 
            this.chkInvertAxis.AutoSize = true;
            this.chkInvertAxis.Location = new System.Drawing.Point(714, 112);
            this.chkInvertAxis.Name = "chkInvertAxis";
            this.chkInvertAxis.Size = new System.Drawing.Size(60, 16);
            this.chkInvertAxis.TabIndex = 10;
            this.chkInvertAxis.Text = "축반전";
            this.chkInvertAxis.UseVisualStyleBackColor = true;
            this.chkInvertAxis.Visible = false;
            this.chkInvertAxis.CheckedChanged += new System.EventHandler(this.chkInvertAxis_CheckedChanged);
            // 
            // txtYDecimal
            // 
            this.txtYDecimal.Format = "{0}";
            this.txtYDecimal.Location = new System.Drawing.Point(123, 144);
            this.txtYDecimal.MaxValue = 15;
            this.txtYDecimal.MinValue = 0;
            this.txtYDecimal.Name = "txtYDecimal";
            this.txtYDecimal.Size = new System.Drawing.Size(61, 21);
            this.txtYDecimal.TabIndex = 10;
            this.txtYDecimal.Text = "0";
            this.txtYDecimal.Value = 0;
            this.txtYDecimal.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnDecimalValueChanged);
            // 
            // txtXDecimal
            // 
            this.txtXDecimal.Format = "{0}";
            this.txtXDecimal.Location = new System.Drawing.Point(123, 117);
            this.txtXDecimal.MaxValue = 15;
            this.txtXDecimal.MinValue = 0;
            this.txtXDecimal.Name = "txtXDecimal";
            this.txtXDecimal.Size = new System.Drawing.Size(61, 21);
            this.txtXDecimal.TabIndex = 7;
            this.txtXDecimal.Text = "0";
            this.txtXDecimal.Value = 0;
            this.txtXDecimal.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnDecimalValueChanged);
            // 
            // chkYExp
            // 
            this.chkYExp.AutoSize = true;
            this.chkYExp.Location = new System.Drawing.Point(189, 146);
            this.chkYExp.Name = "chkYExp";
            this.chkYExp.Size = new System.Drawing.Size(48, 16);
            this.chkYExp.TabIndex = 11;
            this.chkYExp.Text = "지수";
            this.chkYExp.UseVisualStyleBackColor = true;
            this.chkYExp.CheckedChanged += new System.EventHandler(this.OnExpCheckedChanged);
            // 
            // chkXExp
            // 
            this.chkXExp.AutoSize = true;
            this.chkXExp.Location = new System.Drawing.Point(189, 119);
            this.chkXExp.Name = "chkXExp";
            this.chkXExp.Size = new System.Drawing.Size(48, 16);
            this.chkXExp.TabIndex = 8;
            this.chkXExp.Text = "지수";
            this.chkXExp.UseVisualStyleBackColor = true;
            this.chkXExp.CheckedChanged += new System.EventHandler(this.OnExpCheckedChanged);
            // 
            // lblYDecimal
            // 
            this.lblYDecimal.AutoSize = true;
            this.lblYDecimal.Location = new System.Drawing.Point(6, 147);
            this.lblYDecimal.Name = "lblYDecimal";
            this.lblYDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblYDecimal.TabIndex = 9;
            this.lblYDecimal.Text = "Y 축 소수점 자릿 수";
            // 
            // lblXDecimal
            // 
            this.lblXDecimal.AutoSize = true;
            this.lblXDecimal.Location = new System.Drawing.Point(6, 120);
            this.lblXDecimal.Name = "lblXDecimal";
            this.lblXDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblXDecimal.TabIndex = 6;
            this.lblXDecimal.Text = "X 축 소수점 자릿 수";
            // 
            // txtYTitle
            // 
            this.txtYTitle.Location = new System.Drawing.Point(77, 90);
            this.txtYTitle.Name = "txtYTitle";
            this.txtYTitle.Size = new System.Drawing.Size(156, 21);
            this.txtYTitle.TabIndex = 5;
            this.txtYTitle.TextChanged += new System.EventHandler(this.OnAxisTitleTextChanged);
            // 
            // lblYTitle
            // 
            this.lblYTitle.AutoSize = true;
            this.lblYTitle.Location = new System.Drawing.Point(6, 93);
            this.lblYTitle.Name = "lblYTitle";
            this.lblYTitle.Size = new System.Drawing.Size(57, 12);
            this.lblYTitle.TabIndex = 4;
            this.lblYTitle.Text = "Y 축 이름";
            // 
            // txtXTitle
            // 
            this.txtXTitle.Location = new System.Drawing.Point(77, 63);
            this.txtXTitle.Name = "txtXTitle";
            this.txtXTitle.Size = new System.Drawing.Size(156, 21);
            this.txtXTitle.TabIndex = 3;
            this.txtXTitle.TextChanged += new System.EventHandler(this.OnAxisTitleTextChanged);
            // 
            // lblXTitle
            // 
            this.lblXTitle.AutoSize = true;
            this.lblXTitle.Location = new System.Drawing.Point(6, 66);
            this.lblXTitle.Name = "lblXTitle";
            this.lblXTitle.Size = new System.Drawing.Size(57, 12);
            this.lblXTitle.TabIndex = 2;
            this.lblXTitle.Text = "X 축 이름";
            // 
            // txtGraphTitle
            // 
            this.txtGraphTitle.Location = new System.Drawing.Point(77, 22);
            this.txtGraphTitle.Name = "txtGraphTitle";
            this.txtGraphTitle.Size = new System.Drawing.Size(156, 21);
            this.txtGraphTitle.TabIndex = 1;
            this.txtGraphTitle.TextChanged += new System.EventHandler(this.txtGraphTitle_TextChanged);
            // 
            // lblGraphTitle
            // 
            this.lblGraphTitle.AutoSize = true;
            this.lblGraphTitle.Location = new System.Drawing.Point(6, 26);
            this.lblGraphTitle.Name = "lblGraphTitle";
            this.lblGraphTitle.Size = new System.Drawing.Size(69, 12);
            this.lblGraphTitle.TabIndex = 0;
            this.lblGraphTitle.Text = "그래프 이름";
            // 
            // btnCapture
            // 
            this.btnCapture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCapture.Location = new System.Drawing.Point(12, 569);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(147, 23);
            this.btnCapture.TabIndex = 4;
            this.btnCapture.Text = "이미지파일 출력하기";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(165, 569);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(86, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "그리기";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpGraphStyle
            // 
            this.grpGraphStyle.Controls.Add(this.pointLineWidth);
            this.grpGraphStyle.Controls.Add(this.cmbLineType);
            this.grpGraphStyle.Controls.Add(this.clrLine);
            this.grpGraphStyle.Controls.Add(this.lblSelectedItemName);
            this.grpGraphStyle.Controls.Add(this.lblLineWidth);
            this.grpGraphStyle.Controls.Add(this.lblLineType);
            this.grpGraphStyle.Controls.Add(this.lblLineColor);
            this.grpGraphStyle.Location = new System.Drawing.Point(539, 12);
            this.grpGraphStyle.Name = "grpGraphStyle";
            this.grpGraphStyle.Size = new System.Drawing.Size(169, 116);
            this.grpGraphStyle.TabIndex = 6;
            this.grpGraphStyle.TabStop = false;
            this.grpGraphStyle.Text = "그래프 스타일";
            this.grpGraphStyle.EnabledChanged += new System.EventHandler(this.grpGraphStyle_EnabledChanged);
            // 
            // pointLineWidth
            // 
            for (int i = 0; i < 161; i++)
            {
                this.pointLineWidth.Items.Add("");
            }
            this.pointLineWidth.Location = new System.Drawing.Point(81, 63);
            this.pointLineWidth.MaxPoint = 100F;
            this.pointLineWidth.MinPoint = 0F;
            this.pointLineWidth.Name = "pointLineWidth";
            this.pointLineWidth.Point = 1F;
            this.pointLineWidth.Size = new System.Drawing.Size(82, 21);
            this.pointLineWidth.Step = 0.25F;
            this.pointLineWidth.TabIndex = 4;
            this.pointLineWidth.Text = "1 pt";
            this.pointLineWidth.UnitString = "pt";
            this.pointLineWidth.PointChanged += new MLib.MControl.MPointUpDown.PointChangedDelegate(this.OnGraphStyleChanged);
            // 
            // cmbLineType
            // 
            this.cmbLineType.AutoDropDownWidth = true;
            this.cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.ImageList = this.imageListLineType;
            this.cmbLineType.Location = new System.Drawing.Point(81, 89);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(82, 22);
            this.cmbLineType.TabIndex = 6;
            this.cmbLineType.SelectedIndexChanged += new System.EventHandler(this.OnGraphStyleChanged);
            // 
            // imageListLineType
            // 
            this.imageListLineType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLineType.ImageStream")));
            this.imageListLineType.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLineType.Images.SetKeyName(0, "linetype_Solid.png");
            this.imageListLineType.Images.SetKeyName(1, "linetype_Dot.png");
            this.imageListLineType.Images.SetKeyName(2, "linetype_Dash.png");
            this.imageListLineType.Images.SetKeyName(3, "linetype_DashDot.png");
            this.imageListLineType.Images.SetKeyName(4, "linetype_DashDotDot.png");
            // 
            // clrLine
            // 
            this.clrLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.clrLine.Location = new System.Drawing.Point(81, 37);
            this.clrLine.Name = "clrLine";
            this.clrLine.Size = new System.Drawing.Size(82, 21);
            this.clrLine.TabIndex = 2;
            this.clrLine.SelectedColorChanged += new System.EventHandler(this.OnGraphStyleChanged);
            // 
            // lblSelectedItemName
            // 
            this.lblSelectedItemName.Location = new System.Drawing.Point(6, 17);
            this.lblSelectedItemName.Name = "lblSelectedItemName";
            this.lblSelectedItemName.Size = new System.Drawing.Size(157, 12);
            this.lblSelectedItemName.TabIndex = 0;
            this.lblSelectedItemName.Text = "Name";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.Location = new System.Drawing.Point(6, 68);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(45, 12);
            this.lblLineWidth.TabIndex = 3;
            this.lblLineWidth.Text = "선 너비";
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(6, 95);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(69, 12);
            this.lblLineType.TabIndex = 5;
            this.lblLineType.Text = "선 대시종류";
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(6, 41);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(29, 12);
            this.lblLineColor.TabIndex = 1;
            this.lblLineColor.Text = "선색";
            // 
            // grpGraphOption
            // 
            this.grpGraphOption.Controls.Add(this.panelMinMax);
            this.grpGraphOption.Controls.Add(this.btnCopyFromGraph);
            this.grpGraphOption.Controls.Add(this.chkUseMinMax);
            this.grpGraphOption.Location = new System.Drawing.Point(263, 12);
            this.grpGraphOption.Name = "grpGraphOption";
            this.grpGraphOption.Size = new System.Drawing.Size(270, 116);
            this.grpGraphOption.TabIndex = 5;
            this.grpGraphOption.TabStop = false;
            this.grpGraphOption.Text = "그래프옵션";
            this.grpGraphOption.EnabledChanged += new System.EventHandler(this.grpGraphOption_EnabledChanged);
            // 
            // panelMinMax
            // 
            this.panelMinMax.Controls.Add(this.txtDivCountY);
            this.panelMinMax.Controls.Add(this.txtDivCountX);
            this.panelMinMax.Controls.Add(this.txtMaxY);
            this.panelMinMax.Controls.Add(this.txtMaxX);
            this.panelMinMax.Controls.Add(this.txtMinY);
            this.panelMinMax.Controls.Add(this.txtMinX);
            this.panelMinMax.Controls.Add(this.lblYAxis);
            this.panelMinMax.Controls.Add(this.lblDivCount);
            this.panelMinMax.Controls.Add(this.lblMaxVal);
            this.panelMinMax.Controls.Add(this.lblMinVal);
            this.panelMinMax.Controls.Add(this.lblXAxis);
            this.panelMinMax.Location = new System.Drawing.Point(6, 41);
            this.panelMinMax.Name = "panelMinMax";
            this.panelMinMax.Size = new System.Drawing.Size(258, 72);
            this.panelMinMax.TabIndex = 11;
            // 
            // txtDivCountY
            // 
            this.txtDivCountY.Format = "{0}";
            this.txtDivCountY.Location = new System.Drawing.Point(187, 48);
            this.txtDivCountY.MaxValue = 100;
            this.txtDivCountY.MinValue = 1;
            this.txtDivCountY.Name = "txtDivCountY";
            this.txtDivCountY.Size = new System.Drawing.Size(70, 21);
            this.txtDivCountY.TabIndex = 23;
            this.txtDivCountY.Text = "1";
            this.txtDivCountY.Value = 1;
            this.txtDivCountY.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtDivCountX
            // 
            this.txtDivCountX.Format = "{0}";
            this.txtDivCountX.Location = new System.Drawing.Point(187, 22);
            this.txtDivCountX.MaxValue = 100;
            this.txtDivCountX.MinValue = 1;
            this.txtDivCountX.Name = "txtDivCountX";
            this.txtDivCountX.Size = new System.Drawing.Size(70, 21);
            this.txtDivCountX.TabIndex = 19;
            this.txtDivCountX.Text = "1";
            this.txtDivCountX.Value = 1;
            this.txtDivCountX.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtMaxY
            // 
            this.txtMaxY.Format = "{0}";
            this.txtMaxY.Location = new System.Drawing.Point(111, 48);
            this.txtMaxY.MaxValue = double.PositiveInfinity;
            this.txtMaxY.MinValue = double.NegativeInfinity;
            this.txtMaxY.Name = "txtMaxY";
            this.txtMaxY.Size = new System.Drawing.Size(70, 21);
            this.txtMaxY.TabIndex = 22;
            this.txtMaxY.Text = "0";
            this.txtMaxY.Value = 0D;
            this.txtMaxY.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtMaxX
            // 
            this.txtMaxX.Format = "{0}";
            this.txtMaxX.Location = new System.Drawing.Point(111, 22);
            this.txtMaxX.MaxValue = double.PositiveInfinity;
            this.txtMaxX.MinValue = double.NegativeInfinity;
            this.txtMaxX.Name = "txtMaxX";
            this.txtMaxX.Size = new System.Drawing.Size(70, 21);
            this.txtMaxX.TabIndex = 18;
            this.txtMaxX.Text = "0";
            this.txtMaxX.Value = 0D;
            this.txtMaxX.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtMinY
            // 
            this.txtMinY.Format = "{0}";
            this.txtMinY.Location = new System.Drawing.Point(35, 48);
            this.txtMinY.MaxValue = double.PositiveInfinity;
            this.txtMinY.MinValue = double.NegativeInfinity;
            this.txtMinY.Name = "txtMinY";
            this.txtMinY.Size = new System.Drawing.Size(70, 21);
            this.txtMinY.TabIndex = 21;
            this.txtMinY.Text = "0";
            this.txtMinY.Value = 0D;
            this.txtMinY.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtMinX
            // 
            this.txtMinX.Format = "{0}";
            this.txtMinX.Location = new System.Drawing.Point(35, 21);
            this.txtMinX.MaxValue = double.PositiveInfinity;
            this.txtMinX.MinValue = double.NegativeInfinity;
            this.txtMinX.Name = "txtMinX";
            this.txtMinX.Size = new System.Drawing.Size(70, 21);
            this.txtMinX.TabIndex = 17;
            this.txtMinX.Text = "0";
            this.txtMinX.Value = 0D;
            this.txtMinX.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblYAxis
            // 
            this.lblYAxis.AutoSize = true;
            this.lblYAxis.Location = new System.Drawing.Point(3, 51);
            this.lblYAxis.Name = "lblYAxis";
            this.lblYAxis.Size = new System.Drawing.Size(29, 12);
            this.lblYAxis.TabIndex = 20;
            this.lblYAxis.Text = "Y 축";
            // 
            // lblDivCount
            // 
            this.lblDivCount.AutoSize = true;
            this.lblDivCount.Location = new System.Drawing.Point(196, 5);
            this.lblDivCount.Name = "lblDivCount";
            this.lblDivCount.Size = new System.Drawing.Size(53, 12);
            this.lblDivCount.TabIndex = 15;
            this.lblDivCount.Text = "분할개수";
            // 
            // lblMaxVal
            // 
            this.lblMaxVal.AutoSize = true;
            this.lblMaxVal.Location = new System.Drawing.Point(126, 5);
            this.lblMaxVal.Name = "lblMaxVal";
            this.lblMaxVal.Size = new System.Drawing.Size(41, 12);
            this.lblMaxVal.TabIndex = 14;
            this.lblMaxVal.Text = "최대값";
            // 
            // lblMinVal
            // 
            this.lblMinVal.AutoSize = true;
            this.lblMinVal.Location = new System.Drawing.Point(50, 6);
            this.lblMinVal.Name = "lblMinVal";
            this.lblMinVal.Size = new System.Drawing.Size(41, 12);
            this.lblMinVal.TabIndex = 13;
            this.lblMinVal.Text = "최소값";
            // 
            // lblXAxis
            // 
            this.lblXAxis.AutoSize = true;
            this.lblXAxis.Location = new System.Drawing.Point(3, 24);
            this.lblXAxis.Name = "lblXAxis";
            this.lblXAxis.Size = new System.Drawing.Size(29, 12);
            this.lblXAxis.TabIndex = 16;
            this.lblXAxis.Text = "X 축";
            // 
            // btnCopyFromGraph
            // 
            this.btnCopyFromGraph.Location = new System.Drawing.Point(134, 17);
            this.btnCopyFromGraph.Name = "btnCopyFromGraph";
            this.btnCopyFromGraph.Size = new System.Drawing.Size(130, 21);
            this.btnCopyFromGraph.TabIndex = 1;
            this.btnCopyFromGraph.Text = "현재 그래프값 사용";
            this.btnCopyFromGraph.UseVisualStyleBackColor = true;
            this.btnCopyFromGraph.Click += new System.EventHandler(this.btnCopyFromGraph_Click);
            // 
            // chkUseMinMax
            // 
            this.chkUseMinMax.AutoSize = true;
            this.chkUseMinMax.Location = new System.Drawing.Point(6, 20);
            this.chkUseMinMax.Name = "chkUseMinMax";
            this.chkUseMinMax.Size = new System.Drawing.Size(118, 16);
            this.chkUseMinMax.TabIndex = 0;
            this.chkUseMinMax.Text = "최소/최대값 고려";
            this.chkUseMinMax.UseVisualStyleBackColor = true;
            this.chkUseMinMax.CheckedChanged += new System.EventHandler(this.chkUseMinMax_CheckedChanged);
            // 
            // grpYAxis
            // 
            this.grpYAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grpYAxis.Controls.Add(this.lstYAxis);
            this.grpYAxis.Location = new System.Drawing.Point(12, 252);
            this.grpYAxis.Name = "grpYAxis";
            this.grpYAxis.Size = new System.Drawing.Size(239, 311);
            this.grpYAxis.TabIndex = 9;
            this.grpYAxis.TabStop = false;
            this.grpYAxis.Text = "Y 축";
            // 
            // lstYAxis
            // 
            this.lstYAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstYAxis.CheckBoxes = true;
            this.lstYAxis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderYAxis});
            this.lstYAxis.FullRowSelect = true;
            this.lstYAxis.Location = new System.Drawing.Point(6, 20);
            this.lstYAxis.Name = "lstYAxis";
            this.lstYAxis.Size = new System.Drawing.Size(227, 285);
            this.lstYAxis.TabIndex = 0;
            this.lstYAxis.UseCompatibleStateImageBehavior = false;
            this.lstYAxis.View = System.Windows.Forms.View.SmallIcon;
            this.lstYAxis.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstYAxis_ItemChecked);
            this.lstYAxis.SelectedIndexChanged += new System.EventHandler(this.lstYAxis_SelectedIndexChanged);
            // 
            // columnHeaderCheck
            // 
            this.columnHeaderCheck.Text = "";
            // 
            // columnHeaderYAxis
            // 
            this.columnHeaderYAxis.Text = "";
            this.columnHeaderYAxis.Width = 382;
            // 
            // grpXAxis
            // 
            this.grpXAxis.Controls.Add(this.cmbXAxis);
            this.grpXAxis.Location = new System.Drawing.Point(12, 199);
            this.grpXAxis.Name = "grpXAxis";
            this.grpXAxis.Size = new System.Drawing.Size(239, 47);
            this.grpXAxis.TabIndex = 8;
            this.grpXAxis.TabStop = false;
            this.grpXAxis.Text = "X 축";
            // 
            // cmbXAxis
            // 
            this.cmbXAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXAxis.FormattingEnabled = true;
            this.cmbXAxis.Location = new System.Drawing.Point(6, 20);
            this.cmbXAxis.Name = "cmbXAxis";
            this.cmbXAxis.Size = new System.Drawing.Size(227, 20);
            this.cmbXAxis.TabIndex = 0;
            this.cmbXAxis.SelectedIndexChanged += new System.EventHandler(this.cmbXAxis_SelectedIndexChanged);
            // 
            // ChartDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 604);
            this.Controls.Add(this.chkInvertAxis);
            this.Controls.Add(this.grpYAxis);
            this.Controls.Add(this.grpXAxis);
            this.Controls.Add(this.grpGraphStyle);
            this.Controls.Add(this.grpGraphOption);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpGraphType);
            this.Controls.Add(this.norbeviaChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(733, 395);
            this.Name = "ChartDialog";
            this.Text = "ChartDialog";
            this.Load += new System.EventHandler(this.ChartDialog_Load);
            this.grpGraphType.ResumeLayout(false);
            this.grpGraphType.PerformLayout();
            this.grpGraphStyle.ResumeLayout(false);
            this.grpGraphStyle.PerformLayout();
            this.grpGraphOption.ResumeLayout(false);
            this.grpGraphOption.PerformLayout();
            this.panelMinMax.ResumeLayout(false);
            this.panelMinMax.PerformLayout();
            this.grpYAxis.ResumeLayout(false);
            this.grpXAxis.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Chart control that _chartManager drives; CaptureGraph renders it to bitmaps.
        /// </summary>
        private MAF.UI.Forms.Chart.MIDASChartComponent norbeviaChart;
        private System.Windows.Forms.GroupBox grpGraphType;
        private System.Windows.Forms.CheckBox chkYExp;
        private System.Windows.Forms.CheckBox chkXExp;
        private System.Windows.Forms.Label lblYDecimal;
        private System.Windows.Forms.Label lblXDecimal;
        private System.Windows.Forms.TextBox txtYTitle;
        private System.Windows.Forms.Label lblYTitle;
        private System.Windows.Forms.TextBox txtXTitle;
        private System.Windows.Forms.Label lblXTitle;
        private System.Windows.Forms.TextBox txtGraphTitle;
        private System.Windows.Forms.Label lblGraphTitle;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox grpGraphStyle;
        private MLib.MControl.MPointUpDown pointLineWidth;
        /// <summary>
        /// Line-type picker drawn with imageListLineType; its item order matches the switch in
        /// SetSeriesStyle.
        /// </summary>
        private MLib.MComboBoxEx cmbLineType;
        private MLib.MColorButton clrLine;
        private System.Windows.Forms.Label lblSelectedItemName;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.GroupBox grpGraphOption;
        private System.Windows.Forms.Button btnCopyFromGraph;
        private System.Windows.Forms.CheckBox chkUseMinMax;
        private MLib.MControl.MIntegerValueBox txtYDecimal;
        private MLib.MControl.MIntegerValueBox txtXDecimal;
        private System.Windows.Forms.GroupBox grpYAxis;
        private System.Windows.Forms.ListView lstYAxis;
        private System.Windows.Forms.ColumnHeader columnHeaderCheck;
        private System.Windows.Forms.ColumnHeader columnHeaderYAxis;
        private System.Windows.Forms.GroupBox grpXAxis;
        private System.Windows.Forms.ComboBox cmbXAxis;
        private System.Windows.Forms.CheckBox chkInvertAxis;
        private System.Windows.Forms.Panel panelMinMax;
        private MLib.MControl.MIntegerValueBox txtDivCountY;
        private MLib.MControl.MIntegerValueBox txtDivCountX;
        private MLib.MControl.MDoubleValueBox txtMaxY;
        private MLib.MControl.MDoubleValueBox txtMaxX;
        private MLib.MControl.MDoubleValueBox txtMinY;
        private MLib.MControl.MDoubleValueBox txtMinX;
        private System.Windows.Forms.Label lblYAxis;
        private System.Windows.Forms.Label lblDivCount;
        private System.Windows.Forms.Label lblMaxVal;
        private System.Windows.Forms.Label lblMinVal;
        private System.Windows.Forms.Label lblXAxis;
        private System.Windows.Forms.ImageList imageListLineType;

        #endregion

    }
}
