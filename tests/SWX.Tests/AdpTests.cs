/*
 * Each test gets a recording window, attached as the main window by the constructor, and starts
 * with no document open. Commands that pass the command rules land in the recording list instead
 * of running, so a test runs commands and then compares that list. Tests that need a document open
 * a new excavation document first. Dispose clears the static view-properties flag, detaches the
 * controls and closes the document, so the next test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using Xunit;

namespace SWX.Tests
{
    /// <summary>
    /// GTS2D_adp: the command rules, the command line, the expression editor and picking. The tests
    /// share the DBAdapter document, so they run in the WinForms collection, one at a time.
    /// </summary>
    [Collection("WinForms")]
    public class AdpTests : IDisposable
    {
        /// <summary>A main window that notes the commands it is asked to run.</summary>
        private class RecordingMainForm : FormMainBase
        {
            /// <summary>
            /// Commands that ExecuteCommand let through, in the order they arrived; a refused
            /// command never appears here.
            /// </summary>
            public readonly List<string> Ran = new List<string>();

            /// <summary>
            /// Only records the command, so the assertions can see which commands got past the
            /// checks without running them.
            /// </summary>
            protected override void RunCommand(string command)
            {
                Ran.Add(command);
            }
        }

        private class KeyedCommandTextBox : CommandTextBox
        {
            public void Press(Keys key)
            {
                // Calls the protected handler directly, so a key reaches the box without a shown
                // window or keyboard focus.
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        private class TypedIntelliSenseTextBox : IntelliSenseTextBox
        {
            public void Type(string text)
            {
                foreach (char c in text)
                {
                    // Raising KeyPress lets the box react to the character, but it does not insert
                    // it; setting SelectedText then puts it at the caret, as typing would.
                    OnKeyPress(new KeyPressEventArgs(c));
                    SelectedText = c.ToString();
                }
            }

            public void Press(Keys key)
            {
                // An empty message is enough here because only the key data is passed on, as for a
                // command key such as Return.
                Message msg = new Message();
                ProcessCmdKey(ref msg, key);
            }
        }

        private readonly DBAdapter _doc = DBAdapter.GetDocPoint();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets an empty Ran list.
        /// </summary>
        private readonly RecordingMainForm _main = new RecordingMainForm();

        public AdpTests()
        {
            // As the program starts: the nation code is read before TM loads its strings.
            ProgramGlobal.InRunTime = true;
            DBAdapter.SetProductInfo();
            // Closes any document a previous test left open;
            // WithoutADocument_OnlyTheCommandsThatNeedNoneRun depends on starting without one.
            _doc.OnCloseDocument();
            _doc.CtrlManager.SetAllControl(_main, null, null, null, null, null, null);
        }

        public void Dispose()
        {
            // The flag is static, so it is reset here or it would leak into the next test.
            CommandManager.CreatedViewPropDlg = false;
            _doc.CtrlManager.ResetAllControl();
            _doc.OnCloseDocument();
            _main.Dispose();
        }

        /// <summary>
        /// Pumps messages until done() holds or about 3 seconds pass; on timeout it returns
        /// quietly, leaving the caller's assertions to fail.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 3000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void CommandManager_AllowsACommandOnOneScreenAndRefusesItOnAnother()
        {
            // LINE is allowed on the tunnel screen but not on the foundation screen, and
            // lower-case "line" is refused, so command names are matched case-sensitively.
            Assert.True(CommandManager.IsPreTunnelCommand("LINE"));
            Assert.False(CommandManager.IsPreFoundationCommand("LINE"));
            Assert.False(CommandManager.IsPreTunnelCommand("line"));
        }

        [Fact]
        public void WithoutADocument_OnlyTheCommandsThatNeedNoneRun()
        {
            // The constructor closed the document, so LINE is refused and only OPEN reaches
            // RunCommand.
            _main.ExecuteCommand("LINE");
            _main.ExecuteCommand("OPEN");

            Assert.Equal(new[] { "OPEN" }, _main.Ran);
        }

        [Fact]
        public void WhileViewPropertiesIsOpen_DisplayCommandsWait()
        {
            Assert.True(_doc.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION, 0));

            // With the flag set, the first GCS never reaches RunCommand, not even after the flag
            // clears, while LINE passes; only the GCS issued afterwards runs, giving LINE then
            // GCS.
            CommandManager.CreatedViewPropDlg = true;
            _main.ExecuteCommand("GCS");
            _main.ExecuteCommand("LINE");
            CommandManager.CreatedViewPropDlg = false;
            _main.ExecuteCommand("GCS");

            Assert.Equal(new[] { "LINE", "GCS" }, _main.Ran);
        }

        [Fact]
        public void CommandTextBox_HandsTheUpperCasedCommandToTheMainWindow()
        {
            using (KeyedCommandTextBox box = new KeyedCommandTextBox())
            {
                // The box is given no window; the command reaches the main window registered in
                // the constructor, trimmed and upper-cased ("  open " becomes OPEN), while the
                // blank entry sends nothing.
                box.Text = "  open ";
                box.Press(Keys.Enter);
                box.Text = "   ";
                box.Press(Keys.Enter);
            }

            Assert.Equal(new[] { "OPEN" }, _main.Ran);
        }

        [Fact]
        public void ExpressionEditor_OffersTheMatchingKeywordsAndInsertsTheChosenOne()
        {
            Assert.True(_doc.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION, 0));
            using (Form form = new Form())
            {
                TypedIntelliSenseTextBox box = new TypedIntelliSenseTextBox();
                box.AddKeyWords(new List<KeyWord>
                {
                    new FunctionKeyWord("SQRT", "Square Root", KeyWord.KeyWordType.kFunction),
                    new FunctionKeyWord("ASIN", "Arc Sine", KeyWord.KeyWordType.kFunction),
                    new FunctionKeyWord("SIN", "Sine", KeyWord.KeyWordType.kFunction),
                    new KeyWord("[DX]", "Displacement X", KeyWord.KeyWordType.kVariable),
                });
                box.AddSeparator('+');
                form.Controls.Add(box);
                form.Show();
                box.Focus();

                // After the separator '+' the word being typed is "si", and the list is expected
                // to select SIN with "()" appended for a function.
                box.Type("1+si");
                IntelliSenseListForm list = null;
                // The keyword list is a separate form that shows up only after messages are
                // processed, so the test pumps until a visible one exists.
                PumpUntil(() => (list = Application.OpenForms.OfType<IntelliSenseListForm>().FirstOrDefault(f => f.Visible)) != null);

                Assert.NotNull(list);
                Assert.Equal("SIN()", list.GetSelectedKeyWord().ToString());

                box.Press(Keys.Return);

                // Return replaces "si" with "SIN()", giving "1+SIN()" (7 characters); the caret at
                // 6 sits between the parentheses.
                Assert.Equal("1+SIN()", box.Text);
                Assert.Equal(6, box.SelectionStart);
                Assert.False(list.Visible);
                form.Close();
            }
        }

        [Fact]
        public void SelectButton_TakesTheNodesPickedInTheView()
        {
            Assert.True(_doc.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION, 0));
            for (int i = 0; i < 5; i++)
            {
                // Five nodes are added, so key 9 in the later pick names no node.
                GdbDocument.Current.Table<T_NODE_CS>().Add(new T_NODE_CS { x = i, z = 0 });
            }
            using (Form form = new Form())
            {
                SelectButton button = new SelectButton();
                button.SelectType = SelectType._NODE;
                ViewBase view = new ViewBase();
                form.Controls.Add(button);
                form.Controls.Add(view);
                form.Show();
                SelectButton.OnForcibleActivateForm(form);
                button.Checked = true;

                // "2 to 4 9" is accepted and yields 2, 3 and 4, with the absent 9 left out; "2 x"
                // is refused and leaves that selection unchanged.
                Assert.True(view.Pick(SelectType._NODE, "2 to 4 9"));
                Assert.False(view.Pick(SelectType._NODE, "2 x"));

                Assert.Equal(new uint[] { 2, 3, 4 }, button.GetSelectedKeyList());
                Assert.NotNull(button.Image);
                form.Close();
            }
        }

        [Fact]
        public void PostSelectButton_InSingleModeKeepsOnlyTheLastPick()
        {
            Assert.True(_doc.OnNewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION, 0));
            using (Form form = new Form())
            {
                PostSelectButton button = new PostSelectButton();
                button.SelectType = PostSelectType.Node;
                button.MultiSelectMode = false;
                form.Controls.Add(button);
                form.Show();

                // In single mode, adding 4 and 7 at once keeps only the last key, 7, both in the
                // button and in the control's select info.
                _doc.PostSelectControl.AddSelectedKey(PostSelectType.Node, new uint[] { 4, 7 });

                Assert.Equal(new uint[] { 7 }, button.GetSelectedKeyList());
                PostSelectType type;
                uint key;
                Assert.True(_doc.PostSelectControl.GetSelectInfo(out type, out key));
                Assert.Equal(PostSelectType.Node, type);
                Assert.Equal(7u, key);
                form.Close();
            }
            // After the form has closed, the current group is expected to be back at the default.
            Assert.Equal(PostSelectCtrl.DefaultGroupID, _doc.PostSelectControl.GetCurrentGroupID());
        }
    }
}
