/*
 * xUnit tests that drive the design dialogs through their own controls and then read the stored
 * records back through db.dgnAdapter. Each test opens a new document with NewDoc, opens a dialog
 * for a design command with Open, sets control values, clicks buttons or calls OnOK, and asserts
 * on both the stored data and what the lists show. Some tests then open the same command again to
 * check that the dialog shows the stored values. Every DBAdapter here comes from
 * DBAdapter.GetDocPoint(), so the document opened by a test is the one that Dispose closes.
 * Because the class is in the "WinForms" collection, xUnit does not run these tests in parallel
 * with other tests in that collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D;
using GTS2D_adp;
using GTS2D_dgn;
using Xunit;

namespace SWX.Tests
{
    /// <summary>Design pages of GTS2D_dgn, opened as the start opens them for a design command (DesignDialog.ForCommand).</summary>
    [Collection("WinForms")]
    public class DesignTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so this constructor runs before
        /// every test.
        /// </summary>
        public DesignTests()
        {
            ProgramFolder.Ensure();
        }

        /// <summary>
        /// Runs after every test, including a failed one, and closes the document that the test
        /// opened through the same DBAdapter.GetDocPoint().
        /// </summary>
        public void Dispose() => DBAdapter.GetDocPoint().OnCloseDocument();

        /// <summary>
        /// The test fails at once when OnNewDocument returns false. The module value is passed as a
        /// uint, with 0 as the second argument.
        /// </summary>
        private static DBAdapter NewDoc(D_PGM_MODULE_TYPE module)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.OnNewDocument((uint)module, 0));
            return db;
        }

        private static Form Open(string command, D_PGM_MODULE_TYPE module)
        {
            // The dialog is chosen from the command text and the module name that
            // FormMain.ModuleName gives for the module number with 0; a null form fails the test.
            Form form = DesignDialog.ForCommand(command, FormMain.ModuleName((uint)module, 0));
            Assert.NotNull(form);
            return form;
        }

        /// <summary>
        /// Find with true searches nested child controls as well. Single throws when no control or
        /// more than one control has that name, so a renamed control makes the test fail here.
        /// </summary>
        private static T Ctl<T>(Control owner, string name) where T : Control => (T)owner.Controls.Find(name, true).Single();

        /// <summary>Member names as the tunnel member list shows them (column 2), top to bottom.</summary>
        private static string[] Members(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();

        private static void Select(ListView list, string member)
        {
            // Every row whose column 2 does not match is deselected, so only the matching rows
            // stay selected for the next button click.
            foreach (ListViewItem item in list.Items) item.Selected = item.SubItems[2].Text == member;
        }

        /// <summary>The tunnel member page of the TUNNELMEMBER dialog, shown, with design group "G1" made through DESIGNGROUP.</summary>
        private static DesignDialog OpenTunnelMembers(DBAdapter db, out Control page)
        {
            // The group form is never shown; only AddGroup is called on it, and the form is
            // disposed before the member dialog opens.
            var groups = (DesignGroupForm)Open("DESIGNGROUP", D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            Assert.True(groups.AddGroup("G1"));
            groups.Dispose();
            var dlg = (DesignDialog)Open("TUNNELMEMBER", D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            dlg.Show();
            // Searches the whole dialog for the page, because the page sits inside nested
            // containers.
            page = dlg.Controls.Find("DesignTunnelMemberPage", true).Single();
            return dlg;
        }

        [Fact]
        public void TunnelMember_AddedToDesignGroup_IsStoredListedReorderedAndDeleted()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            Control page;
            DesignDialog dlg = OpenTunnelMembers(db, out page);
            try
            {
                var list = Ctl<ListView>(page, "lstTunnelMember");
                // Two members are added in this order, and the list is later expected to read
                // Crown, Wall.
                foreach (string name in new[] { "Crown", "Wall" })
                {
                    Ctl<TextBox>(page, "txtName").Text = name;
                    Ctl<Button>(page, "btnAdd").PerformClick();
                }
                // Keys are looked up through the adapter and not taken from the list, so the
                // assertions check the stored records and not only the display.
                uint group = db.dgnAdapter.GetDgrpKey("G1");
                uint wall = db.dgnAdapter.GetDtnlKey("Wall", group);
                var data = new T_DTNL_CS();
                Assert.True(db.dgnAdapter.GetDtnl(wall, data));
                Assert.Equal(group, data.DgrpK);
                Assert.Equal(new[] { "Crown", "Wall" }, Members(list));

                // Moving Wall up puts it first. keys[0] shows that the stored key order follows
                // the list order.
                Select(list, "Wall");
                Ctl<Button>(page, "btnUp").PerformClick();
                uint[] keys;
                db.dgnAdapter.GetDtnlKeyList(group, out keys);
                Assert.Equal(wall, keys[0]);
                Assert.Equal(new[] { "Wall", "Crown" }, Members(list));

                // No row is selected again before this click, yet the assertions expect Wall to be
                // deleted, so the selection must still be on Wall after btnUp.
                Ctl<Button>(page, "btnDelete").PerformClick();
                // The return value of GetDtnlKeyList is the number of keys; it is 1 once Wall is
                // gone.
                Assert.Equal(1, db.dgnAdapter.GetDtnlKeyList(group, out keys));
                Assert.Equal(new[] { "Crown" }, Members(list));
            }
            finally
            {
                // The dialog is closed in finally, so a failed assertion does not leave the form
                // open for the next test.
                dlg.Close();
            }
        }

        [Fact]
        public void TunnelMember_InAGroupWhoseNameBeginsAnEarlierOne_KeepsItsGroup()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            var groups = (DesignGroupForm)Open("DESIGNGROUP", D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            // "Tunnel A" is added before "Tunnel", whose name is its start. A lookup that takes
            // the first group beginning with the text would give "Tunnel A" instead of "Tunnel".
            Assert.True(groups.AddGroup("Tunnel A"));
            Assert.True(groups.AddGroup("Tunnel"));
            groups.Dispose();
            var dlg = (DesignDialog)Open("TUNNELMEMBER", D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            dlg.Show();
            try
            {
                Control page = dlg.Controls.Find("DesignTunnelMemberPage", true).Single();
                var cmbGroup = Ctl<ComboBox>(page, "cmbDesignGroup");
                cmbGroup.SelectedIndex = cmbGroup.Items.IndexOf("Tunnel");
                Ctl<TextBox>(page, "txtName").Text = "Crown";
                Ctl<Button>(page, "btnAdd").PerformClick();
                uint tunnel = db.dgnAdapter.GetDgrpKey("Tunnel");
                uint crown = db.dgnAdapter.GetDtnlKey("Crown", tunnel);
                Assert.NotEqual(0u, crown);

                // After the group combo is moved to "Tunnel A", selecting Crown must set the combo
                // back to Crown's own group, as the next assertion shows. Modify must then keep
                // DgrpK as Tunnel.
                cmbGroup.SelectedIndex = cmbGroup.Items.IndexOf("Tunnel A");
                Select(Ctl<ListView>(page, "lstTunnelMember"), "Crown");
                Assert.Equal("Tunnel", cmbGroup.Text);
                Ctl<Button>(page, "btnModify").PerformClick();
                var data = new T_DTNL_CS();
                Assert.True(db.dgnAdapter.GetDtnl(crown, data));
                Assert.Equal(tunnel, data.DgrpK);
            }
            finally
            {
                dlg.Close();
            }
        }

        [Fact]
        public void TunnelMember_WithEmptyName_IsRefused()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            Control page;
            DesignDialog dlg = OpenTunnelMembers(db, out page);
            try
            {
                // With an empty name, btnAdd must neither store a member in G1 nor add a row to
                // the list.
                Ctl<TextBox>(page, "txtName").Text = "";
                Ctl<Button>(page, "btnAdd").PerformClick();
                uint[] keys;
                Assert.Equal(0, db.dgnAdapter.GetDtnlKeyList(db.dgnAdapter.GetDgrpKey("G1"), out keys));
                Assert.Empty(Ctl<ListView>(page, "lstTunnelMember").Items);
            }
            finally
            {
                dlg.Close();
            }
        }

        [Fact]
        public void TunnelMember_VerticalDisplacementBox_IsLabelledVertical()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            Control page;
            DesignDialog dlg = OpenTunnelMembers(db, out page);
            try
            {
                // Comparing in upper case makes the check ignore case. The text must name the
                // vertical direction and must not name the horizontal one.
                string text = Ctl<CheckBox>(page, "chkDisp_Vertical").Text.ToUpperInvariant();
                Assert.Contains("VERTICAL", text);
                Assert.DoesNotContain("HORIZONTAL", text);
            }
            finally
            {
                dlg.Close();
            }
        }

        [Fact]
        public void AdjacentBuilding_WithItsNodesAndLimit_IsStoredAndListed()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            // Two nodes are written straight into the node table, so the selection buttons below
            // get real keys without any picking in a view.
            uint n1 = GdbDocument.Current.Table<T_NODE_CS>().Add(new T_NODE_CS { x = 0 });
            uint n2 = GdbDocument.Current.Table<T_NODE_CS>().Add(new T_NODE_CS { x = 12 });
            var dlg = (DesignDialog)Open("ADJACENTSTRUCTUREMEMBER", D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD);
            dlg.Show();
            try
            {
                // ADJACENTSTRUCTUREMEMBER opens with tab index 1 selected.
                Assert.Equal(1, Ctl<TabControl>(dlg, "tabDesignMember").SelectedIndex);
                var page = (DesignAdjacentBuildingPage)dlg.Controls.Find("DesignAdjacentBuildingPage", true).Single();
                Ctl<TextBox>(page, "txtName").Text = "B1";
                // The object and node selections are set directly on the buttons instead of by
                // clicking in a view.
                page.btnSelectObject.SetSelectedKeyList(new System.Collections.Generic.List<uint> { n1, n2 });
                page.btnSelect1stNode.SetSelectedKey(n1);
                page.btnSelect2ndNode.SetSelectedKey(n2);
                // Checking rdoDisp makes the entered limit count, which is stored as bUseDisp true
                // with dUserDisp 500.
                Ctl<RadioButton>(page, "rdoDisp").Checked = true;
                Ctl<UnitText>(page, "txtDisp").SetValue(500);
                Ctl<Button>(page, "btnAdd").PerformClick();

                var data = new T_DBLD_CS();
                Assert.True(db.dgnAdapter.GetDbld(db.dgnAdapter.GetDbldKey("B1"), data));
                Assert.Equal(new[] { n1, n2 }, data.aNodeK);
                Assert.Equal(n2, data.Node2K);
                Assert.True(data.bUseDisp);
                Assert.Equal(500, data.dUserDisp);
                // Column 1 of the building list holds the name.
                Assert.Equal("B1", Ctl<ListView>(page, "lstBuilding").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            }
            finally
            {
                dlg.Close();
            }
        }

        [Fact]
        public void SlopeSafetyFactors_AreStoredOnOKAndShownAgain()
        {
            // For this module, DESIGNOPTION has exactly one page, and Pages.Single() fails
            // otherwise.
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD);
            var dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD);
            Control page = dlg.Pages.Single();
            // Choosing cut is stored as nType 1 and disables the embankment box when the dialog
            // opens again.
            Ctl<RadioButton>(page, "rdoCut").Checked = true;
            Ctl<UnitText>(page, "txtCut_Dry").SetValue(1.6);
            Ctl<UnitText>(page, "txtCut_Wet").SetValue(1.25);
            // OnOK stores the values without the dialog ever being shown; the dialog is disposed
            // before the stored record is read.
            Assert.True(dlg.OnOK());
            dlg.Dispose();

            var sopt = new T_SOPT_CS();
            Assert.True(db.dgnAdapter.GetSopt(ref sopt));
            Assert.Equal(1, sopt.nType);
            Assert.Equal(1.6, sopt.dCutSlopeSF_Dry);

            // A new dialog for the same command must load the values stored by the first one.
            dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD);
            page = dlg.Pages.Single();
            Assert.True(Ctl<RadioButton>(page, "rdoCut").Checked);
            Assert.Equal(1.6, Ctl<UnitText>(page, "txtCut_Dry").GetValue());
            Assert.Equal(1.25, Ctl<UnitText>(page, "txtCut_Wet").GetValue());
            Assert.False(Ctl<UnitText>(page, "txtEmbank").Enabled);
            dlg.Dispose();
        }

        [Fact]
        public void ConsolidationOptions_AreStoredOnOKAndShownAgain()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            var dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            dlg.Show();
            Ctl<UnitText>(dlg, "utxtPermissionResidual").SetValue(0.05);
            // For the construction module the dialog has tabs; index 1 holds the preloading page.
            dlg.Tabs.SelectedIndex = 1;
            Control preloading = Ctl<TabPage>(dlg, "tabPagePreLoading");
            // The value "90" is stored as 90.0 and is listed back as "90%".
            Ctl<TextBox>(preloading, "txtCheckConsolidation").Text = "90";
            Ctl<Button>(preloading, "btnAddChkConSolidation").PerformClick();
            Assert.True(dlg.OnOK());
            dlg.Close();

            var copt = new T_COPT_CS();
            Assert.True(db.dgnAdapter.GetCopt(ref copt));
            Assert.Equal(0.05, copt.dAllowResidualSettle);
            var caop = new T_CAOP_CS();
            Assert.True(db.dgnAdapter.GetCaop(caop));
            Assert.Equal(new[] { 90.0 }, caop.Preloading.arChkConsolR);

            dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            dlg.Show();
            Assert.Equal(0.05, Ctl<UnitText>(dlg, "utxtPermissionResidual").GetValue());
            dlg.Tabs.SelectedIndex = 1;
            preloading = Ctl<TabPage>(dlg, "tabPagePreLoading");
            Assert.Equal("90%", Ctl<ListView>(preloading, "lstCheckConsolidation").Items.Cast<ListViewItem>().Single().Text);
            dlg.Close();
        }

        [Fact]
        public void ConsolidationResultGraph_Modified_StoresItsNewTarget()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            var dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            dlg.Show();
            dlg.Tabs.SelectedIndex = 1;
            Control page = Ctl<TabPage>(dlg, "tabPagePreLoading");
            // The axis and target combos are set by key, without their text. A graph row is added
            // with a measure of 0.2, then the same row is modified to 0.3; only 0.3 must be stored
            // in dResidualSettle_Y.
            Ctl<MLib.MComboBoxStrNData>(page, "cmbXAxis").SetCurrentSelByKey(1);
            Ctl<MLib.MComboBoxStrNData>(page, "cmbYAxis").SetCurrentSelByKey(4);
            Ctl<MLib.MComboBoxStrNData>(page, "cmbTargetY").SetCurrentSelByKey(2);
            Ctl<UnitText>(page, "utxtMeasureY").SetValue(0.2);
            Ctl<Button>(page, "btnAddResult").PerformClick();
            // The first row must be selected, or btnModifyResult has no row to change.
            Ctl<ListView>(page, "lstResult").Items[0].Selected = true;
            Ctl<UnitText>(page, "utxtMeasureY").SetValue(0.3);
            Ctl<Button>(page, "btnModifyResult").PerformClick();
            Assert.True(dlg.OnOK());
            dlg.Close();

            var caop = new T_CAOP_CS();
            Assert.True(db.dgnAdapter.GetCaop(caop));
            Assert.Equal(0.3, caop.Preloading.arGraph.Single().dResidualSettle_Y);
        }

        [Fact]
        public void ConsolidationResultGraph_OnDegreeAxis_StoresItsTargetAsDegree()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            var dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            dlg.Show();
            dlg.Tabs.SelectedIndex = 1;
            Control page = Ctl<TabPage>(dlg, "tabPagePreLoading");
            Ctl<MLib.MComboBoxStrNData>(page, "cmbXAxis").SetCurrentSelByKey(2);
            Ctl<MLib.MComboBoxStrNData>(page, "cmbYAxis").SetCurrentSelByKey(2);
            // X is 90 and Y is later changed to 80. Both values must land in the consolidation
            // fields, while the residual settle fields stay 0.
            Ctl<UnitText>(page, "utxtMeasureX").SetValue(90);
            Ctl<Button>(page, "btnAddResult").PerformClick();
            Ctl<ListView>(page, "lstResult").Items[0].Selected = true;
            Ctl<UnitText>(page, "utxtMeasureY").SetValue(80);
            Ctl<Button>(page, "btnModifyResult").PerformClick();
            Assert.True(dlg.OnOK());
            dlg.Close();

            var caop = new T_CAOP_CS();
            Assert.True(db.dgnAdapter.GetCaop(caop));
            T_CAOP_GRAPH_CS graph = caop.Preloading.arGraph.Single();
            Assert.Equal(new[] { 90.0, 80.0, 0, 0 }, new[] { graph.dConsolidationR_X, graph.dConsolidationR_Y, graph.dResidualSettle_X, graph.dResidualSettle_Y });
        }

        [Fact]
        public void ConsolidationResultGraph_StoredAsNotUsed_IsShownUncheckedAndStaysUnused()
        {
            DBAdapter db = NewDoc(D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            var caop = new T_CAOP_CS();
            // The record is stored with bUse false before the dialog opens, so the list must show
            // its row unchecked.
            caop.Preloading.arGraph.Add(new T_CAOP_GRAPH_CS { bUse = false, nDataType_X = 1, nDataType_Y = 2, nDataType_Legend = 1 });
            Assert.True(db.dgnAdapter.AddCaop(caop));
            var dlg = (DesignDialog)Open("DESIGNOPTION", D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION);
            dlg.Show();
            dlg.Tabs.SelectedIndex = 1;
            Assert.False(Ctl<ListView>(Ctl<TabPage>(dlg, "tabPagePreLoading"), "lstResult").Items.Cast<ListViewItem>().Single().Checked);
            // OK is pressed without touching the row, and the row must still be saved as not used.
            Assert.True(dlg.OnOK());
            dlg.Close();

            // The same caop object is filled again by GetCaop, so the assertion reads the values
            // written by OnOK.
            Assert.True(db.dgnAdapter.GetCaop(caop));
            Assert.False(caop.Preloading.arGraph.Single().bUse);
        }
    }
}
