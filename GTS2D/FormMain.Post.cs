using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_post;

namespace GTS2D
{
    /// <summary>The post-processing dialogs and pages of GTS2D_post.</summary>
    public partial class FormMain : DBUpdateConnector
    {
        partial void RegisterPostCommands()
        {
            _jobs["EXTRACTRESULT"] = () =>
            {
                string screen = ScreenName();
                if (screen.StartsWith("Soli"))
                    new SoliExtractResultDlg().Show(this);
                else
                    new ExtractResultDlg().Show(this);
            };
            _jobs["RESULTCALCULATION"] = () =>
            {
                using (ResultCalculationDlg dlg = new ResultCalculationDlg(0))
                {
                    dlg.ShowDialog(this);
                }
            };
            _jobs["ONCURVEDIAGRAM"] = () =>
            {
                // OK only closes the dialog: a diagram was made when the table holds one more.
                int made = GdbDocument.Current.Table<T_OCUV_CS>().Count;
                using (OnCurveDiagDlg dlg = new OnCurveDiagDlg(0))
                {
                    dlg.ShowDialog(this);
                    if (GdbDocument.Current.Table<T_OCUV_CS>().Count > made)
                        ShowOnCurveDiagTable();
                }
            };
            _jobs["MULTISTEPISOSURFACE"] = () => new MultiIsoSurfaceDlg().Show(this);
            _jobs["STATICRESULTPROBMANAGER"] = () => new StaticResultProbManager().Show(this);
            _jobs["STATICRESULTSENSMANAGER"] = () => new StaticResultSensManager().Show(this);
            _jobs["NEWMARKGRAPH"] = () => new NewmarkGraph { TableType = false }.Show(this);
            _jobs["NEWMARKTABLE"] = () => new NewmarkGraph { TableType = true }.Show(this);
            _jobs["NEWMARKRESULTTABLE"] = _jobs["NEWMARKTABLE"];
            _jobs["NEWMARKACCEL"] = () => new NewmarkAccel().Show(this);
            _jobs["FLOWPATH"] = () => new CreateFlowPath().Show(this);
            _jobs["FLOWQUANTITY"] = () => new SeepageResultDlg().Show(this);
            _jobs["RESULTFILEMANAGER"] = () =>
            {
                // The four options (model data, minimum safety, centre-radius safety, slice data) are kept with the document.
                using (ResultFileSetting dlg = new ResultFileSetting())
                {
                    dlg.SetData(GdbDocument.Current.GetSetting("ResultFileOption", "0 0 0 0").Split(' ').Select(v => v == "1").ToList());
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        List<bool> options = null;
                        dlg.GetData(ref options);
                        GdbDocument.Current.SetSetting("ResultFileOption", string.Join(" ", options.Select(b => b ? "1" : "0")));
                    }
                }
            };
            _jobs["POSTTREE"] = () => ShowPostTree();
            NotifyCtrl.connect(this);
        }

        /// <summary>The table of the on-curve diagram just made, docked beside the view.</summary>
        public void ShowOnCurveDiagTable()
        {
            uint key = DBAdapter.GetDocPoint().postViewAdapter.GetSelectedDiagKey();
            OnCurveDiagTableCtrl table = new OnCurveDiagTableCtrl(key);
            GTS2D_cmd.DockingPaneManager panes = GTS2D_cmd.DockingPaneManager.GetInstance();
            BCGSoft.ControlBars.DockingPane pane = panes.CreateDockingPane(table.Table);
            table.SetDockingPane(pane);
            panes.AttachDockingPane(BCGSoft.ControlBars.DockingPaneState.Docked, pane);
        }

        /// <summary>Docks the result pages of the current screen (POSTTREE), or brings them forward.</summary>
        public PostTree ShowPostTree()
        {
            GTS2D_cmd.DockingPaneManager panes = GTS2D_cmd.DockingPaneManager.GetInstance();
            BCGSoft.ControlBars.DockingPane pane = panes.FindDockingPaneByName("POSTTREE");
            if (pane == null)
            {
                pane = panes.CreateDockingPane(new PostTree(ModuleName(CurModule(), CurSubModule())));
                panes.DisposeWhenClose(pane);
                panes.AttachDockingPane(BCGSoft.ControlBars.DockingPaneState.Docked, pane);
            }
            panes.ShowDockingPane(pane);
            return (PostTree)panes.GetControl(pane);
        }

        private static uint CurModule()
        {
            uint module = 0, subModule = 0;
            DBAdapter.GetDocPoint().GetCurProjModule(ref module, ref subModule);
            return module;
        }

        private static uint CurSubModule()
        {
            uint module = 0, subModule = 0;
            DBAdapter.GetDocPoint().GetCurProjModule(ref module, ref subModule);
            return subModule;
        }

        /// <summary>
        /// Slip circles (PCICL keys, e.g. "1 3") typed in the pick bar on a POST screen, picked as a pick in the
        /// post view is: into the current post selection group (that of the select button of the active dialog).
        /// </summary>
        public bool PickSlipCircles(string idList)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB() || !doc.mainAdapter.IsPostMode())
            {
                return false;
            }
            List<uint> picked = new List<uint>();
            List<uint> circles = new List<uint>(GdbDocument.Current.Table<T_PCICL_CS>().KeyList());
            if (!MLib.MIDListParser.StringToIntList(idList, circles, picked) || picked.Count == 0)
            {
                return false;
            }
            doc.PostSelectControl.AddSelectedKey(PostSelectType.RADIUS, picked.ToArray());
            return true;
        }

        /// <summary>The post view names its current object (_POST_CURRENT: nDBID the PostSelectType, nCMD the key); the post selection follows.</summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._POST_CURRENT)
            {
                DBAdapter.GetDocPoint().PostSelectControl.AddSelectedKey((PostSelectType)nDBID, new[] { (uint)nCMD });
            }
        }
    }
}
