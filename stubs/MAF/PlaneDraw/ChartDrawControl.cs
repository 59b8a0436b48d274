// Stand-in for the maker's plane drawing chart (MIDAS.CDS.PlaneDraw.ChartDrawControl): draws
// DataSeries against a primary and a secondary X/Y axis (auto or fixed ranges, reversed axes,
// tick units, grids, titles, legend) with assist lines and texts over them, and saves itself as
// an enhanced metafile. The drawing is handed on to ZedGraph's GraphPane; the many designer
// properties are read when the control paints.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using MIDAS.CDS.BaseData;
using MIDAS.CDS.PlaneDraw.ChartData;
using ZedGraph;

namespace MIDAS.CDS.PlaneDraw
{
    public class ChartDrawControl : UserControl
    {
        private readonly AxisSettings _px = new AxisSettings();
        private readonly AxisSettings _py = new AxisSettings();
        private readonly AxisSettings _sx = new AxisSettings { ShowType = AxisShowType.Hide };
        private readonly AxisSettings _sy = new AxisSettings { ShowType = AxisShowType.Hide };
        private readonly List<DataSeries> _series = new List<DataSeries>();
        private readonly List<ChartAssistData> _assists = new List<ChartAssistData>();

        public ChartDrawControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Grid_XMajorColor = Grid_XMinorColor = Grid_YMajorColor = Grid_YMinorColor = Color.LightGray;
            Grid_XMajorWidth = Grid_XMinorWidth = Grid_YMajorWidth = Grid_YMinorWidth = 1f;
            Grid_XMajorViewType = Grid_YMajorViewType = PatternViewType.Full;
            Grid_XMinorViewType = Grid_YMinorViewType = PatternViewType.None;
            Grid_XMajorSecondaryViewType = Grid_XMinorSecondaryViewType = PatternViewType.None;
            Grid_YMajorSecondaryViewType = Grid_YMinorSecondaryViewType = PatternViewType.None;
            Option_LegendColor = Color.White;
            Option_LegendFont = new Font("Arial", 9f);
            Option_LegendFontColor = Option_LegendLineColor = Color.Black;
            Option_LegendLineWidth = 1f;
            Option_LegendLocation = TitleLocationType.Right;
            Option_LegendShow = true;
            Option_MajorTickSize = 6;
            Option_MinorTickSize = 3;
            Option_Title = string.Empty;
            Option_TitleColor = Color.Black;
            Option_TitleFont = new Font("Arial", 12f, FontStyle.Bold);
            Option_TitleLocation = TitleLocationType.Top;
            Option_TitleShow = true;
            PlotArea_AreaColor = Color.White;
            PlotArea_BorderColor = Color.Black;
            PlotArea_BorderWidth = 1f;
            View_PaperMagin = new Margins(10, 10, 10, 10);
            View_AutoScaleMargin = new Margins(0, 0, 0, 0);
            View_DoubleBuffer = true;
            View_PaperOutColor = SystemColors.ControlDark;
        }

