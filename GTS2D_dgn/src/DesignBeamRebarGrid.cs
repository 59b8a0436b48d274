/*
 * Shows and edits a beam's top and bottom rebar layout in a small grid, exchanging the values with
 * a parent DesignBeamRebarPage. InitGrid must be called first. It stores the parent, builds the
 * headers, column types and rebar-name dropdowns, imports them into the grid manager, and then
 * fills the cells from the parent's lists through UpdateRebarData. SaveRebarData runs the other
 * way, reading every data cell back into the parent's lists. Both directions address cells with
 * the same fixed offsets of two header rows and one header column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using System.ComponentModel;

namespace GTS2D_dgn
{
    /// <summary>
    /// Each data row holds one rebar layer. Columns 1 to 3 are the top bar's Dc, CTC and Dia, and
    /// columns 4 to 6 are the bottom bar's, matching the order of the parent's six lists.
    /// </summary>
    public class DesignBeamRebarGrid : MIDASGridEditComponent
    {
        #region IContainer
        /// <summary>
        /// Holds the container created in InitializeComponent so that Dispose can release it along
        /// with the control.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal releases the container; the base class then handles its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Autoscaling is switched off so the fixed pixel widths and heights set in InitGrid are
        /// used as given.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #region variable
        /// <summary>
        /// Number of data rows. InitGrid, UpdateRebarGrid and SaveRebarData all loop to this count,
        /// so changing it changes both the grid size and how many list entries are written and
        /// read.
        /// </summary>
        int _maxRow = 2;
        private DesignBeamRebarPage _parentPage;
        /// <summary>
        /// Copied from the parent in UpdateRebarData; SaveRebarData sets the parent's flag back to
        /// false.
        /// </summary>
        private bool _bNum = false;
        #endregion

        #region Construct destruct
        public DesignBeamRebarGrid() {
            InitializeComponent();
        }
        #endregion
        
        #region InitGrid
        /// <summary>
        /// ClearGrid runs first, so calling this again rebuilds the layout rather than adding to
        /// it.
        /// </summary>
        internal void InitGrid(DesignBeamRebarPage parentPage) {
            _parentPage = parentPage;
            MAF.UI.Forms.Grid.GridParam paramData = new MAF.UI.Forms.Grid.GridParam();

            GridManager.ClearGrid();

            int nHeight = 16;
            int nWidth1 = 42;
            int nWidth2 = 42;
            int nWidth3 = 46;

            paramData.m_nRowHeaderCount = 2;
            paramData.m_nColHeaderCount = 1;

            paramData.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, nHeight));
            paramData.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, nHeight));
            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 15));

            // With two header rows, one header column and _maxRow of 2, the grid has 4 rows and 7
            // columns, and data cells start at row 2, column 1.
            paramData.m_nRowCount = paramData.m_nRowHeaderCount + _maxRow;
            paramData.m_nColumnCount = paramData.m_nColHeaderCount + 6;

            int nHeaderRow = paramData.m_nRowHeaderCount;
            int nHeaderCol = paramData.m_nColHeaderCount;

            nHeight = 16;
            for (int i = nHeaderRow; i < paramData.m_nRowCount; i++) {
                paramData.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(i, nHeight));
            }

            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(nHeaderCol, nWidth1));
            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(nHeaderCol + 1, nWidth2));
            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(nHeaderCol + 2, nWidth3));
            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(nHeaderCol + 3, nWidth1));
            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(nHeaderCol + 4, nWidth2));
            paramData.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(nHeaderCol + 5, nWidth3));

            //DataBase Read
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // The rebar names read here feed both Dia columns. Each table row uses the name as
            // both its stored value and its displayed text, so the cell keeps the name itself.
            dbAdapter.isConnectDB();
            List<string> rebarNameList = new List<string>();
            dbAdapter.attrAdapter.GetRebarNameList(rebarNameList);
            DataTable materialList = new DataTable("Rebar");
            materialList.Columns.Add(new DataColumn("value", typeof(string)));
            materialList.Columns.Add(new DataColumn("display", typeof(string)));
            foreach (string rebarname in rebarNameList) {
                materialList.Rows.Add(rebarname, rebarname);
            }

            // Grid Style.
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] gridStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[6];
            GridStyleHelper.MakeTextBoxCellType_Right(out gridStyle[0], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nHeaderCol, nHeaderCol), typeof(double));
            gridStyle[0].StyleInfo.BackColor = Color.White;
            paramData.m_aGridRangeStyles.Add(gridStyle[0]);

            GridStyleHelper.MakeTextBoxCellType_Right(out gridStyle[1], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nHeaderCol + 1, nHeaderCol + 1), typeof(double));
            gridStyle[1].StyleInfo.BackColor = Color.White;
            paramData.m_aGridRangeStyles.Add(gridStyle[1]);

            // An exclusive combo cell holds a string chosen from materialList, the rebar names
            // loaded above.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridStyle[2], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nHeaderCol + 2, nHeaderCol + 2), typeof(string));
            gridStyle[2].StyleInfo.DataSource = materialList;
            paramData.m_aGridRangeStyles.Add(gridStyle[2]);

            GridStyleHelper.MakeTextBoxCellType_Right(out gridStyle[3], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nHeaderCol + 3, nHeaderCol + 3), typeof(double));
            gridStyle[3].StyleInfo.BackColor = Color.White;
            paramData.m_aGridRangeStyles.Add(gridStyle[3]);

            GridStyleHelper.MakeTextBoxCellType_Right(out gridStyle[4], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nHeaderCol + 4, nHeaderCol + 4), typeof(double));
            gridStyle[4].StyleInfo.BackColor = Color.White;
            paramData.m_aGridRangeStyles.Add(gridStyle[4]);

            GridStyleHelper.MakeComboCellType_Exclusive(out gridStyle[5], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nHeaderCol + 5, nHeaderCol + 5), typeof(string));
            gridStyle[5].StyleInfo.DataSource = materialList;
            paramData.m_aGridRangeStyles.Add(gridStyle[5]);

            // Rebar Top
            Syncfusion.Windows.Forms.Grid.GridRangeInfo groupInfo1 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 0, 1, 0);
            // Rows 0 to 1 of the row-header column form one corner cell. The next two ranges merge
            // row 0 over columns 1 to 3 and 4 to 6, so the "Top" and "Bottom" titles each span
            // their three sub-columns.
            paramData.m_aCoveredRangeInfo.Add(groupInfo1);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo groupInfo2 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 1, 0, 3);
            paramData.m_aCoveredRangeInfo.Add(groupInfo2);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo groupInfo3 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 4, 0, 6);
            paramData.m_aCoveredRangeInfo.Add(groupInfo3);
            
            HeaderTitleInfo headerTitleInfo = new HeaderTitleInfo(0, 1, "Top");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);
            headerTitleInfo = new HeaderTitleInfo(0, 4, "Bottom");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);

            headerTitleInfo = new HeaderTitleInfo(1, 1, "Dc");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);
            headerTitleInfo = new HeaderTitleInfo(1, 2, "CTC");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);
            headerTitleInfo = new HeaderTitleInfo(1, 3, "Dia");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);

            headerTitleInfo = new HeaderTitleInfo(1, 4, "Dc");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);
            headerTitleInfo = new HeaderTitleInfo(1, 5, "CTC");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);
            headerTitleInfo = new HeaderTitleInfo(1, 6, "Dia");
            paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);

            // Numbers the data rows from 1; with two data rows, rows 2 and 3 are labelled "1" and
            // "2".
            int nIndex = 1;
            for (int i = nHeaderRow; i < paramData.m_nRowCount; i++) {
                headerTitleInfo = new HeaderTitleInfo(i, 0, nIndex.ToString());
                paramData.m_aHeaderTitleInfo.Add(headerTitleInfo);
                nIndex++;
            }

            // Values are filled only after the layout is imported, so the target cells exist when
            // UpdateRebarData writes them.
            GridManager.SetImportGridParam(paramData);

            UpdateRebarData();
        }
        #endregion

        #region UpdateGrid
        /// <summary>
        /// Does nothing until InitGrid has supplied the parent page.
        /// </summary>
        public void UpdateRebarData() {
            if (_parentPage != null) {
                _bNum = _parentPage._bNum;
                UpdateRebarGrid(_parentPage._dDt, _parentPage._dDb,
                    _parentPage._dTopBarCTC, _parentPage._dBotBarCTC,
                    _parentPage._strTopBarNa1, _parentPage._strBotBarNa1);
            }
        }

        internal void UpdateRebarGrid(List<double> dDt, List<double> dDb, List<double> dTopBarCTC, List<double> dBotBarCTC,
            List<string> strTopBarNa1, List<string> strBotBarNa1) {
            // These offsets repeat InitGrid's header counts and must change with them.
            int nHeaderRow = 2, nHeaderCol = 1;
                                    
            for (int i = 0; i < _maxRow; i++) {
                // Each list is written only for the indexes it has. A list shorter than _maxRow
                // leaves the remaining cells in its column unchanged, and entries beyond _maxRow
                // are ignored. For example, a dDt with one value sets only row 2, column 1.
                if (i < dDt.Count)
                    GridManager.SetDataValue(nHeaderRow + i, nHeaderCol + 0, dDt[i]);
                if (i < dTopBarCTC.Count)
                    GridManager.SetDataValue(nHeaderRow + i, nHeaderCol + 1, dTopBarCTC[i]);
                if (i < strTopBarNa1.Count)
                    GridManager.SetDataValue(nHeaderRow + i, nHeaderCol + 2, strTopBarNa1[i]);
                if (i < dDb.Count)
                    GridManager.SetDataValue(nHeaderRow + i, nHeaderCol + 3, dDb[i]);
                if (i < dBotBarCTC.Count)
                    GridManager.SetDataValue(nHeaderRow + i, nHeaderCol + 4, dBotBarCTC[i]);
                if (i < strBotBarNa1.Count)
                    GridManager.SetDataValue(nHeaderRow + i, nHeaderCol + 5, strBotBarNa1[i]);
            }
        }
        #endregion

        #region SaveData
        public void SaveRebarData() {
            if (_parentPage != null) {
                // InitRebarData is called before any value is appended, and the parent's flag is
                // reset to false on every save.
                _parentPage.InitRebarData();
                _parentPage._bNum = false;

                int nHeaderRow = 2, nHeaderCol = 1;
                // Each iteration appends one value to all six lists, so grid row i becomes index i
                // of each parent list, the same mapping UpdateRebarGrid reads from.
                for (int i = 0; i < _maxRow; i++) {
                    // Empty numeric cells are converted to 0 so every list still receives
                    // _maxRow entries.
                    _parentPage._dDt.Add(Convert.ToDouble(GridManager.GetDataValue(nHeaderRow + i, nHeaderCol + 0)));
                    _parentPage._dTopBarCTC.Add(Convert.ToDouble(GridManager.GetDataValue(nHeaderRow + i, nHeaderCol + 1)));
                    // Dia cells are cast directly to string, so an empty cell adds null to the
                    // list, and a non-string value would throw InvalidCastException.
                    _parentPage._strTopBarNa1.Add((string)GridManager.GetDataValue(nHeaderRow + i, nHeaderCol + 2));
                    _parentPage._dDb.Add(Convert.ToDouble(GridManager.GetDataValue(nHeaderRow + i, nHeaderCol + 3)));
                    _parentPage._dBotBarCTC.Add(Convert.ToDouble(GridManager.GetDataValue(nHeaderRow + i, nHeaderCol + 4)));
                    _parentPage._strBotBarNa1.Add((string)GridManager.GetDataValue(nHeaderRow + i, nHeaderCol + 5));
                }
            }
        }
        #endregion
    }
}
