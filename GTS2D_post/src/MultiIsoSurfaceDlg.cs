/*
 * A modeless dialog that puts the post view into iso-line/surface display, lets the user pick an
 * analysis case, then a result component, then tick any set of step results, and draws an iso
 * surface at a level chosen between the combined minimum and maximum of the ticked steps. Choosing
 * an item cascades through the selection-changed handlers: the case combo refills the output
 * combo, which rebuilds the step list, applies the component's unit, refreshes the range and
 * redraws. The _ignoreChecked flag stops the check-box handlers from re-entering while code itself
 * changes check states. Closing the dialog restores the post view style.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;
using Syncfusion.Windows.Forms.Tools;

namespace GTS2D_post
{
	public class MultiIsoSurfaceDlg : SFormBase
	{
		/// <summary>
		/// While true, the ItemChecked, select-all and interval handlers return at once, so check
		/// states set by code do not trigger a recompute and redraw for every row.
		/// </summary>
		private bool _ignoreChecked;
		/// <summary>
		/// Component key of the current output item, set in UpdatalstStepData and read by
		/// ChangedUnit to fetch the unit type.
		/// </summary>
		private uint CompID;
		/// <summary>
		/// Iso level read from txtMid by Dlg2Data and passed to ChangeIsoSurface.
		/// </summary>
		private double dValue;
		/// <summary>
		/// Range cached by UpdateMinMax; the redraw button and Enter in txtMid use it to place the
		/// slider.
		/// </summary>
		private double dMaxValue;
		private double dMinValue;
		/// <summary>
		/// Current contour key, read in Data2Dlg only to preselect the matching output item.
		/// </summary>
		private uint _PVtifK;
		private bool bWithCont;

		private System.ComponentModel.IContainer components;
		private GroupBox groupBox3;
		private GroupBox groupBox2;
		private NumericUpDown updInterval;
		private Button btnSelectInterval;
		private ListView lstStepData;
		private ColumnHeader columnHeader1;
		private Button btnClose;
		private ComboBox cmbOutputData;
		private GroupBox groupBox1;
		private Label label2;
		private Label label1;
		private Button btnRedraw;
		private TrackBarEx slidRatio;
		private MComboBoxStrNData cmbAnalysisCase;
		private ColumnHeader columnHeader2;
		private CheckBox chkSelect;
		private Label lblInterval;
		private UnitText txtMin;
		private UnitText txtMid;
		private UnitText txtMax;
		private CheckBox chkWithCont;

		/// <summary>
		/// Keys of the ticked steps, rebuilt by GetCheckedList and sent to GetMinMax and
		/// SetMultiIsoOpt.
		/// </summary>
		private List<uint> _SelectPVtifKList = new List<uint>();
		/// <summary>
		/// Row index to step key; rows and entries are added in the same loop, so row i of the list
		/// matches entry i.
		/// </summary>
		private Dictionary<int, T_KEY_NAME_SET> _dicStepListKeySet = new Dictionary<int, T_KEY_NAME_SET>();

		public MultiIsoSurfaceDlg()
		{
			InitializeComponent();
			ApplyLanguage();
		}
		/// <summary>
		/// Overwrites the designer captions; the constructor calls it after InitializeComponent so
		/// these texts are the ones shown.
		/// </summary>
		protected override void ApplyLanguage()
		{
			groupBox1.Text = TM._LS("IDS_POST_EXTRARESULT_DATA");
			label1.Text = TM._LS("IDS_ANALCASE");
			label2.Text = TM._LS("IDS_POST_EXTRARESULT_LIST");
			groupBox2.Text = TM._LS("IDS_POST_EXTRARESULT_STEPRESULT");
			columnHeader1.Text = TM._LS("IDS_STEP_E");
			lblInterval.Text = TM._LS("IDS_SWX_INTERVAL");
			btnSelectInterval.Text = TM._LS("IDS_SWX_SELECT_INTERVAL");
			groupBox3.Text = TM._LS("IDS_SWX_PROP_ISOLINE_ISO_LINE");
			btnRedraw.Text = TM._LS("IDS_DRAW");
			btnClose.Text = TM._LS("IDS_CLOSE");
			this.Text = TM._LS("IDS_POST_MULTI_ISO_SURFACE");
			chkWithCont.Text = TM._LS("IDS_SWX_WITH_CONTOUR");
		}
		/// <summary>
		/// Without a database connection the controls stay empty; otherwise the display mode is set
		/// before the combos are filled.
		/// </summary>
		private void MultiIsoSurfaecDlg_Load(object sender, EventArgs e)
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;
			adp.postViewAdapter.SetDisplayMode(PostDisplayMode._POST_DISPLAY_ISOLINE_SURFACE);
			adp.postViewAdapter.SetPVistSensitive(true);
			InitCtrls();
			Data2Dlg();
		}
		private void MultiIsoSurfaceDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;
			adp.postViewAdapter.InitializePostStyle();
		}

		/// <summary>
		/// Only cases whose GetPOsif lookup succeeds are added; selecting the first raises the case
		/// handler, which fills the output combo.
		/// </summary>
		private void InitCmbAnalysis()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			cmbAnalysisCase.ResetItem();

			uint[] ar_POsifK;
			int count = adp.postAdapter.GetPOsifKeyList(out ar_POsifK);
			if (count < 1) return;

			T_POSIF_CS tPOsif = new T_POSIF_CS();
			foreach (uint iKey in ar_POsifK)
			{
				if (adp.postAdapter.GetPOsif(iKey, tPOsif))
					cmbAnalysisCase.AddItem(iKey, tPOsif.strName);
			}
			if (cmbAnalysisCase.Items.Count == 0) return;

			cmbAnalysisCase.SelectedIndex = 0;
		}

		/// <summary>
		/// Each item keeps the component key in Key and its type in Key2; selecting index 0 raises
		/// the output handler, which rebuilds the step list.
		/// </summary>
		private void UpdataCmbOutputData()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			cmbOutputData.Items.Clear();

			uint POsifK = cmbAnalysisCase.GetCurSelKey();
			if (POsifK < 1) return;

			List<uint> compKeyList = new List<uint>();
			List<uint> compTypeList = new List<uint>();
			List<string> compNameList = new List<string>();
			compKeyList.Clear(); compTypeList.Clear(); compNameList.Clear();
			int count = adp.postAdapter.GetExtractResultTypeByPOsif(POsifK, compKeyList, compTypeList, compNameList);
			if (count < 1) return;
			for (int i = 0; i < count; i++)
			{
				T_KEY_NAME_SET tKeyNameSet = new T_KEY_NAME_SET();
				tKeyNameSet.Key = compKeyList[i];
				tKeyNameSet.Key2 = compTypeList[i];
				tKeyNameSet.Name = compNameList[i].Trim();
				cmbOutputData.Items.Add(tKeyNameSet);
			}
			cmbOutputData.SelectedIndex = 0;
		}

		/// <summary>
		/// Every row starts unchecked, with an empty first column for the check box and the trimmed
		/// step name in the second.
		/// </summary>
		private void UpdatalstStepData()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			lstStepData.Items.Clear();

			uint POsifK = cmbAnalysisCase.GetCurSelKey();
			if (POsifK < 1) return;

			if (cmbOutputData.Items.Count < 1) return;
			T_KEY_NAME_SET tKeyNameSet = (T_KEY_NAME_SET)cmbOutputData.Items[cmbOutputData.SelectedIndex];
			CompID = tKeyNameSet.Key;

			List<uint> PVtifKList = new List<uint>();
			List<string> stepNameList = new List<string>();
			PVtifKList.Clear(); stepNameList.Clear();
			_dicStepListKeySet.Clear();

			int count = adp.postAdapter.GetExtractPVtifKeyListByPOsifResultType(POsifK, CompID, PVtifKList, stepNameList);
			if (count < 1) return;

			T_KEY_NAME_SET nameSet = new T_KEY_NAME_SET();
			for (int i = 0; i < count; i++)
			{
				nameSet.Initialize();
				nameSet.Key = PVtifKList[i];
				nameSet.Name = stepNameList[i].Trim();
				ListViewItem lvItem = new ListViewItem();
				lvItem.Checked = false;
				lvItem.Text = string.Empty;
				lvItem.SubItems.Add(nameSet.Name);
				lstStepData.Items.Add(lvItem);
				_dicStepListKeySet[i] = nameSet;
			}
		}
		/// <summary>
		/// After the combos are filled, the output item whose key and name match the current
		/// contour is selected; if there is no contour or a lookup fails, the first item stays
		/// selected.
		/// </summary>
		public override void Data2Dlg()
		{
			InitCmbAnalysis();

			UpdataCmbOutputData();

			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			T_PVTIF_CS pvtif_CS = new T_PVTIF_CS();

			if (!adp.postViewAdapter.GetCurrentContour(ref _PVtifK)) return;
			if (!adp.postAdapter.GetPVtif(_PVtifK, pvtif_CS)) return;

			string compName = string.Empty;
			if (!adp.postAdapter.GetCompNameByPVtifK(_PVtifK, ref compName)) return;

			for (int i = 0, ni = cmbOutputData.Items.Count; i < ni; ++i)
			{
				T_KEY_NAME_SET nKeyNameSet = (T_KEY_NAME_SET)cmbOutputData.Items[i];

				if ((nKeyNameSet.Key == pvtif_CS.nCompID) && (nKeyNameSet.Name == compName))
				{
					cmbOutputData.SelectedIndex = i;
					break;
				}
			}
		}
		/// <summary>
		/// Unitless with five decimal places until ChangedUnit applies the component's real unit.
		/// </summary>
		public override void InitCtrls()
		{
			txtMin.SetUnitType(D_UNITSYS._NONE);
			txtMid.SetUnitType(D_UNITSYS._NONE);
			txtMax.SetUnitType(D_UNITSYS._NONE);

			txtMin.SetPointOffset(5);
			txtMid.SetPointOffset(5);
			txtMax.SetPointOffset(5);
		}
		public override bool Dlg2Data()
		{
			dValue = txtMid.GetValue();
			bWithCont = chkWithCont.Checked;
			return true;
		}
		/// <summary>
		/// The locals hide the fields; with no ticked steps both stay 0 and an empty list goes to
		/// SetMultiIsoOpt. The level box is reset to the minimum.
		/// </summary>
		public void UpdateMinMax()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			double dMinValue = 0;
			double dMaxValue = 0;

			if (_SelectPVtifKList.Count > 0)
				adp.postAdapter.GetMinMax(_SelectPVtifKList, ref dMinValue, ref dMaxValue);

			adp.postViewAdapter.SetMultiIsoOpt(_SelectPVtifKList);

			txtMin.SetValue(dMinValue);
			txtMid.SetValue(dMinValue);
			txtMax.SetValue(dMaxValue);

			this.dMinValue = dMinValue;
			this.dMaxValue = dMaxValue;
		}
		/// <summary>
		/// Draws at the level from txtMid against the contour key the view reports now, not the
		/// cached _PVtifK.
		/// </summary>
		public void RedrawView()
		{
			if (!Dlg2Data()) return;
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			T_PVTIF_CS pvtif_CS = new T_PVTIF_CS();
			uint PVtifK_temp = 0;
			if (!adp.postViewAdapter.GetCurrentContour(ref PVtifK_temp)) return;
			adp.postViewAdapter.ChangeIsoSurface(dValue, PVtifK_temp, this.bWithCont);
		}
		/// <summary>
		/// Drives the select-all box from the ticked count: none gives Unchecked, all gives
		/// Checked, and 3 of 10 gives Indeterminate.
		/// </summary>
		public void GetCheckedList()
		{
			_SelectPVtifKList.Clear();
			int totalCount = lstStepData.Items.Count;
			int count = 0;
			for (int i = 0; i < totalCount; ++i)
			{
				if (lstStepData.Items[i].Checked)
				{
					_SelectPVtifKList.Add(_dicStepListKeySet[i].Key);
					count++;
				}
			}

			if (count == 0)
				chkSelect.CheckState = CheckState.Unchecked;
			else if (totalCount == count)
				chkSelect.CheckState = CheckState.Checked;
			else
				chkSelect.CheckState = CheckState.Indeterminate;
		}
		/// <summary>
		/// Linear interpolation by the slider: min 10, max 50, slider 25 gives 10 + 40 × 25 / 100 =
		/// 20.
		/// </summary>
		public void SetRatioValue()
		{
			double dMax = txtMax.GetValue();
			double dMin = txtMin.GetValue();
			double dValue = dMin + (dMax - dMin) * (double)slidRatio.Value / 100;
			txtMid.SetValue(dValue);
		}
		public void ChangedUnit()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			int nUnitType = 0;
			adp.postAdapter.GetUnitType(CompID, ref nUnitType);

			txtMin.SetUnitType(nUnitType);
			txtMid.SetUnitType(nUnitType);
			txtMax.SetUnitType(nUnitType);
		}
		private void cmbAnalysisCase_SelectedIndexChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Returns on an out-of-range index, such as -1 after the items are cleared.
			if (cmbAnalysisCase.Items.Count <= cmbAnalysisCase.SelectedIndex || cmbAnalysisCase.SelectedIndex < 0)
				return;

			UpdataCmbOutputData();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		private void cmbOutputData_SelectedIndexChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			if (cmbOutputData.Items.Count <= cmbOutputData.SelectedIndex || cmbOutputData.SelectedIndex < 0)
				return;
			// New rows are all unchecked, so the selection comes out empty and the range 0..0; the
			// flag is cleared before the redraw.
			_ignoreChecked = true;
			UpdatalstStepData();
			GetCheckedList();
			ChangedUnit();
			UpdateMinMax();

			_ignoreChecked = false;
			RedrawView();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		private void btnSelectInterval_Click(object sender, EventArgs e)
		{
			if (_ignoreChecked) return;
			int nInterval = 0;
			// updInterval has a minimum of 1, so 0 is reached only if parsing fails. With interval
			// 3 and 10 rows, rows 2, 5 and 8 are ticked, which is every third step starting at the
			// third.
			if (!int.TryParse(updInterval.Value.ToString(), out nInterval))
				nInterval = 0;
			// The list's ItemChecked handler sees the flag and returns, so the range and level are
			// recomputed once, after all boxes are set.
			_ignoreChecked = true;
			int nTotalCount = lstStepData.Items.Count;
			if (nInterval == 0)
			{
				for (int i = 0; i < nTotalCount; ++i)
					lstStepData.Items[i].Checked = false;
			}
			else if (nInterval == 1)
			{
				for (int i = 0; i < nTotalCount; ++i)
					lstStepData.Items[i].Checked = true;
			}
			else if (nInterval > 1)
			{
				for (int i = 0; i < nTotalCount; ++i)
					lstStepData.Items[i].Checked = false;
				for (int i = nInterval - 1; i < nTotalCount; i += nInterval)
					lstStepData.Items[i].Checked = true;
			}
			GetCheckedList();
			UpdateMinMax();
			SetRatioValue();
			_ignoreChecked = false;
			RedrawView();
		}
		/// <summary>
		/// The with-contour check box's Click is wired here too, so toggling it redraws with the
		/// new option.
		/// </summary>
		private void btnRedraw_Click(object sender, EventArgs e)
		{
			if (!Dlg2Data()) return;
			// Maps the typed level onto the slider: min 0, max 200, level 50 gives 25. A result at
			// or below 1 pins the slider to 1 and the level to the minimum; a result at or above
			// 100 pins both to the maximum.
			int nPos = (int)(((dValue - dMinValue) / (dMaxValue - dMinValue)) * 100);
			if (nPos <= 1)
			{
				slidRatio.Value = 1;
				txtMid.SetValue(dMinValue);
			}
			else if (nPos >= 100)
			{
				slidRatio.Value = 100;
				txtMid.SetValue(dMaxValue);
			}
			else
			{
				slidRatio.Value = nPos;
			}
			RedrawView();
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// One user tick rebuilds the selection and the range, then recomputes the level from the
		/// slider position and redraws.
		/// </summary>
		private void lstStepData_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (_ignoreChecked) return;
			_ignoreChecked = true;
			GetCheckedList();
			UpdateMinMax();
			SetRatioValue();
			_ignoreChecked = false;
			RedrawView();
		}
		/// <summary>
		/// Wired to both Click and Scroll on a slider that runs from 1 to 100; the end positions
		/// give exactly the minimum or the maximum instead of interpolating, so 1 does not mean min
		/// plus 1%.
		/// </summary>
		private void slidRatio_Scroll(object sender, EventArgs e)
		{
			double dMax = txtMax.GetValue();
			double dMin = txtMin.GetValue();
			if (slidRatio.Value == 1)
				txtMid.SetValue(dMin);
			else if (slidRatio.Value == 100)
				txtMid.SetValue(dMax);
			else
			{
				double dValue = dMin + (dMax - dMin) * (double)slidRatio.Value / 100;
				txtMid.SetValue(dValue);
			}
			RedrawView();
		}
		/// <summary>
		/// Sets every row to the select-all state, then recomputes once under the guard flag.
		/// </summary>
		private void chkSelect_CheckedChanged(object sender, EventArgs e)
		{
			if (_ignoreChecked) return;
			_ignoreChecked = true;

			int nItemCount = lstStepData.Items.Count;
			for (int i = 0; i < nItemCount; ++i)
			{
				lstStepData.Items[i].Checked = chkSelect.Checked;
			}

			GetCheckedList();
			UpdateMinMax();
			SetRatioValue();
			_ignoreChecked = false;
			RedrawView();
		}
		/// <summary>
		/// Enter in the level box behaves like the redraw button.
		/// </summary>
		private void txtMid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (!Dlg2Data()) return;
				int nPos = (int)(((dValue - dMinValue) / (dMaxValue - dMinValue)) * 100);
				if (nPos <= 1)
				{
					slidRatio.Value = 1;
					txtMid.SetValue(dMinValue);
				}
				else if (nPos >= 100)
				{
					slidRatio.Value = 100;
					txtMid.SetValue(dMaxValue);
				}
				else
				{
					slidRatio.Value = nPos;
				}
				RedrawView();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Its Korean default texts are overwritten by ApplyLanguage; the slider
		/// range 1..100 and the interval minimum of 1 set here are relied on by the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ListViewGroup listViewGroup1 = new ListViewGroup("ListViewGroup", HorizontalAlignment.Left);
			this.groupBox3 = new GroupBox();
			this.txtMax = new UnitText(this.components);
			this.slidRatio = new TrackBarEx(1, 100);
			this.txtMid = new UnitText(this.components);
			this.txtMin = new UnitText(this.components);
			this.groupBox2 = new GroupBox();
			this.lblInterval = new Label();
			this.chkSelect = new CheckBox();
			this.updInterval = new NumericUpDown();
			this.btnSelectInterval = new Button();
			this.lstStepData = new ListView();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.btnClose = new Button();
			this.cmbOutputData = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.cmbAnalysisCase = new MComboBoxStrNData(this.components);
			this.label2 = new Label();
			this.label1 = new Label();
			this.btnRedraw = new Button();
			this.chkWithCont = new CheckBox();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.updInterval)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtMax);
			this.groupBox3.Controls.Add(this.slidRatio);
			this.groupBox3.Controls.Add(this.txtMid);
			this.groupBox3.Controls.Add(this.txtMin);
			this.groupBox3.Location = new System.Drawing.Point(12, 353);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(306, 78);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "등위값";
			// 
			// txtMax
			// 
			this.txtMax.Location = new System.Drawing.Point(199, 46);
			this.txtMax.Name = "txtMax";
			this.txtMax.Size = new System.Drawing.Size(88, 21);
			this.txtMax.TabIndex = 17;
			this.txtMax.Text = "0";
			this.txtMax.TextAlign = HorizontalAlignment.Right;
			this.txtMax.TransValue = true;
			this.txtMax.UnitType = 0;
			this.txtMax.UnitValue = 0D;
			this.txtMax.valueTypeDouble = true;
			// 
			// slidRatio
			// 
			this.slidRatio.DecreaseButtonSize = new System.Drawing.Size(0, 18);
			this.slidRatio.ImeMode = ImeMode.NoControl;
			this.slidRatio.IncreaseButtonSize = new System.Drawing.Size(0, 18);
			this.slidRatio.LargeChange = 1;
			this.slidRatio.Location = new System.Drawing.Point(13, 20);
			this.slidRatio.Name = "slidRatio";
			this.slidRatio.ShowButtons = false;
			this.slidRatio.Size = new System.Drawing.Size(276, 20);
			this.slidRatio.TabIndex = 4;
			this.slidRatio.Text = "trackBarEx1";
			this.slidRatio.TimerInterval = 1;
			this.slidRatio.Transparent = true;
			this.slidRatio.Value = 1;
			this.slidRatio.Click += new EventHandler(this.slidRatio_Scroll);
			this.slidRatio.Scroll += new EventHandler(this.slidRatio_Scroll);
			// 
			// txtMid
			// 
			this.txtMid.Location = new System.Drawing.Point(105, 46);
			this.txtMid.Name = "txtMid";
			this.txtMid.Size = new System.Drawing.Size(88, 21);
			this.txtMid.TabIndex = 16;
			this.txtMid.Text = "0";
			this.txtMid.TextAlign = HorizontalAlignment.Right;
			this.txtMid.TransValue = true;
			this.txtMid.UnitType = 0;
			this.txtMid.UnitValue = 0D;
			this.txtMid.valueTypeDouble = true;
			this.txtMid.KeyDown += new KeyEventHandler(this.txtMid_KeyDown);
			// 
			// txtMin
			// 
			this.txtMin.Location = new System.Drawing.Point(11, 46);
			this.txtMin.Name = "txtMin";
			this.txtMin.Size = new System.Drawing.Size(88, 21);
			this.txtMin.TabIndex = 15;
			this.txtMin.Text = "0";
			this.txtMin.TextAlign = HorizontalAlignment.Right;
			this.txtMin.TransValue = true;
			this.txtMin.UnitType = 0;
			this.txtMin.UnitValue = 0D;
			this.txtMin.valueTypeDouble = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblInterval);
			this.groupBox2.Controls.Add(this.chkSelect);
			this.groupBox2.Controls.Add(this.updInterval);
			this.groupBox2.Controls.Add(this.btnSelectInterval);
			this.groupBox2.Controls.Add(this.lstStepData);
			this.groupBox2.Location = new System.Drawing.Point(11, 95);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(307, 252);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "스텝 : 결과";
			// 
			// lblInterval
			// 
			this.lblInterval.AutoSize = true;
			this.lblInterval.Location = new System.Drawing.Point(16, 226);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(29, 12);
			this.lblInterval.TabIndex = 8;
			this.lblInterval.Text = "간격";
			// 
			// chkSelect
			// 
			this.chkSelect.AutoSize = true;
			this.chkSelect.Location = new System.Drawing.Point(18, 26);
			this.chkSelect.Name = "chkSelect";
			this.chkSelect.Size = new System.Drawing.Size(15, 14);
			this.chkSelect.TabIndex = 6;
			this.chkSelect.UseVisualStyleBackColor = true;
			this.chkSelect.CheckedChanged += new EventHandler(this.chkSelect_CheckedChanged);
			// 
			// updInterval
			// 
			this.updInterval.Location = new System.Drawing.Point(105, 223);
			this.updInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.updInterval.Name = "updInterval";
			this.updInterval.Size = new System.Drawing.Size(76, 21);
			this.updInterval.TabIndex = 5;
			this.updInterval.TextAlign = HorizontalAlignment.Right;
			this.updInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// btnSelectInterval
			// 
			this.btnSelectInterval.Location = new System.Drawing.Point(187, 221);
			this.btnSelectInterval.Name = "btnSelectInterval";
			this.btnSelectInterval.Size = new System.Drawing.Size(106, 23);
			this.btnSelectInterval.TabIndex = 4;
			this.btnSelectInterval.Text = "등간격 선택";
			this.btnSelectInterval.UseVisualStyleBackColor = true;
			this.btnSelectInterval.Click += new EventHandler(this.btnSelectInterval_Click);
			// 
			// lstStepData
			// 
			this.lstStepData.CheckBoxes = true;
			this.lstStepData.Columns.AddRange(new ColumnHeader[] {
			this.columnHeader2,
			this.columnHeader1});
			this.lstStepData.FullRowSelect = true;
			this.lstStepData.GridLines = true;
			listViewGroup1.Header = "ListViewGroup";
			listViewGroup1.Name = "listViewGroup1";
			this.lstStepData.Groups.AddRange(new ListViewGroup[] {
			listViewGroup1});
			this.lstStepData.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lstStepData.HideSelection = false;
			this.lstStepData.LabelWrap = false;
			this.lstStepData.Location = new System.Drawing.Point(12, 20);
			this.lstStepData.Name = "lstStepData";
			this.lstStepData.ShowGroups = false;
			this.lstStepData.ShowItemToolTips = true;
			this.lstStepData.Size = new System.Drawing.Size(281, 196);
			this.lstStepData.TabIndex = 0;
			this.lstStepData.UseCompatibleStateImageBehavior = false;
			this.lstStepData.View = View.Details;
			this.lstStepData.ItemChecked += new ItemCheckedEventHandler(this.lstStepData_ItemChecked);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "";
			this.columnHeader2.Width = 24;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "스텝";
			this.columnHeader1.Width = 252;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(243, 437);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// cmbOutputData
			// 
			this.cmbOutputData.DropDownHeight = 400;
			this.cmbOutputData.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOutputData.FormattingEnabled = true;
			this.cmbOutputData.IntegralHeight = false;
			this.cmbOutputData.Location = new System.Drawing.Point(104, 44);
			this.cmbOutputData.Name = "cmbOutputData";
			this.cmbOutputData.Size = new System.Drawing.Size(188, 20);
			this.cmbOutputData.TabIndex = 3;
			this.cmbOutputData.SelectedIndexChanged += new EventHandler(this.cmbOutputData_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbAnalysisCase);
			this.groupBox1.Controls.Add(this.cmbOutputData);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(306, 77);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "결과 데이터";
			// 
			// cmbAnalysisCase
			// 
			this.cmbAnalysisCase.DisplayMember = "strValue";
			this.cmbAnalysisCase.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAnalysisCase.FormattingEnabled = true;
			this.cmbAnalysisCase.IsMeasuring = true;
			this.cmbAnalysisCase.Location = new System.Drawing.Point(104, 16);
			this.cmbAnalysisCase.Name = "cmbAnalysisCase";
			this.cmbAnalysisCase.Size = new System.Drawing.Size(188, 20);
			this.cmbAnalysisCase.TabIndex = 4;
			this.cmbAnalysisCase.ValueMember = "Key";
			this.cmbAnalysisCase.SelectedIndexChanged += new EventHandler(this.cmbAnalysisCase_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "결과 항목";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "해석 케이스";
			// 
			// btnRedraw
			// 
			this.btnRedraw.Location = new System.Drawing.Point(165, 437);
			this.btnRedraw.Name = "btnRedraw";
			this.btnRedraw.Size = new System.Drawing.Size(75, 23);
			this.btnRedraw.TabIndex = 13;
			this.btnRedraw.Text = "그리기";
			this.btnRedraw.UseVisualStyleBackColor = true;
			this.btnRedraw.Click += new EventHandler(this.btnRedraw_Click);
			// 
			// chkWithCont
			// 
			this.chkWithCont.AutoSize = true;
			this.chkWithCont.Location = new System.Drawing.Point(11, 443);
			this.chkWithCont.Name = "chkWithCont";
			this.chkWithCont.Size = new System.Drawing.Size(95, 16);
			this.chkWithCont.TabIndex = 15;
			this.chkWithCont.Text = "With Contour";
			this.chkWithCont.UseVisualStyleBackColor = true;
			this.chkWithCont.Click += new EventHandler(this.btnRedraw_Click);
			// 
			// MultiIsoSurfaceDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 471);
			this.Controls.Add(this.chkWithCont);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnRedraw);
			this.Name = "MultiIsoSurfaceDlg";
			this.NDlgType = MFormBaseType.Modeless;
			this.Text = "MultiIsoSurfaceDlg";
			this.Load += new EventHandler(this.MultiIsoSurfaecDlg_Load);
			this.FormClosed += new FormClosedEventHandler(this.MultiIsoSurfaceDlg_FormClosed);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.updInterval)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