        // AxisPrimaryX
        public bool AxisPrimaryX_AutoMajorUnit { get { return _px.AutoMajorUnit; } set { _px.AutoMajorUnit = value; Invalidate(); } }
        public bool AxisPrimaryX_AutoMax { get { return _px.AutoMax; } set { _px.AutoMax = value; Invalidate(); } }
        public bool AxisPrimaryX_AutoMin { get { return _px.AutoMin; } set { _px.AutoMin = value; Invalidate(); } }
        public bool AxisPrimaryX_AutoMinorUnit { get { return _px.AutoMinorUnit; } set { _px.AutoMinorUnit = value; Invalidate(); } }
        public AxisCrossType AxisPrimaryX_CrossType { get { return _px.CrossType; } set { _px.CrossType = value; Invalidate(); } }
        public double AxisPrimaryX_CrossesAt { get { return _px.CrossesAt; } set { _px.CrossesAt = value; Invalidate(); } }
        public int AxisPrimaryX_LabelDecinalPlaces { get { return _px.LabelDecinalPlaces; } set { _px.LabelDecinalPlaces = value; Invalidate(); } }
        public Font AxisPrimaryX_LabelFont { get { return _px.LabelFont; } set { _px.LabelFont = value; Invalidate(); } }
        public Color AxisPrimaryX_LabelFontColor { get { return _px.LabelFontColor; } set { _px.LabelFontColor = value; Invalidate(); } }
        public TickMarkLabelType AxisPrimaryX_LabelLocation { get { return _px.LabelLocation; } set { _px.LabelLocation = value; Invalidate(); } }
        public Color AxisPrimaryX_LineColor { get { return _px.LineColor; } set { _px.LineColor = value; Invalidate(); } }
        public LType AxisPrimaryX_LineStyle { get { return _px.LineStyle; } set { _px.LineStyle = value; Invalidate(); } }
        public PatternViewType AxisPrimaryX_LineViewType { get { return _px.LineViewType; } set { _px.LineViewType = value; Invalidate(); } }
        public float AxisPrimaryX_LineWidth { get { return _px.LineWidth; } set { _px.LineWidth = value; Invalidate(); } }
        public TickMarkType AxisPrimaryX_MajorTickType { get { return _px.MajorTickType; } set { _px.MajorTickType = value; Invalidate(); } }
        public double AxisPrimaryX_Maximum { get { return _px.Maximum; } set { _px.Maximum = value; Invalidate(); } }
        public double AxisPrimaryX_Minimum { get { return _px.Minimum; } set { _px.Minimum = value; Invalidate(); } }
        public TickMarkType AxisPrimaryX_MinorTickType { get { return _px.MinorTickType; } set { _px.MinorTickType = value; Invalidate(); } }
        public bool AxisPrimaryX_Reverse { get { return _px.Reverse; } set { _px.Reverse = value; Invalidate(); } }
        public double AxisPrimaryX_TickMajorUint { get { return _px.TickMajorUint; } set { _px.TickMajorUint = value; Invalidate(); } }
        public double AxisPrimaryX_TickMinorUint { get { return _px.TickMinorUint; } set { _px.TickMinorUint = value; Invalidate(); } }
        public string AxisPrimaryX_Title { get { return _px.Title; } set { _px.Title = value; Invalidate(); } }
        public Color AxisPrimaryX_TitleColor { get { return _px.TitleColor; } set { _px.TitleColor = value; Invalidate(); } }
        public Font AxisPrimaryX_TitleFont { get { return _px.TitleFont; } set { _px.TitleFont = value; Invalidate(); } }
        public TickMarkLabelType AxisPrimaryX_TitleLocation { get { return _px.TitleLocation; } set { _px.TitleLocation = value; Invalidate(); } }

        // AxisPrimaryY
        public bool AxisPrimaryY_AutoMajorUnit { get { return _py.AutoMajorUnit; } set { _py.AutoMajorUnit = value; Invalidate(); } }
        public bool AxisPrimaryY_AutoMax { get { return _py.AutoMax; } set { _py.AutoMax = value; Invalidate(); } }
        public bool AxisPrimaryY_AutoMin { get { return _py.AutoMin; } set { _py.AutoMin = value; Invalidate(); } }
        public bool AxisPrimaryY_AutoMinorUnit { get { return _py.AutoMinorUnit; } set { _py.AutoMinorUnit = value; Invalidate(); } }
        public AxisCrossType AxisPrimaryY_CrossType { get { return _py.CrossType; } set { _py.CrossType = value; Invalidate(); } }
        public double AxisPrimaryY_CrossesAt { get { return _py.CrossesAt; } set { _py.CrossesAt = value; Invalidate(); } }
        public int AxisPrimaryY_LabelDecinalPlaces { get { return _py.LabelDecinalPlaces; } set { _py.LabelDecinalPlaces = value; Invalidate(); } }
        public Font AxisPrimaryY_LabelFont { get { return _py.LabelFont; } set { _py.LabelFont = value; Invalidate(); } }
        public Color AxisPrimaryY_LabelFontColor { get { return _py.LabelFontColor; } set { _py.LabelFontColor = value; Invalidate(); } }
        public TickMarkLabelType AxisPrimaryY_LabelLocation { get { return _py.LabelLocation; } set { _py.LabelLocation = value; Invalidate(); } }
        public Color AxisPrimaryY_LineColor { get { return _py.LineColor; } set { _py.LineColor = value; Invalidate(); } }
        public LType AxisPrimaryY_LineStyle { get { return _py.LineStyle; } set { _py.LineStyle = value; Invalidate(); } }
        public PatternViewType AxisPrimaryY_LineViewType { get { return _py.LineViewType; } set { _py.LineViewType = value; Invalidate(); } }
        public float AxisPrimaryY_LineWidth { get { return _py.LineWidth; } set { _py.LineWidth = value; Invalidate(); } }
        public TickMarkType AxisPrimaryY_MajorTickType { get { return _py.MajorTickType; } set { _py.MajorTickType = value; Invalidate(); } }
        public double AxisPrimaryY_Maximum { get { return _py.Maximum; } set { _py.Maximum = value; Invalidate(); } }
        public double AxisPrimaryY_Minimum { get { return _py.Minimum; } set { _py.Minimum = value; Invalidate(); } }
        public TickMarkType AxisPrimaryY_MinorTickType { get { return _py.MinorTickType; } set { _py.MinorTickType = value; Invalidate(); } }
        public bool AxisPrimaryY_Reverse { get { return _py.Reverse; } set { _py.Reverse = value; Invalidate(); } }
        public double AxisPrimaryY_TickMajorUint { get { return _py.TickMajorUint; } set { _py.TickMajorUint = value; Invalidate(); } }
        public double AxisPrimaryY_TickMinorUint { get { return _py.TickMinorUint; } set { _py.TickMinorUint = value; Invalidate(); } }
        public string AxisPrimaryY_Title { get { return _py.Title; } set { _py.Title = value; Invalidate(); } }
        public Color AxisPrimaryY_TitleColor { get { return _py.TitleColor; } set { _py.TitleColor = value; Invalidate(); } }
        public Font AxisPrimaryY_TitleFont { get { return _py.TitleFont; } set { _py.TitleFont = value; Invalidate(); } }
        public TickMarkLabelType AxisPrimaryY_TitleLocation { get { return _py.TitleLocation; } set { _py.TitleLocation = value; Invalidate(); } }

