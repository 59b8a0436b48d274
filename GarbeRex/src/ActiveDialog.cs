/*
 * Builds a filter dialog whose sections are chosen by a flag set and hands their current
 * selections to a table control. The constructor stores the flags and the table control, builds
 * the buttons and panel, replaces the captions with localized text, and only then adds one section
 * per set flag into the panel, so the panel must exist first. Table code reads the Selected
 * properties, each of which falls back to an empty or zero value when its section was not created.
 * OK and Cancel both close the dialog with the matching result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarbeRex
{
    public class ActiveDialog : GTS2D_adp.SFormBase
    {
        public ActiveDialog( ActiveDialogControls controls, PostTableCtrl tableCtrl )
        {
            _controls = controls;
            _tableCtrl = tableCtrl;

            InitializeComponent();
            ApplyLanguage();
            Initialize();
        }

        /// <summary>
        /// Adds one section per set flag, and each section receives this dialog and the table
        /// control. AnalysisCase docks left and the others dock right. Layout is suspended so the
        /// panel lays out once after all the additions rather than after each one.
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            if ((_controls & ActiveDialogControls.AnalysisCase) != 0)
            {
                _analysisCase = new AnalysisCase(this, _tableCtrl);
                _analysisCase.Dock = DockStyle.Left;
                panel.Controls.Add(_analysisCase);
            }

            if ((_controls & ActiveDialogControls.StageStep) != 0)
            {
                _stageStep = new StageStep(this, _tableCtrl);
                _stageStep.Dock = DockStyle.Right;
                panel.Controls.Add(_stageStep);

                // StageStep is told of analysis case changes only when an AnalysisCase section
                // exists. Because AnalysisCase is built first, moving its block after this one
                // would leave the handler unattached.
                if (_analysisCase != null)
                    AnalysisCaseChanged += new AnalysisCaseChangedDelegate(_stageStep.AnalysisCaseChanged);
            }

            if ((_controls & ActiveDialogControls.PartNumber) != 0)
            {
                _partNumber = new PartNumber(this, _tableCtrl);
                _partNumber.Dock = DockStyle.Right;
                panel.Controls.Add(_partNumber);
            }

            if ((_controls & ActiveDialogControls.NodeFlag) != 0)
            {
                _nodeFlag = new NodeFlag(this, _tableCtrl);
                _nodeFlag.Dock = DockStyle.Right;
                panel.Controls.Add(_nodeFlag);
            }

            this.ResumeLayout();
        }

        #region 언어 적용

        /// <summary>
        /// Runs after InitializeComponent, so it overwrites the texts the designer set.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnClose.Text = GTS2D_adp.TM._LS( "IDS_CANCEL" );
            btnOK.Text = GTS2D_adp.TM._LS( "IDS_OK" );

            Text = GTS2D_adp.TM._LS( "IDS_TB_ACTIVEDIALOG_NAME" );
        }

        #endregion

        #region 해석케이스

        public delegate void AnalysisCaseChangedDelegate();
        /// <summary>
        /// This is backed by a plain field rather than an event. Assigning replaces every handler,
        /// and += combines handlers through get and set, which is how Initialize adds StageStep's
        /// handler.
        /// </summary>
        public AnalysisCaseChangedDelegate AnalysisCaseChanged
        {
            get { return _analysisCaseChanged; }
            set { _analysisCaseChanged = value; }
        }

        public string SelectedAnalysisCase
        {
            get
            {
                if (_analysisCase != null)
                    return _analysisCase.SelectedAnalysisCase;
                return string.Empty;
            }
        }

        public uint SelectedPOKey
        {
            get
            {
                if (_analysisCase != null)
                    return _analysisCase.SelectedPOKey;

                return 0;
            }
        }

        /// <summary>
        /// Without an AnalysisCase section, each call returns a new empty list, so callers can
        /// change it without touching the dialog.
        /// </summary>
        public List<uint> SelectedIDKeys
        {
            get
            {
                if (_analysisCase != null)
                    return _analysisCase.SelectedIDKeys;

                return new List<uint>();
            }
        }

        #endregion

        #region 단계단위

        /// <summary>
        /// Without a StageStep section this is an empty array, so the table loops over stage keys
        /// add no rows.
        /// </summary>
        public uint[] SelectedPLKeys
        {
            get
            {
                if (_stageStep != null)
                    return _stageStep.SelectedPLKeys;

                return new uint[0];
            }
        }

        #endregion

        #region 노드/요소

        /// <summary>
        /// Without a NodeFlag section this is an empty array, and the table controls test it for 0
        /// and 1, so neither test matches.
        /// </summary>
        public uint[] SelectedNodeFlags
        {
            get
            {
                if (_nodeFlag != null)
                    return _nodeFlag.SelectedNodeFlags;

                return new uint[0];
            }
        }

        #endregion

        #region 부재번호

        public uint[] SelectedPartNumbers
        {
            get
            {
                if (_partNumber != null)
                    return _partNumber.SelectedPartNumbers;

                return new uint[0];
            }
        }

        #endregion

        #region 이벤트

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the code that called ShowDialog read OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also carries DialogResult.Cancel in its designer settings; this handler
            // sets Cancel explicitly and closes.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        
        /// <summary>
        /// Forwards help requests to the main form only when a database is connected and the main
        /// form reference is set. Otherwise the request is ignored.
        /// </summary>
        void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

            if (dbAdapter.isConnectDB() == false)
                return;

            if (dbAdapter.CtrlManager.FormMain != null)
                dbAdapter.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes the component container, when one was created, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(89, 125);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "최소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(11, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoSize = true;
            this.panel.Location = new System.Drawing.Point(12, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(149, 107);
            this.panel.TabIndex = 12;
            // 
            // ActiveDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(173, 160);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Name = "ActiveDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Text = "표 결과표시 객체필터";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel;

        #endregion

        private AnalysisCaseChangedDelegate _analysisCaseChanged;
        /// <summary>
        /// Flags chosen at construction; Initialize reads them once to decide which sections exist.
        /// </summary>
        private ActiveDialogControls _controls;
        private PostTableCtrl _tableCtrl;
        /// <summary>
        /// Each section field stays null when its flag is absent, and the Selected properties test
        /// these fields for null.
        /// </summary>
        private AnalysisCase _analysisCase;
        private StageStep _stageStep;
        private PartNumber _partNumber;
        private NodeFlag _nodeFlag;
    }
}
