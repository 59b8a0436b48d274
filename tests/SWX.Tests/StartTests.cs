using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using gdbAdapter;
using GTS2D;
using GTS2D_adp;
using Xunit;

namespace SWX.Tests
{
    /// <summary>The start: the main window, its File jobs and its command line.</summary>
    [Collection("WinForms")]
    public class StartTests : System.IDisposable
    {
        private readonly FormMain _form;
        /// <summary>
        /// A fresh folder per test instance keeps saved files of one test from meeting another's.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "swx-start-" + System.Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            ProgramFolder.Ensure();
            _form = Program.Start(null);
            Directory.CreateDirectory(_dir);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Close();
            // Recursive delete also removes the files the tests saved.
            Directory.Delete(_dir, true);
        }

        private string Messages()
        {
            return _form.CommandLine.Controls.OfType<TextBox>().First(t => t.Multiline).Text;
        }

        [Fact]
        public void TypedCommandIsRefusedOnAScreenThatDoesNotListIt()
        {
            // A fresh start opens on this screen; the refusal below depends on it.
            Assert.Equal("Tunnel PRE", _form.ScreenName());
            TextBox input = _form.CommandLine.InputBox;
            input.Text = "rsfunction";
            input.Focus();
            // OnKeyDown is protected, so it is called through reflection to deliver Enter as if
            // typed, without a real key message.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(input, new object[] { new KeyEventArgs(Keys.Enter) });
            // The refusal names the command in upper case whatever case was typed.
            Assert.Contains("RSFUNCTION cannot run here.", Messages());

            _form.ExecuteCommand("LINE");
            Assert.Contains("LINE is not part of this program.", Messages());
        }

        [Fact]
        public void IdsPickedInTheBarShowInTheView()
        {
            for (int i = 0; i < 3; i++)
            {
                GdbDocument.Current.Table<T_NODE_CS>().Add(new T_NODE_CS { x = i });
            }
            int before = Ink(_form.View);
            // The id bar is a private field of FormMain, read through reflection.
            TextBox ids = (TextBox)typeof(FormMain).GetField("_pickIds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(_form);
            ids.Text = "1 to 3";
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(ids, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.True(Ink(_form.View) > before);
        }

        /// <summary>Pixels of the view's text corner that differ from its background.</summary>
        private static int Ink(Control view)
        {
            using (Bitmap bmp = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                int n = 0;
                // Only the top-left 200 by 40 pixel corner is counted; Math.Min keeps a smaller
                // view from reading past its bitmap.
                for (int x = 0; x < Math.Min(200, bmp.Width); x++)
                    for (int y = 0; y < Math.Min(40, bmp.Height); y++)
                        if (bmp.GetPixel(x, y).ToArgb() != view.BackColor.ToArgb()) n++;
                return n;
            }
        }

        [Fact]
        public void NewSaveOpenKeepsTheDocument()
        {
            Assert.True(_form.NewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0));
            string path = Path.Combine(_dir, "model.snb");
            GdbDocument.Current.SetSetting("Title", "dam");
            Assert.True(_form.SaveDocumentAs(path));
            _form.ExecuteCommand("CLOSEPROJECT");
            // With no database connected, the open below must read everything back from the file.
            Assert.False(DBAdapter.GetDocPoint().isConnectDB());

            Assert.True(_form.OpenDocument(path));
            Assert.Equal("Dynamic PRE", _form.ScreenName());
            Assert.Equal("dam", GdbDocument.Current.GetSetting("Title"));
            // The window title carries the full path of the open file.
            Assert.Contains(path, _form.Text);
        }

        [Fact]
        public void ReportOfTheOpenDocumentIsSaved()
        {
            string path = Path.Combine(_dir, "report.docx");
            // WriteReport gives 0 when the report was written.
            Assert.Equal(0, _form.WriteReport(path));
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                Assert.Contains("Tunnel PRE", doc.MainDocumentPart.Document.Body.InnerText);
            }
        }

        // Three nodes, a triangle and a beam, a result set of two steps with stored displacements.
        private const string ReportDocument = @"<gdb module='8' subModule='0'>
  <setting name='PostEnable' value='1'/><setting name='PostMode' value='1'/>
  <NODE key='1' x='0' z='0'/><NODE key='2' x='4.5' z='0'/><NODE key='3' x='4.5' z='2.25'/>
  <GMAT key='1' strName='Clay'/><SPRO key='2' strName='Wall' nElemType='1'/>
  <ELEM key='7' nType='20' GmatK='1' aNodeK='1 2 3'/><ELEM key='5' nType='12' SproK='2' aNodeK='1 2'/>
  <POSIF key='1' strName='Stage' nAcasK='1'/>
  <PLSIF key='1' POsifK='1' strName='Step 1' dSetValue='1'/><PLSIF key='2' POsifK='1' strName='Step 2' dSetValue='2'/>
  <DISP key='1' nLsifK='1' EntityK='3' aValue='0.011 0 0.02 0.023 0 0.001 0 0 0 0 0 0 0'/>
  <DISP key='2' nLsifK='2' EntityK='3' aValue='0.035 0 0.05 0.061 0 0.002 0 0.004 0 0.003 0.005 0 0.0001'/>
</gdb>";