        // AxisSecondaryX
        public bool AxisSecondaryX_AutoMajorUnit { get { return _sx.AutoMajorUnit; } set { _sx.AutoMajorUnit = value; Invalidate(); } }
        public bool AxisSecondaryX_AutoMax { get { return _sx.AutoMax; } set { _sx.AutoMax = value; Invalidate(); } }
        public bool AxisSecondaryX_AutoMin { get { return _sx.AutoMin; } set { _sx.AutoMin = value; Invalidate(); } }
        public bool AxisSecondaryX_AutoMinorUnit { get { return _sx.AutoMinorUnit; } set { _sx.AutoMinorUnit = value; Invalidate(); } }
        public AxisCrossType AxisSecondaryX_CrossType { get { return _sx.CrossType; } set { _sx.CrossType = value; Invalidate(); } }
        public double AxisSecondaryX_CrossesAt { get { return _sx.CrossesAt; } set { _sx.CrossesAt = value; Invalidate(); } }
        public int AxisSecondaryX_LabelDecinalPlaces { get { return _sx.LabelDecinalPlaces; } set { _sx.LabelDecinalPlaces = value; Invalidate(); } }
        public Font AxisSecondaryX_LabelFont { get { return _sx.LabelFont; } set { _sx.LabelFont = value; Invalidate(); } }
        public Color AxisSecondaryX_LabelFontColor { get { return _sx.LabelFontColor; } set { _sx.LabelFontColor = value; Invalidate(); } }
        public TickMarkLabelType AxisSecondaryX_LabelLocation { get { return _sx.LabelLocation; } set { _sx.LabelLocation = value; Invalidate(); } }
        public Color AxisSecondaryX_LineColor { get { return _sx.LineColor; } set { _sx.LineColor = value; Invalidate(); } }
        public LType AxisSecondaryX_LineStyle { get { return _sx.LineStyle; } set { _sx.LineStyle = value; Invalidate(); } }
        public PatternViewType AxisSecondaryX_LineViewType { get { return _sx.LineViewType; } set { _sx.LineViewType = value; Invalidate(); } }
        public float AxisSecondaryX_LineWidth { get { return _sx.LineWidth; } set { _sx.LineWidth = value; Invalidate(); } }
        public TickMarkType AxisSecondaryX_MajorTickType { get { return _sx.MajorTickType; } set { _sx.MajorTickType = value; Invalidate(); } }
        public double AxisSecondaryX_Maximum { get { return _sx.Maximum; } set { _sx.Maximum = value; Invalidate(); } }
        public double AxisSecondaryX_Minimum { get { return _sx.Minimum; } set { _sx.Minimum = value; Invalidate(); } }
        public TickMarkType AxisSecondaryX_MinorTickType { get { return _sx.MinorTickType; } set { _sx.MinorTickType = value; Invalidate(); } }
        public bool AxisSecondaryX_Reverse { get { return _sx.Reverse; } set { _sx.Reverse = value; Invalidate(); } }
        public double AxisSecondaryX_TickMajorUint { get { return _sx.TickMajorUint; } set { _sx.TickMajorUint = value; Invalidate(); } }
        public double AxisSecondaryX_TickMinorUint { get { return _sx.TickMinorUint; } set { _sx.TickMinorUint = value; Invalidate(); } }
        public string AxisSecondaryX_Title { get { return _sx.Title; } set { _sx.Title = value; Invalidate(); } }
        public Color AxisSecondaryX_TitleColor { get { return _sx.TitleColor; } set { _sx.TitleColor = value; Invalidate(); } }
        public Font AxisSecondaryX_TitleFont { get { return _sx.TitleFont; } set { _sx.TitleFont = value; Invalidate(); } }
        public TickMarkLabelType AxisSecondaryX_TitleLocation { get { return _sx.TitleLocation; } set { _sx.TitleLocation = value; Invalidate(); } }
        public bool AxisSecondaryX_IsPrivateRange { get { return _sx.IsPrivateRange; } set { _sx.IsPrivateRange = value; Invalidate(); } }
        public double AxisSecondaryX_PrivateSize { get { return _sx.PrivateSize; } set { _sx.PrivateSize = value; Invalidate(); } }
        public AxisShowType AxisSecondaryX_ShowType { get { return _sx.ShowType; } set { _sx.ShowType = value; Invalidate(); } }

