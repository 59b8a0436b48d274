using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace BelveTo
{
    /// <summary>
    /// Lists the report items the host sent and shows whether the open document still holds each
    /// one (by its bookmark ProductInfo_Type_ExtInfo). The items left checked come back in
    /// retStructure; a text item found in the document comes back with the text the document has
    /// now. With NotCompViewFlag 0 only the items found in the document are listed; any other value
    /// lists every item, the ones not found unchecked.
    /// </summary>
    public class ImportCompareForm : Form
    {
        private readonly Document document;
        private readonly List<WordControl.ITEM_TAG> viewItems = new List<WordControl.ITEM_TAG>();
        private readonly ListView itemList;

        public WordControl.ITEM_TAG[] retStructure = new WordControl.ITEM_TAG[0];

        public int SelectedTotViewItemCount
        {
            get { return retStructure.Length; }
        }

        public ImportCompareForm(Document doc, WordControl.ITEM_TAG[] contents, IntPtr NotCompViewFlag)
        {
            document = doc;
            Text = TC._K("DYNAMIC_REPORT_GENERATOR");
            Font = TC.Font;
            Size = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;

            itemList = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, CheckBoxes = true, FullRowSelect = true };
            itemList.Columns.Add(TC._K("ITEM"), 300);
            itemList.Columns.Add(TC._K("TYPE"), 60);
            itemList.Columns.Add(TC._K("STATUS"), 150);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = TC._K("CANCEL"), DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = TC._K("OK") };
            ok.Click += delegate { Collect(); DialogResult = DialogResult.OK; };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(itemList);
            Controls.Add(buttons);

            bool compareOnly = NotCompViewFlag == IntPtr.Zero;
            foreach (WordControl.ITEM_TAG item in contents ?? new WordControl.ITEM_TAG[0])
            {
                bool found = Found(item);
                if (compareOnly && !found)
                    continue;
                viewItems.Add(item);
                var row = new ListViewItem(new[] { item.sCaption != null && item.sCaption.Trim() != "" ? item.sCaption : BookmarkName(item), item.sType,
                    TC._K(found ? "FOUND_IN_DOCUMENT" : "NOT_FOUND_IN_DOCUMENT") });
                row.Checked = found;
                itemList.Items.Add(row);
            }
        }

        private static string BookmarkName(WordControl.ITEM_TAG item)
        {
            return item.sProductInfo + "_" + item.sType + "_" + (item.sExtInfo ?? "").Replace(" ", "_");
        }

        private bool Found(WordControl.ITEM_TAG item)
        {
            return document != null && document.Bookmarks.Exists(BookmarkName(item));
        }

        /// <summary>Fills retStructure with the checked items, text items with the document's text.</summary>
        private void Collect()
        {
            var ret = new List<WordControl.ITEM_TAG>();
            for (int i = 0; i < viewItems.Count; i++)
            {
                if (!itemList.Items[i].Checked)
                    continue;
                WordControl.ITEM_TAG item = viewItems[i];
                if (item.sType == "TXT" && Found(item))
                {
                    object name = BookmarkName(item);
                    item.sContents = document.Bookmarks.get_Item(ref name).Range.Text.TrimEnd('\r').Replace("\r", "\n");
                }
                ret.Add(item);
            }
            retStructure = ret.ToArray();
        }
    }
}
