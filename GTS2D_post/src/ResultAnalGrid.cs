/*
 * Shows analysis cases that have results as grid rows, each with a check cell, a status icon, the
 * case name and its analysis type. InitGrid asks the adapter for the case keys, lays out the rows,
 * columns and header styles, and then calls SetTableData to fill one row per case. GetTableData
 * turns the checked rows back into case keys by looking each name up, and SetPrintComplete changes
 * a case's icon by matching its name. OnCellChanged makes the check cell in the header row act as
 * a select-all for the data rows. Every method reaches the database through the shared DBAdapter
 * returned by GetDocPoint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using MDMessageBox = MAF.UI.Forms.MessageBox.MDMessageBox;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

#pragma warning disable 658

namespace GTS2D_post
{
    public class ResultAnalGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Designer container: InitializeComponent creates it and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = AutoScaleMode.None;
        }

        #endregion

        public ResultAnalGrid()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Cell edits are routed to OnCellChanged, which is what makes the header check cell
            // copy its value to every data row.
            this.GridManager.CELLCanged += new GridEditManager._DCellChanged(this.OnCellChanged);

            GridManager.ClearContextMenu();
        }

        #region User Method

        internal void InitGrid()
        {
            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();
            GridManager.BeginUpdate();


            UInt32[] arrAcasK;
            // The keys returned here decide how many data rows the grid allocates.
            dbAdp.postAdapter.GetEnableResultAcasK(out arrAcasK);

            //Init Grid param
            GridParam gParam = new GridParam();
            GridManager.ClearGrid();
            //Row header 갯수
            gParam.m_nRowHeaderCount = 1;
            //Column header 갯수
            gParam.m_nColHeaderCount = 1;
            //Header Row 높이 설정 
            gParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            // Row 0 and column 0 are sized zero, so the header row and header column that the grid
            // itself generates stay hidden.
            gParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            //Row 갯수
            gParam.m_nRowCount = gParam.m_nRowHeaderCount + arrAcasK.Length + 1;
            // Rows are the hidden header, one visible title row and one row per key: with 3 keys,
            // 1 + 3 + 1 = 5 rows, so row 1 holds the titles and rows 2 to 4 hold cases. There are
            // five columns: the hidden one plus check, icon, name and type.
            gParam.m_nColumnCount = gParam.m_nColHeaderCount + 4;
            //Grid Style Setting : 각 Range 만큼의
            int nHeadRowIndex = gParam.m_nRowHeaderCount;
            int nHeadColIndex = gParam.m_nColHeaderCount;

            int nRowHeight = 20;
            // Every row from 1 onward, title row included, gets a height of 20.
            for (int iRowIndex = nHeadRowIndex; iRowIndex < gParam.m_nRowCount; iRowIndex++)
            {
                gParam.m_aRowHeightInfo.Add(new GridRowHeight(iRowIndex, nRowHeight));
            }
            // Widths: check 30, icon 50, name 285, type 175.
            gParam.m_aColWidthInfo.Add(new GridColWidth(nHeadColIndex, 30));

            gParam.m_aColWidthInfo.Add(new GridColWidth(nHeadColIndex+1, 50));
            gParam.m_aColWidthInfo.Add(new GridColWidth(nHeadColIndex + 2, 285));
            gParam.m_aColWidthInfo.Add(new GridColWidth(nHeadColIndex + 3, 175));
            GridRangeStyle[] arrGridStyle = new GridRangeStyle[4];

            // The check column stores its state as text, and the rest of the class tests for the
            // value "Checked".
            GTS2D_adp.GridStyleHelper.MakeCheckCellType_CharTypeValue(out arrGridStyle[0],
                GridRangeInfo.Cols(nHeadColIndex, nHeadColIndex));
            arrGridStyle[0].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            arrGridStyle[0].StyleInfo.BackColor = Color.White;
            gParam.m_aGridRangeStyles.Add(arrGridStyle[0]);
            
            GTS2D_adp.GridStyleHelper.MakeImageCellType_Center(out arrGridStyle[1],
                GridRangeInfo.Cols(nHeadColIndex+1, nHeadColIndex+1));
            arrGridStyle[1].StyleInfo.BackColor = Color.White;
            gParam.m_aGridRangeStyles.Add(arrGridStyle[1]);

            //static cell
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out arrGridStyle[2],
                GridRangeInfo.Cols(nHeadColIndex + 2, nHeadColIndex + 2), string.Empty);
            arrGridStyle[2].StyleInfo.BackColor = Color.White;
            gParam.m_aGridRangeStyles.Add(arrGridStyle[2]);

            GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out arrGridStyle[3],
                GridRangeInfo.Cols(nHeadColIndex + 3, nHeadColIndex + 3), string.Empty);
            arrGridStyle[3].StyleInfo.BackColor = Color.White;
            gParam.m_aGridRangeStyles.Add(arrGridStyle[3]);

            GridManager.SetImportGridParam(gParam);
            // These literal indices are the icon, name and type columns when the header column
            // count is 1, so only the check column can be edited.
            GridManager.SetReadOnly(2, true);
            GridManager.SetReadOnly(3, true);
            GridManager.SetReadOnly(4, true);
            GridModel model = GridManager.GetGridModel();

            // The title row is styled flat in the control color, but its check cell keeps the
            // check-cell type, so it can serve as the select-all box.
            model[nHeadRowIndex, nHeadColIndex].BackColor = SystemColors.Control;
            model[nHeadRowIndex, nHeadColIndex].CellAppearance = GridCellAppearance.Flat;
            model[nHeadRowIndex, nHeadColIndex + 1].CellValue = Properties.Resources.Analysis_16;
            model[nHeadRowIndex, nHeadColIndex + 1].BackColor = SystemColors.Control;
            model[nHeadRowIndex, nHeadColIndex + 1].CellAppearance = GridCellAppearance.Flat;
            model[nHeadRowIndex, nHeadColIndex + 2].CellValue = GTS2D_adp.TM._LS("IDS_NAME");
            model[nHeadRowIndex, nHeadColIndex + 2].BackColor = SystemColors.Control;
            model[nHeadRowIndex, nHeadColIndex + 2].CellAppearance = GridCellAppearance.Flat;

            model[nHeadRowIndex, nHeadColIndex + 3].CellValue = GTS2D_adp.TM._LS("IDS_CMD_ANAL_TYPE");
            model[nHeadRowIndex, nHeadColIndex + 3].BackColor = SystemColors.Control;
            model[nHeadRowIndex, nHeadColIndex + 3].CellAppearance = GridCellAppearance.Flat;

            // Rows are filled between BeginUpdate and EndUpdate, so the grid redraws once.
            SetTableData(ref arrAcasK);
            GridManager.EndUpdate();
        }
        private void SetTableData(ref UInt32[] aResultAcasK)
        {
            // With no keys, only the title row and one empty row remain.
            if (aResultAcasK.Length < 1) return;
            GridModel model = GridManager.GetGridModel();
            int nHeadRowIndex = GridManager.GetRowFirstIndex()+1;  //General
            nHeadRowIndex = nHeadRowIndex + 1;
            int nHeadColIndex = GridManager.GetColFirstIndex()+1;  //General

            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();
            
            foreach(UInt32 nAcasK in aResultAcasK)
            {
                gdbAdapter.T_ACAS_CS cs = new gdbAdapter.T_ACAS_CS();
                // A case that GetAcas cannot load is skipped without taking a row, so the rows
                // allocated at the end of the grid stay blank.
                if (!dbAdp.stagAdapter.GetAcas(nAcasK, cs)) continue;

                dbAdp.postAdapter.ExistResultFile(nAcasK);
                
                // New rows start checked and show the question icon until SetPrintComplete
                // replaces it.
                model[nHeadRowIndex, nHeadColIndex].CellValue = "Checked";
                model[nHeadRowIndex, nHeadColIndex + 1].CellValue = Properties.Resources.question_16;
                model[nHeadRowIndex, nHeadColIndex + 2].CellValue = cs.strName;
                // The row index advances only here, after all four cells of a case have been
                // written.
                model[nHeadRowIndex++, nHeadColIndex + 3].CellValue = gdbAdapter.CStagAdapter.GetAcasType(cs.nAnalysisType);
            }
        }

        internal void GetTableData(ref List<UInt32> aCheckedAcasK)
        {
            GridModel model = GridManager.GetGridModel();
            int nHeadRowIndex = GridManager.GetRowFirstIndex()+1;  //General
            nHeadRowIndex = nHeadRowIndex + 1;
            int nHeadColIndex = GridManager.GetColFirstIndex()+1;  //General

            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();

            int nRowSize = GridManager.GetRowCount();

            for (int iRow = nHeadRowIndex; iRow < nRowSize; iRow++)
            {
                // A row counts only when its check cell holds exactly "Checked".
                string strCheck = model[iRow, nHeadColIndex].CellValue.ToString();
                if (strCheck != "Checked") continue;

                string strAcasName = model[iRow, nHeadColIndex + 2].CellValue.ToString();
                // The key is found again from the displayed name, and keys already in the list are
                // not added twice. The list is only appended to, so any entries the caller already
                // had are kept.
                UInt32 nAcasK = dbAdp.stagAdapter.GetAcasKey(strAcasName);
                if(!aCheckedAcasK.Contains(nAcasK))
                    aCheckedAcasK.Add(nAcasK);
            }
        }

        internal void SetPrintComplete(ref UInt32 nAcasK)
        {
            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();
            GridModel model = GridManager.GetGridModel();
            // Data rows start two past the first row index, which matches where SetTableData
            // starts writing.
            int nHeadRowIndex = GridManager.GetRowFirstIndex() + 2;  //General
            int nHeadColIndex = GridManager.GetColFirstIndex() + 1;  //General

            gdbAdapter.T_ACAS_CS cs = new gdbAdapter.T_ACAS_CS();
            // If the case cannot be loaded, no row changes.
            if (!dbAdp.stagAdapter.GetAcas(nAcasK, cs)) return;

            int nRowSize = GridManager.GetRowCount();

            for (int iRow = nHeadRowIndex; iRow < nRowSize; iRow++)
            {
                // Rows are matched by name, so every row that shows this name gets the green icon.
                if (cs.strName == (string)model[iRow, nHeadColIndex + 2].CellValue)
                {
                    model[iRow, nHeadColIndex + 1].CellValue = Properties.Resources.ok_green_16;
                }
                
            }
        }
        private bool CompareBitmap(Bitmap bitmapSource, Bitmap bitmapTarget)
        {
            string strRgbTarget = string.Empty;
            string strRgbSource = string.Empty;
            if (bitmapSource.Width != bitmapTarget.Width
                || bitmapSource.Height != bitmapTarget.Height)
                return true;

            // Walks column by column and compares each pair of pixels through the text form of
            // their colors, returning false at the first mismatch.
            for (int x = 0; x < bitmapSource.Width; x++)
            {
                for (int y = 0; y < bitmapSource.Height; y++)
                {
                    Color cRGB = bitmapSource.GetPixel(x, y);
                    strRgbSource = cRGB.ToString();
                    strRgbTarget = bitmapTarget.GetPixel(x, y).ToString();

                    if (strRgbSource != strRgbTarget)
                        return false;
                }
            }
            // Reached only when every pixel matched.
            return true;
        }

        #endregion //User Method

        #region Event Method
        //---------------------------
        // Events
        //---------------------------

        public void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {


            // Only the check cell of the title row reacts; edits to data rows are left as they
            // are.
            if (rowIndex == 1 && colIndex == 1)
            {
                GridModel model = GridManager.GetGridModel();

                string strSelColunwidth = dataValue.ToString();

                // Copies the header's new value to the check column of each data row, from row 2
                // to the last row.
                for (int iRowIndex = 2; iRowIndex <= this.GridManager.GetRowCount() - 1; iRowIndex++)
                {
                    // Cells that already hold the value are not written, so no further change is
                    // raised for them.
                    if (model[iRowIndex, 1].CellValue.ToString() != strSelColunwidth)
                    {
                        model[iRowIndex, 1].CellValue = strSelColunwidth;
                    }

                }


            }

        }


        #endregion //Event Method
    }
}