        // AxisSecondaryY
        public bool AxisSecondaryY_AutoMajorUnit { get { return _sy.AutoMajorUnit; } set { _sy.AutoMajorUnit = value; Invalidate(); } }
        public bool AxisSecondaryY_AutoMax { get { return _sy.AutoMax; } set { _sy.AutoMax = value; Invalidate(); } }
        public bool AxisSecondaryY_AutoMin { get { return _sy.AutoMin; } set { _sy.AutoMin = value; Invalidate(); } }
        public bool AxisSecondaryY_AutoMinorUnit { get { return _sy.AutoMinorUnit; } set { _sy.AutoMinorUnit = value; Invalidate(); } }
        public AxisCrossType AxisSecondaryY_CrossType { get { return _sy.CrossType; } set { _sy.CrossType = value; Invalidate(); } }
        public double AxisSecondaryY_CrossesAt { get { return _sy.CrossesAt; } set { _sy.CrossesAt = value; Invalidate(); } }
        public int AxisSecondaryY_LabelDecinalPlaces { get { return _sy.LabelDecinalPlaces; } set { _sy.LabelDecinalPlaces = value; Invalidate(); } }
        public Font AxisSecondaryY_LabelFont { get { return _sy.LabelFont; } set { _sy.LabelFont = value; Invalidate(); } }
        public Color AxisSecondaryY_LabelFontColor { get { return _sy.LabelFontColor; } set { _sy.LabelFontColor = value; Invalidate(); } }
        public TickMarkLabelType AxisSecondaryY_LabelLocation { get { return _sy.LabelLocation; } set { _sy.LabelLocation = value; Invalidate(); } }
        public Color AxisSecondaryY_LineColor { get { return _sy.LineColor; } set { _sy.LineColor = value; Invalidate(); } }
        public LType AxisSecondaryY_LineStyle { get { return _sy.LineStyle; } set { _sy.LineStyle = value; Invalidate(); } }
        public PatternViewType AxisSecondaryY_LineViewType { get { return _sy.LineViewType; } set { _sy.LineViewType = value; Invalidate(); } }
        public float AxisSecondaryY_LineWidth { get { return _sy.LineWidth; } set { _sy.LineWidth = value; Invalidate(); } }
        public TickMarkType AxisSecondaryY_MajorTickType { get { return _sy.MajorTickType; } set { _sy.MajorTickType = value; Invalidate(); } }
        public double AxisSecondaryY_Maximum { get { return _sy.Maximum; } set { _sy.Maximum = value; Invalidate(); } }
        public double AxisSecondaryY_Minimum { get { return _sy.Minimum; } set { _sy.Minimum = value; Invalidate(); } }
        public TickMarkType AxisSecondaryY_MinorTickType { get { return _sy.MinorTickType; } set { _sy.MinorTickType = value; Invalidate(); } }
        public bool AxisSecondaryY_Reverse { get { return _sy.Reverse; } set { _sy.Reverse = value; Invalidate(); } }
        public double AxisSecondaryY_TickMajorUint { get { return _sy.TickMajorUint; } set { _sy.TickMajorUint = value; Invalidate(); } }
        public double AxisSecondaryY_TickMinorUint { get { return _sy.TickMinorUint; } set { _sy.TickMinorUint = value; Invalidate(); } }
        public string AxisSecondaryY_Title { get { return _sy.Title; } set { _sy.Title = value; Invalidate(); } }
        public Color AxisSecondaryY_TitleColor { get { return _sy.TitleColor; } set { _sy.TitleColor = value; Invalidate(); } }
        public Font AxisSecondaryY_TitleFont { get { return _sy.TitleFont; } set { _sy.TitleFont = value; Invalidate(); } }
        public TickMarkLabelType AxisSecondaryY_TitleLocation { get { return _sy.TitleLocation; } set { _sy.TitleLocation = value; Invalidate(); } }
        public bool AxisSecondaryY_IsPrivateRange { get { return _sy.IsPrivateRange; } set { _sy.IsPrivateRange = value; Invalidate(); } }
        public double AxisSecondaryY_PrivateSize { get { return _sy.PrivateSize; } set { _sy.PrivateSize = value; Invalidate(); } }
        public AxisShowType AxisSecondaryY_ShowType { get { return _sy.ShowType; } set { _sy.ShowType = value; Invalidate(); } }

