/*
 * Shows probabilistic analysis results for a selected analysis case and stage as a histogram, a
 * cumulative curve or a convergence line, together with summary statistics in read-only boxes. The
 * constructor builds the controls, fills the case and stage combos from postAdapter, and
 * configures the chart through ChtManager. Apply validates the inputs with Dlg2Data, then
 * DrawChart picks a draw routine by the graph-type key. Each routine reads data for the stage key
 * _PLsifK, builds one series, stores it in _mapSeries under key 1, and records its computed axis
 * ranges in _chtMinMaxInfoX/Y. Axis min/max options and line styles are stored through dynaAdapter
 * GetThgo/ModifyThgo. m_bIgnoreGraphOptionChanged stops those records from being written while the
 * code itself sets the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

using MAF.UI.Forms.Chart;

using gdbAdapter;
using GTS2D_adp;


namespace GTS2D_post
{
    /// <summary>
    /// Implements DBUpdateConnector so NotifyCtrl can call notifyUpdate. The connection is made and
    /// dropped with the window handle in OnHandleCreated and OnHandleDestroyed.
    /// </summary>
    public class StaticResultProbManager : SFormBase, DBUpdateConnector
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components; the combos and UnitText boxes are constructed with
        /// it, so they are disposed along with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelInputData;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox grpFunction;
        /// <summary>
        /// Lists analysis case keys. Selecting one stores _POsifK and reloads the stage combo,
        /// which in turn replaces _PLsifK.
        /// </summary>
        private MLib.MComboBoxStrNData cmbFunction;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox grpXAxis;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabDefPage;
        private System.Windows.Forms.CheckBox chkYExp;
        private System.Windows.Forms.CheckBox chkXExp;
        private System.Windows.Forms.TextBox txtYDecimal;
        private System.Windows.Forms.Label lblYDecimal;
        private System.Windows.Forms.TextBox txtXDecimal;
        private System.Windows.Forms.Label lblXDecimal;
        private System.Windows.Forms.TextBox txtYTitle;
        private System.Windows.Forms.Label lblYTitle;
        private System.Windows.Forms.TextBox txtXTitle;
        private System.Windows.Forms.Label lblXTitle;
        private System.Windows.Forms.TextBox txtGraphTitle;
        private System.Windows.Forms.Label lblGraphTitle;
        private System.Windows.Forms.TabPage tabOptPage;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.CheckBox chkYLog;
        private System.Windows.Forms.CheckBox chkXLog;
        private System.Windows.Forms.GroupBox grpGraphStyle;
        /// <summary>
        /// Line width in points, bounded 0 to 100 in steps of 0.25; its PointChanged event goes to
        /// OnGraphStyleChanged.
        /// </summary>
        private MLib.MControl.MPointUpDown pointLineWidth;
        /// <summary>
        /// Item index 0 to 4 matches both the image order in imageListLineType and the nLineType
        /// switch in SetSeriesStyle.
        /// </summary>
        private MLib.MComboBoxEx cmbLineType;
        private MLib.MColorButton clrLine;
        private System.Windows.Forms.Label lblSelectedItemName;
        private System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.Label lblLineColor;
        private System.Windows.Forms.GroupBox grpGraphOption;
        private System.Windows.Forms.Panel panelMinMax;
        private System.Windows.Forms.Label lblXAxis;
        /// <summary>
        /// Division count for the typed Y range; SetChartAxisMinMax divides the Y span by it to get
        /// the interval.
        /// </summary>
        private MLib.MControl.MIntegerValueBox txtDivCountY;
        private System.Windows.Forms.Label lblMinVal;
        private MLib.MControl.MIntegerValueBox txtDivCountX;
        private System.Windows.Forms.Label lblMaxVal;
        private MLib.MControl.MDoubleValueBox txtMaxY;
        private System.Windows.Forms.Label lblDivCount;
        private MLib.MControl.MDoubleValueBox txtMaxX;
        private System.Windows.Forms.Label lblYAxis;
        private MLib.MControl.MDoubleValueBox txtMinY;
        private MLib.MControl.MDoubleValueBox txtMinX;
        private System.Windows.Forms.Button btnCopyFromGraph;
        /// <summary>
        /// When checked, the typed ranges in panelMinMax replace the ranges computed by the last
        /// draw.
        /// </summary>
        private System.Windows.Forms.CheckBox chkUseMinMax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnPrintChartOnExcel;
        private System.Windows.Forms.Button btnPrintChartOnWord;
        private System.Windows.Forms.Panel panelGraph;
        /// <summary>
        /// Chart control; ChtManager is taken from it in the constructor, and CaptureGraph renders
        /// it to a bitmap.
        /// </summary>
        private MAF.UI.Forms.Chart.MIDASChartComponent midasChart;
        private System.Windows.Forms.GroupBox grpGraphCase;
        /// <summary>
        /// Keys are 0 for histogram, 1 for cumulative and 2 for convergence, as filled in
        /// InitCtrls; DrawChart branches on this key.
        /// </summary>
        private MLib.MComboBoxStrNData cmbGraphCase;
        private System.Windows.Forms.GroupBox grpYAxis;
        /// <summary>
        /// Target value passed to GetStatisticProbDataRFRI in SetDlgData.
        /// </summary>
        private MLib.MControl.MDoubleValueBox txtTargetFOS;
        /// <summary>
        /// A double box used as the class count; every reader truncates its value with an int cast.
        /// </summary>
        private MLib.MControl.MDoubleValueBox txtNumofClass;
        private System.Windows.Forms.Label lblRI;
        private System.Windows.Forms.Label lblRF;
        private System.Windows.Forms.Label lblDev;
        private System.Windows.Forms.Label lblMean;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblFOS;
        private System.Windows.Forms.Label lblTargetFOS;
        private System.Windows.Forms.Label lblNumofClass;
        /// <summary>
        /// Holds a single entry, key 0, filled in InitCtrls.
        /// </summary>
        private MLib.MComboBoxStrNData cmbXAxis;
        private System.Windows.Forms.GroupBox grpTargetFos;
        private System.Windows.Forms.ImageList imageListLineType;
        private System.Windows.Forms.GroupBox grpCS;
        private MLib.MComboBoxStrNData cmbCS;
        /// <summary>
        /// The seven UnitText result boxes are disabled and only displayed; SetDlgData fills them
        /// and SetDlgInitData puts 1 in each.
        /// </summary>
        private UnitText txtFOS;
        private UnitText txtMin;
        private UnitText txtMax;
        private UnitText txtRF;
        private UnitText txtDev;
        private UnitText txtMean;
        private UnitText txtRI;

        /// <summary>
        /// Also called directly from the FormClosed handler. Disposing components releases the
        /// combos and unit boxes created with that container.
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
        /// Designer layout. It wires the style, min/max and option events; InitHandler wires the
        /// rest. It must run before the constructor fetches ChtManager from midasChart.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticResultProbManager));
            this.panelInputData = new System.Windows.Forms.Panel();
            this.grpCS = new System.Windows.Forms.GroupBox();
            this.cmbCS = new MLib.MComboBoxStrNData(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.grpFunction = new System.Windows.Forms.GroupBox();
            this.cmbFunction = new MLib.MComboBoxStrNData(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpYAxis = new System.Windows.Forms.GroupBox();
            this.txtTargetFOS = new MLib.MControl.MDoubleValueBox();
            this.txtNumofClass = new MLib.MControl.MDoubleValueBox();
            this.lblTargetFOS = new System.Windows.Forms.Label();
            this.lblNumofClass = new System.Windows.Forms.Label();
            this.grpTargetFos = new System.Windows.Forms.GroupBox();
            this.txtRI = new UnitText(this.components);
            this.txtRF = new UnitText(this.components);
            this.lblRI = new System.Windows.Forms.Label();
            this.txtDev = new UnitText(this.components);
            this.lblRF = new System.Windows.Forms.Label();
            this.txtMean = new UnitText(this.components);
            this.lblDev = new System.Windows.Forms.Label();
            this.txtMax = new UnitText(this.components);
            this.lblMean = new System.Windows.Forms.Label();
            this.txtMin = new UnitText(this.components);
            this.lblMax = new System.Windows.Forms.Label();
            this.txtFOS = new UnitText(this.components);
            this.lblMin = new System.Windows.Forms.Label();
            this.lblFOS = new System.Windows.Forms.Label();
            this.grpXAxis = new System.Windows.Forms.GroupBox();
            this.cmbXAxis = new MLib.MComboBoxStrNData(this.components);
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabDefPage = new System.Windows.Forms.TabPage();
            this.chkYExp = new System.Windows.Forms.CheckBox();
            this.chkXExp = new System.Windows.Forms.CheckBox();
            this.txtYDecimal = new System.Windows.Forms.TextBox();
            this.lblYDecimal = new System.Windows.Forms.Label();
            this.txtXDecimal = new System.Windows.Forms.TextBox();
            this.lblXDecimal = new System.Windows.Forms.Label();
            this.txtYTitle = new System.Windows.Forms.TextBox();
            this.lblYTitle = new System.Windows.Forms.Label();
            this.txtXTitle = new System.Windows.Forms.TextBox();
            this.lblXTitle = new System.Windows.Forms.Label();
            this.txtGraphTitle = new System.Windows.Forms.TextBox();
            this.lblGraphTitle = new System.Windows.Forms.Label();
            this.tabOptPage = new System.Windows.Forms.TabPage();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.chkYLog = new System.Windows.Forms.CheckBox();
            this.chkXLog = new System.Windows.Forms.CheckBox();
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
            this.lblXAxis = new System.Windows.Forms.Label();
            this.txtDivCountY = new MLib.MControl.MIntegerValueBox();
            this.lblMinVal = new System.Windows.Forms.Label();
            this.txtDivCountX = new MLib.MControl.MIntegerValueBox();
            this.lblMaxVal = new System.Windows.Forms.Label();
            this.txtMaxY = new MLib.MControl.MDoubleValueBox();
            this.lblDivCount = new System.Windows.Forms.Label();
            this.txtMaxX = new MLib.MControl.MDoubleValueBox();
            this.lblYAxis = new System.Windows.Forms.Label();
            this.txtMinY = new MLib.MControl.MDoubleValueBox();
            this.txtMinX = new MLib.MControl.MDoubleValueBox();
            this.btnCopyFromGraph = new System.Windows.Forms.Button();
            this.chkUseMinMax = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnPrintChartOnExcel = new System.Windows.Forms.Button();
            this.btnPrintChartOnWord = new System.Windows.Forms.Button();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.midasChart = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.grpGraphCase = new System.Windows.Forms.GroupBox();
            this.cmbGraphCase = new MLib.MComboBoxStrNData(this.components);
            this.panelInputData.SuspendLayout();
            this.grpCS.SuspendLayout();
            this.grpFunction.SuspendLayout();
            this.grpYAxis.SuspendLayout();
            this.grpTargetFos.SuspendLayout();
            this.grpXAxis.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabDefPage.SuspendLayout();
            this.tabOptPage.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.grpGraphStyle.SuspendLayout();
            this.grpGraphOption.SuspendLayout();
            this.panelMinMax.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.grpGraphCase.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInputData
            // 
            this.panelInputData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panelInputData.Controls.Add(this.grpCS);
            this.panelInputData.Controls.Add(this.btnReset);
            this.panelInputData.Controls.Add(this.grpFunction);
            this.panelInputData.Controls.Add(this.btnClose);
            this.panelInputData.Controls.Add(this.btnApply);
            this.panelInputData.Controls.Add(this.grpYAxis);
            this.panelInputData.Controls.Add(this.grpXAxis);
            this.panelInputData.Location = new System.Drawing.Point(12, 12);
            this.panelInputData.Name = "panelInputData";
            this.panelInputData.Size = new System.Drawing.Size(246, 624);
            this.panelInputData.TabIndex = 8;
            // 
            // grpCS
            // 
            this.grpCS.Controls.Add(this.cmbCS);
            this.grpCS.Location = new System.Drawing.Point(4, 119);
            this.grpCS.Name = "grpCS";
            this.grpCS.Size = new System.Drawing.Size(239, 47);
            this.grpCS.TabIndex = 9;
            this.grpCS.TabStop = false;
            this.grpCS.Text = "시공단계";
            // 
            // cmbCS
            // 
            this.cmbCS.DisplayMember = "strValue";
            this.cmbCS.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCS.FormattingEnabled = true;
            this.cmbCS.IsMeasuring = true;
            this.cmbCS.Location = new System.Drawing.Point(6, 17);
            this.cmbCS.Name = "cmbCS";
            this.cmbCS.Size = new System.Drawing.Size(230, 20);
            this.cmbCS.TabIndex = 0;
            this.cmbCS.ValueMember = "Key";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnReset.Location = new System.Drawing.Point(5, 598);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "초기화";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // grpFunction
            // 
            this.grpFunction.Controls.Add(this.cmbFunction);
            this.grpFunction.Location = new System.Drawing.Point(4, 64);
            this.grpFunction.Name = "grpFunction";
            this.grpFunction.Size = new System.Drawing.Size(239, 47);
            this.grpFunction.TabIndex = 1;
            this.grpFunction.TabStop = false;
            this.grpFunction.Text = "해석 케이스";
            // 
            // cmbFunction
            // 
            this.cmbFunction.DisplayMember = "strValue";
            this.cmbFunction.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunction.FormattingEnabled = true;
            this.cmbFunction.IsMeasuring = true;
            this.cmbFunction.Location = new System.Drawing.Point(6, 17);
            this.cmbFunction.Name = "cmbFunction";
            this.cmbFunction.Size = new System.Drawing.Size(230, 20);
            this.cmbFunction.TabIndex = 0;
            this.cmbFunction.ValueMember = "Key";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnClose.Location = new System.Drawing.Point(167, 598);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnApply.Location = new System.Drawing.Point(86, 598);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "그리기";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // grpYAxis
            // 
            this.grpYAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpYAxis.Controls.Add(this.txtTargetFOS);
            this.grpYAxis.Controls.Add(this.txtNumofClass);
            this.grpYAxis.Controls.Add(this.lblTargetFOS);
            this.grpYAxis.Controls.Add(this.lblNumofClass);
            this.grpYAxis.Controls.Add(this.grpTargetFos);
            this.grpYAxis.Location = new System.Drawing.Point(3, 230);
            this.grpYAxis.Name = "grpYAxis";
            this.grpYAxis.Size = new System.Drawing.Size(239, 313);
            this.grpYAxis.TabIndex = 3;
            this.grpYAxis.TabStop = false;
            this.grpYAxis.Text = "Target";
            // 
            // txtTargetFOS
            // 
            this.txtTargetFOS.Format = "{0}";
            this.txtTargetFOS.Location = new System.Drawing.Point(146, 56);
            this.txtTargetFOS.MaxValue = double.PositiveInfinity;
            this.txtTargetFOS.MinValue = double.NegativeInfinity;
            this.txtTargetFOS.Name = "txtTargetFOS";
            this.txtTargetFOS.Size = new System.Drawing.Size(70, 21);
            this.txtTargetFOS.TabIndex = 25;
            this.txtTargetFOS.Text = "1";
            this.txtTargetFOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTargetFOS.Value = 1D;
            // 
            // txtNumofClass
            // 
            this.txtNumofClass.Format = "{0}";
            this.txtNumofClass.Location = new System.Drawing.Point(146, 29);
            this.txtNumofClass.MaxValue = double.PositiveInfinity;
            this.txtNumofClass.MinValue = double.NegativeInfinity;
            this.txtNumofClass.Name = "txtNumofClass";
            this.txtNumofClass.Size = new System.Drawing.Size(70, 21);
            this.txtNumofClass.TabIndex = 24;
            this.txtNumofClass.Text = "20";
            this.txtNumofClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumofClass.Value = 20D;
            // 
            // lblTargetFOS
            // 
            this.lblTargetFOS.AutoSize = true;
            this.lblTargetFOS.Location = new System.Drawing.Point(19, 60);
            this.lblTargetFOS.Name = "lblTargetFOS";
            this.lblTargetFOS.Size = new System.Drawing.Size(69, 12);
            this.lblTargetFOS.TabIndex = 9;
            this.lblTargetFOS.Text = "Target FOS";
            // 
            // lblNumofClass
            // 
            this.lblNumofClass.AutoSize = true;
            this.lblNumofClass.Location = new System.Drawing.Point(19, 32);
            this.lblNumofClass.Name = "lblNumofClass";
            this.lblNumofClass.Size = new System.Drawing.Size(81, 12);
            this.lblNumofClass.TabIndex = 7;
            this.lblNumofClass.Text = "# of classses";
            // 
            // grpTargetFos
            // 
            this.grpTargetFos.Controls.Add(this.txtRI);
            this.grpTargetFos.Controls.Add(this.txtRF);
            this.grpTargetFos.Controls.Add(this.lblRI);
            this.grpTargetFos.Controls.Add(this.txtDev);
            this.grpTargetFos.Controls.Add(this.lblRF);
            this.grpTargetFos.Controls.Add(this.txtMean);
            this.grpTargetFos.Controls.Add(this.lblDev);
            this.grpTargetFos.Controls.Add(this.txtMax);
            this.grpTargetFos.Controls.Add(this.lblMean);
            this.grpTargetFos.Controls.Add(this.txtMin);
            this.grpTargetFos.Controls.Add(this.lblMax);
            this.grpTargetFos.Controls.Add(this.txtFOS);
            this.grpTargetFos.Controls.Add(this.lblMin);
            this.grpTargetFos.Controls.Add(this.lblFOS);
            this.grpTargetFos.Location = new System.Drawing.Point(7, 98);
            this.grpTargetFos.Name = "grpTargetFos";
            this.grpTargetFos.Size = new System.Drawing.Size(226, 209);
            this.grpTargetFos.TabIndex = 26;
            this.grpTargetFos.TabStop = false;
            this.grpTargetFos.Text = "Result";
            // 
            // txtRI
            // 
            this.txtRI.Enabled = false;
            this.txtRI.Location = new System.Drawing.Point(139, 181);
            this.txtRI.Name = "txtRI";
            this.txtRI.Size = new System.Drawing.Size(70, 21);
            this.txtRI.TabIndex = 12;
            this.txtRI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRI.TransValue = true;
            this.txtRI.UnitType = 0;
            this.txtRI.UnitValue = 0D;
            this.txtRI.valueTypeDouble = true;
            // 
            // txtRF
            // 
            this.txtRF.Enabled = false;
            this.txtRF.Location = new System.Drawing.Point(139, 154);
            this.txtRF.Name = "txtRF";
            this.txtRF.Size = new System.Drawing.Size(70, 21);
            this.txtRF.TabIndex = 12;
            this.txtRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRF.TransValue = true;
            this.txtRF.UnitType = 0;
            this.txtRF.UnitValue = 0D;
            this.txtRF.valueTypeDouble = true;
            // 
            // lblRI
            // 
            this.lblRI.AutoSize = true;
            this.lblRI.Enabled = false;
            this.lblRI.Location = new System.Drawing.Point(12, 185);
            this.lblRI.Name = "lblRI";
            this.lblRI.Size = new System.Drawing.Size(16, 12);
            this.lblRI.TabIndex = 23;
            this.lblRI.Text = "RI";
            // 
            // txtDev
            // 
            this.txtDev.Enabled = false;
            this.txtDev.Location = new System.Drawing.Point(139, 127);
            this.txtDev.Name = "txtDev";
            this.txtDev.Size = new System.Drawing.Size(70, 21);
            this.txtDev.TabIndex = 12;
            this.txtDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDev.TransValue = true;
            this.txtDev.UnitType = 0;
            this.txtDev.UnitValue = 0D;
            this.txtDev.valueTypeDouble = true;
            // 
            // lblRF
            // 
            this.lblRF.AutoSize = true;
            this.lblRF.Enabled = false;
            this.lblRF.Location = new System.Drawing.Point(12, 158);
            this.lblRF.Name = "lblRF";
            this.lblRF.Size = new System.Drawing.Size(20, 12);
            this.lblRF.TabIndex = 21;
            this.lblRF.Text = "PF";
            // 
            // txtMean
            // 
            this.txtMean.Enabled = false;
            this.txtMean.Location = new System.Drawing.Point(139, 100);
            this.txtMean.Name = "txtMean";
            this.txtMean.Size = new System.Drawing.Size(70, 21);
            this.txtMean.TabIndex = 12;
            this.txtMean.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMean.TransValue = true;
            this.txtMean.UnitType = 0;
            this.txtMean.UnitValue = 0D;
            this.txtMean.valueTypeDouble = true;
            // 
            // lblDev
            // 
            this.lblDev.AutoSize = true;
            this.lblDev.Enabled = false;
            this.lblDev.Location = new System.Drawing.Point(12, 131);
            this.lblDev.Name = "lblDev";
            this.lblDev.Size = new System.Drawing.Size(30, 12);
            this.lblDev.TabIndex = 19;
            this.lblDev.Text = "Dev.";
            // 
            // txtMax
            // 
            this.txtMax.Enabled = false;
            this.txtMax.Location = new System.Drawing.Point(139, 73);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(70, 21);
            this.txtMax.TabIndex = 12;
            this.txtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMax.TransValue = true;
            this.txtMax.UnitType = 0;
            this.txtMax.UnitValue = 0D;
            this.txtMax.valueTypeDouble = true;
            // 
            // lblMean
            // 
            this.lblMean.AutoSize = true;
            this.lblMean.Enabled = false;
            this.lblMean.Location = new System.Drawing.Point(12, 104);
            this.lblMean.Name = "lblMean";
            this.lblMean.Size = new System.Drawing.Size(37, 12);
            this.lblMean.TabIndex = 17;
            this.lblMean.Text = "Mean";
            // 
            // txtMin
            // 
            this.txtMin.Enabled = false;
            this.txtMin.Location = new System.Drawing.Point(139, 46);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(70, 21);
            this.txtMin.TabIndex = 12;
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMin.TransValue = true;
            this.txtMin.UnitType = 0;
            this.txtMin.UnitValue = 0D;
            this.txtMin.valueTypeDouble = true;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Enabled = false;
            this.lblMax.Location = new System.Drawing.Point(12, 77);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(30, 12);
            this.lblMax.TabIndex = 15;
            this.lblMax.Text = "Max";
            // 
            // txtFOS
            // 
            this.txtFOS.Enabled = false;
            this.txtFOS.Location = new System.Drawing.Point(139, 19);
            this.txtFOS.Name = "txtFOS";
            this.txtFOS.Size = new System.Drawing.Size(70, 21);
            this.txtFOS.TabIndex = 12;
            this.txtFOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFOS.TransValue = true;
            this.txtFOS.UnitType = 0;
            this.txtFOS.UnitValue = 0D;
            this.txtFOS.valueTypeDouble = true;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Enabled = false;
            this.lblMin.Location = new System.Drawing.Point(12, 50);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(26, 12);
            this.lblMin.TabIndex = 13;
            this.lblMin.Text = "Min";
            // 
            // lblFOS
            // 
            this.lblFOS.AutoSize = true;
            this.lblFOS.Enabled = false;
            this.lblFOS.Location = new System.Drawing.Point(12, 23);
            this.lblFOS.Name = "lblFOS";
            this.lblFOS.Size = new System.Drawing.Size(29, 12);
            this.lblFOS.TabIndex = 11;
            this.lblFOS.Text = "FOS";
            // 
            // grpXAxis
            // 
            this.grpXAxis.Controls.Add(this.cmbXAxis);
            this.grpXAxis.Location = new System.Drawing.Point(4, 174);
            this.grpXAxis.Name = "grpXAxis";
            this.grpXAxis.Size = new System.Drawing.Size(239, 47);
            this.grpXAxis.TabIndex = 2;
            this.grpXAxis.TabStop = false;
            this.grpXAxis.Text = "X 축";
            // 
            // cmbXAxis
            // 
            this.cmbXAxis.DisplayMember = "strValue";
            this.cmbXAxis.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXAxis.FormattingEnabled = true;
            this.cmbXAxis.IsMeasuring = true;
            this.cmbXAxis.Location = new System.Drawing.Point(6, 17);
            this.cmbXAxis.Name = "cmbXAxis";
            this.cmbXAxis.Size = new System.Drawing.Size(230, 20);
            this.cmbXAxis.TabIndex = 0;
            this.cmbXAxis.ValueMember = "Key";
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabCtrl.Controls.Add(this.tabDefPage);
            this.tabCtrl.Controls.Add(this.tabOptPage);
            this.tabCtrl.Location = new System.Drawing.Point(272, 12);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(683, 151);
            this.tabCtrl.TabIndex = 9;
            // 
            // tabDefPage
            // 
            this.tabDefPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabDefPage.Controls.Add(this.chkYExp);
            this.tabDefPage.Controls.Add(this.chkXExp);
            this.tabDefPage.Controls.Add(this.txtYDecimal);
            this.tabDefPage.Controls.Add(this.lblYDecimal);
            this.tabDefPage.Controls.Add(this.txtXDecimal);
            this.tabDefPage.Controls.Add(this.lblXDecimal);
            this.tabDefPage.Controls.Add(this.txtYTitle);
            this.tabDefPage.Controls.Add(this.lblYTitle);
            this.tabDefPage.Controls.Add(this.txtXTitle);
            this.tabDefPage.Controls.Add(this.lblXTitle);
            this.tabDefPage.Controls.Add(this.txtGraphTitle);
            this.tabDefPage.Controls.Add(this.lblGraphTitle);
            this.tabDefPage.Location = new System.Drawing.Point(4, 22);
            this.tabDefPage.Name = "tabDefPage";
            this.tabDefPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabDefPage.Size = new System.Drawing.Size(675, 125);
            this.tabDefPage.TabIndex = 0;
            this.tabDefPage.Text = "그래프 정의";
            // 
            // chkYExp
            // 
            this.chkYExp.AutoSize = true;
            this.chkYExp.Location = new System.Drawing.Point(572, 87);
            this.chkYExp.Name = "chkYExp";
            this.chkYExp.Size = new System.Drawing.Size(48, 16);
            this.chkYExp.TabIndex = 17;
            this.chkYExp.Text = "지수";
            this.chkYExp.UseVisualStyleBackColor = true;
            // 
            // chkXExp
            // 
            this.chkXExp.AutoSize = true;
            this.chkXExp.Location = new System.Drawing.Point(572, 57);
            this.chkXExp.Name = "chkXExp";
            this.chkXExp.Size = new System.Drawing.Size(48, 16);
            this.chkXExp.TabIndex = 14;
            this.chkXExp.Text = "지수";
            this.chkXExp.UseVisualStyleBackColor = true;
            // 
            // txtYDecimal
            // 
            this.txtYDecimal.Location = new System.Drawing.Point(505, 85);
            this.txtYDecimal.Name = "txtYDecimal";
            this.txtYDecimal.Size = new System.Drawing.Size(61, 21);
            this.txtYDecimal.TabIndex = 16;
            this.txtYDecimal.Text = "4";
            this.txtYDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblYDecimal
            // 
            this.lblYDecimal.AutoSize = true;
            this.lblYDecimal.Location = new System.Drawing.Point(372, 89);
            this.lblYDecimal.Name = "lblYDecimal";
            this.lblYDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblYDecimal.TabIndex = 15;
            this.lblYDecimal.Text = "Y 축 소수점 자릿 수";
            // 
            // txtXDecimal
            // 
            this.txtXDecimal.Location = new System.Drawing.Point(505, 55);
            this.txtXDecimal.Name = "txtXDecimal";
            this.txtXDecimal.Size = new System.Drawing.Size(61, 21);
            this.txtXDecimal.TabIndex = 13;
            this.txtXDecimal.Text = "4";
            this.txtXDecimal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblXDecimal
            // 
            this.lblXDecimal.AutoSize = true;
            this.lblXDecimal.Location = new System.Drawing.Point(372, 59);
            this.lblXDecimal.Name = "lblXDecimal";
            this.lblXDecimal.Size = new System.Drawing.Size(113, 12);
            this.lblXDecimal.TabIndex = 12;
            this.lblXDecimal.Text = "X 축 소수점 자릿 수";
            // 
            // txtYTitle
            // 
            this.txtYTitle.Location = new System.Drawing.Point(91, 85);
            this.txtYTitle.Name = "txtYTitle";
            this.txtYTitle.Size = new System.Drawing.Size(156, 21);
            this.txtYTitle.TabIndex = 9;
            this.txtYTitle.Text = "함수";
            // 
            // lblYTitle
            // 
            this.lblYTitle.AutoSize = true;
            this.lblYTitle.Location = new System.Drawing.Point(6, 89);
            this.lblYTitle.Name = "lblYTitle";
            this.lblYTitle.Size = new System.Drawing.Size(57, 12);
            this.lblYTitle.TabIndex = 8;
            this.lblYTitle.Text = "Y 축 이름";
            // 
            // txtXTitle
            // 
            this.txtXTitle.Location = new System.Drawing.Point(91, 55);
            this.txtXTitle.Name = "txtXTitle";
            this.txtXTitle.Size = new System.Drawing.Size(156, 21);
            this.txtXTitle.TabIndex = 7;
            this.txtXTitle.Text = "시간";
            // 
            // lblXTitle
            // 
            this.lblXTitle.AutoSize = true;
            this.lblXTitle.Location = new System.Drawing.Point(6, 59);
            this.lblXTitle.Name = "lblXTitle";
            this.lblXTitle.Size = new System.Drawing.Size(57, 12);
            this.lblXTitle.TabIndex = 6;
            this.lblXTitle.Text = "X 축 이름";
            // 
            // txtGraphTitle
            // 
            this.txtGraphTitle.Location = new System.Drawing.Point(91, 12);
            this.txtGraphTitle.Name = "txtGraphTitle";
            this.txtGraphTitle.Size = new System.Drawing.Size(156, 21);
            this.txtGraphTitle.TabIndex = 3;
            this.txtGraphTitle.Text = "Probibility Data";
            // 
            // lblGraphTitle
            // 
            this.lblGraphTitle.AutoSize = true;
            this.lblGraphTitle.Location = new System.Drawing.Point(6, 16);
            this.lblGraphTitle.Name = "lblGraphTitle";
            this.lblGraphTitle.Size = new System.Drawing.Size(77, 12);
            this.lblGraphTitle.TabIndex = 2;
            this.lblGraphTitle.Text = "Graph Name";
            // 
            // tabOptPage
            // 
            this.tabOptPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabOptPage.Controls.Add(this.grpLog);
            this.tabOptPage.Controls.Add(this.grpGraphStyle);
            this.tabOptPage.Controls.Add(this.grpGraphOption);
            this.tabOptPage.Location = new System.Drawing.Point(4, 22);
            this.tabOptPage.Name = "tabOptPage";
            this.tabOptPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptPage.Size = new System.Drawing.Size(675, 125);
            this.tabOptPage.TabIndex = 1;
            this.tabOptPage.Text = "그래프옵션";
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.chkYLog);
            this.grpLog.Controls.Add(this.chkXLog);
            this.grpLog.Location = new System.Drawing.Point(457, 6);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(200, 116);
            this.grpLog.TabIndex = 4;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "로그스케일 옵션";
            // 
            // chkYLog
            // 
            this.chkYLog.AutoSize = true;
            this.chkYLog.Location = new System.Drawing.Point(22, 68);
            this.chkYLog.Name = "chkYLog";
            this.chkYLog.Size = new System.Drawing.Size(72, 16);
            this.chkYLog.TabIndex = 1;
            this.chkYLog.Text = "Y축 로그";
            this.chkYLog.UseVisualStyleBackColor = true;
            // 
            // chkXLog
            // 
            this.chkXLog.AutoSize = true;
            this.chkXLog.Location = new System.Drawing.Point(22, 40);
            this.chkXLog.Name = "chkXLog";
            this.chkXLog.Size = new System.Drawing.Size(72, 16);
            this.chkXLog.TabIndex = 0;
            this.chkXLog.Text = "X축 로그";
            this.chkXLog.UseVisualStyleBackColor = true;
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
            this.grpGraphStyle.Location = new System.Drawing.Point(282, 6);
            this.grpGraphStyle.Name = "grpGraphStyle";
            this.grpGraphStyle.Size = new System.Drawing.Size(169, 116);
            this.grpGraphStyle.TabIndex = 3;
            this.grpGraphStyle.TabStop = false;
            this.grpGraphStyle.Text = "그래프 스타일";
            this.grpGraphStyle.EnabledChanged += new System.EventHandler(this.grpGraphStyle_EnabledChanged);
            // 
            // pointLineWidth
            // 
            for (int nItem = 0; nItem < 201; nItem++)
                this.pointLineWidth.Items.Add("");
            this.pointLineWidth.Location = new System.Drawing.Point(81, 63);
            this.pointLineWidth.MaxPoint = 100F;
            this.pointLineWidth.MinPoint = 0F;
            this.pointLineWidth.Name = "pointLineWidth";
            this.pointLineWidth.Point = 1F;
            this.pointLineWidth.Size = new System.Drawing.Size(82, 21);
            this.pointLineWidth.Step = 0.25F;
            this.pointLineWidth.TabIndex = 6;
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
            this.cmbLineType.TabIndex = 5;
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
            this.clrLine.TabIndex = 1;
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
            this.lblLineWidth.TabIndex = 2;
            this.lblLineWidth.Text = "선 너비";
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(6, 95);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(69, 12);
            this.lblLineType.TabIndex = 4;
            this.lblLineType.Text = "선 대시종류";
            // 
            // lblLineColor
            // 
            this.lblLineColor.AutoSize = true;
            this.lblLineColor.Location = new System.Drawing.Point(6, 41);
            this.lblLineColor.Name = "lblLineColor";
            this.lblLineColor.Size = new System.Drawing.Size(29, 12);
            this.lblLineColor.TabIndex = 0;
            this.lblLineColor.Text = "선색";
            // 
            // grpGraphOption
            // 
            this.grpGraphOption.Controls.Add(this.panelMinMax);
            this.grpGraphOption.Controls.Add(this.btnCopyFromGraph);
            this.grpGraphOption.Controls.Add(this.chkUseMinMax);
            this.grpGraphOption.Location = new System.Drawing.Point(6, 6);
            this.grpGraphOption.Name = "grpGraphOption";
            this.grpGraphOption.Size = new System.Drawing.Size(270, 116);
            this.grpGraphOption.TabIndex = 2;
            this.grpGraphOption.TabStop = false;
            this.grpGraphOption.Text = "그래프옵션";
            this.grpGraphOption.EnabledChanged += new System.EventHandler(this.grpGraphOption_EnabledChanged);
            // 
            // panelMinMax
            // 
            this.panelMinMax.Controls.Add(this.lblXAxis);
            this.panelMinMax.Controls.Add(this.txtDivCountY);
            this.panelMinMax.Controls.Add(this.lblMinVal);
            this.panelMinMax.Controls.Add(this.txtDivCountX);
            this.panelMinMax.Controls.Add(this.lblMaxVal);
            this.panelMinMax.Controls.Add(this.txtMaxY);
            this.panelMinMax.Controls.Add(this.lblDivCount);
            this.panelMinMax.Controls.Add(this.txtMaxX);
            this.panelMinMax.Controls.Add(this.lblYAxis);
            this.panelMinMax.Controls.Add(this.txtMinY);
            this.panelMinMax.Controls.Add(this.txtMinX);
            this.panelMinMax.Location = new System.Drawing.Point(1, 39);
            this.panelMinMax.Name = "panelMinMax";
            this.panelMinMax.Size = new System.Drawing.Size(267, 73);
            this.panelMinMax.TabIndex = 4;
            // 
            // lblXAxis
            // 
            this.lblXAxis.AutoSize = true;
            this.lblXAxis.Location = new System.Drawing.Point(6, 23);
            this.lblXAxis.Name = "lblXAxis";
            this.lblXAxis.Size = new System.Drawing.Size(29, 12);
            this.lblXAxis.TabIndex = 4;
            this.lblXAxis.Text = "X 축";
            // 
            // txtDivCountY
            // 
            this.txtDivCountY.Format = "{0}";
            this.txtDivCountY.Location = new System.Drawing.Point(193, 47);
            this.txtDivCountY.MaxValue = 100;
            this.txtDivCountY.MinValue = 1;
            this.txtDivCountY.Name = "txtDivCountY";
            this.txtDivCountY.Size = new System.Drawing.Size(70, 21);
            this.txtDivCountY.TabIndex = 17;
            this.txtDivCountY.Text = "1";
            this.txtDivCountY.Value = 1;
            this.txtDivCountY.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblMinVal
            // 
            this.lblMinVal.AutoSize = true;
            this.lblMinVal.Location = new System.Drawing.Point(56, 5);
            this.lblMinVal.Name = "lblMinVal";
            this.lblMinVal.Size = new System.Drawing.Size(41, 12);
            this.lblMinVal.TabIndex = 1;
            this.lblMinVal.Text = "최소값";
            // 
            // txtDivCountX
            // 
            this.txtDivCountX.Format = "{0}";
            this.txtDivCountX.Location = new System.Drawing.Point(193, 21);
            this.txtDivCountX.MaxValue = 100;
            this.txtDivCountX.MinValue = 1;
            this.txtDivCountX.Name = "txtDivCountX";
            this.txtDivCountX.Size = new System.Drawing.Size(70, 21);
            this.txtDivCountX.TabIndex = 16;
            this.txtDivCountX.Text = "1";
            this.txtDivCountX.Value = 1;
            this.txtDivCountX.ValueChanged += new MLib.MControl.MIntegerValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblMaxVal
            // 
            this.lblMaxVal.AutoSize = true;
            this.lblMaxVal.Location = new System.Drawing.Point(132, 4);
            this.lblMaxVal.Name = "lblMaxVal";
            this.lblMaxVal.Size = new System.Drawing.Size(41, 12);
            this.lblMaxVal.TabIndex = 2;
            this.lblMaxVal.Text = "최대값";
            // 
            // txtMaxY
            // 
            this.txtMaxY.Format = "{0}";
            this.txtMaxY.Location = new System.Drawing.Point(117, 47);
            this.txtMaxY.MaxValue = double.PositiveInfinity;
            this.txtMaxY.MinValue = double.NegativeInfinity;
            this.txtMaxY.Name = "txtMaxY";
            this.txtMaxY.Size = new System.Drawing.Size(70, 21);
            this.txtMaxY.TabIndex = 15;
            this.txtMaxY.Text = "0";
            this.txtMaxY.Value = 0D;
            this.txtMaxY.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblDivCount
            // 
            this.lblDivCount.AutoSize = true;
            this.lblDivCount.Location = new System.Drawing.Point(202, 4);
            this.lblDivCount.Name = "lblDivCount";
            this.lblDivCount.Size = new System.Drawing.Size(53, 12);
            this.lblDivCount.TabIndex = 3;
            this.lblDivCount.Text = "분할개수";
            // 
            // txtMaxX
            // 
            this.txtMaxX.Format = "{0}";
            this.txtMaxX.Location = new System.Drawing.Point(117, 21);
            this.txtMaxX.MaxValue = double.PositiveInfinity;
            this.txtMaxX.MinValue = double.NegativeInfinity;
            this.txtMaxX.Name = "txtMaxX";
            this.txtMaxX.Size = new System.Drawing.Size(70, 21);
            this.txtMaxX.TabIndex = 14;
            this.txtMaxX.Text = "0";
            this.txtMaxX.Value = 0D;
            this.txtMaxX.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // lblYAxis
            // 
            this.lblYAxis.AutoSize = true;
            this.lblYAxis.Location = new System.Drawing.Point(6, 50);
            this.lblYAxis.Name = "lblYAxis";
            this.lblYAxis.Size = new System.Drawing.Size(29, 12);
            this.lblYAxis.TabIndex = 8;
            this.lblYAxis.Text = "Y 축";
            // 
            // txtMinY
            // 
            this.txtMinY.Format = "{0}";
            this.txtMinY.Location = new System.Drawing.Point(41, 47);
            this.txtMinY.MaxValue = double.PositiveInfinity;
            this.txtMinY.MinValue = double.NegativeInfinity;
            this.txtMinY.Name = "txtMinY";
            this.txtMinY.Size = new System.Drawing.Size(70, 21);
            this.txtMinY.TabIndex = 13;
            this.txtMinY.Text = "0";
            this.txtMinY.Value = 0D;
            this.txtMinY.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // txtMinX
            // 
            this.txtMinX.Format = "{0}";
            this.txtMinX.Location = new System.Drawing.Point(41, 20);
            this.txtMinX.MaxValue = double.PositiveInfinity;
            this.txtMinX.MinValue = double.NegativeInfinity;
            this.txtMinX.Name = "txtMinX";
            this.txtMinX.Size = new System.Drawing.Size(70, 21);
            this.txtMinX.TabIndex = 12;
            this.txtMinX.Text = "0";
            this.txtMinX.Value = 0D;
            this.txtMinX.ValueChanged += new MLib.MControl.MDoubleValueBox.ValueChangedDelegate(this.OnGraphOptionValueChanged);
            // 
            // btnCopyFromGraph
            // 
            this.btnCopyFromGraph.Location = new System.Drawing.Point(134, 17);
            this.btnCopyFromGraph.Name = "btnCopyFromGraph";
            this.btnCopyFromGraph.Size = new System.Drawing.Size(130, 21);
            this.btnCopyFromGraph.TabIndex = 18;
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
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btnCapture);
            this.panel1.Controls.Add(this.btnPrintChartOnExcel);
            this.panel1.Controls.Add(this.btnPrintChartOnWord);
            this.panel1.Location = new System.Drawing.Point(270, 607);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(695, 30);
            this.panel1.TabIndex = 10;
            // 
            // btnCapture
            // 
            this.btnCapture.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCapture.Location = new System.Drawing.Point(189, 4);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(137, 23);
            this.btnCapture.TabIndex = 5;
            this.btnCapture.Text = "이미지파일 출력하기";
            this.btnCapture.UseVisualStyleBackColor = true;
            // 
            // btnPrintChartOnExcel
            // 
            this.btnPrintChartOnExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintChartOnExcel.Location = new System.Drawing.Point(512, 4);
            this.btnPrintChartOnExcel.Name = "btnPrintChartOnExcel";
            this.btnPrintChartOnExcel.Size = new System.Drawing.Size(174, 23);
            this.btnPrintChartOnExcel.TabIndex = 7;
            this.btnPrintChartOnExcel.Text = "Excel 출력하기";
            this.btnPrintChartOnExcel.UseVisualStyleBackColor = true;
            // 
            // btnPrintChartOnWord
            // 
            this.btnPrintChartOnWord.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintChartOnWord.Location = new System.Drawing.Point(332, 4);
            this.btnPrintChartOnWord.Name = "btnPrintChartOnWord";
            this.btnPrintChartOnWord.Size = new System.Drawing.Size(174, 23);
            this.btnPrintChartOnWord.TabIndex = 6;
            this.btnPrintChartOnWord.Text = "이미지 Word 출력하기";
            this.btnPrintChartOnWord.UseVisualStyleBackColor = true;
            // 
            // panelGraph
            // 
            this.panelGraph.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelGraph.Controls.Add(this.midasChart);
            this.panelGraph.Location = new System.Drawing.Point(272, 170);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(679, 431);
            this.panelGraph.TabIndex = 11;
            // 
            // midasChart
            // 
            this.midasChart.AutoHighlight = true;
            this.midasChart.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.FromArgb(255, 238, 217));
            this.midasChart.ChartArea.AutoScale = true;
            this.midasChart.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChart.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.midasChart.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChart.ChartTitleName = "Probibility Graph";
            this.midasChart.DisplaySeriesContextMenu = false;
            this.midasChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.midasChart.EnableXZooming = true;
            this.midasChart.EnableYZooming = true;
            this.midasChart.KeyZoom = true;
            this.midasChart.Legend.Location = new System.Drawing.Point(622, 54);
            this.midasChart.Legends.Add(this.midasChart.Legend);
            this.midasChart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.midasChart.Location = new System.Drawing.Point(0, 0);
            this.midasChart.Name = "midasChart";
            this.midasChart.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.midasChart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.midasChart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.midasChart.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChart.PrimaryYAxis.ForceZero = true;
            this.midasChart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.midasChart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.midasChart.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.midasChart.Size = new System.Drawing.Size(679, 431);
            this.midasChart.TabIndex = 0;
            this.midasChart.Title.Name = "Default";
            this.midasChart.Titles.Add(this.midasChart.Title);
            this.midasChart.ZoomOutIncrement = 1.5D;
            // 
            // grpGraphCase
            // 
            this.grpGraphCase.Controls.Add(this.cmbGraphCase);
            this.grpGraphCase.Location = new System.Drawing.Point(16, 21);
            this.grpGraphCase.Name = "grpGraphCase";
            this.grpGraphCase.Size = new System.Drawing.Size(239, 47);
            this.grpGraphCase.TabIndex = 2;
            this.grpGraphCase.TabStop = false;
            this.grpGraphCase.Text = "그래프 종류";
            // 
            // cmbGraphCase
            // 
            this.cmbGraphCase.DisplayMember = "strValue";
            this.cmbGraphCase.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbGraphCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGraphCase.FormattingEnabled = true;
            this.cmbGraphCase.IsMeasuring = true;
            this.cmbGraphCase.Location = new System.Drawing.Point(6, 17);
            this.cmbGraphCase.Name = "cmbGraphCase";
            this.cmbGraphCase.Size = new System.Drawing.Size(230, 20);
            this.cmbGraphCase.TabIndex = 0;
            this.cmbGraphCase.ValueMember = "Key";
            // 
            // StaticResultProbManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 658);
            this.Controls.Add(this.grpGraphCase);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.panelInputData);
            this.Name = "StaticResultProbManager";
            this.Text = "Probability Analysis Result";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StaticResultProbManager_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelInputData.ResumeLayout(false);
            this.grpCS.ResumeLayout(false);
            this.grpFunction.ResumeLayout(false);
            this.grpYAxis.ResumeLayout(false);
            this.grpYAxis.PerformLayout();
            this.grpTargetFos.ResumeLayout(false);
            this.grpTargetFos.PerformLayout();
            this.grpXAxis.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.tabDefPage.ResumeLayout(false);
            this.tabDefPage.PerformLayout();
            this.tabOptPage.ResumeLayout(false);
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.grpGraphStyle.ResumeLayout(false);
            this.grpGraphStyle.PerformLayout();
            this.grpGraphOption.ResumeLayout(false);
            this.grpGraphOption.PerformLayout();
            this.panelMinMax.ResumeLayout(false);
            this.panelMinMax.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelGraph.ResumeLayout(false);
            this.grpGraphCase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region User Implementation

        #region member

        /// <summary>
        /// Win32 shell call used to open a file after it has been exported.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowcmd);

        /// <summary>
        /// Graph and axis titles are written by DrawChart for each graph type, together with the
        /// matching text boxes.
        /// </summary>
        private string _strGraphTitle = string.Empty;
        private string _strXAxisTitle = string.Empty;
        private string _strYAxisTitle = string.Empty;
        /// <summary>
        /// Decimal counts are accepted by Dlg2Data and read by SetAxisFormat. Both stay 0 until the
        /// first successful Apply, so formatting before then produces "G0".
        /// </summary>
        private int _nXAxisDecimal = 0;
        private int _nYAxisDecimal = 0;
        private bool _isXExp = false;
        private bool _isYExp = false;
        private int _nNumofClass = 20;
        private double _dTargetFOS = 1;

        /// <summary>
        /// Set once in the constructor from midasChart.GetManager; every chart call in the form
        /// goes through it.
        /// </summary>
        private ChartManager ChtManager = null;
        /// <summary>
        /// Series from the last draw, keyed by record key. Each draw routine clears it and adds key
        /// 1. RedrawChart, ResetThgo, CaptureGraph and SetSeriesStyle read its keys.
        /// </summary>
        private Dictionary<uint, Syncfusion.Windows.Forms.Chart.ChartSeries> _mapSeries
            = new Dictionary<uint, Syncfusion.Windows.Forms.Chart.ChartSeries>();

        /// <summary>
        /// Axis range computed by the last draw. It is restored when the min/max option is off and
        /// passed whenever a log toggle changes the axis type.
        /// </summary>
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoX
            = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoY
            = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);

        /// <summary>
        /// Selected analysis case key. It is 0 until InitCmbAnalysis finds a case, and InitCmbCS
        /// reads it.
        /// </summary>
        private uint _POsifK = 0;
        /// <summary>
        /// Selected stage key used by every statistics query. It is 0 when the selected case has no
        /// stages.
        /// </summary>
        private uint _PLsifK = 0;

        /// <summary>
        /// Guard for programmatic control updates. Every setter saves it, sets it true, and
        /// restores the saved value, so nested guarded calls never clear an outer guard early.
        /// </summary>
        private bool m_bIgnoreGraphOptionChanged = false;
        #endregion

        #region Initialize

        /// <summary>
        /// Order matters here. ChtManager needs midasChart from InitializeComponent, and InitCtrls
        /// needs ChtManager. InitHandler runs last, so filling the combos during construction does
        /// not reach the selection handlers.
        /// </summary>
        public StaticResultProbManager()
        {
            InitializeComponent();

            ChtManager = midasChart.GetManager();

            ApplyLanguage();
            InitCtrls();
            InitCustomCtrl();

            InitHandler();
        }

        /// <summary>
        /// Sets the displayed texts. The graph and axis title boxes filled here are only defaults,
        /// because DrawChart overwrites them for each graph type.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpFunction.Text = TM._LS("해석케이스", "IDS_ANALCASE");
            grpCS.Text = TM._LS("시공단계", "IDS_STAGE");
            grpXAxis.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_XAXIS");
            grpYAxis.Text = TM._LS("IDS_TARGET");
            lblNumofClass.Text = TM._LS("IDS_SWX_CLASSES_SHAP");
            lblTargetFOS.Text = TM._LS("IDS_TARGET") + " " + TM._LSX("FOS");
            lblFOS.Text = TM._LSX("FOS");
            lblMin.Text = TM._LSX("Min");
            lblMax.Text = TM._LSX("Max");
            lblMean.Text = TM._LSX("Mean");
            lblDev.Text = TM._LSX("Dev.");
            lblRF.Text = TM._LSX("PF");
            lblRI.Text = TM._LSX("RI");
            btnReset.Text = TM._LS("IDS_RESET");
            btnApply.Text = TM._LS("IDS_DRAW");
            btnClose.Text = TM._LS("IDS_CLOSE");

            btnCapture.Text = TM._LS("이미지파일 출력하기", "IDS_DYNA_THRESULTGRAPH_EXPORT_IMAGE");
            btnPrintChartOnWord.Text = TM._LS("이미지 Word 출력하기", "IDS_DYNA_PRINT_CHART_WORD");
            btnPrintChartOnExcel.Text = TM._LS("이미지 Excel 출력하기", "IDS_DYNA_PRINT_CHART_EXCEL");

            tabDefPage.Text = TM._LS("그래픽정의", "IDS_DYNA_THRESULTGRAPH_DEFINE");
            tabOptPage.Text = TM._LS("그래프옵션", "IDS_DYNA_THRESULTGRAPH_GRAPH_OPTION");
            {
                txtGraphTitle.Text = TM._LS("Probability Data", "IDS_SWX_RESULT_PROB_DATA"); // 그래픽정의 탭에서 그래프 이름
                lblGraphTitle.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_GRAPHTITLE");
                lblXTitle.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_XTITLE");
                lblYTitle.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_YTITLE");
                txtXTitle.Text = TM._LS("Factor of Safety", "IDS_SWX_RESULT_FOS"); //Default Xaxis
                txtYTitle.Text = TM._LS("Frequency", "IDS_SWX_RESULT_FREQUENCY"); //Default Yaxis
                lblYDecimal.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_YDECIMAL");
                lblXDecimal.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_XDECIMAL");
                chkXExp.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");
                chkYExp.Text = TM._LS("IDS_DYNA_THRESULTGRAPH_INDEX");
            }
            {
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
            }
            grpGraphCase.Text = TM._LS("IDS_SWX_GRAPH_TYPE");
            grpTargetFos.Text = TM._LS("IDS_RESULT");

            // The trailing space lets the same prefix start both the form title and the chart
            // title.
            string strTitle = TM._LS("IDS_SWX_PROBABILITY") + @" ";
            this.Text = strTitle + TM._LS("IDS_DATA"); // 폼 Title명
            midasChart.ChartTitleName = strTitle + TM._LS("IDS_GRAPH"); // Chart창 제목
        }

        /// <summary>
        /// Does nothing without a DB connection. It runs in the constructor and again on Load, so
        /// each run rebuilds the combos and resets the result boxes to placeholders.
        /// </summary>
        public override void InitCtrls()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            {
                cmbGraphCase.ResetItem();
                cmbGraphCase.AddItem(0, TM._LS("Histogram", "IDS_SWX_RESULT_Histogram"));
                cmbGraphCase.AddItem(1, TM._LS("Cumulative", "IDS_SWX_RESULT_Cumulative"));
                cmbGraphCase.AddItem(2, TM._LS("Convergence", "IDS_SWX_RESULT_Convergence"));
                cmbGraphCase.SetCurrentSelByKey(0);

                // The case combo must be filled first, because InitCmbCS reads the _POsifK that
                // InitCmbAnalysis selects.
                InitCmbAnalysis();
                InitCmbCS();
            }

            {
                cmbXAxis.ResetItem();
                cmbXAxis.AddItem(0, TM._LS("Factor of Safety", "IDS_SWX_RESULT_FOS"));
                cmbXAxis.SetCurrentSelByKey(0);
            }

            {
                // Restores the class count, target and placeholder results before the result
                // controls are set up.
                SetDlgInitData();

                #region Init UI
                {
                    lblFOS.Enabled = false;
                    txtFOS.Enabled = false;
                    lblMin.Enabled = false;
                    txtMin.Enabled = false;
                    lblMax.Enabled = false;
                    txtMax.Enabled = false;
                    lblMean.Enabled = false;
                    txtMean.Enabled = false;
                    lblDev.Enabled = false;
                    txtDev.Enabled = false;
                    lblRF.Enabled = false;
                    txtRF.Enabled = false;
                    lblRI.Enabled = false;
                    txtRI.Enabled = false;
                }

                txtFOS.SetPointOffset(4);
                txtFOS.SetUnitType(D_UNITSYS._NONE);
                txtMin.SetPointOffset(4);
                txtMin.SetUnitType(D_UNITSYS._NONE);
                txtMax.SetPointOffset(4);
                txtMax.SetUnitType(D_UNITSYS._NONE);
                txtDev.SetPointOffset(4);
                txtDev.SetUnitType(D_UNITSYS._NONE);
                txtMean.SetPointOffset(4);
                txtMean.SetUnitType(D_UNITSYS._NONE);
                txtRF.SetPointOffset(4);
                txtRF.SetUnitType(D_UNITSYS._NONE);
                txtRI.SetPointOffset(4);
                txtRI.SetUnitType(D_UNITSYS._NONE);
                #endregion
            }

            {
                // Chart defaults: no automatic plot points, no symbols, toolbar, legend, tooltip,
                // context menu or auto-highlight, with zoom enabled.
                ChtManager.EnableAutoPlotPoint(false);
                ChtManager.SetShowSymbol(false);
                ChtManager.SetEnableToolbar(false);
                ChtManager.ShowLegend(false);
                ChtManager.SetLegendAlignment(MAFChartAlignment.Center);
                ChtManager.SetLegendPosition(MAFChartDock.Automatic);
                ChtManager.EnableTooltip(false);
                ChtManager.EnableZoom(true);
                ChtManager.EnableEffectAutoHighlight(false);

                ChtManager.SetLegendRepresentationType(MAFChartLegendRepresentationType.Area);

                ChtManager.EnableContextMenu(false);
                Size iconSize = new Size(16, 16);
                ChtManager.SetLegendRepresentationSize(iconSize);

                Syncfusion.Windows.Forms.Chart.ChartAxis AxisX = ChtManager.GetPrimaryXAxis();
                // Both axes take the shared CommonParam.chartFont.
                Font AxisXFont = CommonParam.chartFont;

                AxisX.Font = AxisXFont;

                Syncfusion.Windows.Forms.Chart.ChartAxis AxisY = ChtManager.GetPrimaryYAxis();
                Font AxisYFont = CommonParam.chartFont;

                AxisY.Font = AxisYFont;

                {
                    // Replaces the designer's gradient background with the shared brush and draws
                    // both axes in black.
                    this.midasChart.BackInterior = CommonParam.syncBrushChartBack;
                    this.midasChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

                    this.midasChart.PrimaryXAxis.ForeColor = Color.Black;
                    this.midasChart.PrimaryXAxis.LineType.ForeColor = Color.Black;

                    this.midasChart.PrimaryYAxis.ForeColor = Color.Black;
                    this.midasChart.PrimaryYAxis.LineType.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Adds only the cases whose GetPOsif call succeeds. If no key is returned, or none loads,
        /// the combo stays empty and _POsifK keeps its previous value.
        /// </summary>
        private void InitCmbAnalysis()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            if (cmbFunction.Items.Count > 0)
                cmbFunction.ResetItem();

            uint[] TpnOKeyList;
            int nCount = db.postAdapter.GetPOsifKeyList(out TpnOKeyList);
            if (nCount < 1) return;

            // One record object is reused for every key; only its strName is read, right after
            // each fill.
            T_POSIF_CS srcData = new T_POSIF_CS();
            foreach (uint POsifK in TpnOKeyList)
            {
                if (db.postAdapter.GetPOsif(POsifK, srcData))
                {
                    cmbFunction.AddItem(POsifK, srcData.strName);
                }
            }

            if (cmbFunction.Items.Count == 0) return;
            cmbFunction.SelectedIndex = 0;
            // Stores the first case as the current one, so InitCmbCS lists stages for it.
            _POsifK = cmbFunction.GetCurSelKey();
        }

        /// <summary>
        /// Depends on _POsifK, so it must run after the case key changes. If keys exist but none
        /// loads, the combo stays empty and _PLsifK keeps its previous value.
        /// </summary>
        private void InitCmbCS()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;

            if (cmbCS.Items.Count > 0)
                cmbCS.ResetItem();

            uint[] TpnCKeyList;
            int nCount = db.postAdapter.GetPLsifKeyListByPOsifK(_POsifK, out TpnCKeyList);
            // If the case has no stages, the stage group is disabled, the list stays empty, and
            // _PLsifK is cleared to 0.
            if (nCount < 1)
            {
                grpCS.Enabled = false;
                _PLsifK = 0;
                return;
            }
            grpCS.Enabled = true;

            T_PLSIF_CS srcData = new T_PLSIF_CS();
            foreach (uint PLsifK in TpnCKeyList)
            {
                if (db.postAdapter.GetPLsif(PLsifK, srcData))
                {
                    cmbCS.AddItem(PLsifK, srcData.strName);

                }
            }

            if (cmbCS.Items.Count == 0) return;
            cmbCS.SelectedIndex = 0;
            _PLsifK = cmbCS.GetCurSelKey();
        }

        /// <summary>
        /// The five items carry image indices 0 to 4, matching the line-type images. Disabling the
        /// style group fires its EnabledChanged handler, which clears the style controls. The
        /// option and log groups stay disabled until a cumulative or convergence draw enables them.
        /// </summary>
        private void InitCustomCtrl()
        {
            cmbLineType.Items.Add(new MLib.ComboBoxExItem(string.Empty, 0));
            cmbLineType.Items.Add(new MLib.ComboBoxExItem(string.Empty, 1));
            cmbLineType.Items.Add(new MLib.ComboBoxExItem(string.Empty, 2));
            cmbLineType.Items.Add(new MLib.ComboBoxExItem(string.Empty, 3));
            cmbLineType.Items.Add(new MLib.ComboBoxExItem(string.Empty, 4));

            grpGraphOption.Enabled = false;
            chkUseMinMax.Checked = false;
            grpGraphStyle.Enabled = false;
            grpLog.Enabled = false;
        }
        #endregion

        #region Dlg2Data / Data2DlG

        /// <summary>
        /// Validates the definition tab before drawing. Any failure shows a message and returns
        /// false, and Apply then does not draw.
        /// </summary>
        public override bool Dlg2Data()
        {
            // The title checks run before any field is written. A failed TryParse, however, has
            // already stored 0 in its field, so "abc" leaves the decimal count at 0.
            if (txtGraphTitle.Text == string.Empty)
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
            if (!int.TryParse(txtXDecimal.Text, out _nXAxisDecimal))
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_DECIMAL"), DBAdapter.GetProductName());
                return false;
            }
            if (!int.TryParse(txtYDecimal.Text, out _nYAxisDecimal))
            {
                MessageBox.Show(TM._LS("IDS_DYNA_THRESULTGRAPH_ERROR_DECIMAL"), DBAdapter.GetProductName());
                return false;
            }

            _isXExp = chkXExp.Checked;
            _isYExp = chkYExp.Checked;

            // The int cast truncates, so 20.7 becomes 20 classes.
            _nNumofClass = (int)txtNumofClass.Value;
            _dTargetFOS = txtTargetFOS.Value;

            return true;
        }

        /// <summary>
        /// tab Def의 Text정보 초기화
        /// </summary>
        /// <returns></returns>
        private bool SetDlgInitData()
        {
            // Restores the designer defaults of 20 classes and target 1, and shows 1 in every
            // result box as a placeholder; it always returns true.
            txtNumofClass.Value = 20;
            txtTargetFOS.Value = 1;

            txtFOS.SetValue(1);
            txtMin.SetValue(1);
            txtMax.SetValue(1);
            txtMean.SetValue(1);
            txtDev.SetValue(1);
            txtRF.SetValue(1);
            txtRI.SetValue(1);

            return true;
        }

        /// <summary>
        /// Fills the result boxes for the current stage and target. If the statistics call fails it
        /// returns false before writing anything, so the boxes keep their earlier values; DrawChart
        /// ignores the return.
        /// </summary>
        private bool SetDlgData()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            uint makeTRF = 1;
            double dTargetFOS = txtTargetFOS.Value;

            double dMax = 0;
            double dMin = 0;
            double dMean = 0;
            double dDev = 0;
            double dRF = 0;
            double dRI = 0;

            if (!db.postAdapter.GetStatisticProbDataRFRI(_PLsifK, makeTRF, dTargetFOS,
                ref dMax, ref dMin, ref dMean, ref dDev, ref dRF, ref dRI)) return false;

            //FOS
            uint[] PBcgrKList;
            // The same ref variable is passed on every iteration, so the box shows whatever the
            // last call left in it. With an empty key array it shows 0.
            db.postAdapter.GetPBcgrKeyListByPLsifK(_PLsifK, out PBcgrKList);
            double dSafetyFactor = 0;
            foreach (uint key in PBcgrKList)
            {
                db.postAdapter.GetSafetyFactorByPLsifK(_PLsifK, key, ref dSafetyFactor);
            }

            txtFOS.SetValue(dSafetyFactor);

            txtMin.SetValue(dMin);
            txtMax.SetValue(dMax);
            txtMean.SetValue(dMean);
            txtDev.SetValue(dDev);
            txtRF.SetValue(dRF);
            txtRI.SetValue(dRI);

            return true;
        }

        /// <summary>
        /// The exponent flags go to ChtManager, while the format strings read the checkboxes. For
        /// example, 3 decimals with exponent checked gives "E3", and unchecked gives "G3".
        /// </summary>
        private void SetAxisFormat(bool bXExp, bool bYExp)
        {
            ChtManager.SetXAxisPlotPoint(_nXAxisDecimal);
            ChtManager.SetYAxisPlotPoint(_nYAxisDecimal);
            ChtManager.SetXAxisDisplayExponents(bXExp);
            ChtManager.SetYAxisDisplayExponents(bYExp);

            string strXFormat = chkXExp.Checked ? "E" : "G";
            strXFormat += _nXAxisDecimal.ToString();
            midasChart.PrimaryXAxis.Format = strXFormat;

            string strYFormat = chkYExp.Checked ? "E" : "G";
            strYFormat += _nYAxisDecimal.ToString();
            midasChart.PrimaryYAxis.Format = strYFormat;

            ChtManager.Redraw(true);
        }
        #endregion

        #region Init Handler
        /// <summary>
        /// Pairs with FreeHandler, which removes the same handlers. Both exponent checkboxes go to
        /// chkXExp_Click, which reads both boxes.
        /// </summary>
        private void InitHandler()
        {
            this.Load += new System.EventHandler(OnLoadForm);
            btnReset.Click += new System.EventHandler(btnReset_Click);
            btnApply.Click += new System.EventHandler(btnApply_Click);
            btnClose.Click += new System.EventHandler(btnClose_Click);

            cmbGraphCase.SelectedIndexChanged +=new EventHandler(cmbGraphCase_SelectedIndexChanged);
            cmbFunction.SelectedIndexChanged += new EventHandler(cmbFunction_SelectedIndexChanged);
            cmbCS.SelectedIndexChanged += new EventHandler(cmbCS_SelectedIndexChanged);
            chkXExp.Click += new System.EventHandler(chkXExp_Click);
            chkYExp.Click += new System.EventHandler(chkXExp_Click);
            chkXLog.Click += new System.EventHandler(chkXLog_Click);
            chkYLog.Click += new System.EventHandler(chkYLog_Click);
            btnCapture.Click += new System.EventHandler(btnCapture_Click);
            btnPrintChartOnWord.Click += new System.EventHandler(btnPrintChartOnWord_Click);
            btnPrintChartOnExcel.Click += new System.EventHandler(btnPrintChartOnExcel_Click);
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method. It can run twice, from the close button and from FormClosed; removing a handler
        /// that is absent does nothing.
        /// </summary>
        private void FreeHandler()
        {
            this.Load -= new System.EventHandler(OnLoadForm);
            btnReset.Click -= new System.EventHandler(btnReset_Click);
            btnApply.Click -= new System.EventHandler(btnApply_Click);
            btnClose.Click -= new System.EventHandler(btnClose_Click);

            cmbGraphCase.SelectedIndexChanged -= new EventHandler(cmbGraphCase_SelectedIndexChanged);
            cmbFunction.SelectedIndexChanged -= new EventHandler(cmbFunction_SelectedIndexChanged);
            cmbCS.SelectedIndexChanged -= new EventHandler(cmbCS_SelectedIndexChanged);
            chkXExp.Click -= new System.EventHandler(chkXExp_Click);
            chkYExp.Click -= new System.EventHandler(chkXExp_Click);
            chkXLog.Click -= new System.EventHandler(chkXLog_Click);
            chkYLog.Click -= new System.EventHandler(chkYLog_Click);
            btnCapture.Click -= new System.EventHandler(btnCapture_Click);
            btnPrintChartOnWord.Click -= new System.EventHandler(btnPrintChartOnWord_Click);
            btnPrintChartOnExcel.Click -= new System.EventHandler(btnPrintChartOnExcel_Click);
        }
        #endregion

        #region GetValue
        /// <summary>
        /// The current graph-type text serves as series name, style label and capture file name.
        /// </summary>
        private string GetGraphName()
        {
            string strSeriesName = cmbGraphCase.GetCurSelStr();
            return strSeriesName;
        }

        /// <summary>
        /// Always copies the current graph range into the boxes.
        /// </summary>
        private void GraphMinMaxInfoToValueBox()
        {
            GraphMinMaxInfoToValueBox(false);
        }

        /// <summary>
        /// Copies the zoomed axis ranges into the min/max boxes and returns whether it did. With
        /// the flag set, it skips and returns false when any box is non-zero or no series exists
        /// for the single key. The guard keeps the six assignments from each writing back; the
        /// record is then saved once at the end, unless an outer guard was already active.
        /// </summary>
        private bool GraphMinMaxInfoToValueBox(bool bOnlyFirstTimeForCurThrd)
        {
            List<uint> liThrdK = GetThrdKListForGraphOption();
            if (liThrdK.Count == 0) return false;

            if (bOnlyFirstTimeForCurThrd)
            {
                // 수치값이 모두 미리 입력되어 있었다면 수치값을 변경한 것이 아니기 때문에 그냥 리턴.
                if (txtMinX.Value != 0 || txtMaxX.Value != 0 ||
                     txtMinY.Value != 0 || txtMaxY.Value != 0)
                    return false;

                // 단일 선택이 아닌 경우에는 _mapSeries에 그래프가 없으므로 리턴.
                if (liThrdK.Count == 1 && (!_mapSeries.ContainsKey(liThrdK.First()))) return false;
            }

            bool bIgnoreGraphOptionChanged = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;
            Syncfusion.Windows.Forms.Chart.ChartAxis AxisX = ChtManager.GetPrimaryXAxis();
            Syncfusion.Windows.Forms.Chart.ChartAxis AxisY = ChtManager.GetPrimaryYAxis();
            txtMinX.Value = AxisX.ZoomedRange.Min;
            txtMaxX.Value = AxisX.ZoomedRange.Max;
            txtDivCountX.Value = AxisX.ZoomedRange.NumberOfIntervals;
            txtMinY.Value = AxisY.ZoomedRange.Min;
            txtMaxY.Value = AxisY.ZoomedRange.Max;
            txtDivCountY.Value = AxisY.ZoomedRange.NumberOfIntervals;
            m_bIgnoreGraphOptionChanged = bIgnoreGraphOptionChanged;
            OnGraphOptionValueChanged();
            return true;
        }


        /// <summary>
        /// Clears the min/max inputs under the guard. Unchecking still runs
        /// chkUseMinMax_CheckedChanged, with its panel and zoom steps; only the record write-back
        /// is suppressed.
        /// </summary>
        private void ResetGraphOptions()
        {
            bool bIgnoreGraphOptionChanged = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;
            chkUseMinMax.Checked = false;
            txtMinX.Value = 0;
            txtMinY.Value = 0;
            txtMaxX.Value = 0;
            txtMaxY.Value = 0;
            txtDivCountX.Value = 0;
            txtDivCountY.Value = 0;
            m_bIgnoreGraphOptionChanged = bIgnoreGraphOptionChanged;
        }


        /// <summary>
        /// Runs when the style group is disabled. It blanks the label, sets the color to the
        /// control color, width 1 and no line type. The guard stops these values from being stored.
        /// </summary>
        private void ResetGraphStyles()
        {
            bool bIgnoreGraphOptionChanged = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;
            lblSelectedItemName.Text = string.Empty;
            clrLine.SetColor(SystemColors.Control);
            pointLineWidth.Point = 1;
            cmbLineType.SelectedIndex = -1;
            m_bIgnoreGraphOptionChanged = bIgnoreGraphOptionChanged;
        }


        /// <summary>
        /// Hands the keys of the last drawn series to dynaAdapter.ResetThgo.
        /// </summary>
        private void ResetThgo()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;
            uint[] ThrdKList = _mapSeries.Keys.ToArray();
            adapter.dynaAdapter.ResetThgo(ThrdKList);
        }

        /// <summary>
        /// Redraws for the keys of the last draw. The draw routines do not read the collection, so
        /// an empty map still redraws key 1.
        /// </summary>
        private void RedrawChart()
        {
            uint[] colThrdK = _mapSeries.Keys.ToArray();
            DrawChart(colThrdK);
        }


        /// <summary>
        /// Fired by the six range boxes and the min/max checkbox. With one key it loads the stored
        /// record, copies in the checkbox and box values, and applies the axis only if ModifyThgo
        /// succeeds. With several keys it applies the axis without saving.
        /// </summary>
        private void OnGraphOptionValueChanged()
        {
            if (m_bIgnoreGraphOptionChanged) return;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            List<uint> ThrdKList = GetThrdKListForGraphOption();
            uint ThrdK = GetThrdKForGraphStyle();

            if (ThrdKList.Count > 1)
            {
                SetChartAxisMinMax();
                return;
            }

            if (ThrdKList.Count == 1)
            {
                // GetThgoD returns a default record even when the load fails, so the save then
                // writes the box values over those defaults.
                T_THGO_CS ThgoD = GetThgoD(ThrdK);
                ThgoD.bUseMinMax = chkUseMinMax.Checked;
                ThgoD.dMinX = txtMinX.Value;
                ThgoD.dMinY = txtMinY.Value;
                ThgoD.dMaxX = txtMaxX.Value;
                ThgoD.dMaxY = txtMaxY.Value;
                ThgoD.nDivCountX = txtDivCountX.Value;
                ThgoD.nDivCountY = txtDivCountY.Value;

                if (adapter.dynaAdapter.ModifyThgo(ThrdK, ThgoD))
                    SetChartAxisMinMax();
            }
        }

        /// <summary>
        /// Applies a stored record to a live series as fill color, border width and dash. An
        /// nLineType outside 0 to 4, such as the -1 stored when no line type is selected, keeps
        /// Dash.
        /// </summary>
        private void SetSeriesStyle(Syncfusion.Windows.Forms.Chart.ChartSeries series, T_THGO_CS ThgoD)
        {
            series.Style.Interior = new Syncfusion.Drawing.BrushInfo(DBAdapter.ConvertColor(ThgoD.nLineColor));

            series.Style.Border.Width = ThgoD.fLineWidth;

            DashStyle ds = DashStyle.Dash;
            switch (ThgoD.nLineType)
            {
                case 0: ds = DashStyle.Solid; break;
                case 1: ds = DashStyle.Dot; break;
                case 2: ds = DashStyle.Dash; break;
                case 3: ds = DashStyle.DashDot; break;
                case 4: ds = DashStyle.DashDotDot; break;
            }
            series.Style.Border.DashStyle = ds;
        }

        /// <summary>
        /// Applies either the typed ranges or the ranges computed by the last draw.
        /// </summary>
        private void SetChartAxisMinMax()
        {
            SetChartAxisMinMax(false);
        }

        private void SetChartAxisMinMax(bool bUseMultiMinMax)
        {
            if (chkUseMinMax.Checked)
            {
                double dMinX = txtMinX.Value;
                double dMinY = txtMinY.Value;
                double dMaxX = txtMaxX.Value;
                double dMaxY = txtMaxY.Value;
                // The interval is the span divided by the division count, for example min 0, max 2
                // and 4 divisions gives 0.5.
                double dIntervalX = (dMaxX - dMinX) / txtDivCountX.Value;
                double dIntervalY = (dMaxY - dMinY) / txtDivCountY.Value;
                ChtManager.SetChartAxisMinMaxInfo(
                    new Syncfusion.Windows.Forms.Chart.MinMaxInfo(dMinX, dMaxX, dIntervalX),
                    new Syncfusion.Windows.Forms.Chart.MinMaxInfo(dMinY, dMaxY, dIntervalY));
                return;
            }

            // With the option off, the ranges computed by the last draw routine come back.
            ChtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);
        }
        #endregion

        #region event function

        /// <summary>
        /// _BUFFER_AFTER draws key 1 and refreshes the option and style controls; _UNIT redraws the
        /// last keys; every other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._BUFFER_AFTER)
            {
                uint ThrdK = 1;
                uint[] ThrdKList = new uint[] { ThrdK };
                DrawChart(ThrdKList);
                UpdateGraphOptionAndStyle();
            }
            else if (lHint == D_UPDATE._UNIT)
            {
                RedrawChart();
            }
        }

        /// <summary>
        /// Connects to notifications once the window handle exists; a recreated handle connects
        /// again.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect((DBUpdateConnector)this);
        }

        /// <summary>
        /// Disconnects when the handle goes, so no update reaches a window without a handle.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect((DBUpdateConnector)this);
        }

        /// <summary>
        /// Forwards help requests to the main form's online help when a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            FormMainBase FrmMain = adapter.CtrlManager.FormMain;
            if (FrmMain != null)
                FrmMain.ExecuteOnlineHelp(sender, hlpevent);
        }

        /// <summary>
        /// Second InitCtrls pass, which now runs with the selection handlers attached.
        /// </summary>
        public void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Hides the Target group for convergence, matching DrawChart, which fills the result boxes
        /// only for keys 0 and 1. Nothing is redrawn until the next Apply.
        /// </summary>
        public void cmbGraphCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            int CaseKey = (int)cmbGraphCase.GetCurSelKey();
            if (CaseKey == 2)
            {
                grpYAxis.Hide();
            }
            else
            {
                grpYAxis.Show();
            }
        }
        /// <summary>
        /// Refreshes the option and style controls before the stage list is reloaded. InitCmbCS
        /// then replaces _PLsifK.
        /// </summary>
        public void cmbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFunction.GetCurSelKey();
            _POsifK = cmbFunction.GetCurSelKey();
            UpdateGraphOptionAndStyle();
            InitCmbCS();
        }

        /// <summary>
        /// Stores the stage key without redrawing; the next Apply or notification uses it.
        /// </summary>
        public void cmbCS_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbCS.GetCurSelKey();
            _PLsifK = cmbCS.GetCurSelKey();
            UpdateGraphOptionAndStyle();
        }

        /// <summary>
        /// Reformats both axes using the decimal counts from the last successful Dlg2Data.
        /// </summary>
        private void chkXExp_Click(object sender, EventArgs e)
        {
            SetAxisFormat(chkXExp.Checked, chkYExp.Checked);
        }


        /// <summary>
        /// Reformats both axes from the two checkboxes, in the same way as chkXExp_Click.
        /// </summary>
        private void chkYExp_Click(object sender, EventArgs e)
        {
            SetAxisFormat(chkXExp.Checked, chkYExp.Checked);
        }


        /// <summary>
        /// Makes the range panel follow the checkbox whenever the group is enabled or disabled.
        /// </summary>
        private void grpGraphOption_EnabledChanged(object sender, EventArgs e)
        {
            panelMinMax.Enabled = chkUseMinMax.Checked;
        }


        /// <summary>
        /// On checking, it tries to seed the boxes from the graph. A successful seed has already
        /// called OnGraphOptionValueChanged, so the second call is skipped. The zoom is reset in
        /// every case, so the range that now applies is shown.
        /// </summary>
        private void chkUseMinMax_CheckedChanged(object sender, EventArgs e)
        {
            panelMinMax.Enabled = chkUseMinMax.Checked;

            bool bOnChangeEvent = true;
            if (chkUseMinMax.Checked)
            {
                if (GraphMinMaxInfoToValueBox(true))
                    bOnChangeEvent = false;
            }

            if (bOnChangeEvent) OnGraphOptionValueChanged();
            ChtManager.ResetZoom();
        }

        /// <summary>
        /// Always copies the zoomed range. The zoom is reset only when the option is on; otherwise
        /// the user's zoom stays.
        /// </summary>
        private void btnCopyFromGraph_Click(object sender, EventArgs e)
        {
            GraphMinMaxInfoToValueBox();
            if (chkUseMinMax.Checked)
                ChtManager.ResetZoom();
        }

        /// <summary>
        /// Adapter that lets the designer's value-box delegates reach the parameterless version.
        /// </summary>
        private void OnGraphOptionValueChanged(object sender, EventArgs e)
        {
            OnGraphOptionValueChanged();
        }

        /// <summary>
        /// Clears the style controls only when the group becomes disabled.
        /// </summary>
        private void grpGraphStyle_EnabledChanged(object sender, EventArgs e)
        {
            if (grpGraphStyle.Enabled) return;

            ResetGraphStyles();
        }


        /// <summary>
        /// Adapter for the style controls' change events.
        /// </summary>
        private void OnGraphStyleChanged(object sender, EventArgs e)
        {
            OnGraphStyleChanged();
        }

        /// <summary>
        /// Switches the X axis between logarithmic and double, passing _chtMinMaxInfoX, and only
        /// when the type differs. The parsed MAFChartValueType is unboxed to ChartValueType, so the
        /// comparison relies on the two enums sharing that member's numeric value.
        /// </summary>
        private void chkXLog_Click(object sender, System.EventArgs e)
        {
            Syncfusion.Windows.Forms.Chart.ChartAxis axis = ChtManager.GetPrimaryXAxis();

            if (chkXLog.Checked)
            {
                Syncfusion.Windows.Forms.Chart.ChartValueType eVT = new Syncfusion.Windows.Forms.Chart.ChartValueType();
                eVT = (Syncfusion.Windows.Forms.Chart.ChartValueType)Enum.Parse(typeof(MAFChartValueType), MAFChartValueType.Logarithmic.ToString(), true);

                if (axis.ValueType != eVT)
                    ChtManager.SetPrimaryXAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoX);
            }
            else
            {
                Syncfusion.Windows.Forms.Chart.ChartValueType eVT = new Syncfusion.Windows.Forms.Chart.ChartValueType();
                eVT = (Syncfusion.Windows.Forms.Chart.ChartValueType)Enum.Parse(typeof(MAFChartValueType), MAFChartValueType.Double.ToString(), true);

                if (axis.ValueType != eVT)
                    ChtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            }

            // Draw routines call this with a null sender to reapply the checkbox state to a
            // freshly set axis. They format the axes themselves right afterwards, so formatting is
            // skipped here.
            if (sender != null) SetAxisFormat(ChtManager.GetXAxisDisplayExponents(), ChtManager.GetYAxisDisplayExponents());
        }

        /// <summary>
        /// Y-axis counterpart of chkXLog_Click, using _chtMinMaxInfoY.
        /// </summary>
        private void chkYLog_Click(object sender, EventArgs e)
        {
            Syncfusion.Windows.Forms.Chart.ChartAxis axis = ChtManager.GetPrimaryYAxis();

            if (chkYLog.Checked)
            {
                Syncfusion.Windows.Forms.Chart.ChartValueType eVT = new Syncfusion.Windows.Forms.Chart.ChartValueType();
                eVT = (Syncfusion.Windows.Forms.Chart.ChartValueType)Enum.Parse(typeof(MAFChartValueType), MAFChartValueType.Logarithmic.ToString(), true);

                if (axis.ValueType != eVT)
                    ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoY);
            }
            else
            {
                Syncfusion.Windows.Forms.Chart.ChartValueType eVT = new Syncfusion.Windows.Forms.Chart.ChartValueType();
                eVT = (Syncfusion.Windows.Forms.Chart.ChartValueType)Enum.Parse(typeof(MAFChartValueType), MAFChartValueType.Double.ToString(), true);

                if (axis.ValueType != eVT)
                    ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);
            }

            if (sender != null) SetAxisFormat(ChtManager.GetXAxisDisplayExponents(), ChtManager.GetYAxisDisplayExponents());
        }

        /// <summary>
        /// Dlg(tab Def) 정보 초기화 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // For histogram and cumulative, the redraw calls SetDlgData, which overwrites the
            // placeholder results again when the query succeeds. What remains visible is the
            // restored class count of 20 and target of 1 that the redraw used.
            SetDlgInitData();
            RedrawChart();
            UpdateGraphOptionAndStyle();
        }

        /// <summary>
        /// Dlg(tab Def) 그래프 그리기 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnApply_Click(object sender, EventArgs e)
        {
            // Draws only if validation passes, then refreshes the option and style controls and
            // resets the zoom.
            if (Dlg2Data())
            {
                List<uint> colThrdK = GetThrdKListForGraphOption();
                DrawChart((ICollection<uint>)colThrdK);
                UpdateGraphOptionAndStyle();
                ChtManager.ResetZoom();
            }
        }

        /// <summary>
        /// FormClosed repeats the clearing and unhooking after Close.
        /// </summary>
        public void btnClose_Click(object sender, EventArgs e)
        {
            _mapSeries.Clear();
            FreeHandler();
            this.Close();
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            CaptureGraph();
        }

        /// <summary>
        /// Exports the chart to a chosen .doc file, then opens that file.
        /// </summary>
        private void btnPrintChartOnWord_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Word File (*.doc)|*.doc";
            sfd.DefaultExt = "doc";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ChtManager.ExportDocEx(sfd.FileName, true);
                // The saved file is opened with its associated application where shell32 is there
                // (under Mono it stays written, unopened). The return code of ShellExecute is ignored.
                try { ShellExecute(0, "open", sfd.FileName, "", "", 1); } catch (DllNotFoundException) { }
            }
        }

        private void btnPrintChartOnExcel_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel File (*.xls)|*.xls";
            sfd.DefaultExt = "xls";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Symbols and legend are off for the histogram (key 0) and on for the other types.
                // The file is opened only when the export reports success.
                int TBCase = (int)cmbGraphCase.GetCurSelKey();

                bool bShowSymbol = (TBCase == 0) ? false : true;
                bool bShowLegend = (TBCase == 0) ? false : true;

                if (ChtManager.ExportExcelEx(sfd.FileName, MAFExcelChartType.XYScatterLines, bShowSymbol, bShowLegend))
                    try { ShellExecute(0, "open", sfd.FileName, "", "", 1); } catch (DllNotFoundException) { }
            }
        }
        #endregion

        #region draw chart

        /// <summary>
        /// Refreshes the result boxes for histogram and cumulative, ignoring failures, then sets
        /// the titles and draws. It returns the draw routine's result.
        /// </summary>
        private bool DrawChart(ICollection<uint> colThrdK)
        {
            int TBCase = (int)cmbGraphCase.GetCurSelKey();
            if (TBCase == 0 || TBCase == 1)
            {
                SetDlgData();
            }

            // The record key is the graph-type key plus one: histogram 0 gives 1, cumulative 1
            // gives 2, convergence 2 gives 3.
            uint ThrdK = (uint)(TBCase + 1);

            bool bReturn = true;
            if (TBCase == 0)
            {
                // The chained assignment sets the field and the text box together, so titles typed
                // on the definition tab are replaced on every draw.
                _strGraphTitle = txtGraphTitle.Text = TM._LS("Histogram", "IDS_SWX_RESULT_Histogram");
                _strXAxisTitle = txtXTitle.Text = TM._LS("Factor of Safety", "IDS_SWX_RESULT_FOS");
                _strYAxisTitle = txtYTitle.Text = TM._LS("Frequency", "IDS_SWX_RESULT_FREQUENCY");

                bReturn = DrawChart_Histo(ThrdK, colThrdK);


            }
            else if (TBCase == 1)
            {
                _strGraphTitle = txtGraphTitle.Text = TM._LS("Cumulative Probability Graph", "IDS_SWX_RESULT_Cumulative_Graph");
                _strXAxisTitle = txtXTitle.Text = TM._LS("Factor of Safety", "IDS_SWX_RESULT_FOS");
                _strYAxisTitle = txtYTitle.Text = TM._LS("Cumulative Probability", "IDS_SWX_RESULT_Cumulative_Probability");

                bReturn = DrawChart_Cumul(ThrdK, colThrdK);
            }
            else if (TBCase == 2)
            {
                _strGraphTitle = txtGraphTitle.Text = TM._LS("Convergence", "IDS_SWX_RESULT_Convergence");
                _strXAxisTitle = txtXTitle.Text = TM._LS("Number of Samples", "IDS_SWX_RESULT_NumOfSample");
                _strYAxisTitle = txtYTitle.Text = TM._LS("Factor of Safety(mean)", "IDS_SWX_RESULT_FOS_MEAN");

                bReturn = DrawChart_Converg(ThrdK, colThrdK);
            }

            return bReturn;
        }

        /// <summary>
        /// Rounds max plus padding to the nearest multiple of 10 with Math.Round's default to-even
        /// rule: 23 + 4 = 27 gives 30, while 25 gives 20.
        /// </summary>
        private double GetMaxInfofromResult_Histo(double dDelTemp, double dMaxX)
        {
            double dVal = dMaxX + dDelTemp;
            double dTemp = Math.Round(dVal / 10);
            double dReturn = dTemp * 10;
            return dReturn;
        }

        /// <summary>
        /// Mirror of the max helper: 3 - 4 = -1, and -0.1 rounds to 0.
        /// </summary>
        private double GetMinInfofromResult_Histo(double dDelTemp, double dMinX)
        {
            double dVal = dMinX - dDelTemp;
            double dTemp = Math.Round(dVal / 10);
            double dReturn = dTemp * 10;
            return dReturn;
        }

        /// <summary>
        /// Counts the samples in nDiv equal classes over [dMinX, dMaxX) and returns a Y top from
        /// the largest count. A sample at or above dMaxX falls into no class. It returns 0 without
        /// a connection or stage data.
        /// </summary>
        private double GetMaxY_Histo(uint StprK, int nDiv, double dMinX, double dMaxX)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return 0;

            T_PSTPR_CS pStpr_Cs = new T_PSTPR_CS();
            if (!adapter.postAdapter.GetPStpr(_PLsifK, StprK, pStpr_Cs)) return 0;

            // A zero class count gives slice 0, an empty count array and skipped loops, so the
            // result is (0 + 4) * 10 = 40.
            double dSlice = nDiv == 0 ? 0 : (dMaxX - dMinX) / nDiv;

            int[] pCalFos = new int[nDiv];

            int nCount = pStpr_Cs.aFos.Count();
            for (int i = 0; i < nCount; i++)
            {
                double dTemp = pStpr_Cs.aFos[i];
                for (int j = 0; j < nDiv; j++)
                {
                    // Class j ends at dMinX + slice*(j+1). With min 0, max 2 and 4 classes the
                    // edges are 0.5, 1, 1.5 and 2, so 1.2 lands in class 2. Values below dMinX
                    // count in class 0.
                    double dDivTemp = dMinX + dSlice * (j + 1);
                    if (dTemp < dDivTemp)
                    {
                        pCalFos[j]++;
                        break;
                    }
                }
            }

            int nMaxY = 0;
            for (int j = 0; j < nDiv; j++)
            {
                if (j == 0) nMaxY = pCalFos[0];
                else
                {
                    if (nMaxY < pCalFos[j]) nMaxY = pCalFos[j];
                }
            }

            // Integer division truncates before the conversion to double: a largest count of 37
            // gives 3, then (3 + 4) * 10 = 70, and a count of 5 gives 40.
            double dAxisVal = nMaxY / 10;
            double dReturn = ((dAxisVal + 4) * 10);

            return dReturn;
        }

        /// <summary>
        /// Builds the cumulative curve: one point per class, with X as the mean FOS of the class
        /// and Y as the running share of the samples.
        /// </summary>
        private void GetPonitData_Cumul(uint StprK, int nDiv, double dMinX, double dMaxX,
            ref List<double> aPointX, ref List<double> aPointY)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            T_PSTPR_CS variable = new T_PSTPR_CS();
            if (!adapter.postAdapter.GetPStpr(_PLsifK, StprK, variable)) return;

            // Uses the same equal slicing as GetMaxY_Histo, but over the unpadded min and max.
            double dSlice = nDiv == 0 ? 0 : (dMaxX - dMinX) / nDiv;


            // Per-class sample counts, and per-class FOS sums used for the class means.
            int[] pnCalFos = new int[nDiv];
            double[] pdCalFos = new double[nDiv];

            // This is the count of samples. Each Y point is therefore the running share of
            // samples, and the last point reaches 1 because every sample falls inside a class.
            double dAll = 0;
            int nCount = variable.aFos.Count();
            for (int i = 0; i < nCount; i++)
            {
                double dTemp = variable.aFos[i];
                dAll += 1;
                for (int j = 0; j < nDiv; j++)
                {
                    double dDivTemp = dMinX + dSlice * (j + 1);
                    // The maximum FOS equals the upper edge of the last class and is not strictly
                    // less than it, so the last class also takes samples at or above its edge.
                    // This is because the range passed in comes straight from the min and max.
                    if (variable.aFos[i] < dDivTemp || j == nDiv - 1)
                    {
                        pnCalFos[j]++;
                        pdCalFos[j] += dTemp;
                        break;
                    }
                }
            }

            aPointY.Clear();
            aPointX.Clear();

            double dPy = 0;
            double dPx = 0;
            // Example: counts [2, 0, 3] with 5 samples give Y values 0.4, 0.4 and 1.0. The empty
            // middle class repeats the previous X, and an empty first class gets X 0.
            for (int j = 0; j < nDiv; j++)
            {
                dPy += pnCalFos[j];
                // If there are no samples, dAll is 0 and this division gives NaN.
                double dY = dPy / dAll; // 누적 확률
                aPointY.Add(dY);

                double dX = 0;
                if (pnCalFos[j] > 0)
                {
                    dX = pdCalFos[j] / pnCalFos[j];
                    dPx = dX;
                }
                else dX = dPx;

                aPointX.Add(dX);
            }
        }

        /// <summary>
        /// Builds a histogram of the stage's FOS samples. Each sample is added as a point's X with
        /// Y 0, and the series is binned into the class count. It returns false if the style
        /// record, the samples, the min/max or the chart update fails.
        /// </summary>
        private bool DrawChart_Histo(uint ThgoKey,
                        ICollection<uint> colThrdK)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
                return false;
            Cursor.Current = Cursors.WaitCursor;

            List<Syncfusion.Windows.Forms.Chart.ChartSeries> chtSeriesList
                = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();

            // Cleared before any early return, so a failed draw leaves the map empty.
            _mapSeries.Clear();

            uint ThrdK = 1;

            uint ThrdKForThgo = ThgoKey;
            T_THGO_CS ThgoD = new T_THGO_CS();
            // The style record must load for the draw to proceed.
            if (!adapter.dynaAdapter.GetThgo(ThrdKForThgo, ThgoD)) return false;

            /////GetSeries

            string strSeriesName = GetGraphName();

            Syncfusion.Windows.Forms.Chart.ChartSeries chtSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            chtSeries.Name = strSeriesName;
            chtSeries.Text = strSeriesName;
            chtSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Histogram;


            T_PSTPR_CS pStpr_Cs = new T_PSTPR_CS();
            if (!adapter.postAdapter.GetPStpr(_PLsifK, ThrdK, pStpr_Cs)) return false;

            double dMin = 0;
            double dMax = 0;
            if (!adapter.postAdapter.GetStatisticProbDataMinMax(_PLsifK, ThrdK, ref dMin, ref dMax)) return false;
            for (int i = 0; i < pStpr_Cs.aFos.Count(); i++)
            {
                double dTemp = pStpr_Cs.aFos[i];
                chtSeries.Points.Add(dTemp, 0);
            }

            int nNumOfInterval = (int)txtNumofClass.Value;
            // The same class count also sizes the Y axis through GetMaxY_Histo.
            chtSeries.ConfigItems.HistogramItem.NumberOfIntervals = nNumOfInterval;
            chtSeries.ConfigItems.HistogramItem.ShowDataPoints = false;
            chtSeries.ConfigItems.HistogramItem.ShowNormalDistribution = false;

            chtSeriesList.Add(chtSeries);
            _mapSeries.Add(ThrdK, chtSeries);
            /////SetChtSeriesData
            ChtManager.ChartSeriesClear();

            string strGraphTitle = _strGraphTitle;
            ChtManager.SetChartTitleName(strGraphTitle);

            // Pads the X axis by a tenth of the spread on each side: min 0.8 and max 1.8 give 0.7
            // to 1.9, with an interval of 0.12.
            double dDelTemp = (dMax - dMin) / 10;

            _chtMinMaxInfoX.Min = dMin - dDelTemp;
            _chtMinMaxInfoX.Max = dMax + dDelTemp;
            _chtMinMaxInfoX.Interval = (_chtMinMaxInfoX.Max - _chtMinMaxInfoX.Min) / 10;

            _chtMinMaxInfoY.Min = 0;
            // The Y top comes from binning over the padded X range, which contains every sample.
            _chtMinMaxInfoY.Max = GetMaxY_Histo(ThrdK, nNumOfInterval, _chtMinMaxInfoX.Min, _chtMinMaxInfoX.Max);
            _chtMinMaxInfoY.Interval = (_chtMinMaxInfoY.Max - _chtMinMaxInfoY.Min) / 5;

            ChtManager.SetChartAxisTitleName(_strXAxisTitle, _strYAxisTitle);
            ChtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

            if (!ChtManager.SetSeriesData(chtSeriesList)) return false;

            // Histograms keep the range and log groups disabled; the checkbox states themselves
            // are left unchanged.
            grpGraphOption.Enabled = false;
            grpLog.Enabled = false;

            // Reapplies the current log checkbox states to the newly set axes.
            chkXLog_Click(null, null);
            chkYLog_Click(null, null);

            SetAxisFormat(chkXExp.Checked, chkYExp.Checked);

            return true;
        }

        /// <summary>
        /// Draws the cumulative share of samples against class mean FOS as a line with yellow
        /// 7-pixel circle symbols. It fails on the same steps as the histogram.
        /// </summary>
        private bool DrawChart_Cumul(uint ThgoKey,
                        ICollection<uint> colThrdK)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return false;
            Cursor.Current = Cursors.WaitCursor;

            List<Syncfusion.Windows.Forms.Chart.ChartSeries> series
                = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();
            _mapSeries.Clear();

            uint ThrdK = 1;

            uint ThrdKForThgo = ThgoKey;
            T_THGO_CS ThgoD = new T_THGO_CS();
            if (!adapter.dynaAdapter.GetThgo(ThrdKForThgo, ThgoD)) return false;

            /////GetSeries

            string strSeriesName = GetGraphName();

            Syncfusion.Windows.Forms.Chart.ChartSeries chtSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            chtSeries.Name = strSeriesName;
            chtSeries.Text = strSeriesName;
            chtSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;

            T_PSTPR_CS pStpr_Cs = new T_PSTPR_CS();
            if (!adapter.postAdapter.GetPStpr(_PLsifK, ThrdK, pStpr_Cs)) return false;

            double dMin = 0;
            double dMax = 0;
            if (!adapter.postAdapter.GetStatisticProbDataMinMax(_PLsifK, ThrdK, ref dMin, ref dMax)) return false;

            int nNumOfInterval = (int)txtNumofClass.Value;
            List<double> aPointX = new List<double>();
            List<double> aPointY = new List<double>();

            GetPonitData_Cumul(ThrdK, nNumOfInterval, dMin, dMax, ref aPointX, ref aPointY);

            int nSize = aPointX.Count();

            double dStartX = 0;
            double dEndX = 0;

            // The origin point comes before the first class point, so the line starts at (0, 0)
            // even though the X axis starts at the first class mean.
            chtSeries.Points.Add(0, 0);
            for (int i = 0; i < nSize; i++)
            {
                double dAxis = aPointX[i];
                double dY = aPointY[i];

                chtSeries.Points.Add(dAxis, dY);

                if (i == 0) dStartX = dAxis;
                if (i == nSize - 1) dEndX = dAxis;
            }

            chtSeries.Style.Symbol.Shape = Syncfusion.Windows.Forms.Chart.ChartSymbolShape.Ellipse;
            chtSeries.Style.Symbol.Color = Color.Yellow;
            chtSeries.Style.Symbol.Size = new Size(7, 7);

            series.Add(chtSeries);
            _mapSeries.Add(ThrdK, chtSeries);

            /////SetChtSeriesData
            ChtManager.ChartSeriesClear();

            string strGraphTitle = _strGraphTitle;
            ChtManager.SetChartTitleName(strGraphTitle);

            // X spans the first to the last class mean, in 5 intervals; Y spans 0 to 1 with an
            // interval of 0.2.
            _chtMinMaxInfoX.Min = dStartX;
            _chtMinMaxInfoX.Max = dEndX;
            _chtMinMaxInfoX.Interval = (_chtMinMaxInfoX.Max - _chtMinMaxInfoX.Min) / 5;

            _chtMinMaxInfoY.Min = 0;
            _chtMinMaxInfoY.Max = 1;
            _chtMinMaxInfoY.Interval = (_chtMinMaxInfoY.Max - _chtMinMaxInfoY.Min) / 5;

            ChtManager.SetChartAxisTitleName(_strXAxisTitle, _strYAxisTitle);
            ChtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

            if (!ChtManager.SetSeriesData(series)) return false;

            grpGraphOption.Enabled = true;
            grpLog.Enabled = true;

            // After drawing, the stored X range becomes the raw min and max, which later log
            // toggles and the min/max option's off state use. With min 0.8 and max 1.8, dVal is
            // 1.8 and the interval is (1.8 - 0.8) / 5 = 0.2.
            _chtMinMaxInfoX.Min = dMin;
            _chtMinMaxInfoX.Max = dMax;

            double dVal = Math.Max(Math.Abs(dMax), Math.Abs(dMin));
            dVal = Math.Max(dVal, dMax - dMin);
            _chtMinMaxInfoX.Interval = (dVal - _chtMinMaxInfoX.Min) / 5;

            chkXLog_Click(null, null);
            chkYLog_Click(null, null);

            SetAxisFormat(chkXExp.Checked, chkYExp.Checked);

            return true;
        }

        /// <summary>
        /// Draws the convergence line from the adapter's point lists, styled by the stored record
        /// for key ThrdK, which is 1. Any exception restores the default cursor and returns false.
        /// </summary>
        private bool DrawChart_Converg(uint ThgoKey,
                        ICollection<uint> colThrdK)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
                return false;
            Cursor.Current = Cursors.WaitCursor;

            List<Syncfusion.Windows.Forms.Chart.ChartSeries> series
                = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();
            _mapSeries.Clear();

            uint ThrdK = 1;

            double dAxisValX = 0;
            double dAxisValY = 0;

            double dMaxX = double.MinValue;
            double dMinX = double.MaxValue;
            double dMaxY = double.MinValue;
            double dMinY = double.MaxValue;

            uint ThrdKForThgo = ThrdK;
            T_THGO_CS ThgoD = new T_THGO_CS();

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (!adapter.dynaAdapter.GetThgo(ThrdKForThgo, ThgoD))
                    return false;

                List<double> aPointX = new List<double>();
                List<double> aPointY = new List<double>();

                string strSeriesName = GetGraphName();

                Syncfusion.Windows.Forms.Chart.ChartSeries chtSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries();
                chtSeries.Name = strSeriesName;
                chtSeries.Text = strSeriesName;
                chtSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
                SetSeriesStyle(chtSeries, ThgoD);

                // The adapter fills both lists. The loop takes its count from aPointX and pairs
                // the entries by index.
                if (!adapter.postAdapter.GetStatisticProbDataConvergence(_PLsifK, ThrdK, aPointX, aPointY))
                    return false;

                double loc_dMaxX = double.MinValue;
                double loc_dMinX = double.MaxValue;
                double loc_dMaxY = double.MinValue;
                double loc_dMinY = double.MaxValue;

                for (int i = 0; i < aPointX.Count; i++)
                {
                    dAxisValX = aPointX[i];
                    dAxisValY = aPointY[i];

                    loc_dMaxX = Math.Max(loc_dMaxX, dAxisValX);
                    loc_dMinX = Math.Min(loc_dMinX, dAxisValX);
                    loc_dMaxY = Math.Max(loc_dMaxY, dAxisValY);
                    loc_dMinY = Math.Min(loc_dMinY, dAxisValY);

                    chtSeries.Points.Add(dAxisValX, dAxisValY);
                }

                // Only one series is drawn, so the outer extremes simply take the values from this
                // loop.
                dMaxX = Math.Max(dMaxX, loc_dMaxX);
                dMinX = Math.Min(dMinX, loc_dMinX);
                dMaxY = Math.Max(dMaxY, loc_dMaxY);
                dMinY = Math.Min(dMinY, loc_dMinY);

                series.Add(chtSeries);
                _mapSeries.Add(ThrdK, chtSeries);

                ChtManager.ChartSeriesClear();

                string strGraphTitle = _strGraphTitle;
                ChtManager.SetChartTitleName(strGraphTitle);

                ChtManager.SetChartAxisTitleName(_strXAxisTitle, _strYAxisTitle);

                // This passes the range left over from the previous draw, which is
                // zero-initialised on first use. The convergence range is computed and applied
                // after SetSeriesData.
                ChtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
                ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

                if (!ChtManager.SetSeriesData(series)) return false;

                grpGraphOption.Enabled = true;
                grpLog.Enabled = true;

                _chtMinMaxInfoX.Min = 0;
                _chtMinMaxInfoX.Max = dMaxX;

                // Pads Y by ten percent away from zero. Y from 1.2 to 1.5 gives 1.08 to 1.65, and
                // dVal 1.5 gives an interval of 0.15.
                _chtMinMaxInfoY.Min = dMinY > 0 ? dMinY * 0.9 : dMinY * 1.1;
                _chtMinMaxInfoY.Max = dMaxY > 0 ? dMaxY * 1.1 : dMaxY * 0.9;

                _chtMinMaxInfoX.Interval = (_chtMinMaxInfoX.Max - _chtMinMaxInfoX.Min) / 5;

                double dVal = Math.Max(Math.Abs(dMaxY),
                   Math.Abs(dMinY));
                dVal = Math.Max(dVal, dMaxY - dMinY);
                _chtMinMaxInfoY.Interval = dVal / 10;

                ChtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
                ChtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

                chkXLog_Click(null, null);
                chkYLog_Click(null, null);

                SetAxisFormat(chkXExp.Checked, chkYExp.Checked);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                return false;
            }
            Cursor.Current = Cursors.Default;
            return true;
        }
        #endregion

        #region GraphOption & Style
        /// <summary>
        /// Refreshes the option controls first, then the style controls.
        /// </summary>
        private void UpdateGraphOptionAndStyle()
        {
            cmbGraphCase.GetCurSelKey();
            UpdateGraphOption();
            UpdateGraphStyle();
        }

        /// <summary>
        /// With exactly one key, it copies the stored record into the controls under the guard.
        /// Checking the box first lets its handler seed the boxes from the graph, but the stored
        /// values that follow overwrite that seed.
        /// </summary>
        private void UpdateGraphOption()
        {
            T_THGO_CS ThgoD = null;

            List<uint> colThrdK = GetThrdKListForGraphOption();
            if (colThrdK.Count == 1)
            {
                ThgoD = GetThgoDFromThrdK(colThrdK[0]);
            }

            bool bIgnoreGraphOptionChanged = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;
            if (ThgoD != null)
            {
                chkUseMinMax.Checked = ThgoD.bUseMinMax;
                txtMinX.Value = ThgoD.dMinX;
                txtMinY.Value = ThgoD.dMinY;
                txtMaxX.Value = ThgoD.dMaxX;
                txtMaxY.Value = ThgoD.dMaxY;
                txtDivCountX.Value = ThgoD.nDivCountX;
                txtDivCountY.Value = ThgoD.nDivCountY;
            }
            m_bIgnoreGraphOptionChanged = bIgnoreGraphOptionChanged;
        }

        /// <summary>
        /// Returns null for key 0 or with no connection. Otherwise it returns a fresh record
        /// whether or not the load succeeded, so a failed load looks like a record with default
        /// values.
        /// </summary>
        private T_THGO_CS GetThgoD(uint ThgoK)
        {
            if (ThgoK == 0) return null;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return null;

            T_THGO_CS chtModel = new T_THGO_CS();
            if (!adapter.dynaAdapter.GetThgo(ThgoK, chtModel))
                return chtModel;

            return chtModel;
        }

        /// <summary>
        /// Same lookup as GetThgoD, taking the key under its ThrdK name.
        /// </summary>
        private T_THGO_CS GetThgoDFromThrdK(uint ThrdK)
        {
            if (ThrdK == 0) return null;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return null;

            T_THGO_CS chtModel = new T_THGO_CS();
            if (!adapter.dynaAdapter.GetThgo(ThrdK, chtModel))
                return chtModel;

            return chtModel;
        }

        /// <summary>
        /// Fills the style controls from the stored record under the guard, so they do not write
        /// back. The style group ends up enabled after every call.
        /// </summary>
        private void UpdateGraphStyle()
        {
            T_THGO_CS ThgoD = null;
            bool bUseStyle = true;

            bool bIgnoreGraphOptionChanged = m_bIgnoreGraphOptionChanged;
            m_bIgnoreGraphOptionChanged = true;

            uint ThrdK = GetThrdKForGraphStyle();
            if (ThrdK != 0)
            {
                ThgoD = GetThgoDFromThrdK(ThrdK);
                bUseStyle = true;
            }

            if (ThgoD != null)
            {
                lblSelectedItemName.Text = GetGraphName();
                clrLine.SetColor(DBAdapter.ConvertColor(ThgoD.nLineColor));
                pointLineWidth.Point = ThgoD.fLineWidth;
                cmbLineType.SelectedIndex = ThgoD.nLineType;
            }

            grpGraphStyle.Enabled = bUseStyle;

            m_bIgnoreGraphOptionChanged = bIgnoreGraphOptionChanged;
        }

        /// <summary>
        /// Ignored under the guard, while the style group is disabled, or without a connection.
        /// Otherwise it writes the style for the single style key.
        /// </summary>
        private void OnGraphStyleChanged()
        {
            if (m_bIgnoreGraphOptionChanged) return;
            if (!grpGraphStyle.Enabled) return;

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            List<uint> colThrdK = GetThrdKListForGraphOption();
            uint ThrdK = GetThrdKForGraphStyle();
            // 다중 선택
            if (colThrdK.Count > 1)
            {
                if (ThrdK != 0)
                {
                    SetSeriesStyle(ThrdK);
                }
            }
            // 단일 선택
            else if (colThrdK.Count == 1)
            {
                SetSeriesStyle(ThrdK);
            }
        }

        /// <summary>
        /// Stores the color, width and dash index from the controls, then restyles the live series.
        /// An unselected line type is stored as -1.
        /// </summary>
        private void SetSeriesStyle(uint ThrdK)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            T_THGO_CS ThgoD = GetThgoD(ThrdK);
            ThgoD.nLineColor = DBAdapter.ConvertColor(clrLine.GetColor());
            ThgoD.fLineWidth = pointLineWidth.Point;
            ThgoD.nLineType = cmbLineType.SelectedIndex;
            if (!adapter.dynaAdapter.ModifyThgo(ThrdK, ThgoD)) return;

            // The series map is filled only by the draw routines, so before the first draw only
            // the stored style is updated.
            Syncfusion.Windows.Forms.Chart.ChartSeries chtSeries;
            if (!_mapSeries.TryGetValue(ThrdK, out chtSeries)) return;
            SetSeriesStyle(chtSeries, ThgoD);
        }

        /// <summary>
        /// ThrdKList를 구한다.
        /// </summary>
        private List<uint> GetThrdKListForGraphOption()
        {
            // Builds a new list holding only key 1 on every call, so callers may change it freely.
            List<uint> colThrdK = new List<uint>();

            uint ThrdK = (uint)1;
            colThrdK.Add(ThrdK);
            return colThrdK;
        }

        /// <summary>
        /// 컬러만 변경될 ThrdK를 구한다.
        /// </summary>
        private uint GetThrdKForGraphStyle()
        {
            // Returns the single key, or 0 when the list is empty or holds several keys.
            List<uint> colThrdK = GetThrdKListForGraphOption();
            if (colThrdK.Count == 0)
                return 0;
            if (colThrdK.Count == 1)
                return colThrdK[0];
            return 0;
        }
        #endregion

        #region Other Ctrl

        // 이미지 저장 필터 추가
        private class ImageFormatFilterInfo
        {
            /// <summary>
            /// Pairs an image format with its file extension and save-dialog filter text.
            /// </summary>
            public System.Drawing.Imaging.ImageFormat imageFormat;
            public string strExt;
            public string strFilter;
            public ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat imageFormat, string strExt, string strFilter)
            {
                this.imageFormat = imageFormat;
                this.strExt = strExt;
                this.strFilter = strFilter;
            }
        }

        /// <summary>
        /// The array order sets the dialog's 1-based FilterIndex, so entry i is filter i+1; PNG, at
        /// position 3, becomes index 4.
        /// </summary>
        private static readonly ImageFormatFilterInfo[] PairImageFormat = new ImageFormatFilterInfo[]
        {
            new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Bmp, "bmp", "BITMAP (*.bmp)|*.bmp"),
            new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Tiff, "tif", "TIFF (*.tif)|*.tif"),
            new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Jpeg, "jpg", "JPEG (*.jpg)|*.jpg"),
            new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Png, "png", "PNG (*.png)|*.png"),
            new ImageFormatFilterInfo(System.Drawing.Imaging.ImageFormat.Gif, "gif", "GIF (*.gif)|*.gif"),
        };

        /// <summary>
        /// Saves the chart as an image, defaulting the dialog to PNG. With more than one drawn key,
        /// each key is drawn alone and saved as folder\name.ext. The chart is then drawn for all
        /// keys and saved to the chosen file, at the chart's client size.
        /// </summary>
        private void CaptureGraph()
        {
            FileDialog dlg = new SaveFileDialog();

            // 다중 필터 표시
            StringBuilder strbld = new StringBuilder();
            for (int i = 0; i < PairImageFormat.Length; ++i)
            {
                strbld.Append(PairImageFormat[i].strFilter);
                if (i < PairImageFormat.Length - 1)
                    strbld.Append("|");
            }
            dlg.Filter = strbld.ToString();

            for (int i = 0; i < PairImageFormat.Length; ++i)
            {
                if (PairImageFormat[i].imageFormat == System.Drawing.Imaging.ImageFormat.Png)
                {
                    dlg.FilterIndex = i + 1;
                    break;
                }
            }

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Keys come from a dictionary, so they are unique and the Add below cannot meet a
                // duplicate.
                uint[] thrdkAry = _mapSeries.Keys.ToArray();

                Dictionary<uint, string> dicThrdkToName = new Dictionary<uint, string>();
                DBAdapter adapter = DBAdapter.GetDocPoint();
                T_THRD_CS ThrdModel = new T_THRD_CS();
                string strThrdName = string.Empty;
                foreach (uint ThrdK in thrdkAry)
                {
                    // The name is the current graph-type text, the same for every key.
                    strThrdName = GetGraphName();
                    dicThrdkToName.Add(ThrdK, strThrdName);
                }

                // Keeps the folder part of the chosen path, so folder\chart.png gives folder.
                string strPath = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf("\\"));
                // FilterIndex is 1-based, hence the minus one.
                System.Drawing.Imaging.ImageFormat imageFormat = PairImageFormat[dlg.FilterIndex - 1].imageFormat;
                string strExt = PairImageFormat[dlg.FilterIndex - 1].strExt;

                Rectangle rectClient = midasChart.ClientRectangle;
                Bitmap bmp = new Bitmap(rectClient.Width, midasChart.ClientRectangle.Height);
                if (thrdkAry.Length > 1)
                {
                    foreach (uint ThrdK in thrdkAry)
                    {
                        uint[] thrdkSingleAry = new uint[] { ThrdK };
                        DrawChart(thrdkSingleAry);
                        midasChart.DrawToBitmap(bmp, midasChart.ClientRectangle);
                        bmp.Save(string.Format("{0}\\{1}.{2}", strPath, dicThrdkToName[ThrdK], strExt), imageFormat);
                    }
                }
                DrawChart(thrdkAry);

                midasChart.DrawToBitmap(bmp, midasChart.ClientRectangle);
                bmp.Save(dlg.FileName, imageFormat);
            }
        }

        /// <summary>
        /// Clears the series map and unhooks the handlers (both also done by the close button),
        /// then disposes the form.
        /// </summary>
        private void StaticResultProbManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            _mapSeries.Clear();
            FreeHandler();
            Dispose(true);
        }
        #endregion

        #endregion

    }
}
