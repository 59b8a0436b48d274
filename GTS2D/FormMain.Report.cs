using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BelveTo;
using GarbeRex;
using gdbAdapter;
using GTS2D_adp;

namespace GTS2D
{
    /// <summary>
    /// RUNREPORT: BelveTo writes the report of the open document where the user chooses: the node and
    /// element tables, and on a POST screen the displacement of the last step of the current result set.
    /// </summary>
    public partial class FormMain
    {
        partial void RegisterReportCommands()
        {
            _jobs["RUNREPORT"] = () =>
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Word (*.docx)|*.docx|HTML (*.htm)|*.htm", DefaultExt = "docx" })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        WriteReport(dlg.FileName);
                    }
                }
            };
        }

        /// <summary>
        /// Builds the report of the open document through BelveTo and saves it to <paramref name="path"/>;
        /// returns BelveTo's result (0 when every item went in).
        /// </summary>
        public int WriteReport(string path)
        {
            string product = DBAdapter.GetProductName();
            string model = GdbDocument.Current.FilePath ?? TM._LS("IDS_UNTITLED");
            // BelveTo looks up Word's window with user32's FindWindow, which Mono does not have; the
            // Word stand-in has no window, so the handle is given here.
            if (Type.GetType("Mono.Runtime") != null && WordControl.wordWnd == IntPtr.Zero)
            {
                WordControl.wordWnd = new IntPtr(1);
            }
            WordControl.CreateWord(Handle.ToInt64(), Application.StartupPath, product, Path.GetDirectoryName(Path.GetFullPath(path)), "US");
            WordControl.LoadDocument(Handle.ToInt64(), string.Empty, 1);
            List<WordControl.ITEM_TAG> items = new List<WordControl.ITEM_TAG>
            {
                ReportItem("SET", "setup", string.Empty),
                ReportItem("TXT", TM._LS("IDS_MODEL"), model),
                ReportItem("TXT", TM._LS("IDS_ANALYSIS"), ScreenName()),
            };
            DBAdapter db = DBAdapter.GetDocPoint();
            items.Add(NodeTable(db));
            items.Add(ElementTable(db));
            if (db.mainAdapter.IsPostMode())
            {
                items.Add(DisplacementTable(db));
            }
            int result = WordControl.EmbedWordInside(items.Count, items.ToArray());
            items.Where(i => i.sType == "TBL").ToList().ForEach(i => File.Delete(i.sFullPath));
            WordControl.DocumentSave(path);
            Message(string.Format(TM._LS("IDS_REPORT_SAVED_"), path));
            return result;
        }

        /// <summary>The node table's columns (ID, X, Z) and a row per node.</summary>
        private static WordControl.ITEM_TAG NodeTable(DBAdapter db)
        {
            NodeTableSchema schema = NodeTableSchema.GetInstance();
            uint[] keys;
            db.meshAdapter.GetNodeKeyList(out keys);
            T_NODE_CS node = new T_NODE_CS();
            List<object[]> rows = keys.Select(k => { db.meshAdapter.GetNode(k, node); return new object[] { k, node.x, node.z }; }).ToList();
            return TableItem(schema.Name, schema.DisplayName, schema.Columns.Select(c => c.HeaderNamePure).ToList(), rows);
        }

        /// <summary>
        /// The element table in one: ID, attribute (a 2D element's material, another's property), type
        /// and the nodes (corner then mid-side), one column each as on the 2D tab.
        /// </summary>
        private static WordControl.ITEM_TAG ElementTable(DBAdapter db)
        {
            uint[] keys;
            db.meshAdapter.GetElemKeyList(out keys);
            List<object[]> rows = new List<object[]>();
            foreach (uint key in keys)
            {
                T_ELEM_CS elem = new T_ELEM_CS();
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                db.meshAdapter.GetElem(key, elem);
                db.attrAdapter.GetSpro(elem.SproK, spro);
                bool is2D = elem.nType == T_ELEM_CS._D_ELEM_TYPE_2D;
                string type = is2D ? CTCtrlElem2DType.ToString((uint)CTCtrlElem2DType.Get2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType)) : null;
                if (!is2D) CTCtrlElem1DType.dicSproTypeToString.TryGetValue(spro.nElemType, out type);
                rows.Add(new object[] { key, is2D ? elem.GmatK : elem.SproK, type }.Concat(elem.aNodeK.Concat(elem.aInfoK).Cast<object>()).ToArray());
            }
            string[] nodes = { Element2DTableSchema.STR_NODE1, Element2DTableSchema.STR_NODE2, Element2DTableSchema.STR_NODE3, Element2DTableSchema.STR_NODE4,
                Element2DTableSchema.STR_NODE5, Element2DTableSchema.STR_NODE6, Element2DTableSchema.STR_NODE7, Element2DTableSchema.STR_NODE8 };
            List<string> titles = new List<string> { Element2DTableSchema.STR_ID, Element2DTableSchema.STR_ATTRIBUTE, Element2DTableSchema.STR_TYPE };
            titles.AddRange(Enumerable.Range(0, rows.Select(r => r.Length - 3).DefaultIfEmpty(0).Max()).Select(i => i < nodes.Length ? nodes[i] : ElementETCTableSchema.STR_NODE + " " + (i + 1)));
            ElementTableSchema schema = ElementTableSchema.GetInstance();
            return TableItem(schema.Name, schema.DisplayName, titles, rows);
        }

        /// <summary>
        /// The displacement table (node, X, Z and its data columns) at the last step of the current
        /// result set; the step is named in the caption.
        /// </summary>
        private static WordControl.ITEM_TAG DisplacementTable(DBAdapter db)
        {
            DisplacementTableSchema schema = DisplacementTableSchema.GetInstance();
            uint posif = 0;
            uint[] steps, nodes;
            db.postViewAdapter.GetCurrentPOsifK(ref posif);
            db.postAdapter.GetPLsifKeyListByPOsifK(posif, out steps);
            db.meshAdapter.GetNodeKeyList(out nodes);
            T_PLSIF_CS step = new T_PLSIF_CS();
            List<uint> found = new List<uint>();
            List<T_DISP_CS> disp = new List<T_DISP_CS>();
            if (steps.Length > 0)
            {
                db.postAdapter.GetPLsif(steps.Last(), step);
                db.postAdapter.GetDispByEntityK(steps.Last(), nodes, found, disp);
            }
            // The data columns take the values DisplacementTableCtrl takes: absolute DX, DZ, DXZ, RY, then relative.
            int[] values = { 0, 2, 3, 5, 7, 9, 10, 12 };
            T_NODE_CS node = new T_NODE_CS();
            List<object[]> rows = found.Select((k, i) => { db.meshAdapter.GetNode(k, node); return new object[] { k, node.x, node.z }.Concat(values.Select(v => (object)disp[i].aValue[v])).ToArray(); }).ToList();
            List<string> titles = schema.ColumnsInFreeze.Concat(schema.Columns.OfType<PostDataColumnSchema>()).Select(c => c.HeaderNamePure).ToList();
            return TableItem(schema.Name, schema.DisplayName + " - " + step.strName, titles, rows);
        }

        /// <summary>
        /// A TBL item: the table written in the source format BelveTo's MakeTableXml reads (one header row,
        /// repeated on each page, then the records) to a temp file that the caller deletes.
        /// </summary>
        private static WordControl.ITEM_TAG TableItem(string name, string caption, List<string> titles, List<object[]> rows)
        {
            // Cells are written with an end tag (an empty string, not null), since MakeTableXml passes over
            // an empty element and would take the next cell's value.
            XElement source = new XElement("Table",
                new XElement("Header", new XElement("HeaderRowCount", 1), new XElement("HeaderColCount", titles.Count), new XElement("HeaderRepeat", "true"),
                    new XElement("Titles", titles.Select(t => new XElement("Title", t)))),
                new XElement("Record", new XElement("RecordRowCount", rows.Count), new XElement("RecordColCount", titles.Count), new XElement("MergeRecord", string.Empty),
                    rows.SelectMany(r => Enumerable.Range(0, titles.Count).Select(i => new XElement("Data", i < r.Length ? Convert.ToString(r[i], CultureInfo.InvariantCulture) : string.Empty)))));
            WordControl.ITEM_TAG item = ReportItem("TBL", name, string.Empty);
            item.sCaption = caption;
            item.sFullPath = Path.GetTempFileName();
            source.Save(item.sFullPath);
            return item;
        }

        private static WordControl.ITEM_TAG ReportItem(string type, string name, string contents)
        {
            return new WordControl.ITEM_TAG
            {
                sProductInfo = DBAdapter.GetProductName(), sType = type, sExtInfo = name, sContents = contents,
                sFullPath = string.Empty, sCaption = string.Empty, sExt = string.Empty, iAppendFlag = 0
            };
        }
    }
}