        // Grid lines ("Secondary" ones belong to the secondary axes)
        public Color Grid_XMajorColor { get; set; }
        public PatternViewType Grid_XMajorSecondaryViewType { get; set; }
        public LType Grid_XMajorStyle { get; set; }
        public PatternViewType Grid_XMajorViewType { get; set; }
        public float Grid_XMajorWidth { get; set; }
        public Color Grid_XMinorColor { get; set; }
        public PatternViewType Grid_XMinorSecondaryViewType { get; set; }
        public LType Grid_XMinorStyle { get; set; }
        public PatternViewType Grid_XMinorViewType { get; set; }
        public float Grid_XMinorWidth { get; set; }
        public Color Grid_YMajorColor { get; set; }
        public PatternViewType Grid_YMajorSecondaryViewType { get; set; }
        public LType Grid_YMajorStyle { get; set; }
        public PatternViewType Grid_YMajorViewType { get; set; }
        public float Grid_YMajorWidth { get; set; }
        public Color Grid_YMinorColor { get; set; }
        public PatternViewType Grid_YMinorSecondaryViewType { get; set; }
        public LType Grid_YMinorStyle { get; set; }
        public PatternViewType Grid_YMinorViewType { get; set; }
        public float Grid_YMinorWidth { get; set; }

        // Legend, title and tick sizes
        public Color Option_LegendColor { get; set; }
        public Font Option_LegendFont { get; set; }
        public Color Option_LegendFontColor { get; set; }
        public Color Option_LegendLineColor { get; set; }
        public LType Option_LegendLineStyle { get; set; }
        public PatternViewType Option_LegendLineViewType { get; set; }
        public float Option_LegendLineWidth { get; set; }
        public TitleLocationType Option_LegendLocation { get; set; }
        public bool Option_LegendShow { get; set; }
        public Size Option_LegendSpace { get; set; }
        public int Option_MajorTickSize { get; set; }
        public int Option_MinorTickSize { get; set; }
        public string Option_Title { get; set; }
        public Color Option_TitleColor { get; set; }
        public Font Option_TitleFont { get; set; }
        public TitleLocationType Option_TitleLocation { get; set; }
        public bool Option_TitleShow { get; set; }
        public int Option_TitleSpace { get; set; }

        // Plot rectangle
        public Color PlotArea_AreaColor { get; set; }
        public Color PlotArea_BorderColor { get; set; }
        public LType PlotArea_BorderStyle { get; set; }
        public PatternViewType PlotArea_BorderViewType { get; set; }
        public float PlotArea_BorderWidth { get; set; }

