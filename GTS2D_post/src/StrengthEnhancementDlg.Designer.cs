namespace GTS2D_post
{
	partial class StrengthEnhancementDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrengthEnhancementDlg));
			this.panelGrid = new System.Windows.Forms.Panel();
			this.strengthEnhancementGrid = new PostDlgGrid();
			this.gridDesignParam1 = new MAF.UI.Forms.Grid.Design.GridDesignParam();
			this.panelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelGrid
			// 
			this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelGrid.Controls.Add(this.strengthEnhancementGrid);
			this.panelGrid.Location = new System.Drawing.Point(3, 3);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(908, 273);
			this.panelGrid.TabIndex = 1;
			// 
			// strengthEnhancementGrid
			// 
			this.strengthEnhancementGrid.AutoSize = true;
			gridBaseStyle1.Name = "Row Header";
			gridBaseStyle1.StyleInfo.BaseStyle = "Header";
			gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			gridBaseStyle2.Name = "MIDAS Header";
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
			gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.strengthEnhancementGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
			gridBaseStyle1,
			gridBaseStyle2,
			gridBaseStyle3,
			gridBaseStyle4,
			gridBaseStyle5});
			this.strengthEnhancementGrid.ColCount = 0;
			this.strengthEnhancementGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.strengthEnhancementGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NONE;
			this.strengthEnhancementGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.strengthEnhancementGrid.Location = new System.Drawing.Point(0, 0);
			this.strengthEnhancementGrid.Name = "strengthEnhancementGrid";
			this.strengthEnhancementGrid.OriginCellColor = System.Drawing.Color.Empty;
			this.strengthEnhancementGrid.RowCount = 0;
			this.strengthEnhancementGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.strengthEnhancementGrid.Size = new System.Drawing.Size(908, 273);
			this.strengthEnhancementGrid.TabIndex = 0;
			// 
			// gridDesignParam1
			// 
			this.gridDesignParam1.ColCount = 11;
			this.gridDesignParam1.ColHeaderCount = 1;
			this.gridDesignParam1.ColWidthList = ((MAF.UI.Forms.Grid.Design.ColWidthList)(resources.GetObject("gridDesignParam1.ColWidthList")));
			this.gridDesignParam1.CoveredRangeList = ((MAF.UI.Forms.Grid.Design.GridRangeList)(resources.GetObject("gridDesignParam1.CoveredRangeList")));
			this.gridDesignParam1.GridColumnDataTyleList = ((MAF.UI.Forms.Grid.Design.GridColumnDataTypeList)(resources.GetObject("gridDesignParam1.GridColumnDataTyleList")));
			this.gridDesignParam1.GridColumnStyleList = ((MAF.UI.Forms.Grid.Design.GridColumnStyleList)(resources.GetObject("gridDesignParam1.GridColumnStyleList")));
			this.gridDesignParam1.GridRangeBaseStyleList = ((MAF.UI.Forms.Grid.Design.GridRangeBaseStyleList)(resources.GetObject("gridDesignParam1.GridRangeBaseStyleList")));
			this.gridDesignParam1.GridRangeStyleList = ((MAF.UI.Forms.Grid.Design.GridRangeStyleList)(resources.GetObject("gridDesignParam1.GridRangeStyleList")));
			this.gridDesignParam1.HeaderTitleList = ((MAF.UI.Forms.Grid.Design.HeaderTitleList)(resources.GetObject("gridDesignParam1.HeaderTitleList")));
			this.gridDesignParam1.Initialized = true;
			this.gridDesignParam1.RowCount = 3;
			this.gridDesignParam1.RowHeaderCount = 3;
			this.gridDesignParam1.RowHeightList = ((MAF.UI.Forms.Grid.Design.RowHeightList)(resources.GetObject("gridDesignParam1.RowHeightList")));
			// 
			// StrengthEnhancementDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelGrid);
			this.Name = "StrengthEnhancementDlg";
			this.Size = new System.Drawing.Size(914, 279);
			this.Tag = "강도증가결과(C,Φ)";
			this.panelGrid.ResumeLayout(false);
			this.panelGrid.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Panel panelGrid;
		private MAF.UI.Forms.Grid.Design.GridDesignParam gridDesignParam1;
		private PostDlgGrid strengthEnhancementGrid;
	}
}
