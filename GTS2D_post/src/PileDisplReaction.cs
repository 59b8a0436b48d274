/*
 * Shows pile displacement and force or reaction results in a read-only grid, in one of three
 * modes: member maximum, head, or head maximum. The constructors store the slab flag, the mode and
 * the current key, then read a foundation record to decide whether the pile is single, which hides
 * the pile-name column. On Load, UpdateUIByDlgType shows or hides the load-type combo, and
 * ResetDlg then refills the combo when needed, loads rows into _lstFpsmD through UpdateData, and
 * redraws headers and rows through InitGrid and ResetGridData. UpdateData must run before
 * InitGrid, because the grid rows come from that list. A load-type selection, a unit notification
 * or a language change each trigger a reload and redraw; a selection also informs the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post
{
	/// <summary>
	/// Implements DBUpdateConnector through notifyUpdate and ObserverLanguage through LangUpdate,
	/// and is registered with NotifyCtrl only while its window handle exists.
	/// </summary>
	public class PileDisplReaction : System.Windows.Forms.UserControl, DBUpdateConnector, ObserverLanguage
	{
        /// <summary>
        /// The enum values are the combo item keys, so LoadType holds 0 for NORMAL or 1 for
        /// EARTHQUAKE once a selection is made.
        /// </summary>
        private enum E_LOAD { NORMAL, EARTHQUAKE };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Label lblLoad;
        private MLib.MComboBoxStrNData cmbLoadType;
        private PostDlgGrid editGrid;

        /// <summary>
        /// In member-maximum mode this flag chooses between the ByFdni query, which takes a load
        /// type, and the plain member query, and it decides whether the combo is shown.
        /// </summary>
        public bool _IsFoundationSlab;
        /// <summary>
        /// Set while InitCombo refills the combo, so cmbLoadType_SelectedIndexChanged ignores the
        /// selection events that refill raises.
        /// </summary>
        private bool _IsStateChanging;
        private MAF.UI.Forms.Grid.GridEditManager _gridManager;
        /// <summary>
        /// Written only through CurKey, which ignores 0. The first constructor stores the key
        /// passed as nPOsifK here; the second stores nFdniK.
        /// </summary>
        private uint _curKey;
        private int _curLoadType;
        /// <summary>
        /// True when the foundation record's nType is the single type. It hides grid column 0 and
        /// stops ResetGridData from writing pile names. It stays false if the record lookup fails.
        /// </summary>
        private bool _IsPileSingle;

        public PileDlgType _curPileDlgType = PileDlgType._MemberMax;
        /// <summary>
        /// Filled by UpdateData and drawn by ResetGridData. The order of each entry's aValue array
        /// is read through a different enum in each mode.
        /// </summary>
        private List<T_FPSM_CS> _lstFpsmD = new List<T_FPSM_CS>();

		/// <summary>
		/// Keeps nPOsifK as the current key but reads the foundation record by nFdniK, whatever the
		/// slab flag. ApplyLanguage runs before _curPileDlgType is assigned, so it sees the default
		/// _MemberMax; the switch below sets Tag again for the real mode.
		/// </summary>
		public PileDisplReaction( bool IsFoundationSlab, PileDlgType pileDlgType, uint nPOsifK, uint nFdniK )
		{
			InitializeComponent();
            ApplyLanguage();
            InitHandler();
            _IsFoundationSlab = IsFoundationSlab;
            _curPileDlgType = pileDlgType;
			// A zero key is ignored by the setter, leaving _curKey at its default of 0.
			CurKey = nPOsifK;

			// Taken only after InitializeComponent has created editGrid; every later grid call
			// goes through this manager.
			_gridManager = editGrid.GridManager;

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();
            T_FDNI_CS row = new T_FDNI_CS();
            if (dbAdp.fdnAdapter.GetFdni(nFdniK, row))
            {
                _IsPileSingle = (row.nType == (int)ET_PILEWALL_TYPE._Single);
            }

            // Tag receives the localized title of the chosen mode. A mode not listed keeps the Tag
            // written by ApplyLanguage.
            switch (_curPileDlgType)
            {
                case PileDlgType._MemberMax:
                    this.Tag = TM._LS("말뚝 최대변위&&최대부재력", "IDS_FDN_PILE_DISP_MEMAF_MAX_AND");
                    break;
                case PileDlgType._Head:
                    this.Tag = TM._LS(  "IDS_POST_PILEDISPREACT_HEAD_DR" );
                    break;
                case PileDlgType._HeadMax:
                    this.Tag = TM._LS("IDS_POST_PILEDISPREACT_HEAD_MAXDR");
                    break;
            }
		}

        /// <summary>
        /// Uses nFdniK as the current key and sets the starting load type. The foundation record is
        /// read only for slabs, so a non-slab view keeps _IsPileSingle false.
        /// </summary>
        public PileDisplReaction(bool IsFoundationSlab, PileDlgType pileDlgType, uint nFdniK, int nLoadType)
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();

            ApplyLanguage();
            _IsFoundationSlab = IsFoundationSlab;
            _curPileDlgType = pileDlgType;
            CurKey = nFdniK;
            // Negative values are ignored by the setter, leaving the load type at 0.
            LoadType = nLoadType;

            _gridManager = editGrid.GridManager;

            if (_IsFoundationSlab)
            {
                DBAdapter dbAdp = DBAdapter.GetDocPoint();
                dbAdp.isConnectDB();
                T_FDNI_CS row = new T_FDNI_CS();
                // Reads by _curKey rather than by nFdniK, so a zero nFdniK (which CurKey ignored)
                // looks up key 0.
                if (dbAdp.fdnAdapter.GetFdni(_curKey, row))
                {
                    _IsPileSingle = (row.nType == (int)ET_PILEWALL_TYPE._Single);
                }
            }
            switch (_curPileDlgType)
            {
                case PileDlgType._MemberMax:
                    this.Tag = TM._LS("말뚝 최대변위&&최대부재력", "IDS_FDN_PILE_DISP_MEMAF_MAX_AND");
                    
                    break;
                case PileDlgType._Head:
                    this.Tag = TM._LS("IDS_POST_PILEDISPREACT_HEAD_DR");
                    break;
                case PileDlgType._HeadMax:
                    this.Tag = TM._LS("IDS_POST_PILEDISPREACT_HEAD_MAXDR");
                    break;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. The label and combo start disabled and hidden until UpdateUIByDlgType
        /// decides, and the grid starts empty until InitGrid gives it its real rows and columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PileDisplReaction));
            this.panelGrid = new System.Windows.Forms.Panel();
            this.editGrid = new PostDlgGrid();
            this.lblLoad = new System.Windows.Forms.Label();
            this.cmbLoadType = new MLib.MComboBoxStrNData(this.components);
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Controls.Add(this.editGrid);
            this.panelGrid.Location = new System.Drawing.Point(3, 33);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(908, 243);
            this.panelGrid.TabIndex = 2;
            // 
            // editGrid
            // 
            this.editGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "NORBEVIA Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.editGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.editGrid.ColCount = 0;
            this.editGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.editGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NONE;
            this.editGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editGrid.Location = new System.Drawing.Point(0, 0);
            this.editGrid.Name = "editGrid";
            this.editGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.editGrid.RowCount = 0;
            this.editGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.editGrid.Size = new System.Drawing.Size(908, 243);
            this.editGrid.TabIndex = 4;
            // 
            // lblLoad
            // 
            this.lblLoad.AutoSize = true;
            this.lblLoad.Enabled = false;
            this.lblLoad.Location = new System.Drawing.Point(3, 11);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(53, 12);
            this.lblLoad.TabIndex = 3;
            this.lblLoad.Text = "하중종류";
            this.lblLoad.Visible = false;
            // 
            // cmbLoadType
            // 
            this.cmbLoadType.DisplayMember = "strValue";
            this.cmbLoadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoadType.Enabled = false;
            this.cmbLoadType.FormattingEnabled = true;
            this.cmbLoadType.IsMeasuring = true;
            this.cmbLoadType.Location = new System.Drawing.Point(73, 7);
            this.cmbLoadType.Name = "cmbLoadType";
            this.cmbLoadType.Size = new System.Drawing.Size(121, 20);
            this.cmbLoadType.TabIndex = 4;
            this.cmbLoadType.ValueMember = "Key";
            this.cmbLoadType.Visible = false;
            // 
            // PileDisplReaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cmbLoadType);
            this.Controls.Add(this.lblLoad);
            this.Controls.Add(this.panelGrid);
            this.Name = "PileDisplReaction";
            this.Size = new System.Drawing.Size(914, 279);
            this.Tag = "말뚝부재 최대변위&&최대변위";
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Resource Clean-up
		/// <summary>
		/// Disposes the designer container, which owns the combo, before the base control cleans
		/// up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
        #endregion

        /// <summary>
        /// Localizes only the label and Tag. Grid headers are written by InitGrid, so LangUpdate
        /// also calls ResetDlg.
        /// </summary>
        private void ApplyLanguage()
        {
            lblLoad.Text = TM._LS("IDS_LOADTYPE");
            switch (_curPileDlgType)
            {
                case PileDlgType._MemberMax:
                    this.Tag = TM._LS("말뚝 최대변위&&최대부재력", "IDS_FDN_PILE_DISP_MEMAF_MAX_AND");
                    break;
                case PileDlgType._Head:
                    this.Tag = TM._LS("IDS_POST_PILEDISPREACT_HEAD_DR");
                    break;
                case PileDlgType._HeadMax:
                    this.Tag = TM._LS("IDS_POST_PILEDISPREACT_HEAD_MAXDR");
                    break;
            }
        }

        /// <summary>
        /// Load triggers the first population. Combo changes reload the data unless
        /// _IsStateChanging is set.
        /// </summary>
        private void InitHandler()
        {
            Load += new EventHandler(OnLoadForm);
            cmbLoadType.SelectedIndexChanged += new EventHandler(cmbLoadType_SelectedIndexChanged);
        }

		/// <summary>
		/// Fills the combo with the two load types and selects the item whose key equals LoadType.
		/// The control is enabled and shown during the refill and then restored to its earlier
		/// state.
		/// </summary>
		private void InitCombo()
		{
			_IsStateChanging = true;

			bool bLastEnabled = cmbLoadType.Enabled;
			bool bLastVisible = cmbLoadType.Visible;

			if( !cmbLoadType.Enabled ) cmbLoadType.Enabled = true;
			if( !cmbLoadType.Visible ) cmbLoadType.Visible = true;

			cmbLoadType.ResetItem();
            cmbLoadType.AddItem((int)E_LOAD.NORMAL, TM._LS("IDS_TIME_NORMAL"));
            cmbLoadType.AddItem((int)E_LOAD.EARTHQUAKE, TM._LS("IDS_TIME_EARTHQUAKE"));			
			// The cast to uint is sound because the LoadType setter keeps the value non-negative.
			cmbLoadType.SetCurrentSelByKey( (uint)LoadType );

			if( cmbLoadType.Enabled != bLastEnabled ) cmbLoadType.Enabled = bLastEnabled;
			if( cmbLoadType.Visible != bLastVisible ) cmbLoadType.Visible = bLastVisible;

			_IsStateChanging = false;
		}

		/// <summary>
		/// Clears and rebuilds the grid inside BeginUpdate/EndUpdate. It uses 12 columns (pile name
		/// in 0, values in 1 to 11) and two header rows, with a 40-pixel top row. It then appends
		/// the data rows.
		/// </summary>
		private void InitGrid()
		{
			_gridManager.BeginUpdate(); 

			_gridManager.ClearGrid();
			
			// One pile-name column plus eleven value columns.
			int iColCnt = 12;
            
			int	iRow		= 0;
			int	iCol		= 0;

			GirdHeaderInfo gridHeaderInfo = new GirdHeaderInfo();
			gridHeaderInfo.RowHeaderCount = 2;
			
			gridHeaderInfo.ColCount = iColCnt;
			gridHeaderInfo.ColHeaderWidth = 84;
			
			editGrid.InitGrid( gridHeaderInfo );

			GridStyleInfo style = _gridManager.GetTableStyleInfo();
			
			style.HorizontalAlignment = GridHorizontalAlignment.Center;
			style.VerticalAlignment = GridVerticalAlignment.Middle;
			style.ReadOnly = true;

			_gridManager.SetRowHeight(0, 40); 
			
			List<GridRangeInfo> covRangeInfos = new List<GridRangeInfo>();
			// Cells(0,0,1,0) merges the pile-name header down through both header rows.
			GridRangeInfo rangeInfo = GridRangeInfo.Cells(iRow, iCol, iRow + 1, iCol );
			covRangeInfos.Add( rangeInfo );

			// Columns 2 to 4 share one top heading, 6 to 8 share the next and 9 to 11 the last.
			// Columns 1 and 5 keep a single top cell each.
			rangeInfo = GridRangeInfo.Cells(iRow, iCol+2, iRow, iCol+ 4 );
			covRangeInfos.Add( rangeInfo );

			rangeInfo = GridRangeInfo.Cells(iRow, iCol+6, iRow, iCol+ 8 );
			covRangeInfos.Add( rangeInfo );

			rangeInfo = GridRangeInfo.Cells(iRow, iCol+9, iRow, iCol+11 );
			covRangeInfos.Add( rangeInfo );

			_gridManager.SetCoveredRangeInfo(covRangeInfos);

			// Each top-row heading gets the current unit string appended in brackets, except the
			// column 5 heading, which has no unit suffix.
			if( _curPileDlgType == PileDlgType._MemberMax )
			{
				_gridManager.SetCellText( iRow, iCol, TM._LS("IDS_POST_PILENUM" )/*"말뚝번호"*/ );
				_gridManager.SetCellText( iRow, iCol+1, TM._LS("IDS_POST_PILEDISPREACT_MAXVERT" )+String.Format("({0})", gdbAdapter.cAdapter.GetCurLengthString() ));
				_gridManager.SetCellText( iRow, iCol+2, TM._LS("IDS_POST_PILEDISPREACT_MAXHORIZ" )+String.Format("({0})", gdbAdapter.cAdapter.GetCurLengthString() ));
				_gridManager.SetCellText( iRow, iCol+5, TM._LS("IDS_POST_PILEDISPREACT_MAXVERTFORCE" ));
				_gridManager.SetCellText( iRow, iCol+6, TM._LS("IDS_POST_PILEDISPREACT_MAXSHEAR" )+String.Format("({0})", gdbAdapter.cAdapter.GetCurForceString() ));
				// The post-increment moves iRow to the second header row after the last top
				// heading is written.
				_gridManager.SetCellText( iRow++, iCol+9, TM._LS("IDS_POST_PILEDISPREACT_MAXMOMENT" )+String.Format("({0})", 
					gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._MOMENT) ));

				// The second header row labels columns 1 to 11, and each label is followed by
				// formatting its column as static doubles with "#.###E+00", so 12345.6 shows as
				// 1.235E+04.
				iCol = 1;
				_gridManager.SetCellText( iRow, iCol++, "Dz" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Dx" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Dy" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Dxy" );	
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				// In this mode column 5 is Fx and column 6 is Fz; ResetGridData writes the values
				// in the same order.
				_gridManager.SetCellText( iRow, iCol++, "Fx" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Fz" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Fy" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Fyz" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "My" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Mz" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "Myz" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
			}
			else if( _curPileDlgType == PileDlgType._Head || _curPileDlgType == PileDlgType._HeadMax )
			{
                // Both head modes share one layout; bMax only switches between the maximum and
                // plain heading texts.
                bool bMax = (_curPileDlgType == PileDlgType._HeadMax);

				_gridManager.SetCellText( iRow, iCol, TM._LS("IDS_POST_PILENUM" )/*"말뚝번호"*/ );
				_gridManager.SetCellText( iRow, iCol+1, (bMax ? TM._LS("IDS_POST_PILEDISPREACT_MAXVERT") : TM._LS("IDS_POST_VERTDISP")/*연직변위*/)+String.Format("({0})", gdbAdapter.cAdapter.GetCurLengthString() ));
				_gridManager.SetCellText( iRow, iCol+2, (bMax ? TM._LS("IDS_POST_PILEDISPREACT_MAXHORIZ") : TM._LS("IDS_POST_HORIZDISP")/*수평변위*/)+String.Format("({0})", gdbAdapter.cAdapter.GetCurLengthString() ));
                _gridManager.SetCellText(iRow, iCol + 5, (bMax ? TM._LS("최대\n연직반력", "IDS_FDN_VER_REACTION_MAX") : TM._LS("연직반력", "IDS_FDN_VER_REACTION")/*연직반력*/));
                _gridManager.SetCellText(iRow, iCol + 6, (bMax ? TM._LS("최대수평반력", "IDS_FDN_HOR_REACTION_MAX") : TM._LS("수평반력", "IDS_FDN_HOR_REACTION")/*수평반력*/) + String.Format("({0})", gdbAdapter.cAdapter.GetCurForceString()));
                _gridManager.SetCellText(iRow++, iCol + 9, (bMax ? TM._LS("최대회전반력", "IDS_FDN_TURN_REACTION_MAX") : TM._LS("회전반력", "IDS_FDN_TURN_REACTION")/*회전반력*/) + String.Format("({0})", gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._MOMENT)));


				iCol = 1;
				_gridManager.SetCellText( iRow, iCol++, "DZ" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "DX" );	
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "DY" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "DXY" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				// In head modes FZ comes before FX, the reverse of member mode, matching the
				// NORBEVIA_PILE_R_HEAD order that ResetGridData uses.
				_gridManager.SetCellText( iRow, iCol++, "FZ" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "FX" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "FY" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "FXY" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "MY" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "MX" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
				_gridManager.SetCellText( iRow, iCol++, "MXY" );
                SetGridColStyleFormat(iCol - 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
			}

			_gridManager.SetFreezeRow(0, 0 );

			// For a single pile the name column is hidden, and ResetGridData leaves it empty.
			if( _IsPileSingle ) _gridManager.ShowHideCol(0, false);

			// Data rows are added inside the same update batch, so the grid repaints once at
			// EndUpdate.
			ResetGridData();
			_gridManager.EndUpdate();     		
		}	
        
        /// <summary>
        /// Inserts one row per list entry below the header rows and writes the eleven values. For
        /// example, three entries with two header rows fill rows 2, 3 and 4. An empty list writes
        /// no data.
        /// </summary>
        private void ResetGridData()
		{
			int iRowHeaderCnt = _gridManager.GetRowHeaderCount();

			int iRowCnt = _lstFpsmD.Count;
			_gridManager.InsertRowRange( iRowHeaderCnt, iRowCnt );

			GridModel glGrid = GridManager.GetGridModel();
			int r = iRowHeaderCnt;
			int c = 0;

			foreach( T_FPSM_CS t in _lstFpsmD )
			{
				c = 0;
				if (!_IsPileSingle)
				{
					// Names are written only for non-single piles, whose column 0 is visible.
					glGrid[r, c].CellValue = t.strName;
					glGrid[r, c].HorizontalAlignment = GridHorizontalAlignment.Center;
					glGrid[r, c].VerticalAlignment = GridVerticalAlignment.Middle;
				}

				++c;
				if( _curPileDlgType == PileDlgType._MemberMax )
				{
					// The aValue index comes from the member enum, while the grid column is fixed,
					// so the enum order and the headers in InitGrid must stay aligned.
					glGrid[r, 1].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._DZ];
					glGrid[r, 2].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._DX];
					glGrid[r, 3].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._DY];
					glGrid[r, 4].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._DXY];
					glGrid[r, 5].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._FX];
					glGrid[r, 6].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._FZ];
					glGrid[r, 7].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._FY];
					glGrid[r, 8].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._FYZ];
					glGrid[r, 9].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._MY];
					glGrid[r, 10].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._MZ];
					// r moves to the next row only on the last write of each entry.
					glGrid[r++, 11].CellValue = t.aValue[(int)NORBEVIA_PILE_REACT._MYZ];
				}
				else if( _curPileDlgType == PileDlgType._Head || _curPileDlgType == PileDlgType._HeadMax )
				{
					glGrid[r, 1].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._DZ];
					glGrid[r, 2].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._DX];
					glGrid[r, 3].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._DY];
					glGrid[r, 4].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._DXY];
					glGrid[r, 5].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._FZ];
					glGrid[r, 6].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._FX];
					glGrid[r, 7].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._FY];
					glGrid[r, 8].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._FXY];
					glGrid[r, 9].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._MY];
					glGrid[r, 10].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._MX];
					glGrid[r++, 11].CellValue = t.aValue[(int)NORBEVIA_PILE_R_HEAD._MXY];
				}
			}

			// Column widths are fitted to the content of the whole table, headers included.
			_gridManager.ResizeToFitColWidth(GridRangeInfo.Table());
		}

        /// <summary>
        /// Reloads _lstFpsmD for the current mode. If the database is not connected it returns
        /// before clearing, so the previous rows stay and are redrawn.
        /// </summary>
        private void UpdateData()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return;
            }

            _lstFpsmD.Clear();

            switch (_curPileDlgType)
            {
                case PileDlgType._MemberMax:
                    // Only a slab in member mode passes LoadType; the plain member query and the
                    // head query take only CurKey.
                    if (_IsFoundationSlab)
                        dbAdp.postAdapter.GetFPileMemberByFdni(CurKey, LoadType, _lstFpsmD);
                    else
                        dbAdp.postAdapter.GetFPileMember(CurKey, _lstFpsmD);
                    break;
                case PileDlgType._Head:
                    dbAdp.postAdapter.GetFPileHead(CurKey, _lstFpsmD);
                    break;
                case PileDlgType._HeadMax:
                    dbAdp.postAdapter.GetFPileHeadByFdni(CurKey, LoadType, _lstFpsmD);
                    break;
            }
        }
        /// <summary>
        /// Shows the combo for slab member mode and for head-maximum mode. When both controls end
        /// up disabled, the grid panel moves from y=33 up to y=5 and grows from 243 to 265 pixels
        /// high to take the freed space.
        /// </summary>
        private void UpdateUIByDlgType()
        {
            PileDlgType curDlg = _curPileDlgType;
            switch (curDlg)
            {
                case PileDlgType._MemberMax:
                    if (_IsFoundationSlab)
                    {
                        lblLoad.Enabled = cmbLoadType.Enabled = true;
                        lblLoad.Visible = cmbLoadType.Visible = true;
                    }
                    else
                    {
                        lblLoad.Enabled = cmbLoadType.Enabled = false;
                        lblLoad.Visible = cmbLoadType.Visible = false;
                    }
                    break;
                case PileDlgType._Head:
                    lblLoad.Enabled = cmbLoadType.Enabled = false;
                    lblLoad.Visible = cmbLoadType.Visible = false;
                    break;
                case PileDlgType._HeadMax:
                    lblLoad.Enabled = cmbLoadType.Enabled = true;
                    lblLoad.Visible = cmbLoadType.Visible = true;
                    break;
            }
            if (!lblLoad.Enabled && !cmbLoadType.Enabled)
            {
                panelGrid.Size = new System.Drawing.Size(908, 265);
                panelGrid.Location = new Point(3, 5);
            }
        }
        /// <summary>
        /// Reloads only when the slab flag, the mode or the key differs from the current one, so
        /// repeating the same selection does nothing. A zero nCurK is ignored by CurKey, and the
        /// record lookup then uses the previous key.
        /// </summary>
        public void ChangingCheckData(bool IsSlab, PileDlgType dlgType, uint nCurK)
        {
            if (!(_IsFoundationSlab == IsSlab) || !(_curPileDlgType == dlgType) || !(CurKey == nCurK))
            {
                _IsFoundationSlab = IsSlab;
                _curPileDlgType = dlgType;
                CurKey = nCurK;
                // For a non-slab, _IsPileSingle keeps its previous value.
                if (_IsFoundationSlab)
                {
                    DBAdapter dbAdp = DBAdapter.GetDocPoint();
                    T_FDNI_CS row = new T_FDNI_CS();
                    if (dbAdp.isConnectDB() && dbAdp.fdnAdapter.GetFdni(_curKey, row))
                    {
                        _IsPileSingle = (row.nType == (int)ET_PILEWALL_TYPE._Single);
                    }
                }
                ResetDlg();
            }
        }
        /// <summary>
        /// The combo is refilled first so its selection matches LoadType, then the data is
        /// reloaded, then the grid is rebuilt from it.
        /// </summary>
        public void ResetDlg()
        {
            // The load-type combo is filled for foundation slabs and for the head-maximum type.
            if (_IsFoundationSlab || _curPileDlgType == PileDlgType._HeadMax)
                InitCombo();
            UpdateData();
            InitGrid();
        }

        /// <summary>
        /// Sets the cell type and value type on the column style, then applies the numeric format
        /// string through the grid manager.
        /// </summary>
        private void SetGridColStyleFormat(int colIndex, string cellType, Type valueType, string strCellFormat)
        {
            GridStyleInfo style = GridManager.GetColumnStyleInfo(colIndex);
            style.CellType = cellType;
            style.CellValueType = valueType;
            GridManager.SetColumnCellFormat(colIndex, strCellFormat);
        }
        public uint CurKey
        {
            get { return _curKey; }
            // Zero is treated as "no key", and the previous value is kept.
            set { if (value > 0) _curKey = value; }
        }

        public int LoadType
        {
            get { return _curLoadType; }
            // Negative load types are ignored, and the previous value is kept.
            set { if (value >= 0) _curLoadType = value; }
        }

        public MAF.UI.Forms.Grid.GridEditManager GridManager
        {
            get { return _gridManager; }
        }

        #region << virtual methods >>
        /// <summary>
        /// Reacts only to unit updates. The headers embed the current unit strings, so a unit
        /// change rebuilds the combo, the data and the grid.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			if (lHint == D_UPDATE._UNIT)
			{
				ResetDlg();
			}
		}
        #endregion

		#region Process Methods
		protected override void OnHandleCreated(EventArgs e)
		{
			// Registering on handle creation and unregistering on destruction keeps notifications
			// tied to a live window.
			GTS2D_adp.NotifyCtrl.connect(this);
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			GTS2D_adp.NotifyCtrl.disconnect(this);
			base.OnHandleDestroyed(e);
		}
		#endregion

		#region << form event >>
		/// <summary>
		/// Adjusts the combo visibility and layout before the first data load.
		/// </summary>
		void OnLoadForm(object sender, EventArgs e)
		{
            UpdateUIByDlgType();
            ResetDlg();
		}

		/// <summary>
		/// Skips events raised by InitCombo's refill. Otherwise it stores the new key as LoadType,
		/// reloads and redraws, then passes CurKey and LoadType, with fixed values for the other
		/// arguments, to the main form's UpdateFdnPost_SelectData.
		/// </summary>
		private void cmbLoadType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( _IsStateChanging ) return;

			LoadType = (int)cmbLoadType.GetCurSelKey();
			UpdateData();
			InitGrid();

			FormMainBase frmMain = GTS2D_adp.DBAdapter.GetDocPoint().CtrlManager.FormMain;
            frmMain.UpdateFdnPost_SelectData(3, CurKey, 0, -1, -1, 1, 0, -1, LoadType);
		} 
		#endregion

        #region ObserverLanguage _멤버

        /// <summary>
        /// Localizes the label and Tag, then rebuilds so the grid headers pick up the new language.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
            ResetDlg();
        }

        #endregion
    }
}
