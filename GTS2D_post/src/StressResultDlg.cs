/*
 * Shows a read-only grid of increased ground stress for the current 1D solution, one row per
 * result record. Each row has layer, material and treatment method columns, then one column per
 * stage name. ResetDlg reloads _lstStageName and _lstResult through UpdateStressData, then
 * rebuilds the headers and rows through InitGrid. It runs from the constructor, from Load, on unit
 * updates, and when the current 1D solution selection changes. The control is connected to
 * NotifyCtrl while its handle exists and observes PostSelectControl from Load until disposal. A
 * cross-section selection highlights the row whose layer name matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;

using MAF.UI.Forms.Grid;
using MLib;

namespace GTS2D_post
{
    public class StressResultDlg : UserControl, DBUpdateConnector, ObserverPostSelect, ObserverLanguage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelGrid;
        private PostDlgGrid stressResultGrid;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle14 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle16 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle17 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle18 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle19 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.stressResultGrid = new GTS2D_post.PostDlgGrid();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelGrid.Controls.Add(this.stressResultGrid);
            this.panelGrid.Location = new System.Drawing.Point(3, 3);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(908, 273);
            this.panelGrid.TabIndex = 0;
            // 
            // stressResultGrid
            // 
            this.stressResultGrid.AutoSize = true;
            gridBaseStyle14.Name = "Row Header";
            gridBaseStyle14.StyleInfo.BaseStyle = "Header";
            gridBaseStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle16.Name = "MIDAS Header";
            gridBaseStyle16.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle16.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle16.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle16.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle16.StyleInfo.CellType = "Static";
            gridBaseStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle16.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle17.Name = "Column Header";
            gridBaseStyle17.StyleInfo.BaseStyle = "Header";
            gridBaseStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle18.Name = "Standard";
            gridBaseStyle18.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle19.Name = "Header";
            gridBaseStyle19.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle19.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle19.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle19.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle19.StyleInfo.CellType = "Header";
            gridBaseStyle19.StyleInfo.Font.Bold = true;
            gridBaseStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle19.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.stressResultGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle14,
            gridBaseStyle16,
            gridBaseStyle17,
            gridBaseStyle18,
            gridBaseStyle19});
            this.stressResultGrid.ColCount = 0;
            this.stressResultGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.stressResultGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
            this.stressResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stressResultGrid.Location = new System.Drawing.Point(0, 0);
            this.stressResultGrid.Name = "stressResultGrid";
            this.stressResultGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.stressResultGrid.RowCount = 0;
            this.stressResultGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.stressResultGrid.Size = new System.Drawing.Size(908, 273);
            this.stressResultGrid.TabIndex = 0;
            // 
            // StressResultDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelGrid);
            this.Name = "StressResultDlg";
            this.Size = new System.Drawing.Size(914, 279);
            this.Tag = "증가된 지중응력(ΔP)";
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Taken from stressResultGrid in the constructor; InitGrid, SetGridData and the row
        /// selection all go through it.
        /// </summary>
        private GridEditManager _gridManager;
        public GridEditManager GridManager { get { return _gridManager; } }

        /// <summary>
        /// The first entry is always the stress label for the dP0 column, and each stage name
        /// follows it.
        /// </summary>
        private List<string> _lstStageName = new List<string>();
        private List<gdbAdapter.T_CN1D_INCSTRESS_CS> _lstResult = new List<gdbAdapter.T_CN1D_INCSTRESS_CS>();

        public StressResultDlg()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // Runs after InitializeComponent, so the localized Tag replaces the one set by the
            // designer.
            this.ApplyLanguage();

            // Must be set before ResetDlg, because InitGrid and the methods it calls use
            // GridManager.
            _gridManager = this.stressResultGrid.GridManager;

            this.Load += new EventHandler(this.OnLoadForm);
            this.Disposed += new EventHandler(this.OnDisposed);

            // The grid is filled once here and again in OnLoadForm.
            this.ResetDlg();
        }

        /// <summary>
        /// 언어 적용
        /// </summary>
        private void ApplyLanguage()
        {
            this.Tag = TM._LS("IDS_POST_STRESSRESULT");
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        private void InitGrid()
        {
            GridManager.ClearGrid();
            // Column 0 is left blank, and columns 1 to 3 hold layer, material and treatment
            // method; stage columns begin at 4.
            int prefixCellCount = 4;
            // Always at least 1, because UpdateStressData adds the stress label before any early
            // return.
            int stageCount = _lstStageName.Count;
            GirdHeaderInfo pInfo = new GirdHeaderInfo();
            pInfo.RowHeaderCount = 2;
            pInfo.ColCount = prefixCellCount + stageCount;
            pInfo.ColHeaderWidth = 40;
            pInfo.RowHeaderHeight = 30;
            stressResultGrid.InitGrid(pInfo);
            Syncfusion.Windows.Forms.Grid.GridStyleInfo tableStyle = GridManager.GetTableStyleInfo();
            tableStyle.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            tableStyle.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            tableStyle.ReadOnly = true;

            List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> entries = new List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>();
            // Header rows 0 and 1 are merged for each of columns 0 to 3, so those titles span both
            // rows.
            Syncfusion.Windows.Forms.Grid.GridRangeInfo info = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 0, 1, 0);
            entries.Add(info);
            info = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 1, 1, 1);
            entries.Add(info);
            info = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 2, 1, 2);
            entries.Add(info);
            info = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 3, 1, 3);
            entries.Add(info);
            // Row 0 is merged across all stage columns under one title, and row 1 names each
            // stage. For example, with 3 stage keys stageCount is 4 and the merge spans columns 4
            // to 7.
            info = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 4, 0, 4 + stageCount - 1);
            entries.Add(info);
            GridManager.SetCoveredRangeInfo(entries);
            GridManager.SetCellText(0, 0, "");
            GridManager.SetCellText(0, 1, TM._LS("IDS_LAYER_SET"));
            GridManager.SetCellText(0, 2, TM._LS("IDS_GMAT"));
            GridManager.SetCellText(0, 3, TM._LS("IDS_POST_TREAT_METHOD"));
            GridManager.SetCellText(0, 4, TM._LS("IDS_STAGE"));

            GridManager.SetColWidth(1, 200);
            GridManager.SetColWidth(2, 100);
            GridManager.SetColWidth(3, 100);

            int colIndex = 4;
            foreach(var stageName in _lstStageName)
            {
                GridManager.SetCellText(1, colIndex, stageName);
                GridManager.SetColWidth(colIndex, 120);
                // At most three decimals are shown, for example 12.34567 shows as 12.346.
                GridManager.SetColumnCellFormat(colIndex++, "0.###");
            }

            ResetGridSize();
        }

        private void ResetGridSize()
        {
            int dataCount = _lstResult.Count;
            // Data rows start right after the header rows, so result i goes to grid row 2 + i.
            int rowStart = GridManager.GetRowHeaderCount();
            GridManager.InsertRowRange(rowStart, dataCount);
            for (int i = 0; i < dataCount; i++)
            {
                SetGridData(rowStart + i);
            }
        }

        private void SetGridData(int rowIndex)
        {
            Syncfusion.Windows.Forms.Grid.GridModel grid = GridManager.GetGridModel();
            // This reverses the mapping made in ResetGridSize to find the result record for the
            // row.
            int dataIndex = rowIndex - GridManager.GetRowHeaderCount();
            var data = _lstResult[dataIndex];
            grid[rowIndex, 1].CellValue = data.strLayrName;
            // The layer cell is coloured with the layer's stored colour.
            grid[rowIndex, 1].BackColor = DBAdapter.ConvertColor(data.nLayrColor);
            grid[rowIndex, 1].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            grid[rowIndex, 1].VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

            grid[rowIndex, 2].CellValue = data.strGmatName;
            grid[rowIndex, 3].CellValue = data.strDproType;
            
            // dP0 goes under the first stage column, which carries the stress label. Each aIncP
            // value fills the next column from 5 on, so with three values they land in columns 5,
            // 6 and 7.
            grid[rowIndex, 4].CellValue = data.dP0;
            int columnIndex = 5;
            for (int i = 0; i < data.aIncP.Count; i++)
            {
                grid[rowIndex, columnIndex++].CellValue = data.aIncP[i];
            }
        }

        private void UpdateStressData()
        {
            _lstStageName.Clear();
            _lstResult.Clear();
            // This is added before the connection check, so the grid keeps one stage column even
            // when there is no data.
            _lstStageName.Add(TM._LS("IDS_POST_STRESSRESULT_STRESS"));

            DBAdapter postDB = DBAdapter.GetDocPoint();
            if (!postDB.isConnectDB())
            {
                return;
            }

            uint curP1dcsK = 0;
            // The current 1D solution key selects both the result records and the stage keys
            // below.
            postDB.postViewAdapter.GetCurrentP1dcsK(ref curP1dcsK);
            // If the results can't be read, the method stops with only the stress column name and
            // no rows.
            if (!postDB.postAdapter.GetCsolResultIncLoad(curP1dcsK, true, _lstResult))
            {
                return;
            }
            uint[] pStagKeyList;
            postDB.postAdapter.GetPStagKeyList(curP1dcsK, out pStagKeyList);

            if (pStagKeyList != null)
            {
                // When the solution is not a stage analysis, every stage column gets the same
                // generic label.
                bool isAnalCsol = postDB.postAdapter.IsCsolStagAnal(curP1dcsK);
                foreach (uint pStagK in pStagKeyList)
                {
                    string stageName = TM._LS("IDS_POST_TEMP_SOIL");
                    if (isAnalCsol)
                    {
                        uint stagK = 0;
                        // The post stage key is mapped to a stage key, and the stage record is
                        // then read for its name.
                        postDB.postAdapter.GetStagKByPStagK(pStagK, ref stagK);
                        gdbAdapter.T_STAG_D_CS stg = new gdbAdapter.T_STAG_D_CS();
                        postDB.stagAdapter.GetStag(stagK, stg);
                        stageName = stg.strName;
                    }
                    _lstStageName.Add(stageName);
                }
            }
        }

        public void ResetDlg()
        {
            UpdateStressData();
            InitGrid();
        }

        private void AttachObserver()
        {
            DBAdapter postDB = DBAdapter.GetDocPoint();
            postDB.PostSelectControl.AttachObserver(this);
        }

        private void DettachObserver()
        {
            DBAdapter postDB = DBAdapter.GetDocPoint();
            postDB.PostSelectControl.DettachObserver(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // This pairs with disconnect in OnHandleDestroyed, so DBUpdateConnector notifications
            // arrive only while the handle exists.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            base.OnHandleDestroyed(e);
        }

        public void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
            // Attaching here pairs with the detach in OnDisposed.
            AttachObserver();
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            DettachObserver();
        }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the unit hint is handled; it reloads the data and rebuilds the grid, and every
            // other hint is ignored.
            switch (lHint)
            {
                case gdbAdapter.D_UPDATE._UNIT:
                    ResetDlg();
                    break;
            }
        }

        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter postDB = DBAdapter.GetDocPoint();
            PostSelectType type; uint selectedKey;
            // If no selection info is available, the notification is ignored.
            if (!postDB.PostSelectControl.GetSelectInfo(out type, out selectedKey))
                return;

            switch (type)
            {
                case PostSelectType.CURRENT_1DCSOL:
                    Current1DCSolChanged(selectedKey);
                    break;
                case PostSelectType.CURRENT_CRSEC:
                    CurrentCrossSurfaceChanged(selectedKey);
                    break;
            }
        }

        private void Current1DCSolChanged(uint selectedKey)
        {
            ResetDlg();
        }

        private void CurrentCrossSurfaceChanged(uint selectedKey)
        {
            DBAdapter postDB = DBAdapter.GetDocPoint();
            if (!postDB.isConnectDB())
                return;

            // The chain runs cross-section, post surface, surface, then layer; any failed lookup
            // ends the method with the selection unchanged.
            gdbAdapter.T_PCRSF_CS pCrsfBase = new gdbAdapter.T_PCRSF_CS();
            if (postDB.postAdapter.GetPCrsf(selectedKey, pCrsfBase))
            {
                gdbAdapter.T_PSURF_CS pSurf = new gdbAdapter.T_PSURF_CS();
                if (postDB.postAdapter.GetPSurf(pCrsfBase.PSurfK, pSurf))
                {
                    gdbAdapter.T_SURF_CS surface = new gdbAdapter.T_SURF_CS();
                    if (postDB.geomAdapter.GetSurf(pSurf.SurfK, surface))
                    {
                        gdbAdapter.T_LAYR_CS layer = new gdbAdapter.T_LAYR_CS();
                        if (postDB.geomAdapter.GetLayr(surface.lkey, layer))
                        {
                            // Select Row By LayerName

                            Syncfusion.Windows.Forms.Grid.GridModel grid = this._gridManager.GetGridModel();
                            int nRow = this._gridManager.GetRowCount();
                            for (int nNewRow = this._gridManager.GetRowHeaderCount(); nNewRow < nRow; nNewRow++)
                            {
                                // The selection is cleared on each match, so if rows 2 and 5 both
                                // show the layer name, only row 5 ends up selected. If nothing
                                // matches, the old selection stays.
                                if (grid[nNewRow, 1].CellValue.ToString() == layer.strName)
                                {
                                    grid.Selections.Clear();
                                    grid.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(nNewRow));
                                }
                            }
                        }
                    }
                }
            }
        }

        void ObserverLanguage.LangUpdate()
        {
            // Only Tag is refreshed here; the grid header texts are rebuilt at the next ResetDlg.
            ApplyLanguage();
        }
    }
}//namespace
