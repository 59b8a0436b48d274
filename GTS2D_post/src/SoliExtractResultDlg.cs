/*
 * Dialog where the user picks an analysis case, a result component, and either one cmbH entry
 * (rdoOneH) or all entries of the case (rdoTotalH), then views the extracted results as a table or
 * graph. Database records come through DBAdapter.GetDocPoint(). InitCmbAnalysis groups POSIF
 * records into cases, and UpdataCmbH lists one case's entries. UpdataCmbOutputData lists the
 * result components, and UpdatalstStepData lists the selectable steps. Combo selection events
 * chain these loaders, so setting SelectedIndex in code also re-runs the later ones. In single
 * mode, Dlg2Data copies the choices into _Data for ExtractResultTable or ExtractResultGraphForm;
 * total mode hands the case's whole entry list to the Soli table or graph.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using GTS2D_post.Properties;
using MLib;

namespace GTS2D_post
{
    public class SoliExtractResultDlg : SFormBase
    {
        private const string _TableName = "ExtractResultTable";

        #region <<< Variable >>>
        /// <summary>
        /// Table viewer for single-entry mode; it is shown from _Data after each successful
        /// Dlg2Data.
        /// </summary>
        private ExtractResultTable _table;
        /// <summary>
        /// Table viewer for rdoTotalH mode; it receives the selected case's whole entry list.
        /// </summary>
        private SoliExtractResultTable _AllTable;
        /// <summary>
        /// Extraction request rebuilt by Dlg2Data on every Table or Graph click in single-entry
        /// mode; Initialize runs first, so lists from a previous click are not kept.
        /// </summary>
        private T_PEXTR_D _Data = new T_PEXTR_D(true);

        /// <summary>
        /// Maps a case name (a POSIF name without its last '_' segment) to that case's entries,
        /// each holding the POSIF key and the last segment as name; filled by InitCmbAnalysis and
        /// read by UpdataCmbH and the total-mode buttons.
        /// </summary>
        private Dictionary<string, List<T_KEY_NAME_SET>> _acasDic =
        new Dictionary<string, List<T_KEY_NAME_SET>>();

        /// <summary>
        /// Maps a row index of lstStepData to the key/name/time set behind that row, so Dlg2Data
        /// can turn checked rows back into result keys; written by UpdatalstStepData.
        /// </summary>
        private Dictionary<int, T_KEY_NAME_SET> _dicStepListKeySet =
            new Dictionary<int, T_KEY_NAME_SET>();

        /// <summary>
        /// Texts searched for in the first rows of lstStepData when counting _nStartIdx.
        /// </summary>
        private string[] aRefIntervalNames = { "MAXIMUM", "MINMUM", "ABS.MAX" };
        /// <summary>
        /// Number of rows, among the first one to three of lstStepData, whose Text contains one of
        /// aRefIntervalNames; recomputed on every step-list reload.
        /// </summary>
        private int _nStartIdx;

        /// <summary>
        /// Re-entrancy guard shared by chkSelect_CheckedChanged and lstStepData_ItemChecked, so
        /// changes one makes to the other's control do not trigger the other handler back.
        /// </summary>
        private bool _ignoreChecked;
        #endregion

        #region <<< Constructor/Destructor >>>
        /// <summary>
        /// ApplyLanguage must follow InitializeComponent because it writes texts into the controls
        /// that call creates.
        /// </summary>
        public SoliExtractResultDlg()
        {
            InitializeComponent();
            ApplyLanguage();

            _table = new ExtractResultTable();
            _AllTable = new SoliExtractResultTable();

            btnSelectInterval.Click += new EventHandler(btnSelectInterval_Click);
        }

        /// <summary>
        /// Disposes the designer container, and with it the components it owns, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region <<< Override Functions >>>
        /// <summary>
        /// Replaces the designer's literal texts with localized strings looked up by resource ID;
        /// two lookups also pass a literal text along with the ID.
        /// </summary>
        protected override void ApplyLanguage()
        {
            groupBox1.Text = TM._LS("IDS_POST_EXTRARESULT_DATA");
            label2.Text = TM._LS("IDS_POST_EXTRARESULT_LIST");
            label1.Text = TM._LS("IDS_ANALCASE");
            columnHeader2.Text = TM._LS("IDS_STEP_E");
            columnHeader3.Text = TM._LS("IDS_RESULT");
            lblInterval.Text = TM._LS("간격", "IDS_SWX_INTERVAL");
            lblArrange.Text = TM._LS("정렬", "IDS_SORT");

            grpExtract.Text = TM._LS("IDS_POST_EXTRARESULT");
            rdoAbsMaximum.Text = TM._LS("IDS_POST_ABS_MAX");
            rdoMinimum.Text = TM._LS("IDS_MINVALUE");
            rdoMaximum.Text = TM._LS("IDS_MAXVALUE");
            rdoUserDefined.Text = TM._LS("IDS_USER_DEFINE");
            chkAscending.Text = TM._LS("IDS_POST_EXTRARESULT_ASCENDING");

            btnTable.Text = TM._LS("IDS_POST_EXTRARESULT_TABLE");
            btnGraph.Text = TM._LS("IDS_GRAPH");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnSelectInterval.Text = TM._LS("IDS_SELECT");
            this.Text = TM._LS("IDS_POST_EXTRARESULT");

            rdoOneH.Text = TM._LS("IDS_SOLI_RES_SINGLE_LAMDA");
            rdoTotalH.Text = TM._LS("IDS_SOLI_RES_ALL_LAMDA");
            laH.Text = TM._LS("IDS_SOLI_RES_LAMDA");
        }
        #endregion

        #region <<< Form Events >>>
        /// <summary>
        /// The form fills its controls from the database once, when it first loads.
        /// </summary>
        private void ExtractResultDlg_Load(object sender, EventArgs e)
        {
            this.Data2Dlg();
        }
        #endregion

        #region <<< Functions >>>
        /// <summary>
        /// Setting the first case inside InitCmbAnalysis fires
        /// cmbAnalysisCase_SelectedIndexChanged, which already fills cmbH and the outputs;
        /// UpdataCmbOutputData then rebuilds the outputs for the entry now selected.
        /// </summary>
        public override void Data2Dlg()
        {
            InitCmbAnalysis();
            UpdataCmbOutputData();

            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return;
            }

            uint key = 0;

            // Pre-selects the output item matching the contour shown in the view: both the PVTIF
            // component ID and the component name must match; otherwise the first item stays
            // selected.
            if (doc.postViewAdapter.GetCurrentContour(ref key))
            {
                T_PVTIF_CS pvtif = new T_PVTIF_CS();

                if (doc.postAdapter.GetPVtif(key, pvtif))
                {
                    string pvtif_name = string.Empty;
                    if (doc.postAdapter.GetCompNameByPVtifK(key, ref pvtif_name))
                    {
                        int count = cmbOutputData.Items.Count;
                        for (int i = 0; i < count; i++)
                        {
                            T_KEY_NAME_SET item = (T_KEY_NAME_SET)cmbOutputData.Items[i];
                            if (item.Key == pvtif.nCompID &&
                                item.Name == pvtif_name)
                            {
                                cmbOutputData.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            // Reloads the steps explicitly, because the rows depend on the output item chosen
            // above.
            UpdatalstStepData();

            // Starts in single-entry mode with its groups enabled, replacing the designer's
            // default of rdoTotalH.
            rdoOneH.Checked = true;
            this.SetCtrlEnable(false);
        }

        /// <summary>
        /// Validates the current choices and copies them into _Data. It shows a message and returns
        /// false when there is no case, no output item, no checked step, or (in user-defined mode)
        /// no selected node or element.
        /// </summary>
        public override bool Dlg2Data()
        {
            _Data.Initialize();
            if (cmbAnalysisCase.Items.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOANALCASE"),
                DBAdapter.GetProductName());
                return false;
            }

            // The entry chosen in cmbH supplies the POSIF key and name.
            _Data.PosifData.Key = cmbH.GetCurSelKey();
            _Data.PosifData.Name = cmbH.GetCurSelStr();

            // Without a selected output item there are no steps to extract.
            if (cmbOutputData.SelectedIndex < 0)
            {
                MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOSTEP"),
                DBAdapter.GetProductName());
                return false;
            }
            T_KEY_NAME_SET key_name_set = (T_KEY_NAME_SET)cmbOutputData.Items[cmbOutputData.SelectedIndex];
            _Data.PvtifData.Key = key_name_set.Key;
            _Data.PvtifData.Name = key_name_set.Name;

            // If none of these radio buttons is checked, iResultType keeps whatever value
            // Initialize left.
            if (rdoUserDefined.Checked)
            {
                _Data.iResultType = (int)ResultDataExtractType.UserDefined;
            }
            else if (rdoMaximum.Checked)
            {
                _Data.iResultType = (int)ResultDataExtractType.MaximumValue;
            }
            else if (rdoMinimum.Checked)
            {
                _Data.iResultType = (int)ResultDataExtractType.MinimumValue;
            }
            else if (rdoAbsMaximum.Checked)
            {
                _Data.iResultType = (int)ResultDataExtractType.AbsoluteMaximumValue;
            }

            // Row i maps back to its key set through _dicStepListKeySet, so the list rows and the
            // dictionary must be filled together.
            int nCount = lstStepData.Items.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (lstStepData.Items[i].Checked)
                {
                    _Data.StepDataList.Add(_dicStepListKeySet[i]);
                }
            }

            if (_Data.StepDataList.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOSTEP"),
                DBAdapter.GetProductName());

                return false;
            }

            //Node, Element 선택
            if (rdoUserDefined.Checked)
            {
                uint[] keyList = null;
                // Keys come from the entities selected through postMouseEdit; each one is copied
                // into NodeElemList.
                keyList = postMouseEdit.GetSelectedKeyList();
                if (keyList.Length < 1)
                {
                    MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NONODE"),
                    DBAdapter.GetProductName());

                    return false;
                }

                foreach (uint nKey in keyList)
                    _Data.NodeElemList.Add(nKey);
            }

            // bElement is true for any element entity type (1D, 2D, 3D or support), as set from
            // the output component; node results give false.
            _Data.iPos = 0;
            _Data.bElement = (postMouseEdit.EntityType == PostResultEntityType.Elem2D)
                || (postMouseEdit.EntityType == PostResultEntityType.Elem3D)
                || (postMouseEdit.EntityType == PostResultEntityType.ElemSuppt)
                || (postMouseEdit.EntityType == PostResultEntityType.Elem1D) ? true : false;
            return true;
        }

        /// <summary>
        /// Builds the case combo and _acasDic from every readable POSIF record. The first case is
        /// then selected, which cascades into the other combos.
        /// </summary>
        private void InitCmbAnalysis()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return;
            }

            if (cmbAnalysisCase.Items.Count > 0)
                cmbAnalysisCase.Items.Clear();

            if (cmbH.Items.Count > 0)
                cmbH.ResetItem();

            uint[] nKeys;

            int nCount = doc.postAdapter.GetPOsifKeyList(out nKeys);

            if (nCount < 1)
                return;

            T_POSIF_CS posif = new T_POSIF_CS();

            string orginalName;
            string[] splitedName;
            string case_name;

            T_KEY_NAME_SET data;

            List<T_KEY_NAME_SET> items;

            string extName;

            foreach (uint key in nKeys)
            {
                // Records that cannot be read are skipped.
                if (!doc.postAdapter.GetPOsif(key, posif))
                    continue;

                // Splits the name on '_' and rejoins all but the last segment: "EQ_X_0.05" gives
                // case "EQ_X" and entry name "0.05"; a name without '_' gives case "" and an entry
                // name equal to the whole name.
                orginalName = posif.strName;
                splitedName = orginalName.Split(new char[] { '_' });
                case_name = "";

                for (int i = 0; i < splitedName.Length - 1; i++)
                {
                    case_name += splitedName[i];
                    if (i != splitedName.Length - 2)
                        case_name += "_";
                }
                data = new T_KEY_NAME_SET();
                // The first entry seen for a case creates its list and adds the case to the combo,
                // so the combo order follows first appearance in nKeys.
                if (_acasDic.ContainsKey(case_name))
                {
                    items = _acasDic[case_name];
                }

                else
                {
                    items = new List<T_KEY_NAME_SET>();
                    cmbAnalysisCase.Items.Add(case_name);
                    _acasDic.Add(case_name, items);
                }

                extName = splitedName[splitedName.Length - 1];

                data.Key = key;
                data.Name = extName;
                items.Add(data);
            }

            if (cmbAnalysisCase.Items.Count == 0)
                return;

            // Selecting the case fires cmbAnalysisCase_SelectedIndexChanged, which fills cmbH;
            // only after that is index 0 of cmbH valid.
            cmbAnalysisCase.SelectedIndex = 0;
            cmbH.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the result components available for the POSIF key selected in cmbH; each item
        /// keeps the PVTIF key in Key and the result key in Key2.
        /// </summary>
        private void UpdataCmbOutputData()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return;
            }

            cmbOutputData.Items.Clear();

            uint posifK = cmbH.GetCurSelKey();
            // A key below 1 means no usable entry, so the combo stays empty.
            if (posifK < 1)
                return;

            List<uint> pvtifKs = new List<uint>();
            List<uint> ResKs = new List<uint>();
            List<string> names = new List<string>();

            pvtifKs.Clear(); ResKs.Clear(); names.Clear();
            int nCount = doc.postAdapter.GetExtractResultTypeByPOsif(posifK, pvtifKs, ResKs, names);
            if (nCount < 1)
                return;

            T_KEY_NAME_SET data;
            for (int i = 0; i < nCount; i++)
            {
                data = new T_KEY_NAME_SET();
                data.Key = pvtifKs[i];
                data.Key2 = ResKs[i];
                data.Name = names[i].Trim();
                cmbOutputData.Items.Add(data);
            }

            // The combo was just cleared, so selecting index 0 fires
            // cmbOutputData_SelectedIndexChanged, which rebuilds cmbH and the step list.
            cmbOutputData.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds cmbH from the entries stored for the selected case and selects the first one.
        /// Callers must make sure a case is selected, since an index of -1 makes the Items lookup
        /// throw.
        /// </summary>
        private void UpdataCmbH()
        {
            cmbH.ResetItem();

            string acasName = cmbAnalysisCase.Items[cmbAnalysisCase.SelectedIndex].ToString();

            List<T_KEY_NAME_SET> items = _acasDic[acasName];

            for (int i = 0; i < items.Count; i++)
            {
                cmbH.AddItem(items[i].Key, items[i].Name);
            }

            // This selection fires cmbH_SelectedIndexChanged, which reloads the step list.
            cmbH.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills lstStepData and _dicStepListKeySet for the selected entry and output item, then
        /// sets postMouseEdit's entity type from the component. Rows start unchecked; the step
        /// label and the result name go into subitems.
        /// </summary>
        private void UpdatalstStepData()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
            {
                return;
            }

            lstStepData.Items.Clear();

            uint posifK = cmbH.GetCurSelKey();
            if (posifK < 1)
                return;

            if (cmbOutputData.Items.Count < 1)
                return;

            T_KEY_NAME_SET key_name_set = (T_KEY_NAME_SET)cmbOutputData.Items[cmbOutputData.SelectedIndex];
            uint pvtifK = key_name_set.Key;

            // A calculated component yields exactly one row for the result key Key2. Its PVTIF
            // gives the load step, whose name labels the row and whose value becomes Time.
            if (doc.postAdapter.IsResultCalculationComp(pvtifK))
            {
                T_PVTIF_CS pVtif = new T_PVTIF_CS();
                doc.postAdapter.GetPVtif(key_name_set.Key2, pVtif);
                T_PLSIF_CS plsif = new T_PLSIF_CS();
                doc.postAdapter.GetPLsif(pVtif.nLsifK, plsif);

                T_KEY_NAME_SET data = new T_KEY_NAME_SET();
                data.Key = key_name_set.Key2;
                data.Name = string.Format("{0} : {1}", plsif.strName, key_name_set.Name);
                // Rounded to 8 decimals before formatting, e.g. 0.123456789 becomes "0.12345679".
                data.Time = Math.Round(plsif.dSetValue, 8).ToString();

                ListViewItem viewItem = new ListViewItem();

                viewItem.Checked = false;
                viewItem.Text = string.Empty;
                viewItem.SubItems.Add(plsif.strName);
                viewItem.SubItems.Add(key_name_set.Name);

                lstStepData.Items.Add(viewItem);

                // This branch writes only row 0.
                _dicStepListKeySet[0] = data;
            }
            else
            {
                List<uint> pvtifKs = new List<uint>();
                List<string> names = new List<string>();

                pvtifKs.Clear(); names.Clear();
                // Otherwise there is one row per PVTIF belonging to this POSIF and component.
                int nCount = doc.postAdapter.GetExtractPVtifKeyListByPOsifResultType(posifK, pvtifK, pvtifKs, names);
                if (nCount < 1)
                    return;

                uint[] nKeys = null;
                // Maps each PVTIF key to its load step's rounded value for every load step of the
                // POSIF. Every key returned above must appear here, or the lookup below throws
                // KeyNotFoundException.
                int nCount2 = doc.postAdapter.GetPLsifKeyListByPOsifK(posifK, out nKeys);

                Dictionary<uint, string> dicList = new Dictionary<uint, string>();
                T_PLSIF_CS plsif = new T_PLSIF_CS();
                for (int i = 0; i < nCount2; i++)
                {
                    doc.postAdapter.GetPLsif(nKeys[i], plsif);
                    string time = string.Format("{0}", Math.Round(plsif.dSetValue, 8));

                    uint[] nkey = null;
                    int nct = doc.postAdapter.GetPVtifKeyListByPLsifK(nKeys[i], true, out nkey);
                    for (int j = 0; j < nct; j++)
                        dicList[nkey[j]] = time;
                }

                T_KEY_NAME_SET data;

                string step_data;

                string extResult;

                for (int i = 0; i < nCount; i++)
                {
                    data = new T_KEY_NAME_SET();
                    data.Key = pvtifKs[i];
                    data.Name = names[i].Trim();
                    data.Time = dicList[data.Key];

                    // Names are split on ':'. With three or more parts, the first two form the
                    // step label and the third is the result, e.g. "LS1:0.5:Sxx" gives "LS1:0.5"
                    // and "Sxx". Two parts map one to one; a name without ':' has no second part,
                    // and the indexer throws.
                    string[] etmp_str = data.Name.Split(new char[] { ':' });

                    if (etmp_str.Length > 2)
                    {
                        step_data = string.Format("{0}:{1}", etmp_str[0], etmp_str[1]);
                        extResult = etmp_str[2];
                    }
                    else
                    {
                        step_data = etmp_str[0];
                        extResult = etmp_str[1];
                    }

                    ListViewItem viewItem = new ListViewItem();
                    viewItem.Checked = false;
                    viewItem.Text = string.Empty;
                    viewItem.SubItems.Add(step_data);
                    viewItem.SubItems.Add(extResult);

                    lstStepData.Items.Add(viewItem);

                    _dicStepListKeySet[i] = data;
                }
            }

            // Checks at most three rows: one row checks 1, two rows check 2, and more rows check
            // 3.
            _nStartIdx = 0;
            if (lstStepData.Items.Count > 0)
            {
                int lstStepsLen =
                lstStepData.Items.Count < 2 ? 1 :
                lstStepData.Items.Count > 2 ? 3 : 2;

                for (int i = 0; i < lstStepsLen; i++)
                {
                    if (lstStepData.Items[i].Text.Contains(aRefIntervalNames[0]))
                        _nStartIdx++;

                    else if (lstStepData.Items[i].Text.Contains(aRefIntervalNames[1]))
                        _nStartIdx++;

                    else if (lstStepData.Items[i].Text.Contains(aRefIntervalNames[2]))
                        _nStartIdx++;
                }
            }

            // With no recorded step sets, the entity type is left unchanged.
            if (_dicStepListKeySet.Count < 1)
                return;

            // The component decides whether postMouseEdit picks nodes or an element kind; the int
            // result is cast directly to PostResultEntityType.
            int nNeedType = doc.postAdapter.GetEntityTypeByResultComponent((int)pvtifK);
            postMouseEdit.EntityType = (PostResultEntityType)nNeedType;
        }
        /// <summary>
        /// Passing true (total mode) disables both the extraction options and the entry/step group,
        /// because total mode uses all entries of the case instead.
        /// </summary>
        private void SetCtrlEnable(bool bCheckTotalH)
        {
            this.grpExtract.Enabled = !bCheckTotalH;
            this.grpH.Enabled = !bCheckTotalH;
        }
        #endregion

        #region >>> Interface Event <<<
        /// <summary>
        /// A case change rebuilds the entries, then the outputs. The output combo's own selection
        /// event then rebuilds cmbH once more and reloads the steps.
        /// </summary>
        private void cmbAnalysisCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Ignores an index that is -1 or past the end of the list.
            if (cmbAnalysisCase.Items.Count <= cmbAnalysisCase.SelectedIndex ||
                cmbAnalysisCase.SelectedIndex < 0)
            {
                return;
            }

            this.UpdataCmbH();
            this.UpdataCmbOutputData();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// UpdataCmbH resets cmbH to index 0, so the previous entry index is saved and restored;
        /// index 0 needs no restore. Restoring fires cmbH_SelectedIndexChanged, which also reloads
        /// the steps.
        /// </summary>
        private void cmbOutputData_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (cmbOutputData.Items.Count <= cmbOutputData.SelectedIndex ||
               cmbOutputData.SelectedIndex < 0)
            {
                return;
            }

            int nSelH = cmbH.SelectedIndex;
            this.UpdataCmbH();
            if (nSelH > 0 && nSelH < cmbH.Items.Count)
                cmbH.SelectedIndex = nSelH;
            this.UpdatalstStepData();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Reloads steps only when a valid output item is selected.
        /// </summary>
        private void cmbH_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (cmbOutputData.Items.Count <= cmbOutputData.SelectedIndex ||
               cmbOutputData.SelectedIndex < 0)
            {
                return;
            }
            this.UpdatalstStepData();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Sets every row to the header box's state; the guard stops lstStepData_ItemChecked from
        /// recomputing the header once per row.
        /// </summary>
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (_ignoreChecked)
                return;

            _ignoreChecked = true;

            int nCount = lstStepData.Items.Count;

            for (int i = 0; i < nCount; i++)
                lstStepData.Items[i].Checked = chkSelect.Checked;

            _ignoreChecked = false;
        }

        /// <summary>
        /// Derives the header box's three-way state: Indeterminate when rows differ, otherwise
        /// Checked or Unchecked to match them all. The guard matters because setting CheckState can
        /// raise chkSelect's CheckedChanged, which would otherwise overwrite every row.
        /// </summary>
        private void lstStepData_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (_ignoreChecked)
                return;

            _ignoreChecked = true;

            int nCount = lstStepData.Items.Count;

            bool indeterminate = false;

            // Reading row 0 relies on the list having at least one row, which is true whenever an
            // item's check state changes.
            bool check = lstStepData.Items[0].Checked;

            // check is reassigned only when it matches, so each row is in effect compared with row
            // 0.
            for (int i = 1; i < nCount; ++i)
            {
                if (check != lstStepData.Items[i].Checked)
                {
                    indeterminate = true;
                    break;
                }

                check = lstStepData.Items[i].Checked;
            }

            if (indeterminate)
            {
                chkSelect.CheckState = CheckState.Indeterminate;
            }
            else if (check)
            {
                chkSelect.CheckState = CheckState.Checked;
            }
            else
            {
                chkSelect.CheckState = CheckState.Unchecked;
            }

            _ignoreChecked = false;
        }

        /// <summary>
        /// Checks rows at a fixed interval taken from updInterval. 0 unchecks all rows, 1 checks
        /// all rows, and n &gt; 1 checks only every n-th row.
        /// </summary>
        void btnSelectInterval_Click(object sender, EventArgs e)
        {
            int nCount = lstStepData.Items.Count;
            int nIntervaluerl = 0;

            // Value is a decimal, and a fractional value such as 2.5 fails the int parse and is
            // treated as 0.
            if (!Int32.TryParse(updInterval.Value.ToString(), out nIntervaluerl))
            {
                nIntervaluerl = 0;
            }

            if (nIntervaluerl == 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    lstStepData.Items[i].Checked = false;
                }

                return;
            }

            if (nIntervaluerl == 1)
            {
                for (int i = 0; i < nCount; i++)
                {
                    lstStepData.Items[i].Checked = true;
                }

                return;
            }

            if (nIntervaluerl > 1)
            {
                for (int i = 0; i < nCount; i++)
                {
                    lstStepData.Items[i].Checked = false;
                }

                // Counts from the first row: with interval 3 and 8 rows, indices 2 and 5 (the
                // third and sixth rows) are checked.
                for (int i = nIntervaluerl - 1; i < nCount; i += nIntervaluerl)
                {
                    lstStepData.Items[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// Total mode sends the case's full entry list and the selected output's PVTIF key to
        /// _AllTable. Single mode shows _Data only after Dlg2Data succeeds.
        /// </summary>
        private void btnTable_Click(object sender, EventArgs e)
        {
            if (rdoTotalH.Checked)
            {
                int nSelect = cmbAnalysisCase.SelectedIndex;
                if (nSelect < 0)
                {
                    MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOANALCASE"),
                    DBAdapter.GetProductName());
                    return;
                }
                string acasName = cmbAnalysisCase.Items[nSelect].ToString();

                List<T_KEY_NAME_SET> items = _acasDic[acasName];

                nSelect = cmbOutputData.SelectedIndex;
                if (nSelect < 0)
                {
                    MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOSTEP"),
                    DBAdapter.GetProductName());
                    return;
                }
                T_KEY_NAME_SET selCompNameSet =
                    (T_KEY_NAME_SET)cmbOutputData.Items[nSelect];
                _AllTable.ShowTable(ref items, selCompNameSet.Key);
            }
            else
            {
                if (!Dlg2Data())
                {
                    return;
                }
                _table.ShowTable(_Data);
            }
        }

        /// <summary>
        /// Same branching as btnTable_Click, except each mode opens a new modal graph form on every
        /// click.
        /// </summary>
        private void btnGraph_Click(object sender, EventArgs e)
        {
            if (rdoTotalH.Checked)
            {
                int nSelect = cmbAnalysisCase.SelectedIndex;
                if (nSelect < 0)
                {
                    MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOANALCASE"),
                    DBAdapter.GetProductName());
                    return;
                }
                string acasName = cmbAnalysisCase.Items[nSelect].ToString();

                List<T_KEY_NAME_SET> items = _acasDic[acasName];
                nSelect = cmbOutputData.SelectedIndex;
                if (nSelect < 0)
                {
                    MessageBox.Show(TM._LS("IDS_POST_EXTRARESULT_NOSTEP"),
                    DBAdapter.GetProductName());
                    return;
                }
                T_KEY_NAME_SET selCompNameSet =
                    (T_KEY_NAME_SET)cmbOutputData.Items[nSelect];

                SoliExtractResultGraphForm formGraph = new SoliExtractResultGraphForm();
                formGraph.SetData(ref items, selCompNameSet.Key);
                formGraph.ShowDialog();
            }
            else
            {
                if (!Dlg2Data())
                {
                    return;
                }
                ExtractResultGraphForm formGraph = new ExtractResultGraphForm(_Data);
                formGraph.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the current selection in the post view, only when a database is connected.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (doc.isConnectDB())
            {
                doc.PostSelectControl.DeselectAll();
            }
        }

        /// <summary>
        /// Entity picking, sorting and the Graph button are enabled only for user-defined
        /// extraction; choosing another extraction radio button disables Graph.
        /// </summary>
        private void rdoUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            postMouseEdit.Enabled = rdoUserDefined.Checked;
            btnDirX.Enabled = rdoUserDefined.Checked;
            btnDirZ.Enabled = rdoUserDefined.Checked;
            chkAscending.Enabled = rdoUserDefined.Checked;
            btnGraph.Enabled = rdoUserDefined.Checked;
        }

        /// <summary>
        /// Passes the ascending flag to postMouseEdit's X-axis sort.
        /// </summary>
        private void btnDirX_Click(object sender, EventArgs e)
        {
            postMouseEdit.SortByXAxis(chkAscending.Checked);
        }

        private void btnDirZ_Click(object sender, EventArgs e)
        {
            postMouseEdit.SortByZAxis(chkAscending.Checked);
        }

        /// <summary>
        /// One handler is enough because rdoTotalH and rdoOneH share a container, so switching
        /// either one changes rdoTotalH.Checked.
        /// </summary>
        private void rdoTotalH_CheckedChanged(object sender, EventArgs e)
        {
            this.SetCtrlEnable(rdoTotalH.Checked);
        }


        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container that owns designer components such as cmbH; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout and wires the combo, button and radio events. The designer leaves
        /// rdoUserDefined and rdoTotalH checked until Data2Dlg selects rdoOneH.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbOutputData = new System.Windows.Forms.ComboBox();
            this.cmbAnalysisCase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbH = new MLib.MComboBoxStrNData(this.components);
            this.grpExtract = new System.Windows.Forms.GroupBox();
            this.rdoAbsMaximum = new System.Windows.Forms.RadioButton();
            this.rdoMinimum = new System.Windows.Forms.RadioButton();
            this.rdoMaximum = new System.Windows.Forms.RadioButton();
            this.rdoUserDefined = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblArrange = new System.Windows.Forms.Label();
            this.postMouseEdit = new PostMouseEdit();
            this.chkAscending = new System.Windows.Forms.CheckBox();
            this.btnDirZ = new System.Windows.Forms.Button();
            this.btnDirX = new System.Windows.Forms.Button();
            this.btnTable = new System.Windows.Forms.Button();
            this.btnGraph = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoTotalH = new System.Windows.Forms.RadioButton();
            this.rdoOneH = new System.Windows.Forms.RadioButton();
            this.grpH = new System.Windows.Forms.GroupBox();
            this.laH = new System.Windows.Forms.Label();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.lstStepData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnSelectInterval = new System.Windows.Forms.Button();
            this.updInterval = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.grpExtract.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbOutputData);
            this.groupBox1.Controls.Add(this.cmbAnalysisCase);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "결과 데이터";
            // 
            // cmbOutputData
            // 
            this.cmbOutputData.DropDownHeight = 400;
            this.cmbOutputData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputData.FormattingEnabled = true;
            this.cmbOutputData.IntegralHeight = false;
            this.cmbOutputData.Location = new System.Drawing.Point(109, 46);
            this.cmbOutputData.Name = "cmbOutputData";
            this.cmbOutputData.Size = new System.Drawing.Size(188, 20);
            this.cmbOutputData.TabIndex = 3;
            this.cmbOutputData.SelectedIndexChanged += new System.EventHandler(this.cmbOutputData_SelectedIndexChanged);
            // 
            // cmbAnalysisCase
            // 
            this.cmbAnalysisCase.DisplayMember = "strValue";
            this.cmbAnalysisCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalysisCase.FormattingEnabled = true;
            this.cmbAnalysisCase.Location = new System.Drawing.Point(109, 20);
            this.cmbAnalysisCase.Name = "cmbAnalysisCase";
            this.cmbAnalysisCase.Size = new System.Drawing.Size(188, 20);
            this.cmbAnalysisCase.TabIndex = 1;
            this.cmbAnalysisCase.ValueMember = "Key";
            this.cmbAnalysisCase.SelectedIndexChanged += new System.EventHandler(this.cmbAnalysisCase_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 50);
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
            // cmbH
            // 
            this.cmbH.DisplayMember = "Key";
            this.cmbH.DropDownHeight = 400;
            this.cmbH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbH.FormattingEnabled = true;
            this.cmbH.IntegralHeight = false;
            this.cmbH.IsMeasuring = true;
            this.cmbH.Location = new System.Drawing.Point(120, 20);
            this.cmbH.Name = "cmbH";
            this.cmbH.Size = new System.Drawing.Size(170, 20);
            this.cmbH.TabIndex = 2;
            this.cmbH.ValueMember = "Key";
            this.cmbH.SelectedIndexChanged += new System.EventHandler(this.cmbH_SelectedIndexChanged);
            // 
            // grpExtract
            // 
            this.grpExtract.Controls.Add(this.rdoAbsMaximum);
            this.grpExtract.Controls.Add(this.rdoMinimum);
            this.grpExtract.Controls.Add(this.rdoMaximum);
            this.grpExtract.Controls.Add(this.rdoUserDefined);
            this.grpExtract.Controls.Add(this.groupBox4);
            this.grpExtract.Location = new System.Drawing.Point(6, 284);
            this.grpExtract.Name = "grpExtract";
            this.grpExtract.Size = new System.Drawing.Size(295, 166);
            this.grpExtract.TabIndex = 2;
            this.grpExtract.TabStop = false;
            this.grpExtract.Text = "결과 추출";
            // 
            // rdoAbsMaximum
            // 
            this.rdoAbsMaximum.AutoSize = true;
            this.rdoAbsMaximum.Location = new System.Drawing.Point(18, 144);
            this.rdoAbsMaximum.Name = "rdoAbsMaximum";
            this.rdoAbsMaximum.Size = new System.Drawing.Size(87, 16);
            this.rdoAbsMaximum.TabIndex = 5;
            this.rdoAbsMaximum.TabStop = true;
            this.rdoAbsMaximum.Text = "절대 최대값";
            this.rdoAbsMaximum.UseVisualStyleBackColor = true;
            // 
            // rdoMinimum
            // 
            this.rdoMinimum.AutoSize = true;
            this.rdoMinimum.Location = new System.Drawing.Point(18, 123);
            this.rdoMinimum.Name = "rdoMinimum";
            this.rdoMinimum.Size = new System.Drawing.Size(59, 16);
            this.rdoMinimum.TabIndex = 4;
            this.rdoMinimum.TabStop = true;
            this.rdoMinimum.Text = "최소값";
            this.rdoMinimum.UseVisualStyleBackColor = true;
            // 
            // rdoMaximum
            // 
            this.rdoMaximum.AutoSize = true;
            this.rdoMaximum.Location = new System.Drawing.Point(18, 102);
            this.rdoMaximum.Name = "rdoMaximum";
            this.rdoMaximum.Size = new System.Drawing.Size(59, 16);
            this.rdoMaximum.TabIndex = 3;
            this.rdoMaximum.TabStop = true;
            this.rdoMaximum.Text = "최대값";
            this.rdoMaximum.UseVisualStyleBackColor = true;
            // 
            // rdoUserDefined
            // 
            this.rdoUserDefined.AutoSize = true;
            this.rdoUserDefined.Checked = true;
            this.rdoUserDefined.Location = new System.Drawing.Point(18, 19);
            this.rdoUserDefined.Name = "rdoUserDefined";
            this.rdoUserDefined.Size = new System.Drawing.Size(87, 16);
            this.rdoUserDefined.TabIndex = 2;
            this.rdoUserDefined.TabStop = true;
            this.rdoUserDefined.Text = "사용자 정의";
            this.rdoUserDefined.UseVisualStyleBackColor = true;
            this.rdoUserDefined.CheckedChanged += new System.EventHandler(this.rdoUserDefined_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblArrange);
            this.groupBox4.Controls.Add(this.postMouseEdit);
            this.groupBox4.Controls.Add(this.chkAscending);
            this.groupBox4.Controls.Add(this.btnDirZ);
            this.groupBox4.Controls.Add(this.btnDirX);
            this.groupBox4.Location = new System.Drawing.Point(7, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(283, 79);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // lblArrange
            // 
            this.lblArrange.AutoSize = true;
            this.lblArrange.Location = new System.Drawing.Point(8, 53);
            this.lblArrange.Name = "lblArrange";
            this.lblArrange.Size = new System.Drawing.Size(29, 12);
            this.lblArrange.TabIndex = 1;
            this.lblArrange.Text = "정렬";
            // 
            // postMouseEdit
            // 
            this.postMouseEdit.EntityType = PostResultEntityType.Node;
            this.postMouseEdit.InvalidColor = System.Drawing.Color.Red;
            this.postMouseEdit.Location = new System.Drawing.Point(8, 23);
            this.postMouseEdit.MultiSelect = true;
            this.postMouseEdit.Name = "postMouseEdit";
            this.postMouseEdit.Size = new System.Drawing.Size(269, 21);
            this.postMouseEdit.TabIndex = 0;
            // 
            // chkAscending
            // 
            this.chkAscending.AutoSize = true;
            this.chkAscending.Checked = true;
            this.chkAscending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAscending.Location = new System.Drawing.Point(169, 53);
            this.chkAscending.Name = "chkAscending";
            this.chkAscending.Size = new System.Drawing.Size(72, 16);
            this.chkAscending.TabIndex = 4;
            this.chkAscending.Text = "오름차순";
            this.chkAscending.UseVisualStyleBackColor = true;
            // 
            // btnDirZ
            // 
            this.btnDirZ.Location = new System.Drawing.Point(107, 48);
            this.btnDirZ.Name = "btnDirZ";
            this.btnDirZ.Size = new System.Drawing.Size(43, 23);
            this.btnDirZ.TabIndex = 3;
            this.btnDirZ.Text = "Z";
            this.btnDirZ.UseVisualStyleBackColor = true;
            this.btnDirZ.Click += new System.EventHandler(this.btnDirZ_Click);
            // 
            // btnDirX
            // 
            this.btnDirX.Location = new System.Drawing.Point(60, 48);
            this.btnDirX.Name = "btnDirX";
            this.btnDirX.Size = new System.Drawing.Size(43, 23);
            this.btnDirX.TabIndex = 2;
            this.btnDirX.Text = "X";
            this.btnDirX.UseVisualStyleBackColor = true;
            this.btnDirX.Click += new System.EventHandler(this.btnDirX_Click);
            // 
            // btnTable
            // 
            this.btnTable.Location = new System.Drawing.Point(84, 554);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(75, 23);
            this.btnTable.TabIndex = 3;
            this.btnTable.Text = "테이블";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // btnGraph
            // 
            this.btnGraph.Location = new System.Drawing.Point(165, 554);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(75, 23);
            this.btnGraph.TabIndex = 4;
            this.btnGraph.Text = "그래프";
            this.btnGraph.UseVisualStyleBackColor = true;
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(246, 554);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::GTS2D_post.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 554);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoTotalH);
            this.groupBox2.Controls.Add(this.grpExtract);
            this.groupBox2.Controls.Add(this.rdoOneH);
            this.groupBox2.Controls.Add(this.grpH);
            this.groupBox2.Location = new System.Drawing.Point(14, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(307, 457);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // rdoTotalH
            // 
            this.rdoTotalH.AutoSize = true;
            this.rdoTotalH.Checked = true;
            this.rdoTotalH.Location = new System.Drawing.Point(13, 17);
            this.rdoTotalH.Name = "rdoTotalH";
            this.rdoTotalH.Size = new System.Drawing.Size(111, 16);
            this.rdoTotalH.TabIndex = 0;
            this.rdoTotalH.TabStop = true;
            this.rdoTotalH.Text = "전체 임계감쇠비";
            this.rdoTotalH.UseVisualStyleBackColor = true;
            this.rdoTotalH.CheckedChanged += new System.EventHandler(this.rdoTotalH_CheckedChanged);
            // 
            // rdoOneH
            // 
            this.rdoOneH.AutoSize = true;
            this.rdoOneH.Location = new System.Drawing.Point(13, 39);
            this.rdoOneH.Name = "rdoOneH";
            this.rdoOneH.Size = new System.Drawing.Size(111, 16);
            this.rdoOneH.TabIndex = 1;
            this.rdoOneH.TabStop = true;
            this.rdoOneH.Text = "단일 임계감쇠비";
            this.rdoOneH.UseVisualStyleBackColor = true;
            // 
            // grpH
            // 
            this.grpH.Controls.Add(this.laH);
            this.grpH.Controls.Add(this.chkSelect);
            this.grpH.Controls.Add(this.lstStepData);
            this.grpH.Controls.Add(this.btnSelectInterval);
            this.grpH.Controls.Add(this.updInterval);
            this.grpH.Controls.Add(this.cmbH);
            this.grpH.Controls.Add(this.lblInterval);
            this.grpH.Location = new System.Drawing.Point(6, 39);
            this.grpH.Name = "grpH";
            this.grpH.Size = new System.Drawing.Size(295, 239);
            this.grpH.TabIndex = 1;
            this.grpH.TabStop = false;
            // 
            // laH
            // 
            this.laH.AutoSize = true;
            this.laH.Location = new System.Drawing.Point(8, 23);
            this.laH.Name = "laH";
            this.laH.Size = new System.Drawing.Size(69, 12);
            this.laH.TabIndex = 1;
            this.laH.Text = "임계 감쇠비";
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.Location = new System.Drawing.Point(13, 52);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(15, 14);
            this.chkSelect.TabIndex = 4;
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // lstStepData
            // 
            this.lstStepData.CheckBoxes = true;
            this.lstStepData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstStepData.FullRowSelect = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            this.lstStepData.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.lstStepData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstStepData.HideSelection = false;
            this.lstStepData.LabelWrap = false;
            this.lstStepData.Location = new System.Drawing.Point(7, 46);
            this.lstStepData.Name = "lstStepData";
            this.lstStepData.ShowGroups = false;
            this.lstStepData.ShowItemToolTips = true;
            this.lstStepData.Size = new System.Drawing.Size(282, 157);
            this.lstStepData.TabIndex = 3;
            this.lstStepData.UseCompatibleStateImageBehavior = false;
            this.lstStepData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 25;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "스텝";
            this.columnHeader2.Width = 116;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "결과";
            this.columnHeader3.Width = 124;
            // 
            // btnSelectInterval
            // 
            this.btnSelectInterval.Location = new System.Drawing.Point(198, 209);
            this.btnSelectInterval.Name = "btnSelectInterval";
            this.btnSelectInterval.Size = new System.Drawing.Size(92, 23);
            this.btnSelectInterval.TabIndex = 7;
            this.btnSelectInterval.Text = "선택";
            this.btnSelectInterval.UseVisualStyleBackColor = true;
            this.btnSelectInterval.Click += new System.EventHandler(this.btnSelectInterval_Click);
            // 
            // updInterval
            // 
            this.updInterval.Location = new System.Drawing.Point(119, 209);
            this.updInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updInterval.Name = "updInterval";
            this.updInterval.Size = new System.Drawing.Size(73, 21);
            this.updInterval.TabIndex = 6;
            this.updInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.updInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(5, 214);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(29, 12);
            this.lblInterval.TabIndex = 5;
            this.lblInterval.Text = "간격";
            // 
            // SoliExtractResultDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(333, 590);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.btnTable);
            this.Controls.Add(this.groupBox1);
            this.Name = "SoliExtractResultDlg";
            this.NDlgType = (MFormBaseType)1;
            this.Text = "결과값 추출";
            this.Load += new System.EventHandler(this.ExtractResultDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpExtract.ResumeLayout(false);
            this.grpExtract.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpH.ResumeLayout(false);
            this.grpH.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updInterval)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOutputData;
        private System.Windows.Forms.ComboBox cmbAnalysisCase;
        private System.Windows.Forms.GroupBox grpExtract;
        private System.Windows.Forms.RadioButton rdoUserDefined;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkAscending;
        private System.Windows.Forms.Button btnDirZ;
        private System.Windows.Forms.Button btnDirX;
        private System.Windows.Forms.RadioButton rdoAbsMaximum;
        private System.Windows.Forms.RadioButton rdoMinimum;
        private System.Windows.Forms.RadioButton rdoMaximum;
        private System.Windows.Forms.Button btnTable;
        private System.Windows.Forms.Button btnGraph;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnReset;
        private PostMouseEdit postMouseEdit;
        private System.Windows.Forms.Label lblArrange;
        /// <summary>
        /// Holds key/text pairs; GetCurSelKey and GetCurSelStr supply the selected POSIF key and
        /// name.
        /// </summary>
        private MLib.MComboBoxStrNData cmbH;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoTotalH;
        private System.Windows.Forms.RadioButton rdoOneH;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.CheckBox chkSelect;
        /// <summary>
        /// Interval read by btnSelectInterval_Click; its minimum and starting value are 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown updInterval;
        private System.Windows.Forms.Button btnSelectInterval;
        /// <summary>
        /// Check-box list of steps; row i corresponds to _dicStepListKeySet[i].
        /// </summary>
        private System.Windows.Forms.ListView lstStepData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox grpH;
        private System.Windows.Forms.Label laH;
        #endregion
    }
}
