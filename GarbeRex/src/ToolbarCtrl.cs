/*
 * Builds and runs the toolbar above a table view. It creates the buttons, attaches them to the
 * given Toolbar under its command bar manager, and turns clicks into calls on the table control
 * passed in. The All and Select buttons act as a pair, with one checked at a time, and they set
 * the table's select mode. When the Sensitive check box is checked, it asks TableManager to apply
 * sensitive mode to the docking pane holding the toolbar, with the flag taken from which of the
 * pair is checked. The other buttons open the table's dialogs or export its data.
 */
using System.Drawing;

using BCGSoft.ControlBars;
using BCGSoft.Controls.Shared;

using GTS2D_adp;

namespace GarbeRex
{
    public class ToolbarCtrl
    {
        private Toolbar _toolbar;
        private ITableForToolbar _tableCtrl;
        private CommandBarManager _commandBarManager;

        #region controller
        private ToolbarButton _tbAll;
        private ToolbarButton _tbSelect;

        private ToolbarCheckBoxButton _tcbbSensitive;

        /// <summary>
        /// These are the starting states applied in InitializeToolbar: the Sensitive check box
        /// begins checked, and All begins checked instead of Select.
        /// </summary>
        public static readonly bool DefaultSensitiveMode = true;
        public static readonly bool DefaultIsSelectMode = false;

        #endregion

        public ToolbarCtrl(Toolbar toolbar, ITableForToolbar tableCtrl)
        {
            _toolbar = toolbar;
            _tableCtrl = tableCtrl;
            _commandBarManager = toolbar.ParentCommandBarManager;

            // Toolbar을 초기화한다.
            InitializeToolbar();
        }

        private void InitializeToolbar()
        {
            // Only the buttons kept in fields are read later by the mode handlers. The others need
            // nothing beyond their event handler.
            ToolbarButton all = CreateToolbarButton("All", Properties.Resources.table_all_16);
            all.ExecuteCommand += this.OnAllButton;
            all.CommandDescription = GTS2D_adp.TM._LS("IDS_TB_TOOLBAR_TOTALRESULT");
            _tbAll = all;

            ToolbarButton active = CreateToolbarButton("Active Dialog", Properties.Resources.filter_16);
            active.ExecuteCommand += this.OnActiveDialogButton;
            active.CommandDescription = "Active Dialog";

            ToolbarButton select = CreateToolbarButton("Select", Properties.Resources.table_sel_16);
            select.ExecuteCommand += this.OnSelectButton;
            select.CommandDescription = GTS2D_adp.TM._LS("IDS_TB_TOOLBAR_OBJRESULT");
            _tbSelect = select;

            ToolbarButton comp = CreateToolbarButton("Component", Properties.Resources.filter_16);
            comp.ExecuteCommand += this.OnComponentButton;
            comp.CommandDescription = GTS2D_adp.TM._LS("IDS_COMPONENT");

            ToolbarCheckBoxButton cbb = CreateToolbarCheckBoxButton("Sensitive");
            cbb.ExecuteCommand += this.OnSensitiveButton;
            cbb.CommandDescription = GTS2D_adp.TM._LS("IDS_TB_TOOLBAR_SENSITIVE");

            _tcbbSensitive = cbb;

            ToolbarButton separater = CreateToolbarSeparator();

            ToolbarButton sort = CreateToolbarButton("Sort Dialog", Properties.Resources.filter_sort_16);
            sort.ExecuteCommand += this.OnSortDialogButton;
            sort.CommandDescription = GTS2D_adp.TM._LS("IDS_SORT");

            ToolbarButton style = CreateToolbarButton("Style Dialog", Properties.Resources.table_style_16);
            style.ExecuteCommand += this.OnStyleDialogButton;
            style.CommandDescription = GTS2D_adp.TM._LS("IDS_TB_STYLE");

            ToolbarButton separater2 = CreateToolbarSeparator();

            ToolbarButton report = CreateToolbarButton("Export To Excel", Properties.Resources.excel_16);
            report.ExecuteCommand += this.OnExportToExcelButton;
            report.CommandDescription = GTS2D_adp.TM._LS("IDS_TB_TOOLBAR_EXPORT_EXCEL");

            ToolbarButton graph = CreateToolbarButton("Export To Graph", Properties.Resources.graph_16);
            graph.ExecuteCommand += this.OnExportToGraphButton;
            graph.CommandDescription = GTS2D_adp.TM._LS("IDS_GRAPH");

            // Active Dialog and Component are enabled only when the table is a post table.
            if (_tableCtrl.GetTableType() == TableType.PostTable)
            {
                active.Enabled = true;
                comp.Enabled = true;
            }
            else
            {
                active.Enabled = false;
                comp.Enabled = false;
            }

            all.Checked = !DefaultIsSelectMode;
            select.Checked = DefaultIsSelectMode;

            cbb.Checked = DefaultSensitiveMode;


            _toolbar.ParentCommandBarManager = _commandBarManager;
            // Each toolbar takes the manager's next toolbar ID and advances that counter, as the
            // button factories do for button IDs.
            _toolbar.ID = _commandBarManager.NextToolBarID++;
            _toolbar.CanBeClosed = false;
            _toolbar.ForceIgnoreRowHeight = false;
            _toolbar.HasCustomizeButton = false;
            _toolbar.IgnoreRowHeight = true;
            _toolbar.IsCustomizable = true;
            _toolbar.IsStandAloneMode = true;
            _toolbar.InternalOffset = 0;
            // Items are added in this sequence. The two separators mark off three groups: the
            // select and sensitive group, the sort and style group, and the export group.
            _toolbar.ItemCollection.Add(all);
            _toolbar.ItemCollection.Add(active);
            _toolbar.ItemCollection.Add(select);
            _toolbar.ItemCollection.Add(comp);
            _toolbar.ItemCollection.Add(cbb);
            _toolbar.ItemCollection.Add(separater);
            _toolbar.ItemCollection.Add(sort);
            _toolbar.ItemCollection.Add(style);
            _toolbar.ItemCollection.Add(separater2);
            _toolbar.ItemCollection.Add(report);
            _toolbar.ItemCollection.Add(graph);

            _toolbar.LayoutInfo = new BCGSoft.Design.Shared.CommandBarInfo(false, -1, BCGSoft.Shared.DockEdge.Top);
            _toolbar.NeedUpdateCommonState = true;
        }