        // Paper (the control's drawing area)
        public Margins View_AutoScaleMargin { get; set; }
        public bool View_DoubleBuffer { get; set; }
        public DrawPaperStyle View_PaperBorderStyle { get; set; }
        public Margins View_PaperMagin { get; set; }
        public Color View_PaperOutColor { get; set; }
        public bool View_PaperShadow { get; set; }

        public void Add(DataSeries series)
        {
            _series.Add(series);
            Invalidate();
        }

        public void AddAssist(ChartAssistData assist)
        {
            _assists.Add(assist);
            Invalidate();
        }

        /// <summary>Removes all data series.</summary>
        public void Clear()
        {
            _series.Clear();
            Invalidate();
        }

        public void ClearAssist()
        {
            _assists.Clear();
            Invalidate();
        }

        /// <summary>Saves the chart as an enhanced metafile. Where the graphics library cannot
        /// record metafiles (Mono's libgdiplus writes an empty file) a PNG picture is saved under
        /// the name instead.</summary>
        public void ConvertToEnhancedMetaFile(string filename)
        {
            Rectangle r = new Rectangle(0, 0, Math.Max(100, Width), Math.Max(100, Height));
            try
            {
                using (Bitmap refBmp = new Bitmap(1, 1))
                using (Graphics refG = Graphics.FromImage(refBmp))
                {
                    IntPtr hdc = refG.GetHdc();
                    try
                    {
                        using (Metafile mf = new Metafile(filename, hdc, r, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
                        using (Graphics g = Graphics.FromImage(mf))
                            Draw(g, r);
                    }
                    finally
                    {
                        refG.ReleaseHdc(hdc);
                    }
                }
            }
            catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is NotImplementedException || ex is ArgumentException)
            {
            }
            if (File.Exists(filename) && new FileInfo(filename).Length > 0) return;
            using (Bitmap bmp = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    Draw(g, r);
                bmp.Save(filename, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            if (bounds.Width < 20 || bounds.Height < 20) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            GraphPane pane = new GraphPane(bounds, Option_Title, _px.Title, _py.Title);
            pane.IsFontsScaled = false;
            pane.IsPenWidthScaled = false;
            pane.Fill = new Fill(BackColor);
            pane.Border.IsVisible = false;
            if (View_PaperMagin != null)
            {
                pane.Margin.Left = View_PaperMagin.Left;
                pane.Margin.Top = View_PaperMagin.Top;
                pane.Margin.Right = View_PaperMagin.Right;
                pane.Margin.Bottom = View_PaperMagin.Bottom;
            }
            pane.Title.IsVisible = Option_TitleShow && !string.IsNullOrEmpty(Option_Title);
            SetFont(pane.Title.FontSpec, Option_TitleFont, Option_TitleColor);
            pane.Chart.Fill = new Fill(PlotArea_AreaColor);
            pane.Chart.Border.IsVisible = PlotArea_BorderViewType == PatternViewType.Full;
            pane.Chart.Border.Color = PlotArea_BorderColor;
            pane.Chart.Border.Width = PlotArea_BorderWidth;

            ZedGraph.Legend lg = pane.Legend;
            lg.IsVisible = Option_LegendShow;
            lg.Fill = new Fill(Option_LegendColor);
            lg.Border.IsVisible = Option_LegendLineViewType == PatternViewType.Full;
            lg.Border.Color = Option_LegendLineColor;
            lg.Border.Width = Option_LegendLineWidth;
            SetFont(lg.FontSpec, Option_LegendFont, Option_LegendFontColor);
            lg.Position = Option_LegendLocation == TitleLocationType.Left ? LegendPos.Left
                : Option_LegendLocation == TitleLocationType.Top ? LegendPos.Top
                : Option_LegendLocation == TitleLocationType.Bottom ? LegendPos.Bottom : LegendPos.Right;

            ApplyAxis(pane.XAxis, _px, true);
            ApplyAxis(pane.YAxis, _py, true);
            ApplyAxis(pane.X2Axis, _sx, _sx.ShowType == AxisShowType.Show);
            ApplyAxis(pane.Y2Axis, _sy, _sy.ShowType == AxisShowType.Show);
            ApplyGrid(pane.XAxis.MajorGrid, Grid_XMajorViewType, Grid_XMajorColor, Grid_XMajorWidth, Grid_XMajorStyle);
            ApplyGrid(pane.XAxis.MinorGrid, Grid_XMinorViewType, Grid_XMinorColor, Grid_XMinorWidth, Grid_XMinorStyle);
            ApplyGrid(pane.YAxis.MajorGrid, Grid_YMajorViewType, Grid_YMajorColor, Grid_YMajorWidth, Grid_YMajorStyle);
            ApplyGrid(pane.YAxis.MinorGrid, Grid_YMinorViewType, Grid_YMinorColor, Grid_YMinorWidth, Grid_YMinorStyle);
            ApplyGrid(pane.X2Axis.MajorGrid, Grid_XMajorSecondaryViewType, Grid_XMajorColor, Grid_XMajorWidth, Grid_XMajorStyle);
            ApplyGrid(pane.X2Axis.MinorGrid, Grid_XMinorSecondaryViewType, Grid_XMinorColor, Grid_XMinorWidth, Grid_XMinorStyle);
            ApplyGrid(pane.Y2Axis.MajorGrid, Grid_YMajorSecondaryViewType, Grid_YMajorColor, Grid_YMajorWidth, Grid_YMajorStyle);
            ApplyGrid(pane.Y2Axis.MinorGrid, Grid_YMinorSecondaryViewType, Grid_YMinorColor, Grid_YMinorWidth, Grid_YMinorStyle);

            foreach (DataSeries s in _series)
            {
                PointPairList pts = new PointPairList();
                for (int i = 0; i < Math.Min(s.xValues.Count, s.yValues.Count); i++)
                    pts.Add(s.xValues[i], s.yValues[i]);
                PatternLine line = s.formatDataSeries.Line ?? new PatternLine();
                PatternMarker marker = s.formatDataSeries.Marker ?? new PatternMarker();
                LineItem curve = pane.AddCurve(s.name, pts, line.Color, marker.ViewType == PatternViewType.Full ? SymbolType.Circle : SymbolType.None);
                curve.Line.IsVisible = line.ViewType == PatternViewType.Full;
                curve.Line.Width = line.Width;
                curve.Line.Style = ToDash(line.Style);
                curve.Symbol.Size = marker.Size;
                curve.Symbol.Fill = new Fill(line.Color);
                curve.IsY2Axis = s.useYAxis == UseAxis.Secondary;
            }
            foreach (ChartAssistData a in _assists) AddAssist(pane, a);

            pane.AxisChange(g);
            if (!_sy.IsPrivateRange)
            {
                // Without a range of its own the secondary Y axis repeats the primary one.
                pane.Y2Axis.Scale.Min = pane.YAxis.Scale.Min;
                pane.Y2Axis.Scale.Max = pane.YAxis.Scale.Max;
                pane.Y2Axis.Scale.MinAuto = pane.Y2Axis.Scale.MaxAuto = false;
                pane.AxisChange(g);
            }
            pane.Draw(g);
        }

        private static void AddAssist(GraphPane pane, ChartAssistData a)
        {
            CoordType coord = a.useYAxis == UseAxis.Secondary ? CoordType.AxisXY2Scale : CoordType.AxisXYScale;
            int n = Math.Min(a.xValues.Count, a.yValues.Count);
            if (a.assistType == ChartAssistType.Line)
            {
                for (int i = 1; i < n; i++)
                {
                    LineObj obj = new LineObj(a.line.Color, a.xValues[i - 1], a.yValues[i - 1], a.xValues[i], a.yValues[i]);
                    obj.Location.CoordinateFrame = coord;
                    obj.Line.Width = a.line.Width;
                    obj.Line.Style = ToDash(a.line.Style);
                    obj.IsClippedToChartRect = true;
                    pane.GraphObjList.Add(obj);
                }
                return;
            }
            if (n == 0) return;
            AlignH h = a.locationType == TitleLocationType.Right ? AlignH.Left
                : a.locationType == TitleLocationType.Left ? AlignH.Right : AlignH.Center;
            AlignV v = a.locationType == TitleLocationType.Top ? AlignV.Bottom
                : a.locationType == TitleLocationType.Bottom ? AlignV.Top : AlignV.Center;
            TextObj text = new TextObj(a.name, a.xValues[0], a.yValues[0], coord, h, v);
            text.FontSpec.FontColor = a.font.Color;
            text.FontSpec.Size = a.font.Size;
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Fill.IsVisible = false;
            pane.GraphObjList.Add(text);
        }

        private void ApplyAxis(Axis za, AxisSettings a, bool visible)
        {
            za.IsVisible = visible;
            za.Title.Text = a.Title;
            za.Title.IsVisible = a.TitleLocation != TickMarkLabelType.None && !string.IsNullOrEmpty(a.Title);
            SetFont(za.Title.FontSpec, a.TitleFont, a.TitleColor);
            SetFont(za.Scale.FontSpec, a.LabelFont, a.LabelFontColor);
            za.Scale.IsVisible = a.LabelLocation != TickMarkLabelType.None;
            // 0 decimal places means the labels pick their own precision.
            if (a.LabelDecinalPlaces > 0) za.Scale.Format = "F" + a.LabelDecinalPlaces;
            za.Color = a.LineColor;
            za.IsAxisSegmentVisible = a.LineViewType == PatternViewType.Full;
            za.MajorTic.IsOutside = za.MinorTic.IsOutside = true;
            za.MajorTic.IsInside = za.MinorTic.IsInside = false;
            za.MajorTic.IsOpposite = za.MinorTic.IsOpposite = false;
            za.MajorTic.Color = za.MinorTic.Color = a.LineColor;
            za.MajorTic.Size = Option_MajorTickSize;
            za.MinorTic.Size = Option_MinorTickSize;
            za.Scale.MinAuto = a.AutoMin;
            za.Scale.MaxAuto = a.AutoMax;
            if (!a.AutoMin) za.Scale.Min = a.Minimum;
            if (!a.AutoMax) za.Scale.Max = a.Maximum;
            za.Scale.MajorStepAuto = a.AutoMajorUnit || a.TickMajorUint <= 0;
            za.Scale.MinorStepAuto = a.AutoMinorUnit || a.TickMinorUint <= 0;
            if (!za.Scale.MajorStepAuto) za.Scale.MajorStep = a.TickMajorUint;
            if (!za.Scale.MinorStepAuto) za.Scale.MinorStep = a.TickMinorUint;
            za.Scale.IsReverse = a.Reverse;
        }

        private static void ApplyGrid(MinorGrid grid, PatternViewType view, Color color, float width, LType style)
        {
            grid.IsVisible = view == PatternViewType.Full;
            grid.Color = color;
            grid.PenWidth = Math.Max(1f, width);
            if (style == LType.Solid) grid.DashOff = 0;
        }

        private static DashStyle ToDash(LType style)
        {
            return style == LType.Dashed ? DashStyle.Dash : DashStyle.Solid;
        }

        private static void SetFont(FontSpec spec, Font font, Color color)
        {
            spec.FontColor = color;
            if (font == null) return;
            spec.Family = font.FontFamily.Name;
            spec.Size = font.SizeInPoints;
            spec.IsBold = font.Bold;
            spec.IsItalic = font.Italic;
        }

        /// <summary>The settings of one axis behind its Axis..._ properties.</summary>
        private class AxisSettings
        {
            public bool AutoMajorUnit = true, AutoMax = true, AutoMin = true, AutoMinorUnit = true;
            public AxisCrossType CrossType = AxisCrossType.Minimum;
            public double CrossesAt;
            public int LabelDecinalPlaces;
            public Font LabelFont = new Font("Arial", 8f);
            public Color LabelFontColor = Color.Black;
            public TickMarkLabelType LabelLocation = TickMarkLabelType.NextTo;
            public Color LineColor = Color.Black;
            public LType LineStyle = LType.Solid;
            public PatternViewType LineViewType = PatternViewType.Full;
            public float LineWidth = 1f;
            public TickMarkType MajorTickType = TickMarkType.Outside, MinorTickType = TickMarkType.Outside;
            public double Maximum = 10, Minimum = -10;
            public bool Reverse;
            public double TickMajorUint = 5, TickMinorUint = 1;
            public string Title = string.Empty;
            public Color TitleColor = Color.Black;
            public Font TitleFont = new Font("Arial", 10f);
            public TickMarkLabelType TitleLocation = TickMarkLabelType.Outside;
            public bool IsPrivateRange;
            public double PrivateSize = -1;
            public AxisShowType ShowType = AxisShowType.Show;
        }
    }
}
