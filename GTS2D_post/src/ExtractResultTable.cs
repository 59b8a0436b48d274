/*
 * Shows per-step extraction results in a floating docking-pane grid. ShowTable copies the request
 * into _Data. It then either builds the grid component and pane (ShowNewTable) or reuses the pane
 * found under _TableName; both paths end in RedrawTable. RedrawTable wraps InitializeTable in
 * BeginUpdate/EndUpdate: the grid is cleared, a pipe-separated header and column styles are built
 * from _Data.iResultType, and a DataTable is filled by one of four row builders chosen in
 * GetDataTable. iResultType 0 gives one value column per selected node or element; 1, 2 and 3 give
 * one entity-and-value pair per step. Database notifications redraw the table on a unit change and
 * close the pane on the _DOC_DESTROYED and _SEL_PRE hints.
 */
#region using規約

using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Drawing;
using System;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using BCGSoft.ControlBars;
using BCGSoft.Controls.Shared;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using MLib;
using GTS2D_cmd;

#endregion

namespace GTS2D_post
{
    /// <summary>
    /// FormulaSelectionに表示する結果テーブルを表すサブクラス。
    /// </summary>
    public class ExtractResultTable : DBUpdateConnector
    {
        /// <summary>
        /// Used both as the grid component's Name and as the key for every docking-pane lookup, so
        /// a pane created here is found again by ShowTable and notifyUpdate.
        /// </summary>
        private const string _TableName = "ExtractResultTable";

        /// <summary>
        /// Obtained from _table.GetManager() in ShowNewTable or ShowTable(pane); RedrawTable
        /// dereferences it, so it must be set before any redraw.
        /// </summary>
        private GridPostManager _gridManager;
        private NORBEVIAGridPostComponent _table;
        /// <summary>
        /// Recomputed on every InitializeTable; when it stays false, grid column 3 is hidden after
        /// the grid is imported.
        /// </summary>
        bool _hasTimeCol = false;

        /// <summary>
        /// Holds the extraction request the table is drawn from; SetPExtrData refills it before
        /// each show, and OnUnitChanged redraws from whatever it last held.
        /// </summary>
        T_PEXTR_D _Data = new T_PEXTR_D(true);

        #region デフォルトコンストラクタ
        /// <summary>
        /// FormulaSelectionに表示する結果テーブルのコンストラクタであります。
        /// </summary>
        public ExtractResultTable()
            : base()
        {
        }

        ~ExtractResultTable()
        {
        }
        #endregion