        /// <summary>
        /// Check box buttons are made the same way as CreateToolbarButton, but without an image.
        /// Appending the table control's name gives each table's toolbar its own command names. For
        /// example, 'Sensitive' on a table whose GetName returns 'Tbl' becomes 'SensitiveTbl'.
        /// </summary>
        private ToolbarCheckBoxButton CreateToolbarCheckBoxButton( string strName )
        {
            ToolbarCheckBoxButton tbbmi = new ToolbarCheckBoxButton();
            tbbmi.CmdBarManager = _commandBarManager;
            tbbmi.ID = _commandBarManager.NextButtonID++;
            tbbmi.CommandName = strName + _tableCtrl.GetName();
            tbbmi.CommandText = strName;
            tbbmi.IgnoreLargeIconsMode = false;
            tbbmi.InternalImageID = (BCGSoft.Shared.IMAGES_IDS)(-1);
            tbbmi.LargeImageMode = false;
            tbbmi.Text = strName;
            tbbmi.TransparentColor = Color.Empty;
            tbbmi.Visible = true;
            tbbmi.VisualState = CommandButtonVisualState.Normal;

            return tbbmi;
        }
        private ToolbarButton CreateToolbarButton(string strName, Bitmap btmIcon)
        {
            ToolbarButton tbbmi = new ToolbarButton();
            tbbmi.CmdBarManager = _commandBarManager;
            tbbmi.ID = _commandBarManager.NextButtonID++;
            tbbmi.CommandName = strName + _tableCtrl.GetName();
            tbbmi.CommandText = strName;
            tbbmi.HiColorImage = btmIcon;
            tbbmi.IgnoreLargeIconsMode = false;
            tbbmi.InternalImageID = (BCGSoft.Shared.IMAGES_IDS)(-1);
            tbbmi.LargeImageMode = false;
            tbbmi.Text = strName;
            tbbmi.TransparentColor = Color.Empty;
            tbbmi.Visible = true;
            tbbmi.VisualState = CommandButtonVisualState.Normal;

            return tbbmi;
        }
        /// <summary>
        /// Separators get an ID but no command name, text or image, and no handler is attached to
        /// them.
        /// </summary>
        private ToolbarButton CreateToolbarSeparator()
        {
            ToolbarButton tbbmi = new ToolbarButton();
            tbbmi.CmdBarManager = _commandBarManager;
            tbbmi.ID = _commandBarManager.NextButtonID++;
            tbbmi.IgnoreLargeIconsMode = false;
            tbbmi.InternalImageID = (BCGSoft.Shared.IMAGES_IDS)(-1);
            tbbmi.IsSeparator = true;
            tbbmi.LargeImageMode = true;
            tbbmi.Visible = true;
            tbbmi.VisualState = CommandButtonVisualState.Normal;
            return tbbmi;
        }
        /// <summary>
        /// Returns null when the toolbar's parent is not a DockingPane, and that value is what
        /// DoSensetiveMode passes on.
        /// </summary>
        private DockingPane GetDockingPane()
        {
            return _toolbar.Parent as DockingPane;
        }
        /// <summary>
        /// Does nothing while Sensitive is unchecked. Otherwise the flag passed to TableManager is
        /// false when All is checked and true when it is not, so it follows Select. For example,
        /// clicking Select with Sensitive on passes true.
        /// </summary>
        private void DoSensetiveMode()
        {
            if (!_tcbbSensitive.Checked)
                return;

            TableManager tableMgr = TableManager.GetInstance();
            if (_tbAll.Checked == true)
            {
                tableMgr.DoSensitiveMode(GetDockingPane(), false);
                return;
            }
            else
            {
                tableMgr.DoSensitiveMode(GetDockingPane(), true);
            }
        }

