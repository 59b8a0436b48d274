/*
 * Shows sensitivity-analysis result curves in a chart and lets the user change each curve's axis
 * range and line style. The constructor builds the controls, puts a tree of result items into the
 * Y-axis group and attaches handlers. On Load, InitCtrls fills the analysis-case combo, rebuilds
 * the tree and draws the checked items. Apply runs Dlg2Data and then DrawChart, which reads each
 * key's points through postAdapter and stores one ChartSeries per drawn key in _mapSeries. Option
 * and style edits go back to each key's THGO record through dynaAdapter.ModifyThgo and then onto
 * the chart, except while m_bIgnoreGraphOptionChanged is set. After the window handle exists,
 * database changes arrive through notifyUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;
using MLib;
using MAF.UI.Forms.Chart;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    /// <summary>
    /// 감도해석 결과 불러오는 폼.
    /// </summary>
    public partial class StaticResultSensManager : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key of the analysis case selected in cmbFunction. UpdateListByFunctionType copies it
        /// into the tree before the tree is rebuilt.
        /// </summary>
        private UInt32 _POsifK;

        /// <summary>
        /// Titles copied by Dlg2Data once every check passes. DrawChart reads these copies, not the
        /// text boxes, so an edited title shows only after the next successful Apply.
        /// </summary>
        private string _strGraphTitle = string.Empty;
        private string _strXAxisTitle = string.Empty;
        private string _strYAxisTitle = string.Empty;

        /// <summary>
        /// Created in InitCustomCtrl and docked into grpYAxis. Its checked nodes decide which keys
        /// Apply draws, and its selected node decides which key style edits go to.
        /// </summary>
        private SensResultGraphTree _TSetTree;
		/// <summary>
		/// Holds each key that the last DrawChart call actually plotted, mapped to its series. Keys
		/// whose records or data could not be read are left out, so RedrawChart and CaptureGraph
		/// only see plotted keys.
		/// </summary>
		private Dictionary<uint,ChartSeries> _mapSeries = new Dictionary<uint,ChartSeries>();
        /// <summary>
        /// Automatic axis ranges that DrawChart computes from the data. They are used whenever
        /// chkUseMinMax is off and whenever an axis switches between linear and log scale.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);


        /// <summary>
        /// Digit counts parsed by Dlg2Data. They stay 0 until the first successful Apply, so labels
        /// drawn earlier use zero decimals.
        /// </summary>
        private int _nXAxisDecimal;
        private int _nYAxisDecimal;
        private bool _isXExp;
        private bool _isYExp;

        /// <summary>
        /// Taken from the chart control in the constructor. All series, axis, legend, zoom and
        /// export calls go through it.
        /// </summary>
        private ChartManager ChtManager;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. ApplyLanguage then replaces
        /// the designer captions, and InitCustomCtrl creates _TSetTree before any handler that
        /// reads it can fire. The database is only read later, when Load runs InitCtrls.
        /// </summary>
        public StaticResultSensManager()
        {
            this.InitializeComponent();
            ApplyLanguage();
            InitCustomCtrl();


            ChtManager = midasChart.GetManager();
            InitHandler();
        }

        /// <summary>
        /// Replaces the designer captions with TM._LS results. It also puts default graph and axis
        /// titles into the three title boxes, which Dlg2Data later requires to be non-empty.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpFunction.Text = TM._LS("해석케이스", "IDS_ANALCASE");

            grpXAxis.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_XAXIS");
            grpYAxis.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_YAXIS");
            btnReset.Text = TM._LS("IDS_RESET");
            btnApply.Text = TM._LS("IDS_DRAW");
            btnClose.Text = TM._LS("IDS_CLOSE");

            btnCapture.Text = TM._LS("이미지파일 출력하기", "IDS_DYNA_THRESULTGRAPH_EXPORT_IMAGE");
            btnPrintChartOnWord.Text = TM._LS("이미지 Word 출력하기", "IDS_DYNA_PRINT_CHART_WORD");
            btnPrintChartOnExcel.Text = TM._LS("이미지 Excel 출력하기", "IDS_DYNA_PRINT_CHART_EXCEL");


            tabDefPage.Text = TM._LS("그래픽 정의", "IDS_DYNA_THRESULTGRAPH_DEFINE");
            tabOptPage.Text = TM._LS("그래프옵션", "IDS_DYNA_THRESULTGRAPH_GRAPH_OPTION");
            txtGraphTitle.Text = TM._LS("Sensitivity Data", "IDS_SWX_RESULT_SENS_DATA");
            lblGraphTitle.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_GRAPHTITLE");
            lblXTitle.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_XTITLE");
            lblYTitle.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_YTITLE");
            txtXTitle.Text = TM._LS("Sensitivity Range", "IDS_SWX_RESULT_SENS_RANGE");
            txtYTitle.Text = TM._LS("Factor of Safety", "IDS_SWX_RESULT_FOS");
            // Both min/max captions are the looked-up word with a fixed " Min/Max" suffix, so only
            // the prefix changes between languages.
            chkGraphMinMax.Text = TM._LS("그래프", "IDS_GRAPH") + " Min/Max";
            chkYMinMax.Text = TM._LS("Y축", "IDS_DYNA_RSFUNCTION_LOG_Y") + " Min/Max";


            lblYDecimal.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_YDECIMAL");
            lblXDecimal.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_XDECIMAL");
            chkXExp.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");
            chkYExp.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");

            grpGraphOption.Text = TM._LS("최소/최대값", "IDS_SWX_PROP_VALUE_MNMX_VAL_TYPE_MINMAX");
            chkUseMinMax.Text = TM._LS("최소/최대값 고려", "IDS_DYNA_THRESULTGRAPH_USE_MINMAX");
            btnCopyFromGraph.Text = TM._LS("현재 그래프값 사용", "IDS_DYNA_THRESULTGRAPH_USE_CUR_VAL");
            lblMinVal.Text = TM._LS("IDS_MINVALUE");
            lblMaxVal.Text = TM._LS("IDS_MAXVALUE");
            lblDivCount.Text = TM._LS("IDS_DIV_COUNT");
            lblXAxis.Text = TM._LS("X 축", "IDS_DYNA_THRESULTGRAPH_XAXIS");
            lblYAxis.Text = TM._LS("Y 축", "IDS_DYNA_THRESULTGRAPH_YAXIS");

            grpGraphStyle.Text = TM._LS("스타일", "IDS_TB_STYLE");
            lblLineColor.Text = TM._LS("선색", "IDS_DYNA_THRESULTGRAPH_LINE_COLOR");
            lblLineWidth.Text = TM._LS("선 너비", "IDS_DYNA_THRESULTGRAPH_LINE_WIDTH");
            lblLineType.Text = TM._LS("선 대시종류", "IDS_DYNA_THRESULTGRAPH_LINE_TYPE");

            grpLog.Text = TM._LS("로그스케일", "IDS_DYNA_RSFUNCTION_LOG");
            chkXLog.Text = TM._LS("X축 로그", "IDS_DYNA_THFUNCTION_XLOG");
            chkYLog.Text = TM._LS("Y축 로그", "IDS_DYNA_THFUNCTION_YLOG");

            // The window title and the chart title share this prefix and differ only in the
            // trailing word.
            string strName = TM._LS("IDS_SWX_SENSITIVITY") + " ";
            this.Text = strName + TM._LS("IDS_DATA");
            midasChart.ChartTitleName = strName + TM._LS("IDS_GRAPH");

        }

        /// <summary>
        /// 폼의 컨트롤 상태 초기화
        /// </summary>
        /// <returns></returns>
        public override void InitCtrls()
        {
            // Returns with nothing filled when no database is connected. The case combo is filled
            // first so that UpdateListByFunctionType has a selected key to pass to the tree.
            DBAdapter adp = DBAdapter.GetDocPoint();
            if ( !adp.isConnectDB() )
                return;
                
            InitCmbAnalysis();
            
            //x축 라벨
            cmbXAxis.ResetItem();
            // The X axis has exactly one choice, key 0, so every curve is plotted against the
            // sensitivity range.
            cmbXAxis.AddItem(0, TM._LS("Sensitivity Range", "IDS_SWX_RESULT_SENS_RANGE"));
            cmbXAxis.SetCurrentSelByKey(0);

            UpdateListByFunctionType();

            // Automatic plot points, symbols, the toolbar, tooltips and auto highlight are turned
            // off, and zoom is turned on. The legend sits on the left and shows a 16×16 line
            // sample for each series.
            ChtManager.EnableAutoPlotPoint(false);
            ChtManager.SetShowSymbol(false);
            ChtManager.SetEnableToolbar(false);
            ChtManager.ShowLegend(true);
            ChtManager.SetLegendAlignment(MAFChartAlignment.Near);
            ChtManager.SetLegendPosition(MAFChartDock.Left);

            ChtManager.EnableTooltip(false);
            ChtManager.EnableZoom(true);
            ChtManager.EnableEffectAutoHighlight(false);
            ChtManager.SetLegendRepresentationType(MAFChartLegendRepresentationType.Line);

            Size legendMaker = new Size(16, 16);

            ChtManager.SetLegendRepresentationSize(legendMaker);

            // Both primary axes take the shared CommonParam.chartFont in place of the designer
            // fonts.
            var primaryAxisX = ChtManager.GetPrimaryXAxis();
            FontFamily fontAxis = primaryAxisX.Font.FontFamily;
            Font fontTemp = CommonParam.chartFont;
            primaryAxisX.Font = (fontTemp);

            var primaryAxisY = ChtManager.GetPrimaryYAxis();
            fontAxis = primaryAxisY.Font.FontFamily;
            fontTemp = CommonParam.chartFont;
            primaryAxisY.Font = (fontTemp);

            // The shared background brush replaces the designer's gradient, and axis text and axis
            // lines are set to black.
            this.midasChart.BackInterior = CommonParam.syncBrushChartBack;
            this.midasChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this.midasChart.PrimaryXAxis.ForeColor = Color.Black;
            midasChart.PrimaryXAxis.LineType.ForeColor = Color.Black;

            this.midasChart.PrimaryYAxis.ForeColor = Color.Black;
            midasChart.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        private void InitCmbAnalysis()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if ( !adp.isConnectDB() )
                return;

            // Clears old entries so that running this again does not list a case twice.
            if (cmbFunction.Items.Count > 0)
                cmbFunction.ResetItem();

            UInt32[] lsPOsifK;
            // A return value below 1 is treated as "no cases". The combo then stays empty and
            // _POsifK keeps its previous value.
            int nRet = adp.postAdapter.GetPOsifKeyList(out lsPOsifK);
            if ( nRet < 1 )
            {
                // 분석케이스가 없으면 아무일도 하지 않는다.
                return;
            }

            // One record object is reused for every key. Only strName is read, right after each
            // successful GetPOsif and before the next call fills the record again. Keys whose
            // record cannot be read are skipped.
            gdbAdapter.T_POSIF_CS postSInfo = new gdbAdapter.T_POSIF_CS();
            foreach (uint key in lsPOsifK)
            {
                if (adp.postAdapter.GetPOsif(key, postSInfo))
                    cmbFunction.AddItem(key, postSInfo.strName);
            }
            
            if ( cmbFunction.Items.Count == 0 )
            {
                // 분석케이스 리스트가 없으면 아무일도 하지 않는다.
                return;
            }

            // In WinForms, setting SelectedIndex raises SelectedIndexChanged when the index
            // changes. That runs both attached handlers: the title update and
            // cmbFunction_SelectedIndexChanged, which rebuilds the tree.
            cmbFunction.SelectedIndex = 0;
			_POsifK = cmbFunction.GetCurSelKey();
        }

        /// <summary>
        /// Checks the three titles and then the two digit fields, stopping at the first failure
        /// with a message and returning false, so Apply draws nothing.
        /// </summary>
        public override bool Dlg2Data()
        {
            if( txtGraphTitle.Text == string.Empty )
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_TITLE"), DBAdapter.GetProductName());
                return false;
            }

            if (txtXTitle.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_TITLE_X"), DBAdapter.GetProductName());
                return false;
            }

            if (txtYTitle.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_TITLE_Y"), DBAdapter.GetProductName());
                return false;
            }

            // TryParse writes the field even when it fails (it sets 0). A later failure on the Y
            // field therefore leaves the X field already updated while the titles keep their old
            // values. For example, "3" and "x" give _nXAxisDecimal 3 and _nYAxisDecimal 0.
            if( false == Int32.TryParse(txtXDecimal.Text, out _nXAxisDecimal) )
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_DECIMAL"), DBAdapter.GetProductName());
                return false;
            }

            if( false == Int32.TryParse(txtYDecimal.Text, out _nYAxisDecimal) )
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_DECIMAL"), DBAdapter.GetProductName());
                return false;
            }

            // Titles and exponent flags are stored only after every check has passed.
            _strGraphTitle = txtGraphTitle.Text;
            _strXAxisTitle = txtXTitle.Text;
            _strYAxisTitle = txtYTitle.Text;
            _isXExp = chkXExp.Checked;
            _isYExp = chkYExp.Checked;

            return true;
        }

        /// <summary>
        /// Returns a new list that the tree fills with its checked keys. The list is empty when
        /// nothing is checked.
        /// </summary>
        private List<UInt32> GetCheckedThrdK()
        {
            List<UInt32> rp = new List<uint>();
            _TSetTree.GetCheckedThrdK(ref rp);

            return rp;
        }

        /// <summary>
        /// Picks the keys that option edits apply to. When chkEditShowingFunc is checked, these are
        /// the keys currently drawn. Otherwise it is the tree's selected key alone. InitCustomCtrl
        /// checks and hides that box, so as set up here the first branch is used.
        /// </summary>
        private List<UInt32> GetThrdKListForGraphOption()
        {
            List<UInt32> rp = new List<uint>();

            if (chkEditShowingFunc.Checked)
            {
                DBAdapter adp = DBAdapter.GetDocPoint();
                if (!adp.isConnectDB())
                    return rp;

                // Walks the drawn keys in _mapSeries and keeps only those whose PSTSE record can
                // still be read, so a key whose record is gone drops out.
                foreach (uint nTsetK in _mapSeries.Keys)
                {
                    MTreeNode node = _TSetTree.GetNodebyKey(nTsetK);
                    UInt32 nEnumType = node.NEnumType;
                    UInt32 nKey = node.NKey;

                    gdbAdapter.T_PSTSE_CS pStseInfo = new gdbAdapter.T_PSTSE_CS();
                    if (adp.postAdapter.GetPStse(nEnumType, nKey, pStseInfo))
                        rp.Add(nTsetK);
                }

                return rp;
            }

            // A selected key of 0 means nothing is selected, and the list comes back empty.
            UInt32 nThrdK = _TSetTree.GetSelectedThrdK();
            if (nThrdK != 0)
                rp.Add(nThrdK);

            return rp;
        }

        /// <summary>
        /// Picks the one key that style edits go to. With no keys it returns 0; with one key it
        /// returns that key. With several keys it returns the tree's selected key only if that key
        /// is among them. For example, drawn {5, 9} with 9 selected gives 9, but with 12 selected
        /// gives 0.
        /// </summary>
        private UInt32 GetThrdKForGraphStyle()
        {
            List<UInt32> lsThrdK = GetThrdKListForGraphOption();
            if (lsThrdK.Count == 0)
                return 0;

            if (lsThrdK.Count == 1)
                return lsThrdK[0];

            UInt32 nSelThrdK = _TSetTree.GetSelectedThrdK();
            if ((nSelThrdK != 0) && lsThrdK.Contains(nSelThrdK))
                return nSelThrdK;

            return 0;
        }


        /// <summary>
        /// Links a GDI+ image format to the extension used for per-series file names and to its
        /// save-dialog filter text.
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

        /// <summary>
        /// The order of this array fixes the dialog's 1-based FilterIndex: entry n is filter n+1.
        /// CaptureGraph relies on this both to preselect PNG and to read the user's choice back.
        /// </summary>
        readonly static ImageFormatFilterInfo[] PairImageFormat = {
			new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Bmp, "bmp", "BITMAP (*.bmp)|*.bmp"),
			new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Tiff, "tif", "TIFF (*.tif)|*.tif"),
			new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Jpeg, "jpg", "JPEG (*.jpg)|*.jpg"),
			new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Png, "png", "PNG (*.png)|*.png"),
			new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Gif, "gif", "GIF (*.gif)|*.gif"),
		};

        /// <summary>
        /// Asks for a target file. When more than one series is drawn, it redraws the chart with
        /// each series alone and saves one image per series next to the chosen file. It then
        /// redraws all series and saves the combined chart under the chosen name, so the chart ends
        /// up showing everything again.
        /// </summary>
        private void CaptureGraph()
        {
            System.Windows.Forms.FileDialog dlgFile = new System.Windows.Forms.SaveFileDialog();
            {
                // Joins the filter segments with "|", giving "BITMAP (*.bmp)|*.bmp|TIFF
                // (*.tif)|*.tif|..." with no trailing separator.
                System.Text.StringBuilder strbFilter = new System.Text.StringBuilder();
                for( int nIndex = 0; nIndex < PairImageFormat.Length; nIndex++ )
                {
                    strbFilter.Append(PairImageFormat[nIndex].strFilter);
                    if( nIndex < ( PairImageFormat.Length - 1 ) )
                        strbFilter.Append("|");
                }

                dlgFile.Filter = strbFilter.ToString();
            }
			// Finds PNG, which is at array index 3, and preselects it as FilterIndex 4.
			for(int nIndex = 0; nIndex < PairImageFormat.Length; nIndex++)
			{
				if( PairImageFormat[ nIndex ].imageFormat == System.Drawing.Imaging.ImageFormat.Png )
				{
					dlgFile.FilterIndex = nIndex + 1;
					break;
				}
			}			

            if( dlgFile.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
            {
                // Copies the keys into an array first, because each DrawChart call below clears
                // and refills _mapSeries.
                UInt32[] aThrdK = _mapSeries.Keys.ToArray();

                // Names are collected before any redraw, while every key is still in _mapSeries.
                // Keys come from dictionary keys, so Add never sees a duplicate.
                Dictionary<UInt32,string> aThrdName = new Dictionary<uint, string>();


                DBAdapter adp = DBAdapter.GetDocPoint();
                gdbAdapter.T_THRD_CS thrdSInfo = new gdbAdapter.T_THRD_CS();


                foreach (UInt32 thrdK in aThrdK)
                {
                    MTreeNode node = _TSetTree.GetNodebyKey(thrdK);

                    string strName = GetGraphName(node);

                    
                    aThrdName.Add( thrdK, strName );
                }

                // The chosen path up to its last backslash. Per-series images are saved into this
                // folder.
                string strDir = dlgFile.FileName.Substring(0, dlgFile.FileName.LastIndexOf("\\"));

				// FilterIndex is 1-based, hence the minus one when reading the array.
				var format = PairImageFormat[dlgFile.FilterIndex - 1].imageFormat;
                string strExt = PairImageFormat[dlgFile.FilterIndex - 1].strExt;

                var rt =  midasChart.ClientRectangle;

                // One bitmap the size of the chart's client area is reused. Each DrawToBitmap call
                // paints over it before the next save.
                Bitmap bitmap = new Bitmap(rt.Width, midasChart.ClientRectangle.Height);

                // With a single series only the chosen file is written.
                if ( aThrdK.Length > 1 )
                {
                    foreach ( UInt32 thrdK in aThrdK )
                    {
                        // Drawing one key at a time makes DrawChart use single-series mode. The
                        // data is requested with mode 0, and the title can carry that curve's
                        // Min/Max line.
                        DrawChart( new UInt32[]{ thrdK });

                        midasChart.DrawToBitmap(bitmap, midasChart.ClientRectangle );
                        string strFileName = aThrdName[ thrdK ];
                        // Replaces every character that is illegal in file names with '_'. On
                        // Windows ':' is one of them, so "LC1:12:Clay-Cohesion" becomes
                        // "LC1_12_Clay-Cohesion".
                        foreach ( char chInvalid in Path.GetInvalidFileNameChars() )
                            strFileName = strFileName.Replace( chInvalid, '_' );
                        bitmap.Save( string.Format( "{0}\\{1}.{2}", strDir, strFileName, strExt ), format );
                    }
                }

                // Redraws every key, which restores _mapSeries to the full set before the combined
                // image is saved.
                DrawChart(aThrdK);

                midasChart.DrawToBitmap(bitmap, midasChart.ClientRectangle);
                bitmap.Save(dlgFile.FileName, format);
            }
        }

        /// <summary>
        /// Builds the parts the designer does not create. The option, style and log groups start
        /// disabled: DrawChart enables the option and log groups, and UpdateGraphStyle enables the
        /// style group once there is a target key.
        /// </summary>
        private void InitCustomCtrl()
        {
            _TSetTree = new SensResultGraphTree();
            _TSetTree.Dock = System.Windows.Forms.DockStyle.Fill;
            _TSetTree.AfterCheck += trvTSetTree_AfterCheck;
            _TSetTree.AfterSelect += trvTSetTree_AfterSelect;

            this.grpYAxis.Controls.Add(_TSetTree);

            // Five image-only items whose positions 0 to 4 follow the image-list order (solid,
            // dot, dash, dash-dot, dash-dot-dot). SelectedIndex is stored directly as nLineType
            // and read back by the switch in SetSeriesStyle.
            cmbLineType.Items.Add(new ComboBoxExItem(string.Empty, 0));
            cmbLineType.Items.Add(new ComboBoxExItem(string.Empty, 1));
            cmbLineType.Items.Add(new ComboBoxExItem(string.Empty, 2));
            cmbLineType.Items.Add(new ComboBoxExItem(string.Empty, 3));
            cmbLineType.Items.Add(new ComboBoxExItem(string.Empty, 4));

            chkEditShowingFunc.Checked = true;
            chkEditShowingFunc.Hide();

            this.ResumeLayout(false);

            // Disabling grpGraphStyle raises its designer-wired EnabledChanged handler, which
            // clears the style controls through ResetGraphStyles.
            grpGraphOption.Enabled = false;
            chkUseMinMax.Checked = false;

            grpGraphStyle.Enabled = false;
            grpLog.Enabled = false;

        }

        /// <summary>
        /// Attaches the handlers that the designer does not wire. FreeHandler must detach exactly
        /// the same set.
        /// </summary>
        private void InitHandler()
        {
            this.Load += OnLoadForm;

            btnReset.Click += btnReset_Click;
            btnApply.Click += btnApply_Click;
            btnClose.Click += btnClose_Click;

            // cmbFunction now has two SelectedIndexChanged handlers: the designer's title update
            // and this one, which rebuilds the tree and redraws.
            cmbFunction.SelectedIndexChanged += cmbFunction_SelectedIndexChanged;

            // Both exponent boxes go to the same handler, which reads both boxes anyway.
            chkXExp.Click += chkXExp_Click;
            chkYExp.Click += chkXExp_Click;

            chkXLog.Click += chkXLog_Click;
            chkYLog.Click += chkYLog_Click;


            btnCapture.Click += btnCapture_Click;
            btnPrintChartOnWord.Click += btnPrintChartOnWord_Click;
            btnPrintChartOnExcel.Click += btnPrintChartOnExcel_Click;
        }
        

        /// <summary>
        /// Mirror of InitHandler. It runs from both btnClose_Click and FormClosed, and removing a
        /// delegate that is already gone does nothing in C#.
        /// </summary>
        private void FreeHandler()
        {
            this.Load -= OnLoadForm;

            btnReset.Click -= btnReset_Click;
            btnApply.Click -= btnApply_Click;
            btnClose.Click -= btnClose_Click;

            cmbFunction.SelectedIndexChanged -= cmbFunction_SelectedIndexChanged;

            chkXExp.Click -= chkXExp_Click;
            chkYExp.Click -= chkXExp_Click;

            chkXLog.Click -= chkXLog_Click;
            chkYLog.Click -= chkYLog_Click;

            btnCapture.Click -= btnCapture_Click;
            btnPrintChartOnWord.Click -= btnPrintChartOnWord_Click;
            btnPrintChartOnExcel.Click -= btnPrintChartOnExcel_Click;
        }

        /// <summary>
        /// Builds a series label as "&lt;PLSIF name&gt;:&lt;material id&gt;:&lt;material
        /// name&gt;-&lt;component&gt;". For example, nCompID 3 with material 12 named "Clay" under
        /// case "LC1" gives "LC1:12:Clay-Cohesion". Component ids other than 1 and 3 to 7 give an
        /// empty component, so the label ends in "-".
        /// </summary>
        private string GetGraphName(MTreeNode node)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            adp.isConnectDB();
            gdbAdapter.T_GMAT_BASE_CS gmatInfo = new gdbAdapter.T_GMAT_BASE_CS();

            gdbAdapter.T_PSTSE_CS pstseInfo = new gdbAdapter.T_PSTSE_CS();
            gdbAdapter.T_PLSIF_CS plsifInfo = new gdbAdapter.T_PLSIF_CS();

            UInt32 nEnumType = node.NEnumType;
            UInt32 nKey = node.NKey;

            // The case record is looked up by the node's NEnumType, and the material by the PSTSE
            // record's nMatID. The return values of these reads are not checked.
            adp.postAdapter.GetPLsif(nEnumType, plsifInfo);
            adp.postAdapter.GetPStse(nEnumType, nKey, pstseInfo);
            adp.attrAdapter.GetGmatBase( (UInt32)pstseInfo.nMatID, gmatInfo );


            string strComponent = string.Empty;
            if( pstseInfo.nCompID == 1 )
                strComponent = "Weight Density";
            else if( pstseInfo.nCompID == 3 )
                strComponent = "Cohesion";
            else if( pstseInfo.nCompID == 4 )
                strComponent = "Friction";
            else if( pstseInfo.nCompID == 5 )
                strComponent = "qs";
            else if( pstseInfo.nCompID == 6 )
                strComponent = "pl";
            else if (pstseInfo.nCompID == 7)
                strComponent = "KsB";

            string strName;
            strName = plsifInfo.strName + ":" + pstseInfo.nMatID.ToString() + ":" + gmatInfo.strName
                + "-" + strComponent;

            return strName;
        }

        /// <summary>
        /// Rebuilds the chart from the given keys and returns true on success. An empty collection
        /// clears both the chart and _mapSeries and returns false.
        /// </summary>
        private bool DrawChart(ICollection<UInt32> colThrdK)
        {
            if ( colThrdK.Count == 0 )
            {
                ChtManager.ChartSeriesClear();
                _mapSeries.Clear();
                return false;
            }

            // Multi-series mode changes three things: data is requested with mode 1, the title
            // gets no Min/Max line, and the log-scale group is disabled.
            bool isMultiSeries = false;
            if ( colThrdK.Count > 1 )
                isMultiSeries = true;

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
                return false;

            double dX = 0.0;
            double dY = 0.0;

            // The running extremes start at opposite limits so that the first point replaces them.
            // If no point is read at all, these limit values flow into the automatic ranges.
            double dMaxX = double.MinValue;
            double dMinX = double.MaxValue;
            double dMaxY = double.MinValue;
            double dMinY = double.MaxValue;



            gdbAdapter.T_THGO_CS thrdDInfo = new gdbAdapter.T_THGO_CS();

            // Builds the number format for the title's Min/Max. With 4 digits it is "{0:F4}", so
            // 0.12345 shows as "0.1235"; with exponent checked it is "{0:E4}".
            StringBuilder strbFormat = new StringBuilder();
            strbFormat.Append("{0:");
            if( chkYExp.Checked )
                strbFormat.Append( string.Format( "E{0}", _nYAxisDecimal ) );
            else
                strbFormat.Append( string.Format( "F{0}", _nYAxisDecimal ) );
            strbFormat.Append("}");

            // The cursor is set back to default both in the catch block and after the try block.
            Cursor.Current = Cursors.WaitCursor;


            gdbAdapter.T_PSTSE_CS pstseInfo = new gdbAdapter.T_PSTSE_CS();

            try
            {
                List<ChartSeries> lsSeries = new List<ChartSeries>();
                // Emptied before the loop so that it ends up holding only the keys drawn by this
                // call. The chart's old series stay until ChartSeriesClear below.
                _mapSeries.Clear();
                string strMinValueY = string.Empty;
                string strMaxValueY = string.Empty;
                foreach ( UInt32 thrdK in colThrdK )
                {

                    MTreeNode node = _TSetTree.GetNodebyKey(thrdK);

                    UInt32 nEnumType = node.NEnumType;
                    UInt32 nKey = node.NKey;

                    // A key is skipped without notice unless both its PSTSE record and its THGO
                    // record (looked up by the same key) can be read.
                    if (adp.postAdapter.GetPStse(nEnumType, nKey, pstseInfo)
                        && adp.dynaAdapter.GetThgo(thrdK, thrdDInfo))
                    {
                        List<double> lsX = new List<double>();
                        List<double> lsY = new List<double>();

                        int nIsMultyMode = isMultiSeries == true ? 1 : 0;

                        // The adapter fills lsX and lsY. The loop below indexes lsY with every
                        // index of lsX, so lsY must be at least as long as lsX.
                        if ( adp.postAdapter.GetStatisticSenseData(
                            nIsMultyMode
                            , nEnumType
                            , nKey
                            , (UInt32)pstseInfo.nMatID
                            , (UInt32)pstseInfo.nCompID
                            , lsX
                            , lsY))
                        {
                            string strName = GetGraphName(node);

                            ChartSeries pSeries = new ChartSeries();
                            pSeries.Name = strName;
                            pSeries.Text = strName;

                            pSeries.Type = ChartSeriesType.Line;
                            SetSeriesStyle( pSeries, thrdDInfo );

                            pSeries.AppearanceChanged += ( PSeries_AppearanceChanged );
                            pSeries.PrepareSeriesStyle += ( PSeries_PrepareSeriesStyle );
                            pSeries.PrepareStyle += ( PSeries_PrepareStyle );

                            double dMaxXTmp, dMinXTmp, dMaxYTmp, dMinYTmp;
                            dMaxXTmp = double.MinValue;
                            dMinXTmp = double.MaxValue;
                            dMaxYTmp = double.MinValue;
                            dMinYTmp = double.MaxValue;

                            // Adds each point and tracks this series' own extremes, which are then
                            // merged into the overall ones.
                            for (int i = 0; i < lsX.Count; i++ )
                            {
                                dX = lsX[i];
                                dY = lsY[i];

                                dMaxXTmp = Math.Max( dMaxXTmp, dX );
                                dMinXTmp = Math.Min( dMinXTmp, dX );
                                dMaxYTmp = Math.Max( dMaxYTmp, dY );
                                dMinYTmp = Math.Min( dMinYTmp, dY );

                                pSeries.Points.Add(dX, dY);
                            }

                            dMaxX = Math.Max(dMaxX, dMaxXTmp);
                            dMinX = Math.Min(dMinX, dMinXTmp);
                            dMaxY = Math.Max(dMaxY, dMaxYTmp);
                            dMinY = Math.Min(dMinY, dMinYTmp);

                            strMinValueY = string.Format(strbFormat.ToString(), dMinYTmp);
                            strMaxValueY = string.Format(strbFormat.ToString(), dMaxYTmp);

                            lsSeries.Add(pSeries);

                            _mapSeries.Add( thrdK, pSeries );

                        }
                    }
                }

                ChtManager.ChartSeriesClear();

				// The title's Min/Max use the overall Y extremes across every drawn series,
				// formatted with strbFormat.
				strMinValueY = string.Format(strbFormat.ToString(), dMinY);
                strMaxValueY = string.Format(strbFormat.ToString(), dMaxY);
                string strTitle = _strGraphTitle;
                // The second title line "Min: x, Max: y" appears only when one key was requested,
                // at least one series was drawn and chkGraphMinMax is checked. An example is
                // "Sensitivity Data\nMin: 1.2000, Max: 3.4500".
                if ( lsSeries.Count > 0 )
                {
                    if ( isMultiSeries == false && chkGraphMinMax.Checked == true )
                        strTitle = string.Format("{0}\nMin: {1}, Max: {2}", _strGraphTitle, strMinValueY, strMaxValueY);
                    else
                        strTitle = _strGraphTitle;
                }

                ChtManager.SetChartTitleName( strTitle );
                ChtManager.SetChartAxisTitleName( _strXAxisTitle, _strYAxisTitle );

                // At this point the axes get the ranges left over from the previous call. The
                // ranges computed below are applied afterwards through SetChartAxisMinMax.
                ChtManager.SetPrimaryXAxisValueType( MAFChartValueType.Double, _chtMinMaxInfoX );
                ChtManager.SetPrimaryYAxisValueType( MAFChartValueType.Double, _chtMinMaxInfoY );

                if ( !ChtManager.SetSeriesData(lsSeries) )
                    return false;

                // Reached only when SetSeriesData succeeds. A failure returns earlier and leaves
                // the group enable states as they were.
                grpGraphOption.Enabled = true;
                grpLog.Enabled = (isMultiSeries ? false : true);

                _chtMinMaxInfoX.Min = dMinX;
                _chtMinMaxInfoX.Max = dMaxX;

                // The Y range is widened by 10% away from zero at both ends. A minimum of 2 and
                // maximum of 5 become 1.8 to 5.5; -4 and -1 become -4.4 to -0.9; a value of 0
                // stays 0.
                _chtMinMaxInfoY.Min = dMinY > 0 ? dMinY * 0.9 : dMinY * 1.1;
                _chtMinMaxInfoY.Max = dMaxY > 0 ? dMaxY * 1.1 : dMaxY * 0.9;

                double dTemp = Math.Max(Math.Abs(dMaxX), Math.Abs(dMinX));
                dTemp = dMaxX - dMinX;
                // The X range is the exact data span split into 5 steps, so X from 0 to 10 gets an
                // interval of 2.
                _chtMinMaxInfoX.Interval = dTemp / 5;


                // The Y step is one tenth of the largest of |max|, |min| and the span, using the
                // unpadded values. For min 2 and max 5 that is max(5, 3) / 10 = 0.5.
                dTemp = Math.Max(Math.Abs(dMaxY), Math.Abs(dMinY));
                dTemp = Math.Max(dTemp, dMaxY - dMinY);
                _chtMinMaxInfoY.Interval = dTemp / 10;

                // Applies the user's boxes when chkUseMinMax is checked, otherwise the automatic
                // ranges just computed.
                SetChartAxisMinMax(true);

                // 여기에서는 핸들러를 무시한다. 
                chkXLog_Click(null, null);
                // With a null sender both log handlers skip their own SetAxisFormat call. The
                // single call below then sets the format once, using the exponent checkboxes.
                chkYLog_Click(null, null);

                SetAxisFormat(chkXExp.Checked, chkYExp.Checked);
            }
            catch( Exception )
            {
                // Any exception while building the chart lands here. _mapSeries may then hold only
                // the keys added before the failure.
                Cursor.Current = Cursors.Default;
                return false;
            }

            Cursor.Current = Cursors.Default;
            return true;
        }

        private void PSeries_PrepareStyle(object sender, ChartPrepareStyleInfoEventArgs args)
        {
        }

        void PSeries_PrepareSeriesStyle(object sender, ChartPrepareStyleInfoEventArgs args)
        {
        }

        void PSeries_AppearanceChanged(object sender, EventArgs e)
        {
        }

        private void UpdateListByFunctionType()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if ( !adp.isConnectDB() )
                return;

            // The same selected key goes to the tree both as POsifK and, cast to int, as FuncType.
            // The tree is then rebuilt from it.
            _POsifK = cmbFunction.GetCurSelKey();

            _TSetTree.FuncType = (int)cmbFunction.GetCurSelKey();
			_TSetTree.POsifK = _POsifK;
			_TSetTree.ReMakeTSetTree();

			// Runs before the redraw below, so the option and style controls are filled from the
			// previous draw's keys. On a case change these are none, because the combo handler has
			// just cleared _mapSeries.
			UpdateGraphOptionAndStyle();

            List<UInt32> lsThrdK = GetCheckedThrdK();

            DrawChart(lsThrdK);
        }

        /// <summary>
        /// Returns null only for key 0 or when no database is connected. Otherwise it returns the
        /// record object that GetThgo was asked to fill.
        /// </summary>
        private gdbAdapter.T_THGO_CS GetThgoD(UInt32 ThgoK)
        {
            if ( ThgoK == 0 )
                return null;

            DBAdapter adp = DBAdapter.GetDocPoint();
            if(!adp.isConnectDB())
                return null;

            gdbAdapter.T_THGO_CS thrdDInfo = new gdbAdapter.T_THGO_CS();
            if (adp.dynaAdapter.GetThgo(ThgoK, thrdDInfo))
            {
                return thrdDInfo;
            }

            return thrdDInfo;
        }

        /// <summary>
        /// Does the same lookup as GetThgoD; only the name differs, for callers that hold a THRD
        /// key.
        /// </summary>
        private gdbAdapter.T_THGO_CS GetThgoDFromThrdK(UInt32 ThrdK)
        {
            // THRD, THGO는 1:1 이므로
            // THRD 키의 THGO를 억세스한다.

            if (ThrdK == 0)
                return null;

            DBAdapter adp = DBAdapter.GetDocPoint();
            if(!adp.isConnectDB())
                return null;

            gdbAdapter.T_THGO_CS thrdDInfo = new gdbAdapter.T_THGO_CS();
            if (adp.dynaAdapter.GetThgo(ThrdK, thrdDInfo))
            {
                return thrdDInfo;
            }

            return thrdDInfo;
        }

        /// <summary>
        /// Both steps work out their keys from the same GetThrdKListForGraphOption result.
        /// </summary>
        private void UpdateGraphOptionAndStyle()
        {
            UpdateGraphOption();
            UpdateGraphStyle();
        }

        /// <summary>
        /// Fills the min/max and division boxes from the record only when exactly one key applies.
        /// With several keys it only disables the log-scale group, and with none it changes
        /// nothing.
        /// </summary>
        private void UpdateGraphOption()
        {
            gdbAdapter.T_THGO_CS ThrdD = null;

            List<UInt32> lsThrdK = GetThrdKListForGraphOption();
            if (lsThrdK.Count == 1)
            {
                ThrdD = GetThgoDFromThrdK(lsThrdK[0]);
            }
            else if (lsThrdK.Count > 1)
            {
                grpLog.Enabled = false;
            }

            // Sets the flag so that ValueChanged events raised by these assignments do not write
            // back to the record. The old value is restored afterwards, not false, so a caller
            // that already suppressed writes keeps that suppression.
            bool oldIgnored = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;

            // Changing chkUseMinMax here still runs its CheckedChanged handler, which resets the
            // zoom; the flag only stops that handler from writing a record.
            if (ThrdD != null)
            {
                /* 요기서 THGO 정보(THRD 옵션 값)로 폼을 초기화시킨다.*/
                chkUseMinMax.Checked = ThrdD.bUseMinMax;
                txtMinX.Value = ThrdD.dMinX;
                txtMinY.Value = ThrdD.dMinY;
                txtMaxX.Value = ThrdD.dMaxX;
                txtMaxY.Value = ThrdD.dMaxY;
                txtDivCountX.Value = ThrdD.nDivCountX;
                txtDivCountY.Value = ThrdD.nDivCountY;
            }

            m_bIgnoreGraphOptionChanged = oldIgnored;
        }

        private void UpdateGraphStyle()
        {
            gdbAdapter.T_THGO_CS ThrdD = null;

            bool bEnabled = false;
            UInt32 nThrdK = GetThrdKForGraphStyle();
            if (nThrdK != 0)
            {
                ThrdD = GetThgoDFromThrdK(nThrdK);
                bEnabled = true;
            }

            bool oldIgnored = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;

            if (ThrdD != null)
            {
                MTreeNode node = _TSetTree.GetNodebyKey(nThrdK);

                lblSelectedItemName.Text = GetGraphName(node);

                /* 요기서 THGO 정보(THRD 옵션 값)로 폼을 초기화시킨다.*/
                clrLine.SetColor(DBAdapter.ConvertColor(ThrdD.nLineColor));
                pointLineWidth.Point = ThrdD.fLineWidth;
                // The stored dash index is used directly as the combo position, so it must lie
                // between -1 and 4.
                cmbLineType.SelectedIndex = ThrdD.nLineType;
            }

            // Setting this to false raises EnabledChanged, which blanks the style controls through
            // ResetGraphStyles.
            grpGraphStyle.Enabled = bEnabled;

            m_bIgnoreGraphOptionChanged = oldIgnored;
        }

        /// <summary>
        /// Runs when the color, width or dash changes. It does nothing while the form fills its own
        /// controls or while the style group is disabled.
        /// </summary>
        private void OnGraphStyleChanged()
        {
            if (m_bIgnoreGraphOptionChanged)
                return;

            if (!grpGraphStyle.Enabled)
                return;

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
                return;

            List<UInt32> lsThrdK = GetThrdKListForGraphOption();
            UInt32 nThrdK = GetThrdKForGraphStyle();

            // With several keys, only the style target found by GetThrdKForGraphStyle is changed,
            // and nothing happens when that is 0. With one key the target is that key.
            if (lsThrdK.Count > 1)
            {
                // 선택된 항목만 업데이트
                if (nThrdK != 0)
                    SetSeriesStyle(nThrdK);
            }
            else if (lsThrdK.Count == 1)
            {
                SetSeriesStyle(nThrdK);
            }
        }

        /// <summary>
        /// Overwrites the three style fields of the key's THGO record with the control values and
        /// saves the record. The chart series is restyled only if the save succeeds.
        /// </summary>
        private void SetSeriesStyle(UInt32 ThrdK)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() == false)
                return;

            gdbAdapter.T_THGO_CS thrdDInfo = GetThgoD(ThrdK);

            thrdDInfo.nLineColor = DBAdapter.ConvertColor(clrLine.GetColor());
            thrdDInfo.fLineWidth = pointLineWidth.Point;
            thrdDInfo.nLineType = cmbLineType.SelectedIndex;

            if (adp.dynaAdapter.ModifyThgo(ThrdK, thrdDInfo))
            {
                // The key must be in _mapSeries; the indexer throws for any other key. Target keys
                // normally come from the drawn keys.
                ChartSeries series = _mapSeries[ThrdK];
                SetSeriesStyle(series, thrdDInfo);
            }
        }

        /// <summary>
        /// True while the form writes into the option or style controls itself. The change handlers
        /// check it and return, so those programmatic changes do not write records.
        /// </summary>
        private bool m_bIgnoreGraphOptionChanged = false;
        /// <summary>
        /// With several keys this only reapplies the axis range to the chart and writes no record.
        /// With one key it writes the use flag, mins, maxes and division counts to that key's
        /// record, and reapplies the range only if the save succeeds.
        /// </summary>
        private void OnGraphOptionValueChanged()
        {
            if (m_bIgnoreGraphOptionChanged)
                return;

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
                return;

            List<UInt32> lsThrdK = GetThrdKListForGraphOption();
            UInt32 nThrdK = GetThrdKForGraphStyle();

            if (lsThrdK.Count > 1)
            {
                SetChartAxisMinMax();
            }
            else if (lsThrdK.Count == 1)
            {
                gdbAdapter.T_THGO_CS thrdDInfo = GetThgoD(nThrdK);

                thrdDInfo.bUseMinMax = chkUseMinMax.Checked;
                thrdDInfo.dMinX = txtMinX.Value;
                thrdDInfo.dMinY = txtMinY.Value;
                thrdDInfo.dMaxX = txtMaxX.Value;
                thrdDInfo.dMaxY = txtMaxY.Value;
                thrdDInfo.nDivCountX = txtDivCountX.Value;
                thrdDInfo.nDivCountY = txtDivCountY.Value;

                if (adp.dynaAdapter.ModifyThgo(nThrdK, thrdDInfo))
                {
                    SetChartAxisMinMax();
                }
            }
        }

        private void SetSeriesStyle( ChartSeries series, gdbAdapter.T_THGO_CS ThgoD )
        {
            series.Style.Interior = new Syncfusion.Drawing.BrushInfo(DBAdapter.ConvertColor(ThgoD.nLineColor));
            series.Style.Border.Width = ThgoD.fLineWidth;

            DashStyle dashStyle = DashStyle.Dash;

            // Positions 0 to 4 follow the combo's image order. Any other value, such as -1 when
            // nothing is selected, keeps the Dash default.
            switch (ThgoD.nLineType)
            {
                case 0:
                    dashStyle = DashStyle.Solid;
                    break;
                case 1:
                    dashStyle = DashStyle.Dot;
                    break;
                case 2:
                    dashStyle = DashStyle.Dash;
                    break;
                case 3:
                    dashStyle = DashStyle.DashDot;
                    break;
                case 4:
                    dashStyle = DashStyle.DashDotDot;
                    break;
            }

            series.Style.Border.DashStyle = dashStyle;
        }

        private void SetChartAxisMinMax()
        {
            SetChartAxisMinMax(false);
        }

        private void SetChartAxisMinMax(bool bUseMultiMinMax)
        {
            // User mode: each axis step is the span divided by its division count. Min 0, max 10
            // and 4 divisions give 2.5. The designer limits both division boxes to 1 to 100.
            if (chkUseMinMax.Checked)
            {
                double dMinX = txtMinX.Value;
                double dMinY = txtMinY.Value;

                double dMaxX = txtMaxX.Value;
                double dMaxY = txtMaxY.Value;

                int nDivCountX = txtDivCountX.Value;
                int nDivCountY = txtDivCountY.Value;

                double dIntervalX = ( dMaxX - dMinX ) / nDivCountX;
                double dIntervalY = ( dMaxY - dMinY ) / nDivCountY;

                ChtManager.SetChartAxisMinMaxInfo(new MinMaxInfo(dMinX, dMaxX, dIntervalX)
                    , new MinMaxInfo(dMinY, dMaxY, dIntervalY)
                    );
            }
            else
            {
                // Automatic mode uses the ranges computed by the last successful DrawChart.
                ChtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);
            }
        }

        private void SetChartAxisMinMax(ICollection<gdbAdapter.T_THGO_CS> aThgoD)
        {

        }

        private void GraphMinMaxInfoToValueBox()
        {
            GraphMinMaxInfoToValueBox(false);
        }

        /// <summary>
        /// Copies the current zoomed range of both primary axes into the boxes, then writes them
        /// back through OnGraphOptionValueChanged. It returns false when nothing is copied, so the
        /// caller can fall back to its own update.
        /// </summary>
        private bool GraphMinMaxInfoToValueBox(bool bOnlyFirstTimeForCurThrd)
        {
            List<UInt32> lsThrdK = GetThrdKListForGraphOption();
            if (lsThrdK.Count == 0)
                return false;

            // In first-time mode it copies only when all four boxes are 0, and, for a single key,
            // only when that key is drawn. A user's own values therefore survive turning the
            // option off and on again.
            if (bOnlyFirstTimeForCurThrd)
            {
                if (( txtMinX.Value != 0 ) || ( txtMaxX.Value != 0 )
                    || ( txtMinY.Value != 0 ) || ( txtMaxY.Value != 0 ) )
                        return false;

                if ((lsThrdK.Count == 1)
                    && ( !_mapSeries.ContainsKey( lsThrdK[ 0 ] ))
                    )
                        return false;
            }

            bool oldIgnored = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;

            ChartAxis primaryAxis = ChtManager.GetPrimaryXAxis();
            ChartAxis secondaryAxis = ChtManager.GetPrimaryYAxis();

            txtMinX.Value = primaryAxis.ZoomedRange.Min;
            txtMaxX.Value = primaryAxis.ZoomedRange.Max;
            // The interval count is cast to int, dropping any fraction, so 4.7 becomes 4.
            txtDivCountX.Value = (int)( primaryAxis.ZoomedRange.NumberOfIntervals );

            txtMinY.Value = secondaryAxis.ZoomedRange.Min;
            txtMaxY.Value = secondaryAxis.ZoomedRange.Max;
            txtDivCountY.Value = (int)( secondaryAxis.ZoomedRange.NumberOfIntervals );

            // The flag is restored before the write-back call so that the call is not suppressed,
            // unless an outer caller had suppressed writes.
            m_bIgnoreGraphOptionChanged = oldIgnored;

            OnGraphOptionValueChanged();

            return true;
        }

        private void ResetGraphOptions()
        {
            bool oldIgnored = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;

            chkUseMinMax.Checked = false;
            txtMinX.Value = 0f;
            txtMinY.Value = 0f;
            txtMaxX.Value = 0f;
            txtMaxY.Value = 0f;
            txtDivCountX.Value = 0;
            txtDivCountY.Value = 0;

            m_bIgnoreGraphOptionChanged = oldIgnored;
        }

        /// <summary>
        /// Runs when the style group is disabled. It shows a blank name, the control color, width 1
        /// and no dash type, without writing any record.
        /// </summary>
        private void ResetGraphStyles()
        {
            bool oldIgnored = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;

            lblSelectedItemName.Text = string.Empty;
            clrLine.SetColor(SystemColors.Control);
            pointLineWidth.Point = 1;
            cmbLineType.SelectedIndex = -1;

            m_bIgnoreGraphOptionChanged = oldIgnored;
        }

        /// <summary>
        /// Hands every THGO key known to the tree to the adapter's reset. btnReset_Click then
        /// redraws so the series pick up the reset records.
        /// </summary>
        private void ResetThgo()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
                return;

            UInt32[] aOldThrdK = _TSetTree.GetAllThgoK();
            adp.dynaAdapter.ResetThgo(aOldThrdK);
        }

        private void RedrawChart()
        {
            // Copies the keys first because DrawChart clears the map. If nothing is drawn, the
            // empty array makes DrawChart clear the chart.
            UInt32[] thrdKs = _mapSeries.Keys.ToArray();
			DrawChart(thrdKs);
        }

        private void SetAxisFormat( bool bXExp, bool bYExp )
        {
            ChtManager.SetXAxisPlotPoint( _nXAxisDecimal );
            ChtManager.SetYAxisPlotPoint( _nYAxisDecimal );

            ChtManager.SetXAxisDisplayExponents( bXExp );
            ChtManager.SetYAxisDisplayExponents( bYExp );

            // The format strings come from the checkboxes, not from the parameters. Exponent gives
            // "E" plus the digit count, otherwise "G"; 4 digits gives "E4" or "G4".
            string strFormat;
            if ( chkXExp.Checked )
                strFormat = "E";
            else
                strFormat = "G";

            strFormat = strFormat + _nXAxisDecimal;
            midasChart.PrimaryXAxis.Format = strFormat;

            if ( chkYExp.Checked )
                strFormat = "E";
            else
                strFormat = "G";

            strFormat = strFormat + _nYAxisDecimal;
            midasChart.PrimaryYAxis.Format = strFormat;

            // Redraws once, after both axes are set.
            ChtManager.Redraw( true );
        }


        #region Event Handler

        #region 폼이벤트 핸들러
        /// <summary>
        /// Load 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLoadForm(object sender, EventArgs e)
        {
            // The database is first read here rather than in the constructor.
            this.InitCtrls();
        }

        #endregion

        #region 폼 컨트롤의 이벤트 핸들러

        #region ComboBoxItem Events
        /// <summary>
        /// ComboxBox선택이 바뀔때 발생.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clears the drawn keys so that the option and style refresh inside
            // UpdateListByFunctionType finds none left over from the previous case.
            _mapSeries.Clear();
            UpdateListByFunctionType();
        }

        private void OnSelectedIndexChangedFuncType(object sender, System.EventArgs e)
        {
            // Wired in the designer. It replaces whatever graph title the user typed with the case
            // name, a space and the IDS_GRAPH text.
            string strName = cmbFunction.GetCurSelStr();

            txtGraphTitle.Text = string.Format("{0} {1}", strName, TM._LS("IDS_GRAPH"));
        }

        #endregion

        #region CheckBox Events

        /// <summary>
        /// In edit-showing mode, checking a node changes nothing until Apply redraws. Otherwise the
        /// option and style controls follow the new check state.
        /// </summary>
        private void trvTSetTree_AfterCheck(object sender, TreeNodeAdvEventArgs e)
        {
            if ( !chkEditShowingFunc.Checked )
                UpdateGraphOptionAndStyle();
        }

        /// <summary>
        /// In edit-showing mode a selection only moves the style target; otherwise both option and
        /// style controls reload.
        /// </summary>
        private void trvTSetTree_AfterSelect(object sender, EventArgs e)
        {
            if ( chkEditShowingFunc.Checked )
                UpdateGraphStyle();
            else
                UpdateGraphOptionAndStyle();
        }

        private void chkCheckedFunc_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGraphOptionAndStyle();
            ChtManager.ResetZoom();
        }

        /// <summary>
        /// Both exponent boxes reach this handler, and it reads both boxes.
        /// </summary>
        private void chkXExp_Click(object sender, EventArgs e)
        {
            SetAxisFormat( chkXExp.Checked, chkYExp.Checked );
        }

        private void chkYExp_Click(object sender, EventArgs e)
        {
            SetAxisFormat( chkXExp.Checked, chkYExp.Checked );
        }

        /// <summary>
        /// Keeps the min/max panel in step with the checkbox whenever the group is enabled or
        /// disabled.
        /// </summary>
        private void grpGraphOption_EnabledChanged(object sender, EventArgs e)
        {
            panelMinMax.Enabled = chkUseMinMax.Checked;
        }

        /// <summary>
        /// The first time it is turned on, the boxes are filled from the current view, and that
        /// fill already writes the record. In every other case the current state is written
        /// directly: turning it off stores bUseMinMax false and brings back the automatic ranges.
        /// </summary>
        private void chkUseMinMax_CheckedChanged(object sender, EventArgs e)
        {
            panelMinMax.Enabled = chkUseMinMax.Checked;

            bool isNeedAutoUpdate = true;
            if (chkUseMinMax.Checked)
            {
                if (GraphMinMaxInfoToValueBox(true))
                    isNeedAutoUpdate = false;
            }

            if (isNeedAutoUpdate)
                OnGraphOptionValueChanged();

            ChtManager.ResetZoom();
        }

        /// <summary>
        /// Copies the view without the first-time limit. The zoom is reset only in user-range mode,
        /// so that the copied range becomes the visible one.
        /// </summary>
        private void btnCopyFromGraph_Click(object sender, EventArgs e)
        {
            GraphMinMaxInfoToValueBox();

            if (chkUseMinMax.Checked)
            {
                ChtManager.ResetZoom();
            }
        }

        private void OnGraphOptionValueChanged(object sender, EventArgs e)
        {
            OnGraphOptionValueChanged();
        }

        /// <summary>
        /// Only disabling clears the controls; when enabled, the values loaded by UpdateGraphStyle
        /// stay.
        /// </summary>
        private void grpGraphStyle_EnabledChanged(object sender, EventArgs e)
        {
            // 선택 된게 없으면 비워버리기.. 초기값으로
            if ( grpGraphStyle.Enabled )
                return;

            ResetGraphStyles();
        }

        private void OnGraphStyleChanged(object sender, EventArgs e)
        {
            OnGraphStyleChanged();
        }

        /// <summary>
        /// Switches the X axis between log and linear, passing the automatic range, but only when
        /// the type actually changes.
        /// </summary>
        private void chkXLog_Click(object sender, EventArgs e)
        {
            ChartAxis axis = ChtManager.GetPrimaryXAxis();

            if ( chkXLog.Checked == true )
            {
                ChartValueType valueType = new ChartValueType();
                // Converts the wrapper enum to Syncfusion's ChartValueType by name, ignoring case,
                // so the two member names must match.
                valueType = (ChartValueType)Enum.Parse(typeof(MAFChartValueType), (MAFChartValueType.Logarithmic).ToString(), true);
                if (axis.ValueType != valueType)
                {
                    ChtManager.SetPrimaryXAxisValueType( MAFChartValueType.Logarithmic, _chtMinMaxInfoX );
                }
            }
            else
            {
                ChartValueType valueType = new ChartValueType();
                valueType = (ChartValueType)Enum.Parse(typeof(MAFChartValueType), (MAFChartValueType.Double).ToString(), true);
                if (axis.ValueType != valueType)
                {
					ChtManager.SetPrimaryXAxisValueType( MAFChartValueType.Double, _chtMinMaxInfoX );
                }
            }
            // A null sender, as in the call from DrawChart, skips the format step. Real clicks
            // reapply it using the chart's current exponent settings.
            if( sender != null )
                SetAxisFormat( ChtManager.GetXAxisDisplayExponents(), ChtManager.GetYAxisDisplayExponents() );
        }

        /// <summary>
        /// Same as chkXLog_Click, for the Y axis and its automatic range.
        /// </summary>
        private void chkYLog_Click(object sender, EventArgs e)
        {
             ChartAxis axis = ChtManager.GetPrimaryYAxis();

            if ( chkYLog.Checked == true )
            {
                 ChartValueType valueType = new ChartValueType();
                 valueType = (ChartValueType)Enum.Parse(typeof(MAFChartValueType), (MAFChartValueType.Logarithmic).ToString(), true);
                 if (axis.ValueType != valueType)
                 {
                     ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoY);
                 }
            }
            else
            {
                ChartValueType valueType = new ChartValueType();
                valueType = (ChartValueType)Enum.Parse(typeof(MAFChartValueType), (MAFChartValueType.Double).ToString(), true);

                if ( axis.ValueType != valueType )
                {
                    ChtManager.SetPrimaryYAxisValueType( MAFChartValueType.Double, _chtMinMaxInfoY );
                }

            }
            if( sender != null )
                SetAxisFormat( ChtManager.GetXAxisDisplayExponents(), ChtManager.GetYAxisDisplayExponents() );
        }
        #endregion

        #region Button Events

        /// <summary>
        /// Resets the stored records, redraws the keys currently drawn so they pick up the reset
        /// styles, then reloads the controls.
        /// </summary>
        private void btnReset_Click(Object sender, System.EventArgs e)
        {
            ResetThgo();
            RedrawChart();
            UpdateGraphOptionAndStyle();
        }

        public void btnApply_Click(Object sender, System.EventArgs e)
        {
            if (!Dlg2Data())
                return;

            List<UInt32> lsThrdK = GetCheckedThrdK();
            // Only warns. DrawChart still runs, and with an empty list it clears the chart.
            if ( lsThrdK.Count < 1 )
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_NOITEM"), DBAdapter.GetProductName());
            }

            DrawChart(lsThrdK);

            UpdateGraphOptionAndStyle();
            // Pushes the style controls, just reloaded, to the current style target.
            OnGraphStyleChanged();

            ChtManager.ResetZoom();
        }

        /// <summary>
        /// FormClosed runs afterwards and clears and detaches again, then disposes the form.
        /// </summary>
        public void btnClose_Click(Object sender, EventArgs e)
        {
            _mapSeries.Clear();

            FreeHandler();

            this.Close();
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            CaptureGraph();
        }

        private void btnPrintChartOnWord_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Filter = "Word File (*.doc)|*.doc";
            fileDlg.DefaultExt = "doc";

            if ( fileDlg.ShowDialog() == DialogResult.OK )
            {
                // The file is opened with the shell after the export, whatever the export
                // returned.
                ChtManager.ExportDocEx( fileDlg.FileName, true );
                // No shell32 under Mono: the file stays written, unopened.
                try { ShellExecute( 0, "open", fileDlg.FileName, "", "", 1 ); } catch ( DllNotFoundException ) { }
            }
        }
        private void btnPrintChartOnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Filter = "Excel File (*.xls)|*.xls";
            fileDlg.DefaultExt = "xls";

            if ( fileDlg.ShowDialog() == DialogResult.OK )
            {
                // Excel opens the file only when the export reports success.
                if ( ChtManager.ExportExcelEx( fileDlg.FileName, MAFExcelChartType.Line, true, true ) )
                    try { ShellExecute( 0, "open", fileDlg.FileName, "", "", 1 ); } catch ( DllNotFoundException ) { }
            }
        }
        /// <summary>
        /// Win32 call used to open an exported file. Window handle 0 means no owner, and show code
        /// 1 is the normal-window state.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowcmd);

        #endregion

        /// <summary>
        /// Passes the help request to the main form only when a database is connected and the main
        /// form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB())
            {
                if (dbAdapter.CtrlManager.FormMain != null)
                {
                    dbAdapter.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #endregion

        #endregion

        #region Interface

        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // After a buffer update, the drawn keys and controls are refreshed only if the tree
            // reports that its contents changed. Any other hint apart from _UNIT is ignored.
            if (lHint == gdbAdapter.D_UPDATE._BUFFER_AFTER)
            {
                if (_TSetTree.UpdateBuffer())
                {
                    List<UInt32> lsThrdK = GetCheckedThrdK();
                    DrawChart(lsThrdK);
                    UpdateGraphOptionAndStyle();
                }
            }
            else if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                // A unit change redraws the same keys so the series are built again from freshly
                // read data.
                RedrawChart();
            }
        }
        #endregion

        #region Event Connector

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registers for database notifications once the handle exists. The registration is
            // dropped in OnHandleDestroyed, so notifyUpdate only runs while the window is alive.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);

        }

        #endregion

        #region Event Handler

        private void StaticResultSensManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            _mapSeries.Clear();

            FreeHandler();

            // Disposes the form right after the handlers are detached.
            this.Dispose();
        }

        #endregion

      
    }
}