        #region 結果テーブルの作図
        /// <summary>
        /// FormulaSelectionに表示する結果テーブルのコンポーネントを作図します。
        /// </summary>
        private void InitializeComponent()
        {
            _table = new NORBEVIAGridPostComponent();
            _table.AutoSize = true;
            _table.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35)});
            _table.CurrentCellMoving = EN_GRID_CELL_MOVING.NONE;
            _table.Dock = DockStyle.Fill;
            _table.Location = new System.Drawing.Point(0, 0);
            _table.Text = TM._LS("IDS_POST_EXTRARESULTTABLE");
            _table.Name = _TableName;
            _table.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21) });
            _table.Size = new System.Drawing.Size(689, 558);
            _table.TabIndex = 0;
            _table.Disposed += new EventHandler(OnDisposed);
        }

        #endregion

        #region テーブルを再描画する関数

        /// <summary>
        /// テーブルを再描画します。
        /// </summary>
        public void RedrawTable()
        {
            // BeginUpdate/EndUpdate bracket the whole rebuild, and Refresh runs only after
            // EndUpdate.
            _gridManager.BeginUpdate();
            InitializeTable();
            _gridManager.EndUpdate();
            _gridManager.Refresh();
            return;
        }

        /// <summary>
        /// テーブルを初期化します。
        /// </summary>
        private void InitializeTable()
        {
            // Clearing first means an early return further down (no DB connection, unknown result
            // type, failed query) leaves an empty grid rather than stale rows.
            _gridManager.ClearGrid();

            // グリッド生成
            GridParam param = new GridParam();

            StringBuilder sbTableCol = new StringBuilder();
            string elementTitle = "";
            // bElement only chooses the entity label used in the column titles; the query calls
            // below do not read it.
            if (_Data.bElement)
            {
                elementTitle = TM._LS("IDS_ELEMENT");
            }
            else
            {
                elementTitle = TM._LS("IDS_NODE");
            }

            _hasTimeCol = false;

            int nRecordCount = _Data.StepDataList.Count;
            DBAdapter DB = DBAdapter.GetDocPoint();
            T_PVTIF_CS pvtif = new T_PVTIF_CS();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            // Scans steps in order and stops at the first one whose load case has a time-type
            // analysis; a step whose GetPLsif call fails is skipped and does not set the flag.
            for (int n = 0; n < nRecordCount; n++)
            {
                // Each step key is resolved to its pvtif record, whose nLsifK then locates the
                // plsif record holding the analysis type.
                DB.postAdapter.GetPVtif(_Data.StepDataList[n].Key, pvtif);
                if (DB.postAdapter.GetPLsif(pvtif.nLsifK, plsif))
                {
                    UPFAnalType analType = (UPFAnalType)plsif.nAnalType;
                    switch (analType)
                    {
                        // Moving-load, heat and dynamic analyses are the cases that turn the third
                        // titled column on; any other type leaves it off.
                        case UPFAnalType.ANAL_MOVING_LOAD:
                        case UPFAnalType.ANAL_HEAT:
                        case UPFAnalType.ANAL_DYNAMIC:
                            _hasTimeCol = true;
                            break;
                    }
                }

                // Timeを表示するのは１つでも該当するstepがあったら、表示するか判定する
                if (_hasTimeCol)
                {
                    break;
                }
            }

            // The three leading titles are the same for every result type; the pipe-separated
            // string is extended below with one title per remaining column.
            sbTableCol.Append(string.Format("|'No'|'{0}'|'{1}'|",
                TM._LS("IDS_STEP_E"), TM._LS("IDS_TIME")));

            // iResultType 0 adds one column per selected entity, titled label plus id, e.g.
            // entities 12 and 40 give "'label:12'|'label:40'|", five titled columns in total.
            if (_Data.iResultType == 0)
            {
                int nEntityCount = _Data.NodeElemList.Count;
                foreach (uint pos in _Data.NodeElemList)
                {
                    string formatStr = "'" + elementTitle + ":" + pos.ToString() + "'|";
                    sbTableCol.Append(formatStr);
                }

                // With N entities the value columns run from 4 to 3+N; for N = 2 the range is
                // columns 4..5.
                int nTitleColIndex = 3 + nEntityCount;
                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Left, default(Color?), 1);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Left, default(Color?), 2);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Left, default(Color?), 2);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Right, default(Color?), 3);

                GridRangeStyle gridStyle = new GridRangeStyle();
                // Matches the builder's layout: DataTable indexes 3..2+N hold the entity values,
                // which land in grid columns 4..3+N after the three leading titled columns.
                gridStyle.Range = GridRangeInfo.Cols(4, nTitleColIndex); // データを４列目から書く

                gridStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                // Value cells are formula cells typed float and shown in E5 scientific format.
                gridStyle.StyleInfo.CellType = GridCellTypeName.FormulaCell;
                gridStyle.StyleInfo.CellValueType = typeof(float);
                gridStyle.StyleInfo.Format = "E5";
                gridStyle.StyleInfo.AutoSize = true;
                param.m_aGridRangeStyles.Add(gridStyle);
            }
            else if (_Data.iResultType == 1)
            {
                // Types 1, 2 and 3 differ only in the title of the fifth column; each has exactly
                // one entity title and one value title, matching the fixed five DataTable columns
                // in GetDataTable.
                sbTableCol.Append(
                    string.Format("'{0}'|'{1}'|",
                        elementTitle, TM._LS("IDS_POST_EXTRARESULTTABLE_MAX")));

                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Left, default(Color?), 1);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Left, default(Color?), 2);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Right, default(Color?), 3);
                // Column 4 holds the entity id chosen by the query and column 5 its value.
                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Right, default(Color?), 4);

                GridRangeStyle gridStyle = new GridRangeStyle();
                gridStyle.Range = GridRangeInfo.Col(5);
                gridStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                gridStyle.StyleInfo.CellType = GridCellTypeName.FormulaCell;
                gridStyle.StyleInfo.CellValueType = typeof(float);
                gridStyle.StyleInfo.Format = "E5";
                gridStyle.StyleInfo.AutoSize = true;
                param.m_aGridRangeStyles.Add(gridStyle);
            }
            else if (_Data.iResultType == 2)
            {
                sbTableCol.Append(
                    string.Format("'{0}'|'{1}'|",
                        elementTitle, TM._LS("IDS_POST_EXTRARESULTTABLE_MIN")));

                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Left, default(Color?), 1);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Left, default(Color?), 2);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Right, default(Color?), 3);
                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Right, default(Color?), 4);

                GridRangeStyle gridStyle = new GridRangeStyle();

                gridStyle.Range = GridRangeInfo.Col(5);

                gridStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                gridStyle.StyleInfo.CellType = GridCellTypeName.FormulaCell;
                gridStyle.StyleInfo.CellValueType = typeof(float);
                gridStyle.StyleInfo.Format = "E5";
                gridStyle.StyleInfo.AutoSize = true;
                param.m_aGridRangeStyles.Add(gridStyle);
            }
            else if (_Data.iResultType == 3)
            {
                sbTableCol.Append(
                    string.Format("'{0}'|'{1}'|",
                        elementTitle, TM._LS("IDS_POST_EXTRARESULTTABLE_ABS_MAX")));

                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Left, default(Color?), 1);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Left, default(Color?), 2);
                param.SetRangeStyleCol(typeof(String), null, GridHorizontalAlignment.Right, default(Color?), 3);
                param.SetRangeStyleCol(typeof(int), null, GridHorizontalAlignment.Right, default(Color?), 4);

                GridRangeStyle gridStyle = new GridRangeStyle();

                gridStyle.Range = GridRangeInfo.Col(5);

                gridStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                gridStyle.StyleInfo.CellType = GridCellTypeName.FormulaCell;
                gridStyle.StyleInfo.CellValueType = typeof(float);
                gridStyle.StyleInfo.Format = "E5";
                gridStyle.StyleInfo.AutoSize = true;
                param.m_aGridRangeStyles.Add(gridStyle);
            }

            // An iResultType outside 0..3 adds no branch above, and GetDataTable then returns
            // null, so the grid stays cleared.
            param.SetTableHeader.Add(sbTableCol.ToString());

            // Parse runs once the header text and range styles are all in param.
            param.Parse();

            DataTable dataTable = GetDataTable();
            // A null table means no DB connection, an unknown result type or a failed row builder;
            // the method stops before SetImportGridParam, leaving the cleared grid.
            if (dataTable == null) return;

            param.SetDataTable(dataTable);

            // Total rows are header rows plus one per step, e.g. 1 header row and 10 steps give
            // 11.
            param.m_nRowCount = param.m_nRowHeaderCount + dataTable.Rows.Count;
            int nHeaderRowCount = param.m_nRowHeaderCount;
            int nHeaderColCount = param.m_nColHeaderCount;
            int nRowCount = param.m_nRowCount;
            int nColCount = param.m_nColumnCount;

            int headerRowStartIndex = 1;
            // With the start fixed at 1, the end is m_nRowHeaderCount, e.g. 1 header row gives
            // rows 1..1.
            int headerRowEndIndex = headerRowStartIndex + param.m_nRowHeaderCount - 1;

            // 1st row height
            param.m_aRowHeightInfo.Add(new GridRowHeight(1, 40));

            // Starting widths: column 1 gets 50, column 2 gets 200, every other column 80;
            // ResizeToFitColWidth then auto-fits the whole table.
            int width;
            int iCol;
            // Column Width
            for (iCol = 1; iCol <= nColCount; iCol++)
            {
                if (iCol == 1) width = 50;
                else if (iCol == 2) width = 200;
                else width = 80;

                param.m_aColWidthInfo.Add(new GridColWidth(iCol, width));
            }

            // Grid Display
            _gridManager.SetImportGridParam(param);
            // Row 0 and column 0 are hidden.
            _gridManager.ShowHideRow(0, false);
            _gridManager.ShowHideCol(0, false);

            // The third titled column is hidden unless the scan above found a moving-load, heat or
            // dynamic step.
            if (!_hasTimeCol)
            {
                _gridManager.ShowHideCol(3, false);
            }

            // Set header count
            SetHeaderCount(headerRowStartIndex, headerRowEndIndex);

            // auto fit
            _gridManager.ResizeToFitColWidth(GridRangeInfo.Table());
        }

        /// <summary>
        /// Looks up the inner GridControl by the child name "MIDASGrid" and sets its row header
        /// count to end - start + 1, e.g. 1..1 gives 1.
        /// </summary>
        protected void SetHeaderCount(int headerRowStartIndex, int headerRowEndIndex)
        {
            GridControl gridCtrl = _table.Controls["MIDASGrid"] as GridControl;
            gridCtrl.Rows.HeaderCount = headerRowEndIndex - headerRowStartIndex + 1;
        }

        /// <summary>
        /// グリッドのマウスコントローラーを差し替えます。
        /// </summary>
        void SetMouseController()
        {
            // Replaces the grid's three stock mouse controllers (cell selection, resizing, drag
            // selection) with the GTSPost versions; ShowNewTable calls it once after creating the
            // component.
            GridControl gridCtrl = _table.Controls["MIDASGrid"] as GridControl;
            IMouseController mouseController;
            mouseController = gridCtrl.MouseControllerDispatcher.Find("SelectCells");
            if (gridCtrl != null)
            {
                // Each stock controller is removed from the dispatcher and disposed before its
                // replacement is added at the end of this method.
                gridCtrl.MouseControllerDispatcher.Remove(mouseController);
                if (mouseController as GridSelectCellsMouseController != null)
                {
                    (mouseController as GridSelectCellsMouseController).Dispose();
                }
            }

            mouseController = gridCtrl.MouseControllerDispatcher.Find("ResizeCells");
            if (gridCtrl != null)
            {
                gridCtrl.MouseControllerDispatcher.Remove(mouseController);
                if (mouseController as GridResizeCellsMouseController != null)
                {
                    (mouseController as GridResizeCellsMouseController).Dispose();
                }
            }

            mouseController = gridCtrl.MouseControllerDispatcher.Find("DragSelect");
            if (gridCtrl != null)
            {
                gridCtrl.MouseControllerDispatcher.Remove(mouseController);
                if (mouseController as GridDragSelectMouseController != null)
                {
                    (mouseController as GridDragSelectMouseController).Dispose();
                }
            }

            // The replacements are added only after all three removals, in the same order: select,
            // resize, drag-select.
            gridCtrl.MouseControllerDispatcher.Add(new GTSPostGridSelectCellsMouseController(gridCtrl));
            gridCtrl.MouseControllerDispatcher.Add(new GTSPostGridResizeCellsMouseController(gridCtrl));
            gridCtrl.MouseControllerDispatcher.Add(new GTSPostGridDragSelectMouseController(gridCtrl));
        }

        /// <summary>
        /// Common signature of the four row builders; each fills dt with one row per step and
        /// returns false to make GetDataTable return null.
        /// </summary>
        delegate bool DelMakeRow(DBAdapter DB, ref DataTable dt, int nRecordCount, int nColCount);

        /// <summary>
        /// Builds rows for iResultType 0: one query per step returns the values of all selected
        /// entities at _Data.iPos, and column i &gt;= 3 takes o_Values[i - 3].
        /// </summary>
        bool UserDefinedMakeRow(DBAdapter DB, ref DataTable dt, int nRecordCount, int nColCount)
        {
            T_PVTIF_CS pvtif = new T_PVTIF_CS();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            for (int n = 0; n < nRecordCount; n++)
            {
                T_KEY_NAME_SET data = _Data.StepDataList[n];
                List<double> o_Values = new List<double>();
                o_Values.Clear();

                // A result below 1 aborts the whole table, not just this step.
                int nResult = DB.postAdapter.GetExtractResultBySelectedEntityListByPVtifK(data.Key, _Data.iPos, _Data.NodeElemList, o_Values);

                if (nResult < 1) return false;

                DataRow dr = dt.NewRow();
                for (int i = 0; i < nColCount; i++)
                {
                    switch (i)
                    {
                        case 0: // Step
                            // Column 0 is the 1-based row number, not the step key.
                            dr[i] = n + 1;
                            break;
                        case 1: // Time
                            dr[i] = data.Name;
                            break;
                        case 2: // Set
                            // The third column shows plsif.dSetValue with five decimals, e.g. 2.5
                            // becomes "2.50000".
                            DB.postAdapter.GetPVtif(data.Key, pvtif);
                            DB.postAdapter.GetPLsif(pvtif.nLsifK, plsif);
                            dr[i] = string.Format("{0:0.00000}", plsif.dSetValue);
                            break;
                        default: // Element
                            // With entities 12 and 40, nColCount is 5 and columns 3 and 4 take
                            // o_Values[0] and o_Values[1], so the query must return the values in
                            // NodeElemList order.
                            dr[i] = o_Values[i - 3];
                            break;
                    }
                }
                dt.Rows.Add(dr);
            }

            return true;
        }

        /// <summary>
        /// Builds rows for iResultType 1 with query mode 0; column 3 gets the entity id o_nPos and
        /// column 4 the value o_dValue.
        /// </summary>
        bool MaxMakeRow(DBAdapter DB, ref DataTable dt, int nRecordCount, int nColCount)
        {
            T_PVTIF_CS pvtif = new T_PVTIF_CS();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            for (int n = 0; n < nRecordCount; n++)
            {
                T_KEY_NAME_SET data = _Data.StepDataList[n];
                List<double> o_Values = new List<double>();
                o_Values.Clear();

                DataRow dr = dt.NewRow();
                for (int i = 0; i < nColCount; i++)
                {
                    double o_dValue = 0;
                    uint o_nPos = 0;
                    int o_nIndex = 0;

                    // The query runs before the switch for every column, so a failure on any
                    // column of any step aborts the whole table.
                    if (!DB.postAdapter.GetExtractResultByMinMaxAllByPVtifK(data.Key, 0, _Data.iPos, ref o_dValue, ref o_nPos, ref o_nIndex))
                    {
                        return false;
                    }

                    switch (i)
                    {
                        case 0: // Step
                            dr[i] = n + 1;
                            break;

                        case 1: // Time
                            dr[i] = data.Name;
                            break;

                        case 2: // Set
                            DB.postAdapter.GetPVtif(data.Key, pvtif);
                            DB.postAdapter.GetPLsif(pvtif.nLsifK, plsif);
                            dr[i] = string.Format("{0:0.00000}", plsif.dSetValue);
                            break;

                        case 3: // Node or Element
                            dr[i] = o_nPos;
                            break;

                        case 4:
                            dr[i] = o_dValue;
                            break;

                        // nColCount is always 5 for this result type, so only a larger column
                        // count reaches this case, and that fails the table.
                        default:
                            return false;
                    }
                }
                dt.Rows.Add(dr);
            }

            return true;
        }

        /// <summary>
        /// Same layout as MaxMakeRow but with query mode 1, used for iResultType 2.
        /// </summary>
        bool MinMakeRow(DBAdapter DB, ref DataTable dt, int nRecordCount, int nColCount)
        {
            T_PVTIF_CS pvtif = new T_PVTIF_CS();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            for (int n = 0; n < nRecordCount; n++)
            {
                T_KEY_NAME_SET data = _Data.StepDataList[n];
                List<double> o_Values = new List<double>();
                o_Values.Clear();

                DataRow dr = dt.NewRow();
                for (int i = 0; i < nColCount; i++)
                {
                    double o_dValue = 0;
                    uint o_nPos = 0;
                    int o_nIndex = 0;

                    if (!DB.postAdapter.GetExtractResultByMinMaxAllByPVtifK(data.Key, 1, _Data.iPos, ref o_dValue, ref o_nPos, ref o_nIndex))
                    {
                        return false;
                    }

                    switch (i)
                    {
                        case 0: // Step
                            dr[i] = n + 1;
                            break;

                        case 1: // Time
                            dr[i] = data.Name;
                            break;

                        case 2: // Set
                            DB.postAdapter.GetPVtif(data.Key, pvtif);
                            DB.postAdapter.GetPLsif(pvtif.nLsifK, plsif);
                            dr[i] = string.Format("{0:0.00000}", plsif.dSetValue);
                            break;

                        case 3: // Node or Element
                            dr[i] = o_nPos;
                            break;

                        case 4:
                            dr[i] = o_dValue;
                            break;

                        default:
                            return false;
                    }
                }
                dt.Rows.Add(dr);
            }

            return true;
        }

        /// <summary>
        /// Same layout as MaxMakeRow but with query mode 2, used for iResultType 3.
        /// </summary>
        bool AbsMakeRow(DBAdapter DB, ref DataTable dt, int nRecordCount, int nColCount)
        {
            T_PVTIF_CS pvtif = new T_PVTIF_CS();
            T_PLSIF_CS plsif = new T_PLSIF_CS();

            for (int n = 0; n < nRecordCount; n++)
            {
                T_KEY_NAME_SET data = _Data.StepDataList[n];
                List<double> o_Values = new List<double>();
                o_Values.Clear();

                DataRow dr = dt.NewRow();
                for (int i = 0; i < nColCount; i++)
                {
                    double o_dValue = 0;
                    uint o_nPos = 0;
                    int o_nIndex = 0;

                    if (!DB.postAdapter.GetExtractResultByMinMaxAllByPVtifK(data.Key, 2, _Data.iPos, ref o_dValue, ref o_nPos, ref o_nIndex))
                    {
                        return false;
                    }

                    switch (i)
                    {
                        case 0: // Step
                            dr[i] = n + 1;
                            break;

                        case 1: // Time
                            dr[i] = data.Name;
                            break;

                        case 2: // Set
                            DB.postAdapter.GetPVtif(data.Key, pvtif);
                            DB.postAdapter.GetPLsif(pvtif.nLsifK, plsif);
                            dr[i] = string.Format("{0:0.00000}", plsif.dSetValue);
                            break;

                        case 3: // Node or Element
                            dr[i] = o_nPos;
                            break;

                        case 4:
                            dr[i] = o_dValue;
                            break;

                        default:
                            return false;
                    }
                }
                dt.Rows.Add(dr);
            }

            return true;
        }

        /// <summary>
        /// Returns null when the database is not connected, when iResultType is outside 0..3, or
        /// when the chosen row builder fails; InitializeTable treats null as "draw nothing".
        /// </summary>
        private DataTable GetDataTable()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB())
            {
                return null;
            }

            DataTable pDT = new DataTable("TableData");

            int nColCount;
            // Type 0 needs 3 fixed columns plus one per entity, e.g. 2 entities give 5; types 1..3
            // always use 5.
            if (_Data.iResultType == 0)
            {
                nColCount = 3 + _Data.NodeElemList.Count;
            }
            else
            {
                nColCount = 5;
            }

            int nRecordCount = _Data.StepDataList.Count;
            for (int i = 0; i < nColCount; i++)
            {
                // Columns are added untyped and unnamed; the builders fill them by index.
                pDT.Columns.Add();
            }

            DelMakeRow makeRow = null;
            if (_Data.iResultType == 0)
            {
                makeRow = new DelMakeRow(UserDefinedMakeRow);
            }
            else if (_Data.iResultType == 1)
            {
                makeRow = new DelMakeRow(MaxMakeRow);
            }
            else if (_Data.iResultType == 2)
            {
                makeRow = new DelMakeRow(MinMakeRow);
            }
            else if (_Data.iResultType == 3)
            {
                makeRow = new DelMakeRow(AbsMakeRow);
            }
            else
            {
                return null;
            }

            // The delegate was chosen from iResultType above, so exactly one builder runs per
            // call.
            if (!makeRow(DB, ref pDT, nRecordCount, nColCount))
            {
                return null;
            }

            return pDT;
        }

        /// <summary>
        /// Resets _Data with Initialize, then copies the scalar fields and appends the step and
        /// entity entries one by one into _Data's own lists; it always returns true.
        /// </summary>
        public bool SetPExtrData(T_PEXTR_D src)
        {
            _Data.Initialize();

            _Data.PosifData.Key = src.PosifData.Key;
            _Data.PosifData.Name = src.PosifData.Name;

            _Data.PvtifData.Key = src.PvtifData.Key;
            _Data.PvtifData.Name = src.PvtifData.Name;

            _Data.iResultType = src.iResultType;
            _Data.iPos = src.iPos;

            _Data.bElement = src.bElement;

            foreach (T_KEY_NAME_SET data in src.StepDataList)
            {
                _Data.StepDataList.Add(data);
            }

            foreach (uint nPos in src.NodeElemList)
            {
                _Data.NodeElemList.Add(nPos);
            }

            return true;
        }

        #region NotifyCtrl Interface
        /// <summary>
        /// _UNIT triggers a full redraw from the stored _Data; _DOC_DESTROYED and _SEL_PRE close
        /// the pane found under _TableName.
        /// </summary>
        void GTS2D_adp.DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._UNIT)
            {
                OnUnitChanged();
            }
            if (lHint == D_UPDATE._DOC_DESTROYED ||
                lHint == D_UPDATE._SEL_PRE)
            {
                DockingPane pPane = null;
                pPane = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
                pPane.Close();
            }
        }
        #endregion

        /// <summary>
        /// 单位切换后需要重新绘制表格
        /// </summary>
        private void OnUnitChanged()
        {
            RedrawTable();
        }

        /// <summary>
        /// 表格绘制
        /// </summary>
        /// <param name="src"></param>
        public void ShowTable(T_PEXTR_D src)
        {
            // SetPExtrData runs before either branch, so both the new-pane and reused-pane paths
            // redraw from the new request.
            DockingPane pane = null;

            pane = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
            SetPExtrData(src);
            if (pane == null)
            {
                ShowNewTable();
            }
            else
            {
                ShowTable(pane);
            }
        }

        /// <summary>
        /// 新规绘制表格
        /// </summary>
        private void ShowNewTable()
        {
            // Order matters: the component must exist before its manager is taken, and the manager
            // before the redraw; the pane is created around the drawn component and only then
            // attached as floating.
            InitializeComponent();
            _gridManager = _table.GetManager();
            SetMouseController();
            RedrawTable();
            DockingPane pane = DockingPaneManager.GetInstance().CreateDockingPane(_table);
            // The pane is registered to be disposed when closed.
            DockingPaneManager.GetInstance().DisposeWhenClose(pane);
            // Registers this instance for notifyUpdate; OnDisposed, hooked to _table.Disposed,
            // undoes it.
            NotifyCtrl.connect(this);
            DockingPaneManager.GetInstance().AttachDockingPane(DockingPaneState.Floating, pane);
        }

        /// <summary>
        /// 表格绘制
        /// </summary>
        /// <param name="pane"></param>
        private void ShowTable(DockingPane pane)
        {
            // The pane found by name may hold a control other than this grid component; in that
            // case it is closed and a fresh pane is built, so the rest of this method always works
            // on a NORBEVIAGridPostComponent.
            _table = DockingPaneManager.GetInstance().GetControl(pane) as NORBEVIAGridPostComponent;
             if (_table == null)
            {
                //pane 삭제
                pane.Close();
                ShowNewTable();
                return;
            }
            // On this path only the manager is re-fetched; SetMouseController and
            // NotifyCtrl.connect run only in ShowNewTable.
            _gridManager = _table.GetManager();
            RedrawTable();
            // The redraw happens before the existing pane is shown.
            DockingPaneManager.GetInstance().ShowDockingPane(pane);
        }

        /// <summary>
        /// Handler hooked to _table.Disposed in InitializeComponent; pairs with the
        /// NotifyCtrl.connect call in ShowNewTable.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            NotifyCtrl.disconnect(this);
        }
        #endregion
    }
}
