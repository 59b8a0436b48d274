/*
 * Draws a consolidation chart for one analysis result: load against time on the primary Y axis,
 * and compaction percent on a secondary Y axis that is reversed, with dashed markers and value
 * labels at the stage points. The check-location combo, the stage combo and the layer list are
 * rebuilt from the database through DBAdapter. Their current keys drive UpdateCompactionData,
 * which fills the two result lists that ChartRedraw reads. User picks are written to
 * postViewAdapter or broadcast to the eSELSTAGE room. Changes made elsewhere arrive through
 * notify, Echo or notifyUpdate and rebuild the affected parts. The flags _IsListChanging and
 * _bChangedByNotify make the selector handlers return early while the code itself changes the
 * lists, so a rebuild does not write selections back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MIDAS.CDS.BaseData;
using MIDAS.CDS.PlaneDraw;
using ChartData = MIDAS.CDS.PlaneDraw.ChartData;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    /// <summary>
    /// Panel that shows the consolidation curve for the current 1DCS result, check point, stage and
    /// cross surface. It follows selections through PostSelectControl, through room echoes on
    /// eSELSTAGE and eSTALGPOSIF, and through DB unit updates.
    /// </summary>
    public class ConsolidationDegreeDlg : UserControl, DBUpdateConnector, ObserverPostSelect, ObserverLanguage, RoomMember
    {
        #region Designer
        /// <summary>
        /// Owns the two MComboBoxStrNData boxes, which are built with this container, so Dispose
        /// releases them along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCtrl;
        private System.Windows.Forms.Label lblCheckLocation;
        private MLib.MComboBoxStrNData cmbCheckLocation;
        private System.Windows.Forms.Panel panelChart;
        private MIDAS.CDS.PlaneDraw.ChartDrawControl chartDrawCtrl;
        /// <summary>
        /// Each row's second sub-item holds the cross-surface key as text, with "0" for the earth
        /// surface. Only one column is defined, so the key is never visible, but the handlers parse
        /// it back.
        /// </summary>
        private System.Windows.Forms.ListView lstLayer;
        private System.Windows.Forms.ColumnHeader clmLayer;
        private System.Windows.Forms.Label lblStage;
        private MLib.MComboBoxStrNData cmbStage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed-width control panel on the left and a chart that fills the right-hand
        /// panel. The chart's secondary Y axis is shown, reversed and set to cross at the maximum,
        /// and the legend is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.lblStage = new System.Windows.Forms.Label();
            this.cmbStage = new MLib.MComboBoxStrNData(this.components);
            this.lstLayer = new System.Windows.Forms.ListView();
            this.clmLayer = new System.Windows.Forms.ColumnHeader();
            this.lblCheckLocation = new System.Windows.Forms.Label();
            this.cmbCheckLocation = new MLib.MComboBoxStrNData(this.components);
            this.panelChart = new System.Windows.Forms.Panel();
            this.chartDrawCtrl = new MIDAS.CDS.PlaneDraw.ChartDrawControl();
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
            // lblStage
            // 
            this.lblStage.AutoSize = true;
            this.lblStage.Location = new System.Drawing.Point(3, 51);
            this.lblStage.Name = "lblStage";
            this.lblStage.Size = new System.Drawing.Size(69, 12);
            this.lblStage.TabIndex = 8;
            this.lblStage.Text = "단계별 결과";
            // 
            // cmbStage
            // 
            this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage.FormattingEnabled = true;
            this.cmbStage.IsMeasuring = true;
            this.cmbStage.Location = new System.Drawing.Point(5, 69);
            this.cmbStage.Name = "cmbStage";
            this.cmbStage.Size = new System.Drawing.Size(139, 20);
            this.cmbStage.TabIndex = 7;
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
            this.lstLayer.TabIndex = 2;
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
            this.panelChart.TabIndex = 2;
            // 
            // chartDrawCtrl
            // 
            this.chartDrawCtrl.AxisPrimaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMin = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_CrossesAt = 0D;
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
            this.chartDrawCtrl.AxisPrimaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryX_Minimum = -10D;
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
            this.chartDrawCtrl.AxisPrimaryY_CrossesAt = 0D;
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
            this.chartDrawCtrl.AxisPrimaryY_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryY_Minimum = -10D;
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
            this.chartDrawCtrl.AxisSecondaryX_CrossesAt = 0D;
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
            this.chartDrawCtrl.AxisSecondaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_PrivateSize = -1D;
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
            this.chartDrawCtrl.AxisSecondaryY_CrossesAt = 0D;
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
            this.chartDrawCtrl.AxisSecondaryY_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryY_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_PrivateSize = -1D;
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
            // ConsolidationDegreeDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.panelCtrl);
            this.Name = "ConsolidationDegreeDlg";
            this.Size = new System.Drawing.Size(914, 279);
            this.Tag = "압밀도 곡선";
            this.panelCtrl.ResumeLayout(false);
            this.panelCtrl.PerformLayout();
            this.panelChart.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        public ConsolidationDegreeDlg()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the localized texts replace the designer's
            // literal label texts.
            ApplyLanguage();
            InitHandler();

            // Joining eSELSTAGE lets stage picks flow both ways with other room members. CheckIn
            // ignores a null room.
            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            CheckIn(ref room);

            // Joining eSTALGPOSIF delivers eChangedPOSIF echoes. Its current message seeds
            // CurPOsifK so the first InitStageCombo call has a key.
            room = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            CheckIn(ref room);
            if (room != null)
            {
                object o = RoomManager.INSTANCE.GetMessage(RoomType.eSTALGPOSIF);
                uint nPOsifk = 0;
                // A missing or non-numeric message leaves the key at 0.
                uint.TryParse(o?.ToString(), out nPOsifk);
                CurPOsifK = nPOsifk;
            }
        }
        #endregion

        #region Member Var
        /// <summary>
        /// Key passed to GetPOsif when the stage combo is built. It is changed only through
        /// CurPOsifK.
        /// </summary>
        uint _nPOsifK;
        uint _nBeforePOsifK;
        /// <summary>
        /// True while a result change announced by echo has not yet been handled. While it is set,
        /// the three selection-change handlers return early, and ResetDlg clears it.
        /// </summary>
        bool _IsChangedPOsifK;
        bool _IsSamePOsifK;
        /// <summary>
        /// Set while a list or combo is being refilled or reselected in code, so the selection
        /// handlers ignore the events this causes.
        /// </summary>
        bool _IsListChanging;
        /// <summary>
        /// Set while a notify or echo path changes the selection, so the handlers do not send that
        /// selection back to postViewAdapter or the room.
        /// </summary>
        bool _bChangedByNotify;
        Color _colorLayer = Color.Red;
        string _layerName = "";
        /// <summary>
        /// Compaction values indexed by day; the index is used directly as the X value of the
        /// compaction curve.
        /// </summary>
        List<double> _lstCompac = new List<double>();
        /// <summary>
        /// Per-stage rows of time, load (dDeltaP) and compaction (dCompac) that give the load curve
        /// and the stage markers.
        /// </summary>
        List<T_CN1D_STAG_LCOMPAC_CS> _lstResult = new List<T_CN1D_STAG_LCOMPAC_CS>();

        /// <summary>
        /// Always moves the old value into BeforePOsifK, but replaces the key only when it differs.
        /// Example: with 5 stored, setting 7 gives changed=true, Before=5 and key 7; setting 7
        /// again gives changed=false and Before=7.
        /// </summary>
        private uint CurPOsifK
        {
            get { return _nPOsifK; }
            set
            {
                _IsChangedPOsifK = _nPOsifK != value;
                BeforePOsifK = _nPOsifK;
                if (_IsChangedPOsifK) _nPOsifK = value;
            }
        }

        /// <summary>
        /// Records whether the incoming value equals the previous Before value. Example: Before is
        /// 5 and 5 is assigned again, so _IsSamePOsifK becomes true.
        /// </summary>
        public uint BeforePOsifK
        {
            get { return _nBeforePOsifK; }
            set
            {
                _IsSamePOsifK = _nBeforePOsifK == value;
                _nBeforePOsifK = value;
            }
        }
        #endregion

        #region Initial Handler
        /// <summary>
        /// The Load event performs the first build and attaches the observer. The Disposed event
        /// detaches it and leaves eSTALGPOSIF.
        /// </summary>
        private void InitHandler()
        {
            this.Load += this.OnLoadForm;
            this.Disposed += this.OnDisposed;
            this.cmbCheckLocation.SelectedIndexChanged += cmbCheckLocation_SelectedIndexChanged;
            this.cmbStage.SelectedIndexChanged += cmbStage_SelectedIndexChanged;
        }

        /// <summary>
        /// Rebuilds the check-location combo from the current 1DCS result. Each check point is
        /// listed with its boundary X coordinate as the text and its point key as the item key.
        /// </summary>
        private void InitLocationCombo()
        {
            _IsListChanging = true;
            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return;

            this.cmbCheckLocation.ResetItem();

            uint lP1dcsK = 0;
            if (post.postViewAdapter.GetCurrentP1dcsK(ref lP1dcsK))
            {
                uint[] pXpntKeyList = null;
                post.postAdapter.GetPXpntKeyList(lP1dcsK, out pXpntKeyList);
                // A point is skipped silently if its boundary key or boundary record cannot be
                // read, so the combo can hold fewer items than the key list.
                foreach (uint pXpntK in pXpntKeyList)
                {
                    uint stlpK = 0;
                    if (post.postAdapter.GetStlpKByPXpntK(pXpntK, ref stlpK))
                    {
                        T_STLP_CS stlpData = new T_STLP_CS();
                        if (post.bndrAdapter.GetStlp(stlpK, stlpData))
                        {
                            cmbCheckLocation.AddItem(pXpntK, string.Format("X = {0}", stlpData.X));
                        }
                    }
                }
            }

            uint selectedPXpnK = 0;
            post.postViewAdapter.GetCurrentPXpntK(ref selectedPXpnK);
            // A current point key of 0 means none is set, so the combo keeps whatever selection
            // ResetItem left.
            if (selectedPXpnK != 0) cmbCheckLocation.SetCurrentSelByKey(selectedPXpnK);
            _IsListChanging = false;
        }

        private void InitStageCombo()
        {
            _IsListChanging = true;
            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return;

            // The previous key and text are captured before ResetItem so the earlier stage can be
            // reselected after the rebuild.
            uint lastStagK = cmbStage.Items.Count < 1 ? 0 : cmbStage.GetCurSelKey();
            string lastStagName = cmbStage.Items.Count < 1 ? string.Empty : cmbStage.GetCurSelStr();
            cmbStage.ResetItem();

            T_POSIF_CS posifData = new T_POSIF_CS();
            if (post.postAdapter.GetPOsif(this.CurPOsifK, posifData))
            {
                T_ACAS_CS acasData = new T_ACAS_CS();
                // Stages are listed only when the result's analysis case has nAnalysisType 1. For
                // any other type the combo stays empty and is disabled below.
                if (post.stagAdapter.GetAcas(posifData.nAcasK, acasData) && acasData.nAnalysisType == 1)
                {
                    uint lP1dcsK = 0;
                    post.postViewAdapter.GetCurrentP1dcsK(ref lP1dcsK);
                    uint[] pStagKeyList = null;
                    int nStagCnt = post.postAdapter.GetPStagKeyList(lP1dcsK, out pStagKeyList);

                    uint stagK = 0;
                    for (int i = 0; i < nStagCnt; ++i)
                    {
                        T_PSTAG_CS pstagData = new T_PSTAG_CS();
                        if (post.postAdapter.GetPStag(pStagKeyList[i], pstagData))
                        {
                            T_STAG_D_CS stagData = new T_STAG_D_CS();
                            if (post.stagAdapter.GetStag(pstagData.StagK, stagData))
                            {
                                // The item key is the 1-based position in the stage key list, not
                                // a database stage key. If the second of three stages fails to
                                // load, the keys are 1 and 3, and stagK ends as the last key
                                // added.
                                stagK = (uint)(i + 1);
                                cmbStage.AddItem(stagK, stagData.strName);
                            }
                        }
                    }
                    bool bRestored = false;
                    // The earlier stage is kept when the result key did not change, or when it was
                    // set to the same value as before. Otherwise the selection falls back to the
                    // last stage.
                    if (!_IsChangedPOsifK || _IsSamePOsifK)
                    {
                        if (lastStagK != 0 && lastStagName != string.Empty)
                        {
                            cmbStage.SetCurrentSelByKey(lastStagK);
                            bRestored = true;
                        }
                    }
                    if (!bRestored && nStagCnt > 0) cmbStage.SetCurrentSelByKey(stagK);
                }
            }

            // Enabled tracks whether the combo has items, so the stage selector is greyed out when
            // no stage list exists.
            if (cmbStage.Items.Count > 0 && !cmbStage.Enabled) cmbStage.Enabled = true;
            if (cmbStage.Items.Count < 1 && cmbStage.Enabled) cmbStage.Enabled = false;
            _IsListChanging = false;
        }

        /// <summary>
        /// Rebuilds the layer list for the current check point. The earth surface comes first with
        /// key 0, followed by one row per cross surface colored with its layer's surface color.
        /// </summary>
        private void InitLayerList()
        {
            _IsListChanging = true;
            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return;
            lstLayer.Items.Clear();

            uint lP1dcsK = 0;
            // Despite its name, this variable receives the current check-point key, which is then
            // used to look up that point's cross surfaces.
            if (post.postViewAdapter.GetCurrentPXpntK(ref lP1dcsK))
            {
                ListViewItem item = new ListViewItem();
                item.Text = TM._LS("IDS_POST_EARTHSURFACE");
                item.SubItems.Add("0");
                lstLayer.Items.Add(item);

                uint[] pCrsfKeyList = null;
                post.postAdapter.GetPCrsfKeyListByPXpntK(lP1dcsK, out pCrsfKeyList);
                foreach (uint pCrsfK in pCrsfKeyList)
                {
                    uint surfK = 0;
                    if (post.postAdapter.GetSurfKByPCrsfK(pCrsfK, ref surfK))
                    {
                        T_SURF_CS surfData = new T_SURF_CS();
                        if (post.geomAdapter.GetSurf(surfK, surfData))
                        {
                            T_LAYR_CS layrData = new T_LAYR_CS();
                            if (post.geomAdapter.GetLayr(surfData.lkey, layrData))
                            {
                                item = new ListViewItem();
                                item.Text = layrData.strName;
                                item.BackColor = DBAdapter.ConvertColor(layrData.nSurfaceColor);
                                item.SubItems.Add(pCrsfK.ToString());
                                lstLayer.Items.Add(item);
                            }
                        }
                    }
                }
            }

            uint pCrsfK2 = 0;
            post.postViewAdapter.GetCurrentPCrsfK(ref pCrsfK2);
            // Selects the earth-surface row under the _IsListChanging guard. GetLayerColorName
            // later moves the selection to the current cross surface when one is set.
            if (lstLayer.Items.Count > 0) lstLayer.Items[0].Selected = true;
            _IsListChanging = false;
        }
        #endregion

        #region Control
        /// <summary>
        /// Rebuilds every series and assist mark from _lstCompac and _lstResult. The chart is left
        /// blank when there are no compaction values.
        /// </summary>
        private void ChartRedraw()
        {
            chartDrawCtrl.Clear();
            chartDrawCtrl.ClearAssist();

            if (_lstCompac.Count < 1) return;

            // This call must run before the series are built, because it sets the compaction line
            // color and the layer name used in the last labels.
            GetLayerColorName();

            chartDrawCtrl.AxisPrimaryX_Title = TM._LS("IDS_POST_TIME_DAY");
            chartDrawCtrl.AxisPrimaryX_TitleLocation = ChartData.TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryX_AutoMax = false;
            // The compaction curve uses the list index as X, so 31 values span days 0 to 30 and
            // the maximum is set to 30.
            chartDrawCtrl.AxisPrimaryX_Maximum = _lstCompac.Count - 1;

            // The stress unit string is inserted into the title, which is why a unit change in
            // notifyUpdate triggers a full reset.
            chartDrawCtrl.AxisPrimaryY_Title = string.Format(TM._LS("IDS_POST_LOAD_"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
            chartDrawCtrl.AxisPrimaryY_TitleLocation = ChartData.TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryY_AutoMin = false;
            chartDrawCtrl.AxisPrimaryY_Minimum = 0;

            chartDrawCtrl.AxisSecondaryY_Title = TM._LS("IDS_POST_CONSOLDEGREE_PERCENT");
            chartDrawCtrl.AxisSecondaryY_TitleLocation = ChartData.TickMarkLabelType.Outside;
            chartDrawCtrl.AxisSecondaryY_AutoMin = false;
            // The percent axis is fixed at 0 to 100 regardless of the data.
            chartDrawCtrl.AxisSecondaryY_Minimum = 0;
            chartDrawCtrl.AxisSecondaryY_AutoMax = false;
            chartDrawCtrl.AxisSecondaryY_Maximum = 100;

            chartDrawCtrl.Option_Title = GetCurChartTitle();

            #region Load Series
            ChartData.DataSeries seriesLoad = new ChartData.DataSeries();
            seriesLoad.name = "Load";
            seriesLoad.useYAxis = ChartData.UseAxis.Primary;
            {
                ChartData.PatternLine line = seriesLoad.formatDataSeries.Line;
                line.ViewType = ChartData.PatternViewType.Full;
                line.Width = 2;
                line.Color = Color.Blue;
                seriesLoad.formatDataSeries.Line = line;
            }
            // The sentinels ensure that the first row sets both the minimum and the maximum. With
            // no rows, minLoad stays positive and the else branch restores AutoMax.
            double minLoad = double.MaxValue, maxLoad = double.MinValue;
            foreach (T_CN1D_STAG_LCOMPAC_CS pValue in _lstResult)
            {
                seriesLoad.xValues.Add(pValue.time);
                seriesLoad.yValues.Add(pValue.dDeltaP);

                if (minLoad > pValue.dDeltaP) minLoad = pValue.dDeltaP;
                if (maxLoad < pValue.dDeltaP) maxLoad = pValue.dDeltaP;
            }
            chartDrawCtrl.Add(seriesLoad);

            // Y축의 Min이 음수일때(Pressure, Head)만 절대 값을취해서 Max값중 큰 값으로 정한다.
            if (Math.Abs(minLoad - 10E-14) != 0 && minLoad < 0)
            {
                // Example: loads from -50 to 30 give |-50| > |30|, so the axis maximum is pinned
                // at 50. If the minimum is negative but smaller in size, AutoMax keeps its earlier
                // setting.
                if (Math.Abs(minLoad) > Math.Abs(maxLoad))
                {
                    chartDrawCtrl.AxisPrimaryY_AutoMax = false;
                    chartDrawCtrl.AxisPrimaryY_Maximum = Math.Abs(minLoad);
                }
            }
            else
            {
                chartDrawCtrl.AxisPrimaryY_AutoMax = true;    // 위의 조건을 모두 만족하지 않는 경우를 위해
            }
            #endregion
            #region Compaction Series
            // Plotted against the reversed secondary axis, in the layer color picked by
            // GetLayerColorName.
            ChartData.DataSeries series = new ChartData.DataSeries();
            series.name = "Compaction";
            series.useYAxis = ChartData.UseAxis.Secondary;
            {
                ChartData.PatternMarker marker = series.formatDataSeries.Marker;
                marker.ViewType = ChartData.PatternViewType.None;
                series.formatDataSeries.Marker = marker;
            }
            {
                ChartData.PatternLine line = series.formatDataSeries.Line;
                line.ViewType = ChartData.PatternViewType.Full;
                line.Width = 2;
                line.Color = _colorLayer;
                series.formatDataSeries.Line = line;
            }

            for (int i = 0; i < _lstCompac.Count; i++)
            {
                series.xValues.Add(i);
                series.yValues.Add(_lstCompac[i]);
            }

            chartDrawCtrl.Add(series);
            #endregion
            #region MarkUp
            // Alternates the position of the X labels between Bottom and Left from one stage to
            // the next, so labels at neighboring times are less likely to overlap.
            bool bLeftX = true;
            // Walks only the interior rows. With 5 rows, i runs from 1 to 3. Row 0 gets no marks,
            // and the last row gets the layer-named labels below.
            for (int i = 1; i < _lstResult.Count - 1; i++)
            {
                // Primary Y
                T_CN1D_STAG_LCOMPAC_CS pStag = _lstResult[i];

                // X선
                ChartData.ChartAssistData assistPXLine = new ChartData.ChartAssistData();
                // A vertical dashed line from 0 to the stage load on the primary axis. A second
                // line follows for the compaction value on the secondary axis.
                assistPXLine.assistType = ChartData.ChartAssistType.Line;
                assistPXLine.useYAxis = ChartData.UseAxis.Primary;
                assistPXLine.line.Color = Color.Red;
                assistPXLine.line.Style = LType.Dashed;
                assistPXLine.line.Width = 1;
                assistPXLine.xValues.Add(pStag.time);
                assistPXLine.yValues.Add(0d);
                assistPXLine.xValues.Add(pStag.time);
                assistPXLine.yValues.Add(pStag.dDeltaP);
                chartDrawCtrl.AddAssist(assistPXLine);

                // Secondary Y
                ChartData.ChartAssistData assistSXLine = new ChartData.ChartAssistData();
                assistSXLine.assistType = ChartData.ChartAssistType.Line;
                assistSXLine.useYAxis = ChartData.UseAxis.Secondary;
                assistSXLine.line.Color = Color.Red;
                assistSXLine.line.Style = LType.Dashed;
                assistSXLine.line.Width = 1;
                assistSXLine.xValues.Add(pStag.time);
                assistSXLine.yValues.Add(0d);
                assistSXLine.xValues.Add(pStag.time);
                assistSXLine.yValues.Add(pStag.dCompac);
                chartDrawCtrl.AddAssist(assistSXLine);

                // 데이터 곡선 위로 표시하는 택스트
                ChartData.ChartAssistData assistPXText = new ChartData.ChartAssistData();
                assistPXText.assistType = ChartData.ChartAssistType.Text;
                assistPXText.useYAxis = ChartData.UseAxis.Primary;
                assistPXText.font.Color = Color.Blue;
                assistPXText.font.Size = 8;
                assistPXText.locationType = ChartData.TitleLocationType.Right;
                assistPXText.SetValue(pStag.time, pStag.dDeltaP);
                // The load is formatted with 3 as the precision argument, while compaction uses 2.
                assistPXText.name = string.Format("{0}", UtilFunction.Instance.GetSFormulaString(pStag.dDeltaP, 3, false));
                chartDrawCtrl.AddAssist(assistPXText);

                // X축 라벨 택스트
                ChartData.ChartAssistData assistXText = new ChartData.ChartAssistData();
                assistXText.assistType = ChartData.ChartAssistType.Text;
                assistXText.font.Color = Color.Blue;
                assistXText.font.Size = 8;
                assistXText.locationType = bLeftX ? ChartData.TitleLocationType.Bottom : ChartData.TitleLocationType.Left;
                assistXText.SetValue(pStag.time, 0);
                assistXText.name = string.Format("{0}", pStag.time);
                chartDrawCtrl.AddAssist(assistXText);

                // 데이터 곡선 위로 표시하는 택스트
                ChartData.ChartAssistData assistSXText = new ChartData.ChartAssistData();
                assistSXText.assistType = ChartData.ChartAssistType.Text;
                assistSXText.useYAxis = ChartData.UseAxis.Secondary;
                assistSXText.font.Color = Color.Blue;
                assistSXText.font.Size = 8;
                assistSXText.locationType = ChartData.TitleLocationType.Right;
                assistSXText.SetValue(pStag.time, pStag.dCompac);
                assistSXText.name = string.Format("{0}", UtilFunction.Instance.GetSFormulaString(pStag.dCompac, 2, false));
                chartDrawCtrl.AddAssist(assistSXText);

                bLeftX = !bLeftX;
            }

            // 마지막 
            ChartData.ChartAssistData assistLastPX = new ChartData.ChartAssistData();
            // The last row is labelled on the left with the layer name and the stress unit. This
            // reads _lstResult's final element directly.
            assistLastPX.assistType = ChartData.ChartAssistType.Text;
            assistLastPX.useYAxis = ChartData.UseAxis.Primary;
            assistLastPX.font.Color = Color.Blue;
            assistLastPX.font.Size = 8;
            assistLastPX.locationType = ChartData.TitleLocationType.Left;
            assistLastPX.SetValue(_lstResult[_lstResult.Count - 1].time, _lstResult[_lstResult.Count - 1].dDeltaP);
            {
                string str = UtilFunction.Instance.GetSFormulaString(_lstResult[_lstResult.Count - 1].dDeltaP, 3, false);
                assistLastPX.name = string.Format("{0} : {1} {2}", _layerName, str, cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
                chartDrawCtrl.AddAssist(assistLastPX);
            }

            ChartData.ChartAssistData assistLastX = new ChartData.ChartAssistData();
            assistLastX.assistType = ChartData.ChartAssistType.Text;
            assistLastX.font.Color = Color.Blue;
            assistLastX.font.Size = 8;
            assistLastX.locationType = ChartData.TitleLocationType.Top;
            assistLastX.SetValue(_lstResult[_lstResult.Count - 1].time, 0);
            assistLastX.name = string.Format("{0}", _lstResult[_lstResult.Count - 1].time);
            chartDrawCtrl.AddAssist(assistLastX);

            ChartData.ChartAssistData assistLastSX = new ChartData.ChartAssistData();
            assistLastSX.assistType = ChartData.ChartAssistType.Text;
            assistLastSX.useYAxis = ChartData.UseAxis.Secondary;
            assistLastSX.font.Color = Color.Blue;
            assistLastSX.font.Size = 8;
            assistLastSX.locationType = ChartData.TitleLocationType.Left;
            assistLastSX.SetValue(_lstResult[_lstResult.Count - 1].time, _lstResult[_lstResult.Count - 1].dCompac);
            {
                string str = UtilFunction.Instance.GetSFormulaString(_lstResult[_lstResult.Count - 1].dCompac, 2, false);
                // The percent sign is added literally here because the secondary axis is always a
                // percentage.
                assistLastSX.name = string.Format("{0} : {1} %", _layerName, str);
                chartDrawCtrl.AddAssist(assistLastSX);
            }
            #endregion
        }

        /// <summary>
        /// Fills _lstCompac and _lstResult for the current result, check point, cross surface and
        /// stage combo key. If no result or point is current, the method returns and the lists keep
        /// their previous contents.
        /// </summary>
        private void UpdateCompactionData()
        {
            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return;

            uint p1dcsK = 0;
            uint pCrsfK = 0;
            uint pXpntK = 0;
            uint stagK = cmbStage.GetCurSelKey();

            if (!post.postViewAdapter.GetCurrentP1dcsK(ref p1dcsK)) return;
            if (!post.postViewAdapter.GetCurrentPXpntK(ref pXpntK)) return;
            // Without a current cross surface the key 0 is passed, which is the same key the layer
            // list uses for the earth surface.
            if (!post.postViewAdapter.GetCurrentPCrsfK(ref pCrsfK)) pCrsfK = 0;

            post.postAdapter.GetCsolResultLCompac(p1dcsK, pXpntK, pCrsfK, stagK, true, _lstCompac, _lstResult);
        }

        /// <summary>
        /// Joins the result name, the check point X, the stage name when stages exist, the layer
        /// name and the curve label with " : ". A part whose lookup fails becomes an empty segment.
        /// </summary>
        private string GetCurChartTitle()
        {
            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return "";

            string posif = "";
            string stlp = "";
            string layr = "";

            uint p1dcsK = 0;
            uint pXpntK = 0;
            uint pCrsfK = 0;
            uint stlpK = 0;

            T_P1DCS_CS p1dcsData = new T_P1DCS_CS();
            if (post.postViewAdapter.GetCurrentP1dcsK(ref p1dcsK) && post.postAdapter.GetP1dcs(p1dcsK, p1dcsData))
            {
                T_POSIF_CS posifData = new T_POSIF_CS();
                if (post.postAdapter.GetPOsif(p1dcsData.POsifK, posifData))
                {
                    posif = posifData.strName;
                }
            }
            if (post.postViewAdapter.GetCurrentPXpntK(ref pXpntK) && post.postAdapter.GetStlpKByPXpntK(pXpntK, ref stlpK))
            {
                T_STLP_CS stlpData = new T_STLP_CS();
                if (post.bndrAdapter.GetStlp(stlpK, stlpData))
                {
                    stlp = string.Format("X = {0}", stlpData.X);
                }
            }
            // A current cross surface is resolved through its post surface and surface to the
            // layer name. With no current cross surface, the earth-surface label is used instead.
            if (post.postViewAdapter.GetCurrentPCrsfK(ref pCrsfK))
            {
                T_PCRSF_CS pCrsfData = new T_PCRSF_CS();
                if (post.postAdapter.GetPCrsf(pCrsfK, pCrsfData))
                {
                    T_PSURF_CS pSurfData = new T_PSURF_CS();
                    if (post.postAdapter.GetPSurf(pCrsfData.PSurfK, pSurfData))
                    {
                        T_SURF_CS surfData = new T_SURF_CS();
                        if (post.geomAdapter.GetSurf(pSurfData.SurfK, surfData))
                        {
                            T_LAYR_CS layrData = new T_LAYR_CS();
                            if (post.geomAdapter.GetLayr(surfData.lkey, layrData))
                            {
                                layr = layrData.strName;
                            }
                        }
                    }
                }
            }
            else
            {
                layr = TM._LS("IDS_POST_EARTHSURFACE");
            }

            if (cmbStage.Items.Count > 0)
                return string.Format("{0} : {1} : {2} : {3} : {4}", posif, stlp, cmbStage.GetCurSelStr(), layr, TM._LS("IDS_POST_CONSOLDEGREE_CURVE"));
            else
                return string.Format("{0} : {1} : {2} : {3}", posif, stlp, layr, TM._LS("IDS_POST_CONSOLDEGREE_CURVE"));
        }
        #endregion

        #region General
        /// <summary>
        /// Order matters: the stage combo must exist before UpdateCompactionData reads its key, and
        /// the data must be loaded before ChartRedraw draws it.
        /// </summary>
        public void ResetDlg()
        {
            InitLocationCombo();
            InitStageCombo();
            InitLayerList();
            UpdateCompactionData();
            ChartRedraw();

            // Clearing the flag re-enables the notify handlers that were blocked after an
            // eChangedPOSIF echo.
            if (_IsChangedPOsifK) _IsChangedPOsifK = false;
        }

        private void AttachObserver()
        {
            DBAdapter post = DBAdapter.GetDocPoint();
            // Registers this panel for notify calls from the selection control. It is attached
            // only after the first ResetDlg in OnLoadForm.
            post.PostSelectControl.AttachObserver(this);
        }

        private void DettachObserver()
        {
            DBAdapter post = DBAdapter.GetDocPoint();
            post.PostSelectControl.DettachObserver(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Connects this panel for notifyUpdate calls while its window handle exists.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            // eSELSTAGE is left when the handle goes away, while eSTALGPOSIF is left in
            // OnDisposed.
            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            CheckOut(ref room);
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Event
        public void OnLoadForm(Object sender, EventArgs e)
        {
            ResetDlg();
            AttachObserver();
        }

        private void OnDisposed(Object sender, EventArgs e)
        {
            DettachObserver();
            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            CheckOut(ref room);
        }

        /// <summary>
        /// Writes the picked point into the view state only. This handler redraws nothing; the
        /// chart changes through the CURRENT_XPOINT branch of notify.
        /// </summary>
        public void cmbCheckLocation_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (_IsListChanging || _bChangedByNotify) return;

            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return;

            post.postViewAdapter.SetCurrentPXpntK(cmbCheckLocation.GetCurSelKey());
        }

        private void cmbStage_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (_IsListChanging || _bChangedByNotify) return;

            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            // Publishes the 1-based stage position and echoes eChangedStage. Other members read
            // the key in Echo, and this panel is skipped there because it is the caller.
            RoomManager.INSTANCE.SendMessage(RoomType.eSELSTAGE, cmbStage.GetCurSelKey());
            room?.Echo(this, EchoType.eChangedStage);

            // The stage change is drawn locally at once rather than waiting for a notification.
            UpdateCompactionData();
            ChartRedraw();
        }

        private void OnSelectedIndexListLayer(object sender, System.EventArgs e)
        {
            if (_IsListChanging || _bChangedByNotify) return;

            if (lstLayer.SelectedItems.Count == 0) return;

            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return;

            uint pCrsfK = 0;
            // Reads the hidden key from the second sub-item. A row whose text is not a number is
            // ignored.
            if (!uint.TryParse(lstLayer.SelectedItems[0].SubItems[1].Text, out pCrsfK)) return;

            // Key 0 is the earth-surface row, which clears the current cross surface instead of
            // setting one.
            if (pCrsfK == 0)
            {
                post.postViewAdapter.ResetCurrentPCrsfK();
                return;
            }
            post.postViewAdapter.SetCurrentPCrsfK(pCrsfK);
        }
        #endregion

        #region Interface User
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only unit changes trigger a reset, because the axis title and the last load label
            // carry the stress unit.
            if (lHint == D_UPDATE._UNIT)
                ResetDlg();
        }

        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter post = DBAdapter.GetDocPoint();
            PostSelectType selType;
            uint selectedKey;
            // If the selection control reports nothing, the notification is dropped. Selection
            // types other than the three below are ignored.
            if (!post.PostSelectControl.GetSelectInfo(out selType, out selectedKey)) return;

            switch (selType)
            {
                case PostSelectType.CURRENT_1DCSOL:
                    Current1DCSolChanged(selectedKey);
                    break;
                case PostSelectType.CURRENT_XPOINT:
                    CurrentXPointChanged(selectedKey);
                    break;
                case PostSelectType.CURRENT_CRSEC:
                    CurrentCrossSurfaceChanged(selectedKey);
                    break;
            }
        }

        /// <summary>
        /// A change of 1DCS result rebuilds everything. _bChangedByNotify stops the combo and list
        /// handlers from echoing the rebuilt selections back.
        /// </summary>
        private void Current1DCSolChanged(uint selectedKey)
        {
            if (_IsChangedPOsifK) return;
            _bChangedByNotify = true;
            ResetDlg();
            _bChangedByNotify = false;
        }

        private void CurrentXPointChanged(uint selectedKey)
        {
            if (_IsChangedPOsifK) return;
            _bChangedByNotify = true;
            // The combo is aligned with the externally chosen point before the dependent stage
            // combo and layer list are rebuilt.
            cmbCheckLocation.SetCurrentSelByKey(selectedKey);
            InitStageCombo();
            InitLayerList();
            UpdateCompactionData();
            ChartRedraw();
            _bChangedByNotify = false;
        }

        private void CurrentCrossSurfaceChanged(uint selectedKey)
        {
            if (_IsChangedPOsifK) return;
            _bChangedByNotify = true;
            uint pCrsfK = 0;
            // The layer list is not rebuilt here, because a cross-surface change keeps the same
            // check point. Only the row whose hidden key matches is selected, and if none matches
            // the selection stays as it was.
            InitStageCombo();
            foreach (ListViewItem item in lstLayer.Items)
            {
                if (uint.TryParse(item.SubItems[1].Text, out pCrsfK) && selectedKey == pCrsfK)
                {
                    item.Selected = true;
                    break;
                }
            }
            UpdateCompactionData();
            ChartRedraw();
            _bChangedByNotify = false;
        }

        /// <summary>
        /// Sets the compaction line color and layer name from the list row that matches the current
        /// cross surface. It falls back to red and the earth-surface label, and returns false when
        /// no cross surface is current.
        /// </summary>
        private bool GetLayerColorName()
        {
            _colorLayer = Color.Red;
            _layerName = TM._LS("IDS_POST_EARTHSURFACE");

            uint pCrsfK = 0;
            DBAdapter post = DBAdapter.GetDocPoint();
            if (!post.isConnectDB()) return false;
            if (!post.postViewAdapter.GetCurrentPCrsfK(ref pCrsfK)) return false;

            // Selecting the row here would otherwise fire OnSelectedIndexListLayer and write the
            // same key back.
            _IsListChanging = true;
            uint pCK = 0;
            foreach (ListViewItem item in lstLayer.Items)
            {
                if (uint.TryParse(item.SubItems[1].Text, out pCK) && pCrsfK == pCK)
                {
                    item.Selected = true;
                    // When the key is 0, the matching row is the earth surface, so red and the
                    // earth-surface name are kept rather than that row's colors.
                    _colorLayer = pCrsfK == 0 || lstLayer.SelectedItems.Count == 0 ? Color.Red : lstLayer.SelectedItems[0].BackColor;
                    _layerName = pCrsfK == 0 || lstLayer.SelectedItems.Count == 0 ? TM._LS("IDS_POST_EARTHSURFACE") : lstLayer.SelectedItems[0].Text;
                    break;
                }
            }
            _IsListChanging = false;

            // Returns true whenever a cross surface is current, even if no row matched.
            return true;
        }
        #endregion

        #region Interface System
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Also sets Tag, which holds the localized curve title shown for this panel.
        /// </summary>
        private void ApplyLanguage()
        {
            clmLayer.Text = TM._LS("IDS_LAYER_SET");
            lblCheckLocation.Text = TM._LS("IDS_CALPOSITION");
            this.Tag = TM._LS("IDS_POST_CONSOLDEGREE_CURVE");
            lblStage.Text = TM._LS("IDS_POST_STAGE_EACH_RESULT");
        }

        /// <summary>
        /// Both CheckIn and CheckOut ignore a null room, so the constructor and teardown can pass
        /// the RequestRoom result without a check.
        /// </summary>
        public void CheckIn(ref Room room)
        {
            if (null == room) return;

            room.Accept(this);
        }

        public void CheckOut(ref Room room)
        {
            if (null == room) return;

            room.Remove(this);
        }

        public void Echo(RoomMember Caller, EchoType echoType)
        {
            // Skips echoes this panel sent itself, such as the one from
            // cmbStage_SelectedIndexChanged.
            if (Caller == this) return;

            // Only records the new result key. No redraw happens here, and while the key differs
            // the notify handlers stay blocked until ResetDlg runs.
            if (echoType == EchoType.eChangedPOSIF)
            {
                object o = RoomManager.INSTANCE.GetMessage(RoomType.eSTALGPOSIF);
                uint nPOsifk = 0;
                uint.TryParse(o?.ToString(), out nPOsifk);
                CurPOsifK = nPOsifk;
            }
            else if (echoType == EchoType.eChangedStage)
            {
                object o = RoomManager.INSTANCE.GetMessage(RoomType.eSELSTAGE);
                uint nPStagK = 0;
                // The eSELSTAGE message carries the stage combo key, which is the 1-based
                // position sent by cmbStage_SelectedIndexChanged. If parsing fails, the key is 0.
                uint.TryParse(o?.ToString(), out nPStagK);

                // Setting the selection under _bChangedByNotify keeps
                // cmbStage_SelectedIndexChanged from sending the same stage back to the room.
                _bChangedByNotify = true;
                // The combos are built only if they are empty, for example when an echo arrives
                // before the first load. Otherwise the existing items and keys are reused.
                if (this.cmbCheckLocation.Items.Count < 1) InitLocationCombo();
                if (this.cmbStage.Items.Count < 1) InitStageCombo();
                cmbStage.SetCurrentSelByKey(nPStagK);
                _bChangedByNotify = false;

                InitLayerList();
                UpdateCompactionData();
                ChartRedraw();
            }
        }

        public void ReturnEcho(RoomMember Sender, EchoType receiveType)
        {
        }
        #endregion
    }
}
