/*
 * Draws chosen result entries from the connected database as chart series, and lets the user edit
 * and store each entry's axis range and line style. Every entry is identified by a pair of enum
 * type (1–4, see the constants) and record key. Tree nodes carry the same pair, DrawChart fills
 * _mapSeries from it, and the style and option handlers resolve a pair to its Thgo data through
 * GetThgoKByPair and GetThgo, then write it back with ModifyThgo. The constructor builds controls
 * and tree roots before Load runs InitCtrls. notifyUpdate keeps the tree and chart in step with
 * buffered database changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing.Imaging;

namespace TortaBex
{
	public partial class FLIPTHResultGraph
	{
		/// <summary>
		/// Enum types stored in each tree node and in the Key of every pair. Types 1 and 2 come
		/// from a PGrph record's plot type; 3 and 4 mark Nout and Eout entries.
		/// </summary>
		private const uint EnumTypePGrphTimeHist = 1u;
		private const uint EnumTypePGrphHist     = 2u;
		private const uint EnumTypeNout          = 3u;
		private const uint EnumTypeEout          = 4u;

		/// <summary>
		/// Pair (0, 0), returned when nothing applies. GetName and GetThgoKByPair return early on
		/// it, and the style handlers treat it as having no target.
		/// </summary>
		private static readonly KeyValuePair<int, uint> EmptyPair = new KeyValuePair<int, uint>( 0, 0 );

		/// <summary>
		/// Save dialog choices. The dialog's 1-based FilterIndex minus one indexes this array, so
		/// the filter text order and the array order must match.
		/// </summary>
		private static readonly ImageFormatFilterInfo[] PairImageFormat = new ImageFormatFilterInfo[] {
			new ImageFormatFilterInfo( ImageFormat.Bmp  , "bmp", "BITMAP (*.bmp)|*.bmp" ),
			new ImageFormatFilterInfo( ImageFormat.Tiff , "tif", "TIFF (*.tif)|*.tif"   ),
			new ImageFormatFilterInfo( ImageFormat.Jpeg , "jpg", "JPEG (*.jpg)|*.jpg"   ),
			new ImageFormatFilterInfo( ImageFormat.Png  , "png", "PNG (*.png)|*.png"   ),
			new ImageFormatFilterInfo( ImageFormat.Gif  , "gif", "GIF (*.gif)|*.gif"   )
		};

		/// <summary>
		/// Holds one image format, the extension used for per-series files, and one "label|pattern"
		/// filter segment.
		/// </summary>
		private class ImageFormatFilterInfo
		{
			public ImageFormat imageFormat;
			public string strExt;
			public string strFilter;

			public ImageFormatFilterInfo( ImageFormat imageFormat, string strExt, string strFilter )
			{
				this.imageFormat = imageFormat;
				this.strExt      = strExt;
				this.strFilter   = strFilter;
			}
		}

		/// <summary>
		/// Series currently on the chart, keyed by pair. DrawChart clears and rebuilds it on every
		/// draw; RedrawChart, CaptureGraph and the editing handlers read its keys.
		/// </summary>
		private Dictionary<KeyValuePair<int, uint>, ChartSeries> _mapSeries = new Dictionary<KeyValuePair<int, uint>, ChartSeries>();
		/// <summary>
		/// Tree roots, set once in InitCustomCtrl. _NodeTH takes enum types 1 and 3, and _NodeHist
		/// takes 2 and 4, as GetParentNode shows.
		/// </summary>
		private MLib.MTreeNode _NodeTH;
		private MLib.MTreeNode _NodeHist;
		/// <summary>
		/// Decimal places parsed by Dlg2Data; SetAxisFormat turns them into the F or E axis format.
		/// </summary>
		private int _nXAxisDecimal;
		private int _nYAxisDecimal;
		/// <summary>
		/// Axis ranges computed by the last DrawChart. They are applied whenever the fixed min/max
		/// checkbox is off.
		/// </summary>
		private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo( 0, 0, 0 );
		private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo( 0, 0, 0 );


		/// <summary>
		/// Manager taken from the chart component; series, axis, zoom and legend calls all go
		/// through it.
		/// </summary>
		private ChartManager ChtManager;
		private Size _defaultSize;
		/// <summary>
		/// Raised while code fills option or style controls so their change handlers return at
		/// once. Every setter saves and restores the previous value, so nested calls keep the outer
		/// state.
		/// </summary>
		private bool m_bIgnoreGraphOptionChanged;

		/// <summary>
		/// Order matters: the controls and tree roots must exist before ChtManager is taken from
		/// the chart. Handlers are hooked last, so Load runs InitCtrls with everything in place.
		/// </summary>
		public FLIPTHResultGraph()
		{
			InitializeComponent();
			ApplyLanguage();

			InitCustomCtrl();

			ChtManager = norbeviaChart.GetManager();

			InitHandler();

			_defaultSize = this.Size;
		}

		~FLIPTHResultGraph()
		{
		}

		/// <summary>
		/// Replaces the designer's fixed texts with strings looked up by id through TM._LS,
		/// including the form title.
		/// </summary>
		protected override void ApplyLanguage()
		{
			btnClose.Text                     = TM._LS( "IDS_CLOSE" );
			btnApply.Text                     = TM._LS( "IDS_DRAW" );
            grpGraphType.Text                 = TM._LS("IDS_DYNA_THRESULTGRAPH_DEFINE");
            chkYExp.Text                      = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");
            chkXExp.Text                      = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");
            lblYDecimal.Text                  = TM._LS("IDS_DYNA_THRESULTGRAPH_YDECIMAL");
            lblXDecimal.Text                  = TM._LS("IDS_DYNA_THRESULTGRAPH_XDECIMAL");
            txtYTitle.Text                    = TM._LS("IDS_FUNCTION");
            lblYTitle.Text                    = TM._LS("IDS_DYNA_THRESULTGRAPH_YTITLE");
            txtXTitle.Text                    = TM._LS("IDS_TIME");
            lblXTitle.Text                    = TM._LS("IDS_DYNA_THRESULTGRAPH_XTITLE");
            txtGraphTitle.Text                = TM._LS("IDS_DYNA_THRESULTGRAPH");
            lblGraphTitle.Text                = TM._LS("IDS_DYNA_THRESULTGRAPH_GRAPHTITLE");
            btnOutsetNode.Text                = TM._LS( "IDS_NODE_OUTSET" );
            btnOutsetElem.Text                = TM._LS( "IDS_ELEM_OUTSET" );
            btnReset.Text                     = TM._LS( "IDS_RESET" );
            btnCapture.Text                   = TM._LS("이미지파일 출력하기", "IDS_DYNA_THRESULTGRAPH_EXPORT_IMAGE");
            grpGraphOption.Text               = TM._LS("그래프옵션", "IDS_DYNA_THRESULTGRAPH_GRAPH_OPTION");
            btnCopyFromGraph.Text             = TM._LS("현재 그래프값 사용", "IDS_DYNA_THRESULTGRAPH_USE_CUR_VAL");
            lblYAxis.Text                     = TM._LS("Y 축", "IDS_DYNA_THRESULTGRAPH_YAXIS");
            lblDivCount.Text                  = TM._LS("IDS_DIV_COUNT");
            lblMaxVal.Text                    = TM._LS("IDS_MAXVALUE");
            lblMinVal.Text                    = TM._LS("IDS_MINVALUE");
            lblXAxis.Text                     = TM._LS("X 축", "IDS_DYNA_THRESULTGRAPH_XAXIS");
            chkUseMinMax.Text                 = TM._LS("최소/최대값 고려", "IDS_DYNA_THRESULTGRAPH_USE_MINMAX");
            grpGraphStyle.Text                = TM._LS("그래프 스타일", "IDS_DYNA_THRESULTGRAPH_GRAPH_STYLE");
            lblLineWidth.Text                 = TM._LS("선 너비", "IDS_DYNA_THRESULTGRAPH_LINE_WIDTH");
            lblLineType.Text                  = TM._LS("선 대시종류", "IDS_DYNA_THRESULTGRAPH_LINE_TYPE");
            lblLineColor.Text                 = TM._LS("선색", "IDS_DYNA_THRESULTGRAPH_LINE_COLOR");
			
			this.Text = TM._LS( "IDS_DYNA_THRESULTGRAPH" );
		}

		/// <summary>
		/// Runs on Load and returns without touching the chart when no database is connected.
		/// Otherwise it fills the tree first, then sets the chart's legend, zoom, menu and axis
		/// appearance.
		/// </summary>
		public override void InitCtrls()
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return;

			UpdateResultTree();

			ChtManager.EnableAutoPlotPoint( false );
			ChtManager.SetShowSymbol( false );
			ChtManager.SetEnableToolbar( false );
			ChtManager.ShowLegend( true );
			ChtManager.SetLegendAlignment( MAFChartAlignment.Center );
			ChtManager.SetLegendPosition( MAFChartDock.Top );
			ChtManager.EnableTooltip( false );
			ChtManager.EnableContextMenu( true );
			// Removes the item at index 1 three times. Each removal shifts the next item down, so
			// entries 1, 2 and 3 of the original menu go and entry 0 stays. The menu must hold at
			// least four items.
			norbeviaChart.ChartContextMenuStrip.Items.RemoveAt( 1 );
			norbeviaChart.ChartContextMenuStrip.Items.RemoveAt( 1 );
			norbeviaChart.ChartContextMenuStrip.Items.RemoveAt( 1 );			
			ChtManager.EnableZoom( true );
			ChtManager.EnableEffectAutoHighlight( false );
			ChtManager.SetLegendRepresentationType( MAFChartLegendRepresentationType.Line );
			Size size = new Size( 16, 16 );
			ChtManager.SetLegendRepresentationSize( size );

			// Both boxes go back to 2, the value Dlg2Data parses if the user changes nothing
			// before the first draw.
			txtXDecimal.Text = "2";
			txtYDecimal.Text = "2";

			// The same variable is reused for the Y axis, so both axes get the shared chart font.
			ChartAxis chartAxis_X = ChtManager.GetPrimaryXAxis();
			Font font = CommonParam.chartFont;
			chartAxis_X.Font = font;
			chartAxis_X = ChtManager.GetPrimaryYAxis();
			font = CommonParam.chartFont;
			chartAxis_X.Font = font;
			
			norbeviaChart.BackInterior = CommonParam.syncBrushChartBack;
			norbeviaChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

			norbeviaChart.PrimaryXAxis.ForeColor = Color.Black;
			norbeviaChart.PrimaryXAxis.LineType.ForeColor = Color.Black;
			norbeviaChart.PrimaryYAxis.ForeColor = Color.Black;
			norbeviaChart.PrimaryYAxis.LineType.ForeColor = Color.Black;

		}

		/// <summary>
		/// Checks that the three title boxes are filled, then parses the decimal counts into
		/// _nXAxisDecimal and _nYAxisDecimal. It stops at the first failure with a message and
		/// returns false, so btnApply_Click draws only when every check passes. Any integer parses,
		/// including negative ones.
		/// </summary>
		public override bool Dlg2Data()
		{
			if( txtGraphTitle.Text == String.Empty ) {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_TITLE"), DBAdapter.GetProductName());
				return false;
			}
			if( txtXTitle.Text == String.Empty ) {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_TITLE_X"), DBAdapter.GetProductName());
				return false;
			}
			if( txtYTitle.Text == String.Empty ) {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_TITLE_Y"), DBAdapter.GetProductName());
				return false;
			}
			if( !Int32.TryParse( txtXDecimal.Text, out _nXAxisDecimal ) ) {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_DECIMAL"), DBAdapter.GetProductName());
				return false;
			}
			if( !Int32.TryParse( txtYDecimal.Text, out _nYAxisDecimal ) ) {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_DECIMAL"), DBAdapter.GetProductName());
				return false;
			}
			return true;
		}

		//리스트에 있는 것 중  KeyValuePair로 된 노드를 찾아 return
		private MLib.MTreeNode GetTreeNodeByKeyValuePair( TreeNodeAdv node, KeyValuePair<int, uint> pair )
		{
			// Depth-first search: the node itself is tested, then each child subtree in order, and
			// the first match wins. Nodes that are not MTreeNode are only descended into.
			MLib.MTreeNode nodeType = node as MLib.MTreeNode;
			if( nodeType != null && ( ( nodeType.NEnumType ) == pair.Key && nodeType.NKey == pair.Value ) )
			{
				return nodeType;
			}

			foreach( TreeNodeAdv n in node.Nodes )
			{
				nodeType = GetTreeNodeByKeyValuePair( n, pair );
				if( nodeType != null )
				{
					return nodeType;
				}
			}

			return null;
		}

		/// <summary>
		/// Searches the whole tree starting from its root.
		/// </summary>
		protected virtual MLib.MTreeNode GetTreeNodeByKeyValuePair( KeyValuePair<int, uint> pair )
		{
			return GetTreeNodeByKeyValuePair( mTreeView.Root, pair );
		}

		/// <summary>
		/// Collects the checked direct children of both roots, time-history ones first; deeper
		/// nodes are not examined. The list is empty when nothing is checked.
		/// </summary>
		protected virtual List<KeyValuePair<int, uint>> GetCheckedPair()
		{
			List<KeyValuePair<int, uint>> ret = new List<KeyValuePair<int, uint>>();
			
			foreach( TreeNodeAdv n in _NodeTH.Nodes )
			{
				MLib.MTreeNode nd = n as MLib.MTreeNode;
				if( nd != null && nd.Checked ) {
					ret.Add( new KeyValuePair<int, uint>( (int)nd.NEnumType, nd.NKey ) );
				}
			}

			foreach( TreeNodeAdv n in _NodeHist.Nodes )
			{
				MLib.MTreeNode nd = n as MLib.MTreeNode;
				if( nd != null && nd.Checked )
				{
					ret.Add( new KeyValuePair<int, uint>( (int)nd.NEnumType, nd.NKey ) );
				}
			}

			return ret;
		}

		/// <summary>
		/// Pairs that option and style edits apply to. With chkEditShowingFunc checked
		/// (InitCustomCtrl sets it and hides it), these are every series on the chart; otherwise
		/// the single selected node. The list is empty with no database, nothing drawn, or zero or
		/// several nodes selected.
		/// </summary>
		private List<KeyValuePair<int, uint>> GetPairListForGraphOption()
		{
			List<KeyValuePair<int, uint>> ret = new List<KeyValuePair<int, uint>>();
			if( this.chkEditShowingFunc.Checked )
			{
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();
				if( !dBAdapter.isConnectDB() ) return ret;

				foreach( var p in _mapSeries.Keys )
				{
					ret.Add( p );
				}
			}
			else if( this.mTreeView.SelectedNodes.Count == 1 )
			{
				MLib.MTreeNode node = this.mTreeView.SelectedNodes[0] as MLib.MTreeNode;
				if( node == null ) return ret;
				ret.Add( new KeyValuePair<int, uint>( (int)node.NEnumType, node.NKey ) );
			}
			return ret;
		}


		/// <summary>
		/// Picks one pair for style edits: none for an empty list, the only entry for a one-entry
		/// list, and for longer lists the selected node only if it is among them. With series A and
		/// B drawn and B selected, B is returned; with an undrawn node selected, EmptyPair is
		/// returned.
		/// </summary>
		private KeyValuePair<int, uint> GetPairForGraphStyle()
		{
			List<KeyValuePair<int, uint>> list = GetPairListForGraphOption();
			if( list.Count == 0 ) {
				return EmptyPair;
			}
			else if( list.Count == 1 ) {
				return list[0];
			}
			else {
				KeyValuePair<int, uint> p = GetSelectedPair();
				if( list.Contains(p)) {
					return p;
				}
			}
			return EmptyPair;
		}

		/// <summary>
		/// The pair of the one selected tree node, or the empty pair.
		/// </summary>
		protected virtual KeyValuePair<int, uint> GetSelectedPair()
		{
			MLib.MTreeNode node = ( this.mTreeView.SelectedNodes.Count == 1 ) ? this.mTreeView.SelectedNodes[0] as MLib.MTreeNode : null;
			return ( node == null ) ? EmptyPair : new KeyValuePair<int, uint>( (int)node.NEnumType, node.NKey );
		}

		/// <summary>
		/// Asks for a file name and writes the chart image there. With more than one series drawn,
		/// it first writes each series alone as "&lt;folder&gt;\&lt;series text&gt;.&lt;ext&gt;"
		/// beside the chosen file, then redraws them all and writes the combined image under the
		/// chosen name.
		/// </summary>
		private void CaptureGraph()
		{
			FileDialog saveFileDialog = new SaveFileDialog();
			StringBuilder strFilter = new StringBuilder();
			// Joins the segments with "|" into one filter string: "BITMAP (*.bmp)|*.bmp|TIFF
			// (*.tif)|*.tif|…".
			for( int i = 0; i < PairImageFormat.Length; ++i ) {
				strFilter.Append( PairImageFormat[i].strFilter );
				if( i < PairImageFormat.Length - 1 ) {
					strFilter.Append( "|" );
				}
			}
			saveFileDialog.Filter = strFilter.ToString();
			// Preselects PNG. FilterIndex is 1-based, so array index 3 gives 4.
			for( int i = 0; i < PairImageFormat.Length; ++i ) {
				if( PairImageFormat[i].imageFormat == ImageFormat.Png ) {
					saveFileDialog.FilterIndex = i + 1;
					break;
				}
			}

			if( saveFileDialog.ShowDialog( this ) == DialogResult.OK ) {
				// The keys are copied first because each DrawChart call in the loop clears and
				// refills _mapSeries.
				KeyValuePair<int, uint>[] pairList = _mapSeries.Keys.ToArray();
				// Folder part of the chosen path, up to the last backslash; the per-series files
				// go there.
				string strDirPath = saveFileDialog.FileName.Substring( 0, saveFileDialog.FileName.LastIndexOf( "\\" ) );
				//Init image
				ImageFormat imageFormat = PairImageFormat[saveFileDialog.FilterIndex - 1].imageFormat;
				string strExt = PairImageFormat[saveFileDialog.FilterIndex - 1].strExt;
				// One bitmap sized to the chart's client area is reused for every image written.
				Bitmap bitmap = new Bitmap( norbeviaChart.ClientRectangle.Width, norbeviaChart.ClientRectangle.Height );

				if( pairList.Length > 1 ) {
					foreach( var p in pairList ) {
						DrawChart( new KeyValuePair<int, uint>[] { p } );
						norbeviaChart.DrawToBitmap( bitmap, norbeviaChart.ClientRectangle );
						bitmap.Save( string.Format( "{0}\\{1}.{2}", strDirPath, _mapSeries[p].Text, strExt ), imageFormat );
					}
				}
				DrawChart( pairList );
				norbeviaChart.DrawToBitmap( bitmap, norbeviaChart.ClientRectangle );
				bitmap.Save( saveFileDialog.FileName, imageFormat );
			}
		}

		/// <summary>
		/// Turns tree nodes into pairs in enumeration order.
		/// </summary>
		private List<KeyValuePair<int, uint>> TreeNodesToPairList( ICollection<MLib.MTreeNode> nodes )
		{
			List<KeyValuePair<int, uint>> ret = new List<KeyValuePair<int, uint>>();
			foreach( var c in nodes )
			{
				ret.Add( new KeyValuePair<int, uint>( (int)c.NEnumType, c.NKey ) );
			}
			return ret;
		}

		/// <summary>
		/// The five line-type items carry image indices 0–4, matching imageListLineType and the
		/// dash cases in SetSeriesStyle, so SelectedIndex equals the stored nLineType.
		/// </summary>
		private void InitCustomCtrl()
		{
			this.cmbLineType.Items.Add( new MLib.ComboBoxExItem( string.Empty, 0 ) );
			this.cmbLineType.Items.Add( new MLib.ComboBoxExItem( string.Empty, 1 ) );
			this.cmbLineType.Items.Add( new MLib.ComboBoxExItem( string.Empty, 2 ) );
			this.cmbLineType.Items.Add( new MLib.ComboBoxExItem( string.Empty, 3 ) );
			this.cmbLineType.Items.Add( new MLib.ComboBoxExItem( string.Empty, 4 ) );

			this.chkEditShowingFunc.Checked = true;
			this.chkEditShowingFunc.Hide();

			// Both groups start disabled. DrawChart enables the options group, and
			// UpdateGraphStyle enables the style group once a target pair exists.
			this.grpGraphOption.Enabled = false;
			this.chkUseMinMax.Checked = false;
			this.grpGraphStyle.Enabled = false;
			this.mTreeView.DeleteAll();
			// The two roots that UpdateResultTree and UpdateBuffer fill.
			_NodeTH = mTreeView.GetDefaultNode( TM._LS( "IDS_DYNA_THRESULTGRPH_TIME_HIST_RESULT" ), true, false, 0 );
			mTreeView.AddNode( _NodeTH );
			_NodeHist = mTreeView.GetDefaultNode( TM._LS( "IDS_DYNA_THRESULTGRPH_HIST_RESULT" ), true, false, 0 );
			mTreeView.AddNode( _NodeHist );
		}
		
        /// <summary>
        /// Hooks Load, Apply and Close here; the designer wires neither the Apply nor the Close
        /// click.
        /// </summary>
        private void InitHandler()
        {
            this.Load += new System.EventHandler(OnLoadForm);
            this.btnApply.Click += new System.EventHandler(btnApply_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		}

		/// <summary>
		/// Builds one series per pair for which the database returns data, records it in
		/// _mapSeries, hands all series to the chart and derives default axis ranges. Pairs without
		/// data are skipped. Returns false for an empty list (after clearing), with no database, or
		/// when the chart rejects the series.
		/// </summary>
		protected bool DrawChart( ICollection<KeyValuePair<int, uint>> pairs )
		{
			// Empty input clears both the chart and the map, so later redraws have no keys to
			// draw.
			if( pairs.Count == 0 ) {
				ChtManager.ChartSeriesClear();
				_mapSeries.Clear();
				return false;
			}

			DBAdapter docPoint = DBAdapter.GetDocPoint();
			if( !docPoint.isConnectDB() ) return false;

			double x = 0, y = 0;
			// Extremes start inverted so the first point sets them. If no pair returns data, they
			// keep these values.
			double xmax = double.MinValue;
			double xmin = double.MaxValue;
			double ymax = double.MinValue;
			double ymin = double.MaxValue;
			List<ChartSeries> list = new List<ChartSeries>();
			_mapSeries.Clear();
			foreach( var pair in pairs ) {
				List<double> d1 = new List<double>();
				List<double> d2 = new List<double>();
				// d1 receives X values and d2 Y values, read index by index, so d2 must be at
				// least as long as d1.
				if( docPoint.postAdapter.GetFLIPTimeHistoryData( pair.Key, pair.Value, d1, d2 ) ) {
					uint nThgoK        = GetThgoKByPair( pair );
					gdbAdapter.T_THGO_CS ThgoD  = GetThgo( nThgoK, pair );
					string strThgoName = GetName( pair );

					ChartSeries chartSeries = new ChartSeries();
					chartSeries.Name = strThgoName;
					chartSeries.Text = strThgoName;
					// Types 2 and 4 draw as histograms; types 1 and 3 draw as lines.
					if( pair.Key == EnumTypePGrphHist || pair.Key == EnumTypeEout ) {
						chartSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Histogram;
					}
					else {
						chartSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
					}
					// Set series style
					SetSeriesStyle( chartSeries, ThgoD );
					// Register event handler to series
					chartSeries.AppearanceChanged += this.PSeries_AppearanceChanged;
					chartSeries.PrepareSeriesStyle += this.PSeries_PrepareSeriesStyle;
					chartSeries.PrepareStyle += this.PSeries_PrepareStyle;

					for( int i = 0; i < d1.Count; ++i ) {
						x = d1[i];
						y = d2[i];

						xmax = Math.Max(xmax, x );
						xmin = Math.Min(xmin, x );
						ymax = Math.Max(ymax, y );
						ymin = Math.Min(ymin, y );
						
						chartSeries.Points.Add( x, y );
					}

					list.Add( chartSeries );
					_mapSeries.Add( pair, chartSeries );
				}
			}
			//Draw Chart
			ChtManager.ChartSeriesClear();
			ChtManager.SetChartTitleName( this.txtGraphTitle.Text );
			ChtManager.SetChartAxisTitleName( this.txtXTitle.Text, this.txtYTitle.Text );
			// If the chart rejects the series, the option group and stored ranges stay as they
			// were.
			if( !ChtManager.SetSeriesData( list ) ) return false;

			this.grpGraphOption.Enabled = true;

			SetAxisFormat();

			this._chtMinMaxInfoX.Min = xmin;
			this._chtMinMaxInfoX.Max = xmax;
			// The Y range is widened by 10 percent away from zero on each side. For example, ymin
			// 2 gives 1.8 and ymin −2 gives −2.2; ymax 5 gives 5.5 and ymax −1 gives −0.9.
			this._chtMinMaxInfoY.Min = ( ymin > 0 ) ? ymin * 0.9 : ymin * 1.1;
			this._chtMinMaxInfoY.Max = ( ymax > 0 ) ? ymax * 1.1 : ymax * .9;

            // The tick interval is the larger of the biggest magnitude and the span, divided by 5
            // for X and by 10 for Y. X from 0 to 10 gives max(10, 10)/5 = 2; Y from −3 to 4 gives
            // max(4, 7)/10 = 0.7.
            double maxAbsMaxMin = Math.Max(Math.Abs(xmax), Math.Abs(xmin));
            double maxDiffMaxMin = Math.Max(maxAbsMaxMin, xmax - xmin);
            this._chtMinMaxInfoX.Interval = ( maxDiffMaxMin ) / 5;

            maxAbsMaxMin = Math.Max(Math.Abs(ymax), Math.Abs(ymin));
            maxDiffMaxMin = Math.Max(maxAbsMaxMin, ymax - ymin);

            this._chtMinMaxInfoY.Interval = ( maxDiffMaxMin ) / 10;

			// Applies either the user's fixed range or the ranges just computed, depending on
			// chkUseMinMax.
			SetChartAxisMinMax( true );
			return true;
        }

		void PSeries_PrepareStyle( object sender, ChartPrepareStyleInfoEventArgs args )
		{
		}

		void PSeries_PrepareSeriesStyle( object sender, ChartPrepareStyleInfoEventArgs args )
		{
		}

		void PSeries_AppearanceChanged( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Maps a PGrph plot type to an enum type. Values 1 and 2 map to the same numbers; anything
		/// else maps to 0, for which GetParentNode returns null.
		/// </summary>
		private uint GetEnumTypePGraph( uint nPlotType )
		{
			switch( nPlotType ) {
				case 1: return EnumTypePGrphTimeHist;
				case 2: return EnumTypePGrphHist;
			}
			return 0;
		}

		/// <summary>
		/// Time-history types go under _NodeTH and histogram types under _NodeHist; any other value
		/// gives null.
		/// </summary>
		private MLib.MTreeNode GetParentNode( uint nEnum )
		{
			switch( nEnum ) {
				case EnumTypePGrphTimeHist:
				case EnumTypeNout:   return _NodeTH;
				case EnumTypePGrphHist:
				case EnumTypeEout:   return _NodeHist;
			}
			return null;
		}

		/// <summary>
		/// True only for types 1 and 2, whose Thgo data sits inside the PGrph record rather than
		/// under its own key.
		/// </summary>
		private bool IsEnumTypePGrph( uint nEnum )
		{
			switch( nEnum ) {
				case EnumTypePGrphTimeHist:
				case EnumTypePGrphHist:   return true;
			}
			return false;
		}

		/// <summary>
		/// Rebuilds both subtrees from the PGrph key list, giving each node its enum type and key,
		/// unchecked, then refreshes the option and style panels. Nout and Eout nodes are added by
		/// UpdateBuffer.
		/// </summary>
		private void UpdateResultTree()
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return;

			_NodeTH.Nodes.Clear();
			_NodeHist.Nodes.Clear();

			uint[] list;
			if( dBAdapter.postAdapter.GetPGrphKeyList( out list ) > 0 ) {
				// One record object is reused for every key read.
				gdbAdapter.T_PGRPH_CS pGraphD = new gdbAdapter.T_PGRPH_CS();

				foreach( uint key in list ) {
					if( dBAdapter.postAdapter.GetPGrph( key, pGraphD ) ) {
						uint enumType = GetEnumTypePGraph( pGraphD.nPlotType );
						MLib.MTreeNode pNodeParent = GetParentNode( enumType );

						MLib.MTreeNode pNode = mTreeView.GetDefaultNode( pGraphD.strName, false, true, 0 );
						pNode.SetInfo( enumType, key );
						pNode.Checked = false;
						pNodeParent.Nodes.Add( pNode );
					}
				}
			}
			UpdateGraphOptionAndStyle();
		}

		/// <summary>
		/// Reads the pair's stored name from its own store: PGrph for types 1 and 2, Nout for 3,
		/// Eout for 4. Returns empty for EmptyPair, with no database, on a failed read, or for an
		/// unknown type.
		/// </summary>
		protected virtual string GetName( KeyValuePair<int,uint> pair )
		{
			if( pair.Equals( EmptyPair ) ) {
				return string.Empty;
			}
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return string.Empty;

			if( IsEnumTypePGrph( ( uint )pair.Key ) ) {
				gdbAdapter.T_PGRPH_CS pgrphCS = new gdbAdapter.T_PGRPH_CS();
				if( dBAdapter.postAdapter.GetPGrph( pair.Value, pgrphCS ) ) {
					return pgrphCS.strName;
				}
				else {
					return string.Empty;
				}
			}
			else if( pair.Key == EnumTypeNout ) {
				gdbAdapter.T_NOUT_CS noutCS = new gdbAdapter.T_NOUT_CS();
				if( !dBAdapter.stagAdapter.GetNout( pair.Value, noutCS ) ) {
					return string.Empty;
				}
				else {
					return noutCS.strName;
				}
			}
			else if( pair.Key == EnumTypeEout ) {
				gdbAdapter.T_EOUT_CS eoutCS = new gdbAdapter.T_EOUT_CS();
				if( !dBAdapter.stagAdapter.GetEout( pair.Value, eoutCS ) ) {
					return string.Empty;
				}
				else {
					return eoutCS.strName;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the pair's Thgo data. Key 0 means the data lives inside the PGrph record, which
		/// is allowed only for PGrph types; a nonzero key is read from the Thgo store and is
		/// refused for PGrph types. Any mismatch or failed read gives null.
		/// </summary>
		private gdbAdapter.T_THGO_CS GetThgo( uint ThgoK, KeyValuePair<int, uint> pair )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return null;

			if( ThgoK == 0 ) {
				if( !IsEnumTypePGrph( ( uint )pair.Key ) ) return null;

				gdbAdapter.T_PGRPH_CS pgrphCS = new gdbAdapter.T_PGRPH_CS();
				if( !dBAdapter.postAdapter.GetPGrph( pair.Value, pgrphCS ) ) return null;
				return pgrphCS.ThgoCS;
			}
			else {
				if( IsEnumTypePGrph( ( uint )pair.Key ) ) return null;
				gdbAdapter.T_THGO_CS thgoCS = new gdbAdapter.T_THGO_CS();
				if( !dBAdapter.dynaAdapter.GetThgo( ThgoK, thgoCS ) ) return null;
				return thgoCS;
			}
		}

		/// <summary>
		/// Writes ThgoD back by the same rule as GetThgo. For key 0 it reads the PGrph record,
		/// swaps ThgoD in and saves the whole record; otherwise it saves ThgoD under the Thgo key.
		/// Returns false on a mismatch or on any failed read or write.
		/// </summary>
		private bool ModifyThgo( uint ThgoK, KeyValuePair<int, uint> pair, gdbAdapter.T_THGO_CS ThgoD )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return false;

			if( ThgoK == 0 ) {
				if( !IsEnumTypePGrph( ( uint )pair.Key ) ) return false;
				
				gdbAdapter.T_PGRPH_CS pgrphCS = new gdbAdapter.T_PGRPH_CS();
				if( !dBAdapter.postAdapter.GetPGrph( pair.Value, pgrphCS ) ) return false;
				pgrphCS.ThgoCS = ThgoD;
				if( !dBAdapter.postAdapter.ModifyPGrph( pair.Value, pgrphCS ) ) {
					return false;
				}
				return true;
			}
			else {
				if( IsEnumTypePGrph( ( uint )pair.Key ) ) return false;
				
				if( !dBAdapter.dynaAdapter.ModifyThgo( ThgoK, ThgoD ) ) {
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// PGrph types give 0, so GetThgo and ModifyThgo go through the PGrph record. Nout and Eout
		/// give the ThgoK stored in their record, or 0 if the read fails.
		/// </summary>
		protected virtual uint GetThgoKByPair( KeyValuePair<int, uint> pair )
		{
			if( pair.Equals( EmptyPair ) ) {
				return 0;
			}
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return 0;

			if( IsEnumTypePGrph( ( uint )pair.Key ) ) {
				return 0;
			}
			else if( pair.Key == EnumTypeNout ) {
				gdbAdapter.T_NOUT_CS noutCS = new gdbAdapter.T_NOUT_CS();
				if( !dBAdapter.stagAdapter.GetNout( pair.Value, noutCS ) ) {
					return 0;
				}
				else {
					return noutCS.ThgoK;
				}
			}
			else if( pair.Key == EnumTypeEout ) {
				gdbAdapter.T_EOUT_CS eoutCS = new gdbAdapter.T_EOUT_CS();
				if( !dBAdapter.stagAdapter.GetEout( pair.Value, eoutCS ) ) {
					return 0;
				}
				else {
					return eoutCS.ThgoK;
				}
			}
			return 0;
		}

		/// <summary>
		/// Options first, then style; both follow the current target selection.
		/// </summary>
		protected void UpdateGraphOptionAndStyle()
		{
			UpdateGraphOption();
			UpdateGraphStyle();
		}

		/// <summary>
		/// Copies the stored range options into the controls only when exactly one pair is the
		/// target; otherwise the controls keep their current values.
		/// </summary>
		private void UpdateGraphOption()
		{
			gdbAdapter.T_THGO_CS chartThgo = null;
			List<KeyValuePair<int, uint>> list = GetPairListForGraphOption();
			if( list.Count == 1 ) {
				uint k     = GetThgoKByPair( list[0] );
				chartThgo = GetThgo( k, list[0] );
			}

			// Suppresses the value-changed handlers so filling the boxes doesn't write the same
			// values straight back.
			bool pb = m_bIgnoreGraphOptionChanged;
			m_bIgnoreGraphOptionChanged = true;

			if (chartThgo != null)
			{
				chkUseMinMax.Checked    = chartThgo.bUseMinMax;
				txtMinX.Value           = chartThgo.dMinX;
				txtMinY.Value           = chartThgo.dMinY;
				txtMaxX.Value           = chartThgo.dMaxX;
				txtMaxY.Value           = chartThgo.dMaxY;
				txtDivCountX.Value      = chartThgo.nDivCountX;
				txtDivCountY.Value      = chartThgo.nDivCountY;
			}

			m_bIgnoreGraphOptionChanged = pb;
		}

		/// <summary>
		/// Shows the target pair's name and its stored color, width and dash type. The style group
		/// is enabled whenever a pair is found, even if its Thgo data can't be read.
		/// </summary>
		private void UpdateGraphStyle()
		{
			gdbAdapter.T_THGO_CS chartThgo = null;
			bool bEnable = false;
			KeyValuePair<int, uint> pair = GetPairForGraphStyle();
			string strName = string.Empty;
			if( !pair.Equals( EmptyPair ) ) {
				MLib.MTreeNode node = GetTreeNodeByKeyValuePair( pair );
				if( node != null ) {
					strName = node.Text;
				}

				uint k     = GetThgoKByPair( pair );
				chartThgo = GetThgo( k, pair );
				bEnable    = true;
			}

			bool pb = m_bIgnoreGraphOptionChanged;
			m_bIgnoreGraphOptionChanged = true;
			if( chartThgo != null ) {
				lblSelectedItemName.Text = strName;
				clrLine.SetColor( DBAdapter.ConvertColor( chartThgo.nLineColor ) );
				pointLineWidth.Point = chartThgo.fLineWidth;
				// nLineType is used directly as the combo index, 0–4.
				cmbLineType.SelectedIndex = chartThgo.nLineType;
			}
			// Disabling the group fires grpGraphStyle_EnabledChanged, which blanks the controls;
			// that happens while change events are still suppressed.
			grpGraphStyle.Enabled = bEnable;
			m_bIgnoreGraphOptionChanged = pb;
		}

		/// <summary>
		/// Stores the style controls to the target pair when one can be found. With several series
		/// drawn and no matching selection, nothing is written.
		/// </summary>
		private void OnGraphStyleChanged()
		{
			if( m_bIgnoreGraphOptionChanged ) return;
			if( !grpGraphStyle.Enabled ) return;

			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return;

			List<KeyValuePair<int, uint>> list = GetPairListForGraphOption();
			KeyValuePair<int, uint> pair = GetPairForGraphStyle();

			if( list.Count > 1 ) {
				if( !pair.Equals( EmptyPair ) ) {
					SetSeriesStyle( pair );
				}
			}
			else if( list.Count == 1 ) {
				SetSeriesStyle( pair );
			}
		}

		/// <summary>
		/// Reads the pair's Thgo data, overwrites color, width and dash type from the controls, and
		/// saves it. The chart series is restyled only after a successful save.
		/// </summary>
		private void SetSeriesStyle( KeyValuePair<int, uint> pair )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return;

			uint k     = GetThgoKByPair( pair );
			gdbAdapter.T_THGO_CS ThgoD = GetThgo( k, pair );
			ThgoD.nLineColor = DBAdapter.ConvertColor( clrLine.GetColor() );
			ThgoD.fLineWidth = pointLineWidth.Point;
			ThgoD.nLineType  = cmbLineType.SelectedIndex;
			if( ModifyThgo( k, pair, ThgoD ) )
			{
				// The pair must be in _mapSeries; the dictionary indexer throws for a pair that
				// isn't drawn.
				ChartSeries chartSeries = _mapSeries[pair];
				SetSeriesStyle( chartSeries, ThgoD );
			}
		}

		/// <summary>
		/// With several series drawn, the controls are applied to the axes without being stored.
		/// With one target, the checkbox, ranges and division counts are stored in its Thgo data
		/// and applied only if the save succeeds. Nothing happens when there is no target.
		/// </summary>
		private void OnGraphOptionValueChanged()
		{
			if( m_bIgnoreGraphOptionChanged ) return;

			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return;

			List<KeyValuePair<int, uint>> list = GetPairListForGraphOption();
			KeyValuePair<int, uint> pair = GetPairForGraphStyle();
			if( list.Count > 1 ) {
				SetChartAxisMinMax();
			}
			else if( list.Count == 1 ) {
				// For a one-entry list, GetPairForGraphStyle returns that entry, so pair here is
				// list[0].
				uint k     = GetThgoKByPair( pair );
				gdbAdapter.T_THGO_CS ThgoD = GetThgo( k, pair );
				ThgoD.bUseMinMax = this.chkUseMinMax.Checked;
				ThgoD.dMinX      = txtMinX.Value;
				ThgoD.dMinY      = txtMinY.Value;
				ThgoD.dMaxX      = txtMaxX.Value;
				ThgoD.dMaxY      = txtMaxY.Value;
				ThgoD.nDivCountX = txtDivCountX.Value;
				ThgoD.nDivCountY = txtDivCountY.Value;

				if( ModifyThgo( k, pair, ThgoD ) ) {
					SetChartAxisMinMax();
				}
			}
		}

		/// <summary>
		/// Applies the stored color as the series interior, the width as the border width, and
		/// nLineType as the dash style. Values outside 0–4 keep Dash.
		/// </summary>
		private void SetSeriesStyle( Syncfusion.Windows.Forms.Chart.ChartSeries series, gdbAdapter.T_THGO_CS ThgoD )
		{
			series.Style.Interior = new BrushInfo( DBAdapter.ConvertColor( ThgoD.nLineColor ) );
			series.Style.Border.Width = ThgoD.fLineWidth;
			
			System.Drawing.Drawing2D.DashStyle eDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			switch( ThgoD.nLineType ) {
				case 0: eDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;      break;
				case 1: eDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;        break;
				case 2: eDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;       break;
				case 3: eDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;    break;
				case 4: eDashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
			}
			series.Style.Border.DashStyle = eDashStyle;
		}

		private void SetChartAxisMinMax()
		{
			SetChartAxisMinMax( false );
		}

		/// <summary>
		/// In fixed mode the interval is the span divided by the division count: min 0, max 10 and
		/// count 4 give 2.5. Otherwise the ranges from the last DrawChart are applied.
		/// </summary>
		private void SetChartAxisMinMax( bool bUseMultiMinMax )
		{
			if( this.chkUseMinMax.Checked ) {
				double xMin = txtMinX.Value;
				double yMin = txtMinY.Value;
				double xMax = txtMaxX.Value;
				double yMax = txtMaxY.Value;
				double xInterval = ( xMax - xMin ) / txtDivCountX.Value;
				double yInterval = ( yMax - yMin ) / txtDivCountY.Value;
				ChtManager.SetChartAxisMinMaxInfo( new MinMaxInfo( xMin, xMax, xInterval ), new MinMaxInfo( yMin, yMax, yInterval ) );
			}
			else {
				ChtManager.SetChartAxisMinMaxInfo( _chtMinMaxInfoX, _chtMinMaxInfoY );
			}
		}

		private void SetChartAxisMinMax( ICollection<gdbAdapter.T_THGO_CS> aThgoD )
		{
		}

		private void GraphMinMaxInfoToValueBox()
		{
			GraphMinMaxInfoToValueBox( false );
		}

		/// <summary>
		/// Copies the chart's current zoomed axis ranges and interval counts into the option boxes,
		/// then runs the option handler once so they are applied and stored. Returns false with no
		/// target. With bOnlyFirstTimeForCurThrd it also returns false when any min or max box is
		/// nonzero, or when the single target isn't drawn, so values already entered are kept.
		/// </summary>
		private bool GraphMinMaxInfoToValueBox( bool bOnlyFirstTimeForCurThrd )
		{
			List<KeyValuePair<int, uint>> list = GetPairListForGraphOption();
			if( list.Count == 0 ) {
				return false;
			}

			if( bOnlyFirstTimeForCurThrd ) {
				if( (double)this.txtMinX.Value != 0 ||
				    (double)this.txtMaxX.Value != 0 ||
				    (double)this.txtMinY.Value != 0 ||
				    (double)this.txtMaxY.Value != 0 ) {
					return false;
				}
				if( list.Count == 1 && !_mapSeries.ContainsKey( list[0] ) ) {
					return false;
				}
			}

			// Handlers stay suppressed while the six boxes are filled, so the option handler runs
			// once at the end rather than once per box.
			bool pb = this.m_bIgnoreGraphOptionChanged;
			this.m_bIgnoreGraphOptionChanged = true;

			ChartAxis xAxis  = this.ChtManager.GetPrimaryXAxis();
			ChartAxis yAxis  = this.ChtManager.GetPrimaryYAxis();

			this.txtMinX.Value      = xAxis.ZoomedRange.Min;
			this.txtMaxX.Value      = xAxis.ZoomedRange.Max;
			this.txtDivCountX.Value = xAxis.ZoomedRange.NumberOfIntervals;
			this.txtMinY.Value      = yAxis.ZoomedRange.Min;
			this.txtMaxY.Value      = yAxis.ZoomedRange.Max;
			this.txtDivCountY.Value = yAxis.ZoomedRange.NumberOfIntervals;

			this.m_bIgnoreGraphOptionChanged = pb;

			OnGraphOptionValueChanged();
			return true;
		}

		/// <summary>
		/// Sets the option controls to unchecked and zero with handlers suppressed; nothing is
		/// stored.
		/// </summary>
		private void ResetGraphOptions()
		{
			bool pb = m_bIgnoreGraphOptionChanged;
			m_bIgnoreGraphOptionChanged = true;
			this.chkUseMinMax.Checked = false;
			this.txtMinX.Value = 0;
			this.txtMinY.Value = 0;
			this.txtMaxX.Value = 0;
			this.txtMaxY.Value = 0;
			this.txtDivCountX.Value = 0;
			this.txtDivCountY.Value = 0;
			m_bIgnoreGraphOptionChanged = pb;
		}

		/// <summary>
		/// Blanks the style controls with handlers suppressed. SelectedIndex −1 leaves no dash type
		/// chosen.
		/// </summary>
		private void ResetGraphStyles()
		{
			bool pb = m_bIgnoreGraphOptionChanged;
			m_bIgnoreGraphOptionChanged = true;
			lblSelectedItemName.Text = string.Empty;
			clrLine.SetColor( System.Drawing.SystemColors.Control );
			pointLineWidth.Point = 1;
			cmbLineType.SelectedIndex = -1;
			m_bIgnoreGraphOptionChanged = pb;
		}


		/// <summary>
		/// Collects the entries under both roots and asks the database to reset their style data:
		/// Thgo keys for Nout and Eout nodes, PGrph keys for PGrph nodes. The HashSet drops
		/// repeated Thgo keys, so entries that share one are reset once.
		/// </summary>
		protected virtual void ResetThgo()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			if( !docPoint.isConnectDB() ) return;

			HashSet<uint> aThgoKDefaultFLIP = new HashSet<uint>();
			List<uint> aPGrphDefaultFLIP = new List<uint>();
			for( int i = 0; i < 2; i++ ) {
				MLib.MTreeNode ptreeNodeRoot = ( i == 0 ) ? _NodeTH : _NodeHist;
				foreach( TreeNodeAdv node in ptreeNodeRoot.Nodes ) {
					MLib.MTreeNode mTreeNode = node as MLib.MTreeNode;
					if( mTreeNode == null ) continue;

					if( IsEnumTypePGrph( mTreeNode.NEnumType ) ) {
						aPGrphDefaultFLIP.Add( mTreeNode.NKey );
					}
					else {
						uint nThgoK = GetThgoKByPair(new KeyValuePair<int, uint>( (int)mTreeNode.NEnumType, mTreeNode.NKey ) );
						aThgoKDefaultFLIP.Add( nThgoK );
					}
				}
			}
			uint[] aryK;
			aryK = aThgoKDefaultFLIP.ToArray();
			docPoint.dynaAdapter.ResetThgo( aryK );
			aryK = aPGrphDefaultFLIP.ToArray();
			docPoint.postAdapter.ResetPGrphThgo( aryK );
		}

		/// <summary>
		/// Redraws the series now on the chart with fresh data; with nothing drawn, DrawChart
		/// clears the chart.
		/// </summary>
		private void RedrawChart()
		{
			KeyValuePair<int, uint>[] pairArray = _mapSeries.Keys.ToArray();
			DrawChart( pairArray );
		}

		/// <summary>
		/// Builds a .NET numeric format from the exponent checkbox and the decimal count. Three
		/// decimals give "F3" when unchecked and "E3" when checked.
		/// </summary>
		private void SetAxisFormat()
		{
			ChtManager.SetXAxisPlotPoint( _nXAxisDecimal );
			ChtManager.SetYAxisPlotPoint( _nYAxisDecimal );
			ChtManager.SetXAxisDisplayExponents( chkXExp.Checked );
			ChtManager.SetYAxisDisplayExponents( chkYExp.Checked );

			string xFormat;
			if( chkXExp.Checked ) {
				xFormat = "E";
			}
			else {
				xFormat = "F";
			}
			xFormat += _nXAxisDecimal.ToString();
			norbeviaChart.PrimaryXAxis.Format = xFormat;

			string yFormat;
			if( chkYExp.Checked ) {
				yFormat = "E";
			}
			else {
				yFormat = "F";
			}
			yFormat += _nYAxisDecimal.ToString();
			norbeviaChart.PrimaryYAxis.Format = yFormat; 
			
			ChtManager.Redraw( true );
		}

		/// <summary>
		/// Change notice arriving through NotifyCtrl. Buffered changes update the tree, and a unit
		/// change redraws the current series; other hints are ignored.
		/// </summary>
		public void notifyUpdate( int lHint, int nDBID, int nCMD,bool bDirectDrawLabel )
		{
			if( lHint == gdbAdapter.D_UPDATE._BUFFER_AFTER ) {
				UpdateBuffer();
			}
			else if( lHint == gdbAdapter.D_UPDATE._UNIT ) {
				RedrawChart();
			}
		}

		/// <summary>
		/// Walks the buffered commands in order, adding, renaming or removing Nout and Eout tree
		/// nodes. It redraws from the checked nodes if a changed or removed entry is on the chart.
		/// The selection taken before the loop is put back after each change.
		/// </summary>
		public virtual void UpdateBuffer()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			int sz = docPoint.NCurrentBufferSize;
			if( sz < 1 ) return;

			int nUpdateSize = sz;

			// First selected node, kept so it can be reselected after each tree edit.
			MLib.MTreeNode node = ( this.mTreeView.SelectedNodes.Count > 0 ) ?
				this.mTreeView.SelectedNodes[0] as MLib.MTreeNode : null;

			int nCmd = 0;
			uint nKey = 0;
			gdbAdapter.T_NOUT_CS noutCS = new gdbAdapter.T_NOUT_CS();
			gdbAdapter.T_EOUT_CS eoutCS = new gdbAdapter.T_EOUT_CS();
			bool bNeedRedraw = false;

			// UpdateCommand and UpdateKey are parallel arrays with at least sz entries.
			for( int i = 0; i < nUpdateSize; ++i ) {
				nCmd = docPoint.UpdateCommand[i];
				nKey = (uint)docPoint.UpdateKey[i];

				// A new Nout node always goes under the time-history root, unchecked.
				if( nCmd == gdbAdapter.D_CMD.NOUT_ADD ) {
					if( docPoint.stagAdapter.GetNout( nKey, noutCS ) ) {
						MLib.MTreeNode newNode = mTreeView.GetDefaultNode( noutCS.strName, false, true, 0 );
						newNode.SetInfo( EnumTypeNout, nKey );
						newNode.Checked = false;
						_NodeTH.Nodes.Add( newNode );

						mTreeView.SelectedNode = node;
					}
				}
				else if( nCmd == gdbAdapter.D_CMD.NOUT_MFD ) {
					if( docPoint.stagAdapter.GetNout( nKey, noutCS ) ) {
						MLib.MTreeNode treeNode = mTreeView.FindNode( EnumTypeNout, nKey );
						// FindNode returns null for a set that has no tree node.
						if( treeNode != null ) {
							treeNode.Text = noutCS.strName;
						}
						if( _mapSeries.Keys.Contains( new KeyValuePair<int, uint>( (int)EnumTypeNout, nKey ) ) ) {
							bNeedRedraw = true;
						}
						mTreeView.SelectedNode = node;
					}
				}
				else if( nCmd == gdbAdapter.D_CMD.NOUT_DEL ) {
					mTreeView.DeleteNode( EnumTypeNout, nKey );
					if( _mapSeries.Keys.Contains( new KeyValuePair<int, uint>( (int)EnumTypeNout, nKey ) ) ) {
						bNeedRedraw = true;
					}
					//선택된 노드가 현재 내가 선택한 노드와 다를 경우 다시 현재 내가 선택한 노드를 선택할 수 있게 해주어야 한다.
					if( node != null && ( node.NEnumType != EnumTypeNout || node.NKey != nKey ) ) {
						mTreeView.SelectedNode = node;
					}
				}

				else if( nCmd == gdbAdapter.D_CMD.EOUT_ADD ) {
					if( docPoint.stagAdapter.GetEout( nKey, eoutCS ) ) {
						MLib.MTreeNode newNode = mTreeView.GetDefaultNode( eoutCS.strName, false, true, 0 );
						newNode.SetInfo( EnumTypeEout, nKey );
						newNode.Checked = false;
						// Eout nodes go under _NodeTH when nXResultType is 1 and under _NodeHist
						// when it is 2. Other values add no node, but the selection is still
						// restored.
						if( eoutCS.nXResultType == 1 ) {
							_NodeTH.Nodes.Add( newNode );
						}
						else if( eoutCS.nXResultType == 2 ) {
							_NodeHist.Nodes.Add( newNode );
						}
						mTreeView.SelectedNode = node;
					}
				}
				else if( nCmd == gdbAdapter.D_CMD.EOUT_MFD ) {
					if( docPoint.stagAdapter.GetEout( nKey, eoutCS ) ) {
						MLib.MTreeNode treeNode = mTreeView.FindNode( EnumTypeEout, nKey );
						if( treeNode != null ) {
							treeNode.Text = eoutCS.strName;
						}
						if( _mapSeries.Keys.Contains(new KeyValuePair<int,uint>( (int)EnumTypeEout, nKey ) ) ) {
							bNeedRedraw = true;
						}
						mTreeView.SelectedNode = node;
					}
				}
				else if( nCmd == gdbAdapter.D_CMD.EOUT_DEL ) {
					mTreeView.DeleteNode( EnumTypeEout, nKey );
					if( _mapSeries.Keys.Contains(new KeyValuePair<int,uint>( (int)EnumTypeEout, nKey ) ) ) {
						bNeedRedraw = true;
					}
					//선택된 노드가 현재 내가 선택한 노드와 다를 경우 다시 현재 내가 선택한 노드를 선택할 수 있게 해주어야 한다.
					if( node != null && ( node.NEnumType != EnumTypeEout || node.NKey != nKey ) ) {
						mTreeView.SelectedNode = node;
					}
				}
			}

			//ChartChange
			if( bNeedRedraw ) {
				// Draws from the checked nodes, not from _mapSeries, so checked nodes that weren't
				// drawn before are drawn too.
				List<KeyValuePair<int, uint>> pairs = GetCheckedPair();
				DrawChart( pairs );
				UpdateGraphOptionAndStyle();
			}
		}

		/// <summary>
		/// Registers with NotifyCtrl once a window handle exists and unregisters when the handle
		/// goes, so notifyUpdate arrives only while the form has a handle.
		/// </summary>
		protected override void OnHandleCreated( EventArgs e )
		{
			base.OnHandleCreated( e );
			NotifyCtrl.connect( this );
		}

		protected override void OnHandleDestroyed( EventArgs e )
		{
			base.OnHandleDestroyed( e );
			NotifyCtrl.disconnect( this );
		}

		/********************************  이벤트  **********************************************************************************/
		public void OnLoadForm( object sender, EventArgs e )
		{
			InitCtrls();
		}

		/// <summary>
		/// Help is forwarded to the main form only when a database is connected and a main form
		/// exists.
		/// </summary>
		private void OnHelpRequested( object sender, HelpEventArgs hlpevent )
		{
			if( DBAdapter.GetDocPoint().isConnectDB() ) {
				FormMainBase pFormMainBase = DBAdapter.GetDocPoint().CtrlManager.FormMain;
				pFormMainBase?.ExecuteOnlineHelp( sender, hlpevent );
			}
		}

		//출력 절점 세트
		private void btnOutsetNode_Click( object sender, EventArgs e )
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			if( !docPoint.isConnectDB() ) return;

			// Hides this form while the set form is open; OutsetForm_FormClosed shows it again.
			this.Hide();
			NodeOutSetForm newForm1Dlg = new NodeOutSetForm();
			newForm1Dlg.SetInitPos( MLib.MFormBaseInitPos.Follow, 0, 0, true );
			newForm1Dlg.FormClosed += new FormClosedEventHandler( OutsetForm_FormClosed );
			newForm1Dlg.Show( this );
		}

		//출력 요소 세트
		private void btnOutsetElem_Click( object sender, EventArgs e )
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			if( !docPoint.isConnectDB() ) return;

			this.Hide();
			ElemOutsetForm newForm1Dlg = new ElemOutsetForm();
			newForm1Dlg.SetInitPos( MLib.MFormBaseInitPos.Follow, 0, 0, true );
			newForm1Dlg.FormClosed += new FormClosedEventHandler( OutsetForm_FormClosed );
			newForm1Dlg.Show( this );
		}

		public void OutsetForm_FormClosed( object sender, FormClosedEventArgs e )
		{
			this.Show();
		}

		/// <summary>
		/// With chkEditShowingFunc checked, options apply to every drawn series, so only the style
		/// panel follows the selection. Otherwise both panels reload for the selected node.
		/// </summary>
		protected void mTreeView_AfterSelect( object sender, EventArgs e )
		{
			if( chkEditShowingFunc.Checked ) {
				UpdateGraphStyle();
			}
			else {
				UpdateGraphOptionAndStyle();
			}
		}

		/// <summary>
		/// Reloads both panels only when options follow the selected node.
		/// </summary>
		private void lstViewYAxis_ItemChecked( object sender, ItemCheckedEventArgs e )
		{
			if( !chkEditShowingFunc.Checked ) {
				UpdateGraphOptionAndStyle();
			}
		}

		/// <summary>
		/// The target set changes, so both panels reload, and the zoom is reset so the applied
		/// range is visible.
		/// </summary>
		private void chkCheckedFunc_CheckedChanged( object sender, EventArgs e )
		{
			UpdateGraphOptionAndStyle();
			ChtManager.ResetZoom();
		}

		/// <summary>
		/// Enables the range boxes together with the checkbox. When it is turned on and every box
		/// is zero, the boxes are filled from the chart, and that path already runs the option
		/// handler; otherwise the handler runs here. The zoom is reset last so the new range shows.
		/// </summary>
		private void chkUseMinMax_CheckedChanged( object sender, EventArgs e )
		{
			this.panelMinMax.Enabled = this.chkUseMinMax.Checked;
			bool bOnValueChangedCalled = true;
			if( this.chkUseMinMax.Checked ) {
				if( GraphMinMaxInfoToValueBox( true ) ) {
					bOnValueChangedCalled = false;
				}
			}
			if( bOnValueChangedCalled ) {
				OnGraphOptionValueChanged();
			}
			ChtManager.ResetZoom();
		}


		/// <summary>
		/// Copies the visible range regardless of mode. The zoom is reset only in fixed mode, where
		/// the copied values are now the axis range.
		/// </summary>
		private void btnCopyFromGraph_Click( object sender, EventArgs e )
		{
			GraphMinMaxInfoToValueBox();
			if( this.chkUseMinMax.Checked ) {
				ChtManager.ResetZoom();
			}
		}

		private void OnGraphOptionValueChanged( object sender, EventArgs e )
		{
			OnGraphOptionValueChanged();
		}

		private void OnGraphStyleChanged( object sender, EventArgs e )
		{
			OnGraphStyleChanged();
		}

		/// <summary>
		/// Keeps the range panel in step with the checkbox whenever the group is enabled or
		/// disabled.
		/// </summary>
		private void grpGraphOption_EnabledChanged( object sender, EventArgs e )
		{
			this.panelMinMax.Enabled = this.chkUseMinMax.Checked;
		}

		private void grpGraphStyle_EnabledChanged( object sender, EventArgs e )
		{
			// Only disabling clears the style controls; enabling leaves the values
			// UpdateGraphStyle just loaded.
			if( this.grpGraphStyle.Enabled ) return;
			ResetGraphStyles();
		}

		/// <summary>
		/// Resets the stored style data, redraws with it, then reloads both panels.
		/// </summary>
		private void btnReset_Click( object sender, EventArgs e )
		{
			ResetThgo();
			RedrawChart();
			UpdateGraphOptionAndStyle();
		}

		private void btnCapture_Click( object sender, EventArgs e )
		{
			CaptureGraph();
		}
        
        /// <summary>
        /// Validates first, then draws the checked entries. With none checked, it shows a message
        /// and still calls DrawChart, which clears the chart. Afterwards it reloads the panels,
        /// reapplies the axis range, writes the style controls back to the target, and resets the
        /// zoom.
        /// </summary>
        public void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                List<KeyValuePair<int, uint>> pairs = GetCheckedPair();
                if (pairs.Count < 1)
                {
					MessageBox.Show( TM._LS( "IDS_ERR_DATA_DONT_SELECTED" ), DBAdapter.GetProductName() );
                }
                DrawChart(pairs);
                UpdateGraphOptionAndStyle();
                SetChartAxisMinMax();
                OnGraphStyleChanged();
                ChtManager.ResetZoom();
            }
        }

        public void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
	}
}
