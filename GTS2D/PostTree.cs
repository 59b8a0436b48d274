/*
 * Builds the post screen's tree of result pages and tables and keeps the chosen analysis set as
 * the current case. Choosing a set in the combo box sends its key to the post view and the
 * eSTALGPOSIF room, then rebuilds the tables node from that set's steps. Page nodes hold only a
 * factory, so a page is built on double click and reads the current case at that moment. Open runs
 * a table node's action, shows a Form modeless, or docks any other control as a new pane.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarbeRex;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_post;

namespace GTS2D
{
    /// <summary>
    /// POSTTREE: the result pages of the post screen. The analysis set chosen at the top is the
    /// current case: it goes to the post view and, as the owner of the eSTALGPOSIF room, to the
    /// consolidation pages that check in there. Under the set's name are the result tables of the
    /// result groups its steps hold. A double click docks (or shows) the page or opens the table.
    /// </summary>
    public class PostTree : UserControl, RoomMember
    {
        private readonly ComboBox _sets = new ComboBox();
        private readonly TreeView _tree = new TreeView();
        /// <summary>
        /// One node serves every set: ListTables renames and refills it. It is in the tree only
        /// when the document has at least one set.
        /// </summary>
        private readonly TreeNode _tables = new TreeNode();

        public PostTree(string screen)
        {
            Name = "POSTTREE";
            Tag = TM._LS("IDS_POST_TREE");
            _sets.Dock = DockStyle.Top;
            _sets.DropDownStyle = ComboBoxStyle.DropDownList;
            _tree.Dock = DockStyle.Fill;
            Controls.Add(_tree);
            Controls.Add(_sets);

            // Each set becomes a KeyValue whose ToString is its name, so the combo box and
            // _sets.Text show names while CurrentCase reads the key.
            foreach (var set in GdbDocument.Current.Table<T_POSIF_CS>().Items)
            {
                _sets.Items.Add(new KeyValue(set.Key, set.Value.strName));
            }
            // The room is registered before the handler is attached and index 0 is set, so the
            // first SetCurrentCase already finds it.
            RoomManager.INSTANCE.RegisterRoom(new Room(this, RoomType.eSTALGPOSIF));
            _sets.SelectedIndexChanged += (s, e) => { SetCurrentCase(); ListTables(); };
            if (_sets.Items.Count > 0)
            {
                _tree.Nodes.Add(_tables);
                // Setting index 0 raises SelectedIndexChanged, which sets the first case and lists
                // its tables. With no sets, neither runs and CurrentCase stays 0.
                _sets.SelectedIndex = 0;
            }

            // Pages are added after the tables node, so they appear below it. Screens other than
            // the three named below get no pages.
            AddPages(screen);
            _tree.ExpandAll();
            _tree.NodeMouseDoubleClick += (s, e) => Open(e.Node);
        }

        private uint CurrentCase
        {
            // Returns 0 when no set is selected.
            get { return _sets.SelectedItem == null ? 0 : ((KeyValue)_sets.SelectedItem).Key; }
        }

        private void AddPages(string screen)
        {
            if (screen == "Consolidation")
            {
                Page(null, "IDS_CN1D_DPAC", () => new Cn1dDpacAnalysisPage());
                Page(null, "IDS_CN1D_PLAC", () => new Cn1dPlacAnalysisPage());
                Page(null, "IDS_CN1D_TOTAL", () => new Cn1dTotalAnalysisPage());
                Page(null, "IDS_CN1D_SETTLE_TABLE", () => new Cn1dResultSettleTablePage());
                Page(null, "IDS_CONSOLIDATION_DEGREE", () => new ConsolidationDegreeDlg());
                Page(null, "IDS_SETTLEMENT", () => new SettlementDlg());
                Page(null, "IDS_RESULT_TABLE", () => new ResultTableDlg());
                Page(null, "IDS_STAGE_DETAIL", () => new StageDetailDlg());
                Page(null, "IDS_STRENGTH_ENHANCEMENT", () => new StrengthEnhancementDlg());
                Page(null, "IDS_ADDED_STRESS", () => new StressResultDlg());
                Page(null, "IDS_RESULT_ANALYSIS", () => new ResultAnalysisDlg());
            }
            else if (screen == "Slope")
            {
                Page(null, "IDS_FREE_BODY", () => new FreeBodyDiagramAndForcePolygon());
            }
            else if (screen == "Foundation")
            {
                foreach (var fdni in GdbDocument.Current.Table<T_FDNI_CS>().Items)
                {
                    // Copied so that each lambda keeps its own foundation's key.
                    uint fdniK = fdni.Key;
                    TreeNode node = _tree.Nodes.Add(fdni.Value.strName);
                    Page(node, "IDS_FDN_BAR_CHART", () => new FdniBarChart(fdniK));
                    Page(node, "IDS_PILE_VERTICAL", () => new PileDesignResultVert(fdniK));
                    Page(node, "IDS_PILE_HORIZONTAL", () => new PileDesignResultHori(fdniK));
                    Page(node, "IDS_PILE_SAP", () => new PileSAPResult(fdniK));
                    Page(node, "IDS_FOOTING", () => new GTS2D_post.Foundation.Dialog.FootingResult(fdniK));
                    // CurrentCase is read when the page is created on double click, not while the
                    // tree is built, so these pages use the set chosen most recently.
                    Page(node, "IDS_PILE_HEAD", () => new PileDisplReaction(false, PileDlgType._Head, CurrentCase, fdniK));
                    Page(node, "IDS_PILE_HEAD_MAX", () => new PileDisplReaction(false, PileDlgType._HeadMax, CurrentCase, fdniK));
                    Page(node, "IDS_PILE_MEMBER_MAX", () => new PileDisplReaction(false, PileDlgType._MemberMax, CurrentCase, fdniK));
                    for (int i = 0; i < fdni.Value.aPile.Count; i++)
                    {
                        // A copy for each iteration; the for loop's i is a single variable shared
                        // by all these lambdas and would end at aPile.Count. The pile's index in
                        // aPile is its id, passed as an int to the charts and as a uint to
                        // PileMemberDisplReaction.
                        int pileID = i;
                        TreeNode pile = node.Nodes.Add(fdni.Value.aPile[i].strName);
                        Page(pile, "IDS_PILE_MEMBER", () => new PileMemberDisplReaction(fdniK, CurrentCase, (uint)pileID));
                        Page(pile, "IDS_DISPLACEMENT", () => new GTS2D_post.Foundation.Chart.Displacement(CurrentCase, pileID, fdniK, 0));
                        Page(pile, "IDS_MOMENT", () => new GTS2D_post.Foundation.Chart.Moment(CurrentCase, pileID, fdniK, 0));
                        Page(pile, "IDS_SHEAR", () => new GTS2D_post.Foundation.Chart.Shear(CurrentCase, pileID, fdniK, 0));
                        Page(pile, "IDS_SOIL_REACTION", () => new GTS2D_post.Foundation.Chart.SoilReaction(CurrentCase, pileID, fdniK, 0));
                    }
                }
            }
        }

        private void Page(TreeNode parent, string key, Func<Control> create)
        {
            // Only the factory is stored in Tag, and nothing is built until Open runs it. With a
            // null parent, the node goes at the top level.
            TreeNode node = new TreeNode(TM._LS(key)) { Tag = create };
            (parent == null ? _tree.Nodes : parent.Nodes).Add(node);
        }

        /// <summary>Opens the page of <paramref name="node"/>: a dialog is shown, a page is docked; a table opens in its pane.</summary>
        public Control Open(TreeNode node)
        {
            // Tag tells the kinds apart: an Action is a table node from ListTables and a
            // Func<Control> is a page from Page. Any other Tag, as on a foundation node, a pile
            // node or the tables node, opens nothing.
            Action table = node.Tag as Action;
            if (table != null)
            {
                table();
                return null;
            }
            Func<Control> create = node.Tag as Func<Control>;
            if (create == null)
            {
                return null;
            }
            // Each open builds a new page, so opening the same node twice gives two windows or
            // panes.
            Control page = create();
            Form dialog = page as Form;
            if (dialog != null)
            {
                // Forms are shown modeless, owned by this control's form, and returned so the
                // caller can reach them.
                dialog.Show(FindForm());
                return page;
            }
            // A page that set its own Tag keeps it; otherwise the node's text is used.
            if (page.Tag == null)
            {
                page.Tag = node.Text;
            }
            // The full path joins the parent nodes' texts with the tree's separator. Two pages
            // with the same text under different piles therefore get different names.
            page.Name = node.FullPath;
            GTS2D_cmd.DockingPaneManager panes = GTS2D_cmd.DockingPaneManager.GetInstance();
            BCGSoft.ControlBars.DockingPane pane = panes.CreateDockingPane(page);
            // The pane is registered for disposal when it closes, since every open creates a new
            // page.
            panes.DisposeWhenClose(pane);
            panes.AttachDockingPane(BCGSoft.ControlBars.DockingPaneState.Docked, pane);
            return page;
        }

        public TreeView Tree
        {
            get { return _tree; }
        }

        public ComboBox Sets
        {
            get { return _sets; }
        }

        private void SetCurrentCase()
        {
            // The post view gets the key before the room's members are told, then the room echoes
            // eChangedPOSIF with this control as caller.
            DBAdapter.GetDocPoint().postViewAdapter.SetCurrentPOsifK(CurrentCase);
            RoomManager.INSTANCE.SendMessage(RoomType.eSTALGPOSIF, CurrentCase);
            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            if (room != null)
            {
                room.Echo(this, EchoType.eChangedPOSIF);
            }
        }

        /// <summary>
        /// The result tables of the chosen set: each result group its steps hold names its table
        /// (TableUtil.ResultGroupToTableName); a calculated result is a table of its own, by its key.
        /// </summary>
        private void ListTables()
        {
            // The node is cleared and renamed to the chosen set's name before it is refilled.
            _tables.Nodes.Clear();
            _tables.Text = _sets.Text;
            uint set = CurrentCase;
            // Step keys belonging to the chosen set; a result is listed only when its nLsifK is
            // one of them.
            var steps = GdbDocument.Current.Table<T_PLSIF_CS>().Items.Where(p => p.Value.POsifK == set).Select(p => p.Key).ToList();
            foreach (var pvtif in GdbDocument.Current.Table<T_PVTIF_CS>().Items.Where(p => steps.Contains(p.Value.nLsifK)))
            {
                string name = TableUtil.ResultGroupToTableName(pvtif.Value.nResultGroup);
                bool calculated = pvtif.Value.nResultGroup == (uint)UPFResultGroup.UPF_RESULT_GROUP_CALCULATION;
                // Only a calculated result passes its own key to ShowPostTable; every other group
                // passes 0.
                uint pvtifK = calculated ? pvtif.Key : 0;
                // A calculated result's text includes its name, so each one gets its own node.
                string text = calculated ? name + " (" + pvtif.Value.strName + ")" : name;
                // Groups with no table name are skipped. Text is the node key, so a group held by
                // several steps, say two steps with the same result group, gives one node. Name
                // and pvtifK are declared inside the loop, so each action keeps its own values.
                if (name.Length > 0 && !_tables.Nodes.ContainsKey(text))
                    _tables.Nodes.Add(text, text).Tag = (Action)(() => TableManager.GetInstance().ShowPostTable(name, pvtifK));
            }
            _tables.Expand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The room is removed only on an explicit dispose, not from the finalizer path.
                RoomManager.INSTANCE.RemoveRoom(RoomType.eSTALGPOSIF);
            }
            base.Dispose(disposing);
        }

        public void CheckIn(ref Room room)
        {
        }

        public void CheckOut(ref Room room)
        {
        }

        public void Echo(RoomMember Caller, EchoType echoType)
        {
        }

        public void ReturnEcho(RoomMember Sender, EchoType receiveType)
        {
        }

        private class KeyValue
        {
            public KeyValue(uint key, string name)
            {
                Key = key;
                Name = name;
            }

            public uint Key { get; }
            public string Name { get; }

            /// <summary>
            /// The combo box shows this name, and _sets.Text, which ListTables uses as the tables
            /// node's text, is this name too.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
}