        /// <summary>The cell texts of each table of the saved report.</summary>
        private string[][][] ReportTables(string name)
        {
            string path = Path.Combine(_dir, name);
            Assert.Equal(0, _form.WriteReport(path));
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                return doc.MainDocumentPart.Document.Body.Elements<W.Table>()
                    .Select(t => t.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>().Select(c => c.InnerText).ToArray()).ToArray()).ToArray();
            }
        }

        [Fact]
        public void ReportOfAPostDocumentHoldsItsNodeElementAndLastStepDisplacementTables()
        {
            string model = Path.Combine(_dir, "report.scb");
            // The model is written as plain text and opened straight from disk.
            File.WriteAllText(model, ReportDocument);
            Assert.True(_form.OpenDocument(model));
            // The file's PostEnable setting makes it open on the POST screen.
            Assert.Equal("Consolidation POST", _form.ScreenName());

            string[][][] tables = ReportTables("post.docx");
            // Node, element and displacement tables, in that order.
            Assert.Equal(3, tables.Length);
            // Row 0 is the header, so node 3 sits on row 3.
            Assert.Equal(new[] { "3", "4.5", "2.25" }, tables[0][3]);
            // Element 7 comes second although the file lists it first, so element rows follow key
            // order, not file order.
            Assert.Equal(new[] { "7", "1", GarbeRex.CTCtrlElem2DType.D_TRI, "1", "2", "3" }, tables[1][2]);
            // Only the last step of the set: node 3 with its absolute, then relative values.
            Assert.Equal(2, tables[2].Length);
            // The row takes eight of the thirteen stored values of step 2, in stored order, after
            // the node key and coordinates.
            Assert.Equal(new[] { "3", "4.5", "2.25", "0.035", "0.05", "0.061", "0.002", "0.004", "0.003", "0.005", "0.0001" }, tables[2][1]);
        }

        [Fact]
        public void ReportOfAPreScreenHoldsTheNodeAndElementTablesOnly()
        {
            string model = Path.Combine(_dir, "report.scb");
            File.WriteAllText(model, ReportDocument);
            Assert.True(_form.OpenDocument(model));
            _form.ExecuteCommand("PREMODE");

            string[][][] tables = ReportTables("pre.docx");
            // The same file on the PRE screen gives no displacement table.
            Assert.Equal(2, tables.Length);
            // A beam's attribute is its property and its type the property's; its row has no third node.
            Assert.Equal(new[] { "5", "2", GarbeRex.CTCtrlElem1DType.D_BEAM, "1", "2", "" }, tables[1][1]);
        }
    

        [Fact]
        public void OutputSetCommandOpensTheLiqcaFormOnALiqcaDocument()
        {
            Assert.True(_form.NewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, (uint)D_PRODUCT_MOVING._LIQCA));
            _form.ExecuteCommand("NODEOUTSET");
            Form opened = MLib.MFormBase.FindFormByName("NODEOUTSET");
            Assert.IsType<TortaBex.NodeOutSetLiqcaForm>(opened);
            opened.Close();
        }
    

        [Fact]
        public void TunnelMemberCommandOpensTheDesignDialog()
        {
            _form.ExecuteCommand("TUNNELMEMBER");
            Form opened = MLib.MFormBase.FindFormByName("DesignDialog");
            Assert.IsType<DesignDialog>(opened);
            opened.Close();
        }
    

        [Fact]
        public void PostModeNeedsResultsAndThenOpensThePostDialogs()
        {
            Assert.True(_form.NewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION, 0));
            _form.ExecuteCommand("POSTMODE");
            // Without PostEnable the command leaves the screen on PRE.
            Assert.Equal("Consolidation PRE", _form.ScreenName());

            // Enabling results is enough for the same command to switch to POST.
            GdbDocument.Current.SetSetting("PostEnable", "1");
            _form.ExecuteCommand("POSTMODE");
            Assert.Equal("Consolidation POST", _form.ScreenName());
            _form.ExecuteCommand("EXTRACTRESULT");
            // Single also checks that exactly one such dialog is open.
            Form opened = Application.OpenForms.OfType<GTS2D_post.ExtractResultDlg>().Single();
            opened.Close();
        }
    

        [Fact]
        public void ResultGraphCommandOpensTheFlipGraphOnAFlipPostScreen()
        {
            Assert.True(_form.NewDocument((uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, (uint)D_PRODUCT_MOVING._FLIP));
            GdbDocument.Current.SetSetting("PostEnable", "1");
            _form.ExecuteCommand("POSTMODE");
            _form.ExecuteCommand("THRESULTGRAPH");
            Form opened = MLib.MFormBase.FindFormByName("THRESULTGRAPH");
            Assert.IsType<TortaBex.FLIPTHResultGraph>(opened);
            opened.Close();
        }
    }
}
