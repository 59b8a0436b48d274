/*
 * Runs a modeless dialog for extracting analysis results. The user picks an analysis case, a
 * result item, a set of steps and an extraction mode, and the dialog packs these choices into a
 * T_PEXTR_D for the table view or the graph form. On load, Data2Dlg fills the choices in
 * dependency order: cases, then result items for the selected case, then the step rows for the
 * selected item, then the element-position choices for that item's entity type. Later selection
 * changes follow the same chain through the SelectedIndexChanged handlers. Dlg2Data checks the
 * choices and copies them into the shared _Data before each Table or Graph click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms;
using MLib;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post
{
    /// <summary>
    /// Every database access goes through DBAdapter.GetDocPoint(), and each refresh method returns
    /// without changing anything when no database is connected.
    /// </summary>
    public class ExtractResultDlg : SFormBase
    {
        private const string _TableName = "ExtractResultTable";

        private IContainer components;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private ComboBox cmbOutputData;
        private MComboBoxStrNData cmbAnalysisCase;
        private GroupBox grpStep;
        private GroupBox groupBox3;
        private RadioButton rdoUserDefined;
        private GroupBox groupBox4;
        private CheckBox chkAscending;
        private Button btnDirZ;
        private Button btnDirX;
        private RadioButton rdoAbsMaximum;
        private RadioButton rdoMinimum;
        private RadioButton rdoMaximum;
        private Label LabelElementLocation;
        private ComboBox cmbPosition;
        private Button btnTable;
        private Button btnGraph;
        private Button btnClose;
        private ListView lstStepData;
        private ColumnHeader columnHeader1;
        private Button btnReset;
        private PostMouseEdit postMouseEdit;
        private Button btnSelectInterval;
        private NumericUpDown updInterval;
        private ColumnHeader columnHeader2;
        private Label lblInterval;
        private CheckBox chkSelect;
        private ColumnHeader columnHeader3;
        private Label lblArrange;

        /// <summary>
        /// Created once in the constructor and reused for every Table click, each time with the
        /// same _Data instance.
        /// </summary>
        private ExtractResultTable _table;

        /// <summary>
        /// Counts how many of the first one to three step rows have Text containing any of the
        /// aRefIntervalNames entries; it is reset and recomputed on every step-list refresh.
        /// </summary>
        private int _nStartIdx;

        /// <summary>
        /// Re-entrancy guard shared by the select-all checkbox handler and the row-checked handler,
        /// so that a change made by one does not trigger the other in a loop.
        /// </summary>
        private bool _ignoreChecked;

        /// <summary>
        /// Maps each step row's index in lstStepData to the key, name and time of that row.
        /// Dlg2Data reads it by row index, so each entry must be written whenever its row is added.
        /// </summary>
        private Dictionary<int, T_KEY_NAME_SET> _dicStepListKeySet = new Dictionary<int, T_KEY_NAME_SET>();

        /// <summary>
        /// Reused by every Table or Graph click; Dlg2Data reinitializes it before filling.
        /// </summary>
        private T_PEXTR_D _Data = new T_PEXTR_D(true);

        /// <summary>
        /// Text fragments looked for in the leading step rows when computing _nStartIdx.
        /// </summary>
        private string[] aRefIntervalNames = new string[]
        {
            "MAXIMUM",
            "MINMUM",
            "ABS.MAX"
        };

        /// <summary>
        /// ApplyLanguage runs after InitializeComponent, so its localized texts replace the fixed
        /// designer captions. The interval button's Click handler is attached here, not in
        /// InitializeComponent.
        /// </summary>
        public ExtractResultDlg()
        {
            InitializeComponent();
            ApplyLanguage();
            this._table = new ExtractResultTable();
            this.btnSelectInterval.Click += new EventHandler(this.btnSelectInterval_Click);
        }

        /// <summary>
        /// Disposes the designer container that owns cmbAnalysisCase, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The updInterval control has a minimum and starting value of 1, and
        /// rdoUserDefined starts checked, so user-defined picking is the default mode. The small
        /// chkSelect box sits over the list's narrow, untitled first column and acts as a
        /// select-all header. Only rdoUserDefined has a CheckedChanged handler; because a radio
        /// button raises this event when it is cleared too, selecting any other radio in the group
        /// also reaches that handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ListViewGroup listViewGroup = new ListViewGroup("ListViewGroup", HorizontalAlignment.Left);
            this.groupBox1 = new GroupBox();
            this.cmbOutputData = new ComboBox();
            this.cmbAnalysisCase = new MComboBoxStrNData(this.components);
            this.label2 = new Label();
            this.label1 = new Label();
            this.grpStep = new GroupBox();
            this.lblInterval = new Label();
            this.chkSelect = new CheckBox();
            this.updInterval = new NumericUpDown();
            this.btnSelectInterval = new Button();
            this.lstStepData = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.groupBox3 = new GroupBox();
            this.rdoAbsMaximum = new RadioButton();
            this.rdoMinimum = new RadioButton();
            this.rdoMaximum = new RadioButton();
            this.rdoUserDefined = new RadioButton();
            this.groupBox4 = new GroupBox();
            this.lblArrange = new Label();
            this.postMouseEdit = new PostMouseEdit();
            this.chkAscending = new CheckBox();
            this.btnDirZ = new Button();
            this.btnDirX = new Button();
            this.LabelElementLocation = new Label();
            this.cmbPosition = new ComboBox();
            this.btnTable = new Button();
            this.btnGraph = new Button();
            this.btnClose = new Button();
            this.btnReset = new Button();
            this.groupBox1.SuspendLayout();
            this.grpStep.SuspendLayout();
            ((ISupportInitialize)this.updInterval).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            base.SuspendLayout();

            this.groupBox1.Controls.Add(this.cmbOutputData);
            this.groupBox1.Controls.Add(this.cmbAnalysisCase);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(306, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "결과 데이터";

            this.cmbOutputData.DropDownHeight = 400;
            this.cmbOutputData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutputData.FormattingEnabled = true;
            this.cmbOutputData.IntegralHeight = false;
            this.cmbOutputData.Location = new Point(104, 46);
            this.cmbOutputData.Name = "cmbOutputData";
            this.cmbOutputData.Size = new Size(188, 20);
            this.cmbOutputData.TabIndex = 3;
            this.cmbOutputData.SelectedIndexChanged += new EventHandler(this.cmbOutputData_SelectedIndexChanged);

            this.cmbAnalysisCase.DisplayMember = "strValue";
            this.cmbAnalysisCase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAnalysisCase.FormattingEnabled = true;
            this.cmbAnalysisCase.IsMeasuring = true;
            this.cmbAnalysisCase.Location = new Point(104, 20);
            this.cmbAnalysisCase.Name = "cmbAnalysisCase";
            this.cmbAnalysisCase.Size = new Size(188, 20);
            this.cmbAnalysisCase.TabIndex = 1;
            this.cmbAnalysisCase.ValueMember = "Key";
            this.cmbAnalysisCase.SelectedIndexChanged += new EventHandler(this.cmbAnalysisCase_SelectedIndexChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "결과 항목";

            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "해석 케이스";

            this.grpStep.Controls.Add(this.lblInterval);
            this.grpStep.Controls.Add(this.chkSelect);
            this.grpStep.Controls.Add(this.updInterval);
            this.grpStep.Controls.Add(this.btnSelectInterval);
            this.grpStep.Controls.Add(this.lstStepData);
            this.grpStep.Location = new Point(13, 90);
            this.grpStep.Name = "grpStep";
            this.grpStep.Size = new Size(306, 255);
            this.grpStep.TabIndex = 1;
            this.grpStep.TabStop = false;

            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new Point(9, 227);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(29, 12);
            this.lblInterval.TabIndex = 7;
            this.lblInterval.Text = "간격";

            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new Point(16, 27);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new Size(15, 14);
            this.chkSelect.TabIndex = 6;
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckedChanged += new EventHandler(this.chkSelect_CheckedChanged);

            this.updInterval.Location = new Point(104, 223);
            this.updInterval.Minimum = 1m;
            this.updInterval.Name = "updInterval";
            this.updInterval.Size = new Size(90, 21);
            this.updInterval.TabIndex = 5;
            this.updInterval.TextAlign = HorizontalAlignment.Right;
            this.updInterval.Value = 1m;

            this.btnSelectInterval.Location = new Point(201, 222);
            this.btnSelectInterval.Name = "btnSelectInterval";
            this.btnSelectInterval.Size = new Size(92, 23);
            this.btnSelectInterval.TabIndex = 4;
            this.btnSelectInterval.Text = "선택";
            this.btnSelectInterval.UseVisualStyleBackColor = true;

            this.lstStepData.CheckBoxes = true;
            this.lstStepData.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3
            });
            this.lstStepData.FullRowSelect = true;
            listViewGroup.Header = "ListViewGroup";
            listViewGroup.Name = "listViewGroup1";
            this.lstStepData.Groups.AddRange(new ListViewGroup[]
            {
                listViewGroup
            });
            this.lstStepData.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstStepData.HideSelection = false;
            this.lstStepData.LabelWrap = false;
            this.lstStepData.Location = new Point(10, 20);
            this.lstStepData.Name = "lstStepData";
            this.lstStepData.ShowGroups = false;
            this.lstStepData.ShowItemToolTips = true;
            this.lstStepData.Size = new Size(283, 196);
            this.lstStepData.TabIndex = 0;
            this.lstStepData.UseCompatibleStateImageBehavior = false;
            this.lstStepData.View = View.Details;
            this.lstStepData.ItemChecked += new ItemCheckedEventHandler(this.lstStepData_ItemChecked);

            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 25;
            this.columnHeader2.Text = "스텝";
            this.columnHeader2.Width = 116;
            this.columnHeader3.Text = "결과";
            this.columnHeader3.Width = 124;

            this.groupBox3.Controls.Add(this.rdoAbsMaximum);
            this.groupBox3.Controls.Add(this.rdoMinimum);
            this.groupBox3.Controls.Add(this.rdoMaximum);
            this.groupBox3.Controls.Add(this.rdoUserDefined);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Location = new Point(13, 351);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(306, 166);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "결과 추출";

            this.rdoAbsMaximum.AutoSize = true;
            this.rdoAbsMaximum.Location = new Point(18, 144);
            this.rdoAbsMaximum.Name = "rdoAbsMaximum";
            this.rdoAbsMaximum.Size = new Size(87, 16);
            this.rdoAbsMaximum.TabIndex = 4;
            this.rdoAbsMaximum.TabStop = true;
            this.rdoAbsMaximum.Text = "절대 최대값";
            this.rdoAbsMaximum.UseVisualStyleBackColor = true;

            this.rdoMinimum.AutoSize = true;
            this.rdoMinimum.Location = new Point(18, 123);
            this.rdoMinimum.Name = "rdoMinimum";
            this.rdoMinimum.Size = new Size(59, 16);
            this.rdoMinimum.TabIndex = 3;
            this.rdoMinimum.TabStop = true;
            this.rdoMinimum.Text = "최소값";
            this.rdoMinimum.UseVisualStyleBackColor = true;

            this.rdoMaximum.AutoSize = true;
            this.rdoMaximum.Location = new Point(18, 102);
            this.rdoMaximum.Name = "rdoMaximum";
            this.rdoMaximum.Size = new Size(59, 16);
            this.rdoMaximum.TabIndex = 2;
            this.rdoMaximum.TabStop = true;
            this.rdoMaximum.Text = "최대값";
            this.rdoMaximum.UseVisualStyleBackColor = true;

            this.rdoUserDefined.AutoSize = true;
            this.rdoUserDefined.Checked = true;
            this.rdoUserDefined.Location = new Point(18, 19);
            this.rdoUserDefined.Name = "rdoUserDefined";
            this.rdoUserDefined.Size = new Size(87, 16);
            this.rdoUserDefined.TabIndex = 1;
            this.rdoUserDefined.TabStop = true;
            this.rdoUserDefined.Text = "사용자 정의";
            this.rdoUserDefined.UseVisualStyleBackColor = true;
            this.rdoUserDefined.CheckedChanged += new EventHandler(this.rdoUserDefined_CheckedChanged);

            this.groupBox4.Controls.Add(this.lblArrange);
            this.groupBox4.Controls.Add(this.postMouseEdit);
            this.groupBox4.Controls.Add(this.chkAscending);
            this.groupBox4.Controls.Add(this.btnDirZ);
            this.groupBox4.Controls.Add(this.btnDirX);
            this.groupBox4.Location = new Point(10, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(283, 79);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;

            this.lblArrange.AutoSize = true;
            this.lblArrange.Location = new Point(8, 53);
            this.lblArrange.Name = "lblArrange";
            this.lblArrange.Size = new Size(29, 12);
            this.lblArrange.TabIndex = 8;
            this.lblArrange.Text = "정렬";

            this.postMouseEdit.EntityType = default(PostResultEntityType);
            this.postMouseEdit.InvalidColor = Color.Red;
            this.postMouseEdit.Location = new Point(8, 23);
            this.postMouseEdit.MultiSelect = true;
            this.postMouseEdit.Name = "postMouseEdit";
            this.postMouseEdit.Size = new Size(269, 21);
            this.postMouseEdit.TabIndex = 5;

            this.chkAscending.AutoSize = true;
            this.chkAscending.Checked = true;
            this.chkAscending.CheckState = CheckState.Checked;
            this.chkAscending.Location = new Point(169, 53);
            this.chkAscending.Name = "chkAscending";
            this.chkAscending.Size = new Size(72, 16);
            this.chkAscending.TabIndex = 4;
            this.chkAscending.Text = "오름차순";
            this.chkAscending.UseVisualStyleBackColor = true;

            this.btnDirZ.Location = new Point(107, 48);
            this.btnDirZ.Name = "btnDirZ";
            this.btnDirZ.Size = new Size(43, 23);
            this.btnDirZ.TabIndex = 3;
            this.btnDirZ.Text = "Z";
            this.btnDirZ.UseVisualStyleBackColor = true;
            this.btnDirZ.Click += new EventHandler(this.btnDirZ_Click);

            this.btnDirX.Location = new Point(60, 48);
            this.btnDirX.Name = "btnDirX";
            this.btnDirX.Size = new Size(43, 23);
            this.btnDirX.TabIndex = 2;
            this.btnDirX.Text = "X";
            this.btnDirX.UseVisualStyleBackColor = true;
            this.btnDirX.Click += new EventHandler(this.btnDirX_Click);

            this.LabelElementLocation.AutoSize = true;
            this.LabelElementLocation.Location = new Point(81, 527);
            this.LabelElementLocation.Name = "LabelElementLocation";
            this.LabelElementLocation.Size = new Size(85, 12);
            this.LabelElementLocation.TabIndex = 3;
            this.LabelElementLocation.Text = "요소 추출 위치";

            this.cmbPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Location = new Point(214, 522);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new Size(105, 20);
            this.cmbPosition.TabIndex = 4;

            this.btnTable.Location = new Point(83, 551);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new Size(75, 23);
            this.btnTable.TabIndex = 5;
            this.btnTable.Text = "테이블";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new EventHandler(this.btnTable_Click);

            this.btnGraph.Location = new Point(164, 551);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new Size(75, 23);
            this.btnGraph.TabIndex = 6;
            this.btnGraph.Text = "그래프";
            this.btnGraph.UseVisualStyleBackColor = true;
            this.btnGraph.Click += new EventHandler(this.btnGraph_Click);

            this.btnClose.Location = new Point(245, 551);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.btnReset.Image = Properties.Resources.reset_16;
            this.btnReset.Location = new Point(15, 551);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(25, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);

            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(331, 592);
            base.Controls.Add(this.cmbPosition);
            base.Controls.Add(this.btnReset);
            base.Controls.Add(this.LabelElementLocation);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnGraph);
            base.Controls.Add(this.btnTable);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.grpStep);
            base.Controls.Add(this.groupBox1);
            base.Name = "ExtractResultDlg";
            base.NDlgType = MFormBaseType.Modeless;
            base.Text = "결과값 추출";
            base.Load += new EventHandler(this.ExtractResultDlg_Load);
            base.FormClosed += new FormClosedEventHandler(this.ExtractResultDlg_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpStep.ResumeLayout(false);
            this.grpStep.PerformLayout();
            ((ISupportInitialize)this.updInterval).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Replaces the designer captions with strings looked up by resource ID.
        /// UpdatecmbPositionData later overwrites groupBox3.Text with a node or element title.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.groupBox1.Text = TM._LS("IDS_POST_EXTRARESULT_DATA");
            this.label2.Text = TM._LS("IDS_POST_EXTRARESULT_LIST");
            this.label1.Text = TM._LS("IDS_ANALCASE");
            this.columnHeader2.Text = TM._LS("IDS_STEP_E");
            this.columnHeader3.Text = TM._LS("IDS_RESULT");
            this.lblInterval.Text = TM._LS("간격", "IDS_SWX_INTERVAL");
            this.lblArrange.Text = TM._LS("정렬", "IDS_SORT");
            this.groupBox3.Text = TM._LS("IDS_POST_EXTRARESULT");
            this.rdoAbsMaximum.Text = TM._LS("IDS_POST_ABS_MAX");
            this.rdoMinimum.Text = TM._LS("IDS_MINVALUE");
            this.rdoMaximum.Text = TM._LS("IDS_MAXVALUE");
            this.rdoUserDefined.Text = TM._LS("IDS_USER_DEFINE");
            this.chkAscending.Text = TM._LS("IDS_POST_EXTRARESULT_ASCENDING");
            this.LabelElementLocation.Text = TM._LS("IDS_POST_EXTRARESULT_ELEMENT_POS");
            this.btnTable.Text = TM._LS("IDS_POST_EXTRARESULT_TABLE");
            this.btnGraph.Text = TM._LS("IDS_GRAPH");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnSelectInterval.Text = TM._LS("IDS_SELECT");
            base.Text = TM._LS("IDS_POST_EXTRARESULT");
        }

        private void ExtractResultDlg_Load(object sender, EventArgs e)
        {
            // Data2Dlg runs at load time rather than in the constructor, so the lists reflect the
            // database state when the dialog is shown.
            this.Data2Dlg();
        }

        /// <summary>
        /// Cases must be filled before result items, because UpdataCmbOutputData reads the selected
        /// case key. If the current contour can be resolved, the matching result item is
        /// preselected.
        /// </summary>
        public override void Data2Dlg()
        {
            this.InitCmbAnalysis();
            this.UpdataCmbOutputData();
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                // With no database, this return skips the step-list refresh at the end, so the
                // step list stays as it was.
                return;
            }
            // Stays 0 when no contour is current; GetCurrentContour then returns false and no
            // preselection happens.
            uint key = 0u;
            if (docPoint.postViewAdapter.GetCurrentContour(ref key))
            {
                T_PVTIF_CS t_PVTIF_CS = new T_PVTIF_CS();
                if (docPoint.postAdapter.GetPVtif(key, t_PVTIF_CS))
                {
                    string name = string.Empty;
                    if (docPoint.postAdapter.GetCompNameByPVtifK(key, ref name))
                    {
                        int count = this.cmbOutputData.Items.Count;
                        for (int i = 0; i < count; i++)
                        {
                            T_KEY_NAME_SET t_KEY_NAME_SET = (T_KEY_NAME_SET)this.cmbOutputData.Items[i];
                            // An item is chosen only when both its key equals the contour record's
                            // nCompID and its name equals the component name. For example, a
                            // contour with nCompID 15 and name DX selects the first item holding
                            // key 15 and name DX.
                            if (t_KEY_NAME_SET.Key == (ulong)((long)t_PVTIF_CS.nCompID) && t_KEY_NAME_SET.Name == name)
                            {
                                this.cmbOutputData.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            // Called directly because selecting an index that is already selected does not raise
            // SelectedIndexChanged, so the step list would otherwise not refresh.
            this.UpdatalstStepData();
        }

        /// <summary>
        /// Validates the choices in a fixed order: a case exists, a result item is selected, at
        /// least one step is checked, and in user-defined mode at least one node or element is
        /// picked. It shows a message and returns false at the first failure, leaving _Data partly
        /// filled. Callers use _Data only when this returns true.
        /// </summary>
        public override bool Dlg2Data()
        {
            // _Data is shared across clicks, so it is reinitialized before any field is set.
            this._Data.Initialize();
            if (this.cmbAnalysisCase.Items.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOANALCASE"), DBAdapter.GetProductName());
                return false;
            }
            this._Data.PosifData.Key = this.cmbAnalysisCase.GetCurSelKey();
            this._Data.PosifData.Name = this.cmbAnalysisCase.GetCurSelStr();
            // Without a selected output item there are no steps to extract.
            if (this.cmbOutputData.SelectedIndex < 0)
            {
                MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOSTEP"), DBAdapter.GetProductName());
                return false;
            }
            T_KEY_NAME_SET t_KEY_NAME_SET = (T_KEY_NAME_SET)this.cmbOutputData.Items[this.cmbOutputData.SelectedIndex];
            this._Data.PvtifData.Key = t_KEY_NAME_SET.Key;
            this._Data.PvtifData.Name = t_KEY_NAME_SET.Name;
            // Result type codes: 0 user-defined, 1 maximum, 2 minimum, 3 absolute maximum.
            if (this.rdoUserDefined.Checked)
            {
                this._Data.iResultType = 0;
            }
            else if (this.rdoMaximum.Checked)
            {
                this._Data.iResultType = 1;
            }
            else if (this.rdoMinimum.Checked)
            {
                this._Data.iResultType = 2;
            }
            else if (this.rdoAbsMaximum.Checked)
            {
                this._Data.iResultType = 3;
            }
            // Checked rows are looked up in _dicStepListKeySet by row index and added in row
            // order. For example, with rows 0 and 2 checked, entries 0 and 2 are added in that
            // order.
            int count = this.lstStepData.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (this.lstStepData.Items[i].Checked)
                {
                    this._Data.StepDataList.Add(this._dicStepListKeySet[i]);
                }
            }
            if (this._Data.StepDataList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOSTEP"), DBAdapter.GetProductName());
                return false;
            }
            // Only user-defined mode needs explicit picks; in the other modes NodeElemList stays
            // empty after the reinitialization.
            if (this.rdoUserDefined.Checked)
            {
                uint[] selectedKeyList = this.postMouseEdit.GetSelectedKeyList();
                if (selectedKeyList.Length < 1)
                {
                    MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NONODE"), DBAdapter.GetProductName());
                    return false;
                }
                uint[] array = selectedKeyList;
                for (int j = 0; j < array.Length; j++)
                {
                    uint key = array[j];
                    this._Data.NodeElemList.Add(key);
                }
            }
            // cmbPosition is enabled only in user-defined mode for entity types 3 and 4. Its index
            // is stored as is: for type 3, index 0 is node 1; for type 4, index 0 is the center
            // entry.
            if (this.cmbPosition.Enabled)
            {
                this._Data.iPos = this.cmbPosition.SelectedIndex;
            }
            else
            {
                this._Data.iPos = 0;
            }
            // Marks the extraction as element-based when the picking entity type is one of the
            // element kinds.
            this._Data.bElement = (this.postMouseEdit.EntityType == PostResultEntityType.Elem1D || this.postMouseEdit.EntityType == PostResultEntityType.Elem2D || this.postMouseEdit.EntityType == PostResultEntityType.Elem3D || this.postMouseEdit.EntityType == PostResultEntityType.Elem2D);
            return true;
        }

        /// <summary>
        /// Rebuilds the case list from every POsif key. A key whose record cannot be read is
        /// skipped rather than aborting the list. Setting SelectedIndex to 0 raises
        /// SelectedIndexChanged when it changes the selection, which cascades into refreshing the
        /// result items.
        /// </summary>
        private void InitCmbAnalysis()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            if (this.cmbAnalysisCase.Items.Count > 0)
            {
                this.cmbAnalysisCase.ResetItem();
            }
            uint[] array;
            int pOsifKeyList = docPoint.postAdapter.GetPOsifKeyList(out array);
            if (pOsifKeyList < 1)
            {
                return;
            }
            T_POSIF_CS t_POSIF_CS = new T_POSIF_CS();
            uint[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                uint num = array2[i];
                if (docPoint.postAdapter.GetPOsif(num, t_POSIF_CS))
                {
                    this.cmbAnalysisCase.AddItem(num, t_POSIF_CS.strName);
                }
            }
            if (this.cmbAnalysisCase.Items.Count == 0)
            {
                return;
            }
            this.cmbAnalysisCase.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks the adapter for three parallel lists for the selected case: component key,
        /// secondary key and name. The returned count is used as the length of all three lists.
        /// Selecting index 0 after Clear changes the selection from -1, so the selection handler
        /// refreshes the step list.
        /// </summary>
        private void UpdataCmbOutputData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            this.cmbOutputData.Items.Clear();
            uint curSelKey = this.cmbAnalysisCase.GetCurSelKey();
            // A key of 0 is treated as no case selected, which leaves the item list empty.
            if (curSelKey < 1u)
            {
                return;
            }
            List<uint> list = new List<uint>();
            List<uint> list2 = new List<uint>();
            List<string> list3 = new List<string>();
            list.Clear();
            list2.Clear();
            list3.Clear();
            int extractResultTypeByPOsif = docPoint.postAdapter.GetExtractResultTypeByPOsif(curSelKey, list, list2, list3);
            if (extractResultTypeByPOsif < 1)
            {
                return;
            }
            for (int i = 0; i < extractResultTypeByPOsif; i++)
            {
                T_KEY_NAME_SET item = default(T_KEY_NAME_SET);
                item.Key = list[i];
                item.Key2 = list2[i];
                item.Name = list3[i].Trim();
                this.cmbOutputData.Items.Add(item);
            }
            this.cmbOutputData.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the step rows for the selected case and result item and records each row's key
        /// set under its row index. The element-position choices are refreshed afterward, because
        /// they depend on the same result item.
        /// </summary>
        private void UpdatalstStepData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            this.lstStepData.Items.Clear();
            uint curSelKey = this.cmbAnalysisCase.GetCurSelKey();
            if (curSelKey < 1u)
            {
                return;
            }
            if (this.cmbOutputData.Items.Count < 1)
            {
                return;
            }
            T_KEY_NAME_SET t_KEY_NAME_SET = (T_KEY_NAME_SET)this.cmbOutputData.Items[this.cmbOutputData.SelectedIndex];
            uint key = t_KEY_NAME_SET.Key;
            // A calculation component produces exactly one row. That row is built from the PVtif
            // record at Key2 and its load-step record. The row's name is "step : item" and its
            // time is the step's set value rounded to 8 decimals.
            if (docPoint.postAdapter.IsResultCalculationComp(key))
            {
                T_PVTIF_CS t_PVTIF_CS = new T_PVTIF_CS();
                docPoint.postAdapter.GetPVtif(t_KEY_NAME_SET.Key2, t_PVTIF_CS);
                T_PLSIF_CS t_PLSIF_CS = new T_PLSIF_CS();
                docPoint.postAdapter.GetPLsif(t_PVTIF_CS.nLsifK, t_PLSIF_CS);
                T_KEY_NAME_SET value = default(T_KEY_NAME_SET);
                value.Key = t_KEY_NAME_SET.Key2;
                value.Name = string.Format("{0} : {1}", t_PLSIF_CS.strName, t_KEY_NAME_SET.Name);
                value.Time = Math.Round(t_PLSIF_CS.dSetValue, 8).ToString();
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Checked = false;
                listViewItem.Text = string.Empty;
                listViewItem.SubItems.Add(t_PLSIF_CS.strName);
                listViewItem.SubItems.Add(t_KEY_NAME_SET.Name);
                this.lstStepData.Items.Add(listViewItem);
                this._dicStepListKeySet[0] = value;
            }
            else
            {
                List<uint> list = new List<uint>();
                List<string> list2 = new List<string>();
                list.Clear();
                list2.Clear();
                // Otherwise, the adapter returns parallel lists of PVtif keys and names for this
                // case and item, and the count bounds both lists.
                int extractPVtifKeyListByPOsifResultType = docPoint.postAdapter.GetExtractPVtifKeyListByPOsifResultType(curSelKey, key, list, list2);
                if (extractPVtifKeyListByPOsifResultType < 1)
                {
                    return;
                }
                uint[] array;
                // Builds a lookup from each PVtif key to its load step's set value, rounded to 8
                // decimals, by walking every load step of the case. Each extracted PVtif key is
                // expected to appear here, because the dictionary indexer below throws on a
                // missing key.
                int pLsifKeyListByPOsifK = docPoint.postAdapter.GetPLsifKeyListByPOsifK(curSelKey, out array);
                Dictionary<uint, string> dictionary = new Dictionary<uint, string>();
                T_PLSIF_CS t_PLSIF_CS2 = new T_PLSIF_CS();
                for (int i = 0; i < pLsifKeyListByPOsifK; i++)
                {
                    docPoint.postAdapter.GetPLsif(array[i], t_PLSIF_CS2);
                    string value2 = string.Format("{0}", Math.Round(t_PLSIF_CS2.dSetValue, 8));
                    uint[] array2;
                    int pVtifKeyListByPLsifK = docPoint.postAdapter.GetPVtifKeyListByPLsifK(array[i], true, out array2);
                    for (int j = 0; j < pVtifKeyListByPLsifK; j++)
                    {
                        dictionary[array2[j]] = value2;
                    }
                }
                string text = string.Empty;
                for (int k = 0; k < extractPVtifKeyListByPOsifResultType; k++)
                {
                    T_KEY_NAME_SET value3 = new T_KEY_NAME_SET
                    {
                        Key = list[k],
                        Name = list2[k].Trim(),
                        Time = dictionary[list[k]]
                    };
                    string text2 = string.Empty;
                    // Names are split on ':' into the step and result columns. With three or more
                    // parts, the first two form the step column and the third forms the result
                    // column; "A:B:C" gives "A:B" and "C". With two parts, "A:B" gives "A" and
                    // "B". A name is expected to contain at least one ':'.
                    string[] array3 = value3.Name.Split(new char[]
                    {
                        ':'
                    });
                    if (array3.Length > 2)
                    {
                        text2 = string.Format("{0}:{1}", array3[0], array3[1]);
                        text = array3[2];
                    }
                    else
                    {
                        text2 = array3[0];
                        text = array3[1];
                    }
                    ListViewItem listViewItem2 = new ListViewItem();
                    listViewItem2.Checked = false;
                    listViewItem2.Text = string.Empty;
                    listViewItem2.SubItems.Add(text2);
                    listViewItem2.SubItems.Add(text);
                    this.lstStepData.Items.Add(listViewItem2);
                    this._dicStepListKeySet[k] = value3;
                }
            }
            this._nStartIdx = 0;
            if (this.lstStepData.Items.Count > 0)
            {
                // Checks at most three leading rows: 1 row gives 1, 2 rows give 2, and 3 or more
                // give 3. Because of the else-if chain, each row adds at most 1.
                int num = (this.lstStepData.Items.Count >= 2) ? ((this.lstStepData.Items.Count <= 2) ? 2 : 3) : 1;
                for (int l = 0; l < num; l++)
                {
                    if (this.lstStepData.Items[l].Text.Contains(this.aRefIntervalNames[0]))
                    {
                        this._nStartIdx++;
                    }
                    else if (this.lstStepData.Items[l].Text.Contains(this.aRefIntervalNames[1]))
                    {
                        this._nStartIdx++;
                    }
                    else if (this.lstStepData.Items[l].Text.Contains(this.aRefIntervalNames[2]))
                    {
                        this._nStartIdx++;
                    }
                }
            }
            this.UpdatecmbPositionData();
        }

        /// <summary>
        /// The entity type returned for the result component drives three things: what
        /// postMouseEdit picks, the group title (element for types 2 to 4, node otherwise), and
        /// whether a position choice is offered.
        /// </summary>
        private void UpdatecmbPositionData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            this.cmbPosition.Items.Clear();
            // The step map is never emptied by the refresh, so this check only skips the rebuild
            // before any steps have ever been loaded.
            if (this._dicStepListKeySet.Count < 1)
            {
                return;
            }
            T_KEY_NAME_SET t_KEY_NAME_SET = (T_KEY_NAME_SET)this.cmbOutputData.Items[this.cmbOutputData.SelectedIndex];
            int entityTypeByResultComponent = docPoint.postAdapter.GetEntityTypeByResultComponent((int)t_KEY_NAME_SET.Key);
            this.postMouseEdit.EntityType = (PostResultEntityType)entityTypeByResultComponent;
            bool flag = entityTypeByResultComponent == 2 || entityTypeByResultComponent == 3 || entityTypeByResultComponent == 4;
            if (flag)
            {
                this.groupBox3.Text = TM._LS("IDS_POST_EXTRARESULT_ELEMENT");
            }
            else
            {
                this.groupBox3.Text = TM._LS("IDS_POST_EXTRARESULT_NODE");
            }
            // A position choice is offered only in user-defined mode and only for types 3 and 4.
            bool flag2 = this.rdoUserDefined.Checked && (entityTypeByResultComponent == 3 || entityTypeByResultComponent == 4);
            this.LabelElementLocation.Enabled = flag2;
            this.cmbPosition.Enabled = flag2;
            if (flag2)
            {
                string text = TM._LS("IDS_NODE");
                // Type 3 offers node 1 and node 2, plus node 3 when an element of MPU type 4
                // exists.
                if (entityTypeByResultComponent == 3)
                {
                    this.cmbPosition.Items.Add(string.Format("{0}1", text));
                    this.cmbPosition.Items.Add(string.Format("{0}2", text));
                    if (docPoint.postViewAdapter.IsExistMpuElemType(4))
                    {
                        this.cmbPosition.Items.Add(string.Format("{0}3", text));
                    }
                }
                else if (entityTypeByResultComponent == 4)
                {
                    // Type 4 offers a center entry plus a number of node entries. The count starts
                    // at 3, and each check that finds its element type overrides it, so the last
                    // match wins; if types 7 and 8 both exist, 8 entries are listed.
                    int num = 3;
                    if (docPoint.postViewAdapter.IsExistMpuElemType(7))
                    {
                        num = 4;
                    }
                    if (docPoint.postViewAdapter.IsExistMpuElemType(6))
                    {
                        num = 6;
                    }
                    if (docPoint.postViewAdapter.IsExistMpuElemType(8))
                    {
                        num = 8;
                    }
                    this.cmbPosition.Items.Add(TM._LS("IDS_POST_EXTRARESULT_CENTER"));
                    for (int i = 0; i < num; i++)
                    {
                        this.cmbPosition.Items.Add(string.Format("{0}{1}", text, i + 1));
                    }
                }
                this.cmbPosition.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A wait cursor is shown while the dependent lists are rebuilt. Index -1, which occurs
        /// while the list is being cleared, is ignored.
        /// </summary>
        private void cmbAnalysisCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (this.cmbAnalysisCase.Items.Count <= this.cmbAnalysisCase.SelectedIndex || this.cmbAnalysisCase.SelectedIndex < 0)
            {
                return;
            }
            this.UpdataCmbOutputData();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only a valid selection triggers the step-list rebuild.
        /// </summary>
        private void cmbOutputData_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (this.cmbOutputData.Items.Count <= this.cmbOutputData.SelectedIndex || this.cmbOutputData.SelectedIndex < 0)
            {
                return;
            }
            this.UpdatalstStepData();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Applies the select-all state to every row. The guard stops each row's ItemChecked event
        /// from recomputing the header state during the bulk change.
        /// </summary>
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (this._ignoreChecked)
            {
                return;
            }
            this._ignoreChecked = true;
            int count = this.lstStepData.Items.Count;
            for (int i = 0; i < count; i++)
            {
                this.lstStepData.Items[i].Checked = this.chkSelect.Checked;
            }
            this._ignoreChecked = false;
        }

        /// <summary>
        /// Walks the rows and compares each with the previous one. Any difference sets the header
        /// to Indeterminate; otherwise the header copies the shared state. The guard matters
        /// because setting CheckState can raise chkSelect's CheckedChanged, which would otherwise
        /// push a value back onto every row.
        /// </summary>
        private void lstStepData_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this._ignoreChecked)
            {
                return;
            }
            this._ignoreChecked = true;
            int count = this.lstStepData.Items.Count;
            bool flag = false;
            bool flag2 = this.lstStepData.Items[0].Checked;
            for (int i = 1; i < count; i++)
            {
                if (flag2 != this.lstStepData.Items[i].Checked)
                {
                    flag = true;
                    break;
                }
                flag2 = this.lstStepData.Items[i].Checked;
            }
            if (flag)
            {
                this.chkSelect.CheckState = CheckState.Indeterminate;
            }
            else if (flag2)
            {
                this.chkSelect.CheckState = CheckState.Checked;
            }
            else
            {
                this.chkSelect.CheckState = CheckState.Unchecked;
            }
            this._ignoreChecked = false;
        }

        /// <summary>
        /// Checks every n-th row, where n is the interval. For n = 1 all rows are checked. For n
        /// &gt; 1 all rows are cleared first, then rows n-1, 2n-1 and so on are checked; for
        /// example, n = 3 with 8 rows checks rows 2 and 5. Each change raises ItemChecked, which
        /// updates the header checkbox.
        /// </summary>
        private void btnSelectInterval_Click(object sender, EventArgs e)
        {
            int count = this.lstStepData.Items.Count;
            int num = 0;
            // The decimal is converted to an int through its text form; if parsing fails, n
            // becomes 0, which clears every row.
            if (!int.TryParse(this.updInterval.Value.ToString(), out num))
            {
                num = 0;
            }
            if (num == 0)
            {
                for (int i = 0; i < count; i++)
                {
                    this.lstStepData.Items[i].Checked = false;
                }
                return;
            }
            if (num == 1)
            {
                for (int j = 0; j < count; j++)
                {
                    this.lstStepData.Items[j].Checked = true;
                }
                return;
            }
            if (num > 1)
            {
                for (int k = 0; k < count; k++)
                {
                    this.lstStepData.Items[k].Checked = false;
                }
                int num2 = num - 1;
                while (num2 < count)
                {
                    this.lstStepData.Items[num2].Checked = true;
                    num2 += num;
                }
            }
        }

        /// <summary>
        /// Shows the table only when Dlg2Data succeeds.
        /// </summary>
        private void btnTable_Click(object sender, EventArgs e)
        {
            if (!this.Dlg2Data())
            {
                return;
            }
            this._table.ShowTable(this._Data);
        }

        /// <summary>
        /// The graph form is modal and receives the same shared _Data. This button is enabled only
        /// in user-defined mode.
        /// </summary>
        private void btnGraph_Click(object sender, EventArgs e)
        {
            if (!this.Dlg2Data())
            {
                return;
            }
            new ExtractResultGraphForm(this._Data).ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Clears the document's current post-processing selection, not the dialog's lists.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            docPoint.PostSelectControl.DeselectAll();
        }

        /// <summary>
        /// Picking controls, sorting and the graph are available only in user-defined mode. The
        /// position choices depend on the mode, so they are rebuilt here as well.
        /// </summary>
        private void rdoUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            this.postMouseEdit.Enabled = this.rdoUserDefined.Checked;
            this.btnDirX.Enabled = this.rdoUserDefined.Checked;
            this.btnDirZ.Enabled = this.rdoUserDefined.Checked;
            this.chkAscending.Enabled = this.rdoUserDefined.Checked;
            this.btnGraph.Enabled = this.rdoUserDefined.Checked;
            this.UpdatecmbPositionData();
        }

        /// <summary>
        /// Reorders the picked entities along X, ascending or descending according to the checkbox.
        /// </summary>
        private void btnDirX_Click(object sender, EventArgs e)
        {
            this.postMouseEdit.SortByXAxis(this.chkAscending.Checked);
        }

        /// <summary>
        /// Same as the X button, but orders along Z.
        /// </summary>
        private void btnDirZ_Click(object sender, EventArgs e)
        {
            this.postMouseEdit.SortByZAxis(this.chkAscending.Checked);
        }

        private void ExtractResultDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