        // ALL Button - Sensitive & Non-Select
        private void OnAllButton(object sender, ExecuteCommandEventArgs e)
        {
            // The checks are set before DoSensetiveMode runs because that method reads
            // _tbAll.Checked to pick the flag.
            _tbAll.Checked = true;
            _tbSelect.Checked = false;
            _tableCtrl.SetSelectMode(false);

            DoSensetiveMode();
        }

        // ActiveDialog Button
        private void OnActiveDialogButton(object sender, ExecuteCommandEventArgs e)
        {
            _tableCtrl.ShowActiveDialog();
        }

        // Select Button - Sensitive & Select
        private void OnSelectButton(object sender, ExecuteCommandEventArgs e)
        {
            _tbAll.Checked = false;
            _tbSelect.Checked = true;
            _tableCtrl.SetSelectMode(true);

            DoSensetiveMode();
        }

        // Sensitive Button 
        private void OnSensitiveButton(object sender, ExecuteCommandEventArgs e)
        {
            // Reapplies sensitive mode from the current check box and All/Select states.
            DoSensetiveMode();
        }

        // Component Dialog Button
        private void OnComponentButton(object sender, ExecuteCommandEventArgs e)
        {
            // 다이얼로그는 Toolbar 바로 밑에서 나와야함
            ToolbarButton tbb = (ToolbarButton)sender;
            // The button's location is relative to its command bar, so it is converted to screen
            // coordinates. Adding the button height places the dialog just below it: a button at
            // screen (300, 120) with height 22 gives (300, 142).
            CommandBar bar = (tbb.ParentCommandBar);
            Point pt = bar.PointToScreen(tbb.Location);

            _tableCtrl.ShowComponentDialog(pt.X, pt.Y + tbb.Bounds.Height);
        }

        // SortDialog Button
        private void OnSortDialogButton(object sender, ExecuteCommandEventArgs e)
        {
            _tableCtrl.ShowSortDialog();
        }

        // TableStyle Button
        private void OnStyleDialogButton(object sender, ExecuteCommandEventArgs e)
        {
            _tableCtrl.ShowStyleDialog();
        }

        // Report Button
        private void OnReportButton(object sender, ExecuteCommandEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(TM._LS("IDS_TB_TOOLBAR_DEVELOPYET"), GTS2D_adp.DBAdapter.GetProductName());
        }

        // ToExcel Button 
        private void OnExportToExcelButton(object sender, ExecuteCommandEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog fileDlg = new System.Windows.Forms.SaveFileDialog();
            fileDlg.Filter = "Files(*.xls)|*.xls";
            fileDlg.DefaultExt = ".xls";
            fileDlg.Title = "Save an Excel File";
            System.Windows.Forms.DialogResult ret = fileDlg.ShowDialog();
            // A cancelled dialog or an empty file name exports nothing.
            if (ret == System.Windows.Forms.DialogResult.OK && fileDlg.FileName != "")
            {
                // When the export reports failure, the user is not asked about opening the file.
                if (!_tableCtrl.ExportToExcel(fileDlg.FileName))
                    return;
                if (System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_EXPORT_EXCEL_XLS"), GTS2D_adp.DBAdapter.GetProductName(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Answering Yes starts a process whose file name is the saved file's path.
                    System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                    myProcess.StartInfo.FileName = fileDlg.FileName;
                    myProcess.Start();
                }
            }
        }

        // exportGraph Button
        private void OnExportToGraphButton(object sender, ExecuteCommandEventArgs e)
        {
            _tableCtrl.ExportToGraph();
        }
    }
}
