/*
 * Wraps a WinForms ComboBox so that each entry pairs an unsigned key with display text, stored as
 * private key/value items whose equality depends only on the key. Key-based calls probe Items with
 * a throwaway item that carries an empty string. Text-based calls scan the list in order and stop
 * at the first exact match. When IsMeasuring is true, additions, renames and deletions keep the
 * drop-down width fitted to the longest text, starting from the width the control had at
 * construction. A full re-measure runs only when a removed text may have set the current width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MLib
{
    public class MComboBoxStrNData : System.Windows.Forms.ComboBox
    {

        /// <summary>
        /// Item stored in Items. ToString returns Val, so the ComboBox shows the text while lookups
        /// compare only the key.
        /// </summary>
        private class KeyValueItem {
            public uint Key;
            public string Val;

            public KeyValueItem() { }
            public KeyValueItem(uint Key, string Val) {
                this.Key = Key;
                this.Val = Val;
            }
            /// <summary>
            /// Two items are equal when their keys match, whatever their text, so new
            /// KeyValueItem(7, "") equals an item holding 7 and "Red". GetHashCode uses only the
            /// key to stay consistent with this.
            /// </summary>
            public override bool Equals(object obj) {
                KeyValueItem item = obj as KeyValueItem;
                if (item == null) {
                    return false;
                }
                if (this.Key != item.Key) {
                    return false;
                }
                return true;
            }
            public override int GetHashCode() {
                return this.Key.GetHashCode();
            }
            public override string ToString() {
                return this.Val;
            }
        }

        /// <summary>
        /// Width captured in the constructor. It is the floor for full re-measures and the value a
        /// reset returns to.
        /// </summary>
        private readonly int _orgDropWidth;
        /// <summary>
        /// Pixels added to a measured text width before it becomes the drop-down width.
        /// </summary>
        private static readonly int DropDownWidthPadding = 5;

        // Determines whether the drop-down width is fitted to the items after each add/remove.
        public bool IsMeasuring {
            get { return _isMeasuring; }
            set { this._isMeasuring = value; }
        }
        private bool _isMeasuring = true;

        public MComboBoxStrNData()
        {
            _orgDropWidth = this.DropDownWidth;
        }
        public MComboBoxStrNData(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Returns the index of the item with this key, or -1. This works because Equals ignores
        /// the text.
        /// </summary>
        private int GetIndexByKey(uint Key) {
            KeyValueItem dataItem = new KeyValueItem(Key, string.Empty);
            return this.Items.IndexOf(dataItem);
        }
        /// <summary>
        /// Uses exact, case-sensitive string comparison and skips items that are not KeyValueItem.
        /// -1 means no match.
        /// </summary>
        private int GetIndexByValue(string value) {
            for (int i = 0; i < this.Items.Count; i++) {
                KeyValueItem dataItem = this.Items[i] as KeyValueItem;
                if (dataItem == null) {
                    continue;
                }
                if (dataItem.Val == value) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Update both combobox value and text if not exists.
        /// </summary>
        public void AddItem(uint Key, string value)
        {
            // A key already present is replaced at its own index, so keys stay unique. AddItem(3,
            // "A") followed by AddItem(3, "B") leaves one entry showing "B".
            KeyValueItem dataItem = new KeyValueItem(Key, value);
            int index = this.Items.IndexOf(dataItem);
            if (index < 0) {
                this.Items.Add(dataItem);
            } else {
                this.Items[index] = dataItem;   //  update
            }
            // Only widens the list, because the new text's width is compared against the current
            // drop-down width.
            if (this.IsMeasuring) {
                RefreshListWidth(value);
            }
        }

        public void AddItem(uint Key, string value, bool isRefresh)
        {
            this.AddItem(Key, value);
        }

        public void AddItems(List<uint> aKey, List<string> aStr)
        {
            // Lists of different lengths add nothing and report no error.
            if (aKey.Count != aStr.Count)
            {
                return;
            }
            for (int i = 0; i < aKey.Count; i++) {
                this.AddItem(aKey[i], aStr[i]);
            }
        }

        public void AddItems(List<uint> aKey, List<string> aStr, bool isRefresh)
        {
            AddItems(aKey, aStr);
        }

        /// <summary>
        /// Returns 0 both when nothing is selected and when the selected item's key is 0.
        /// </summary>
        public uint GetCurSelKey()
        {
            KeyValueItem dataItem = this.SelectedItem as KeyValueItem;
            if (dataItem == null) {
                return 0;
            }
            return dataItem.Key;
        }
        public string GetCurSelStr()
        {
            KeyValueItem dataItem = this.SelectedItem as KeyValueItem;
            if (dataItem == null) {
                return string.Empty;
            }
            return dataItem.Val;
        }
        /// <summary>
        /// A missing key leaves SelectedIndex untouched, so the current selection stays. Setting
        /// SelectedIndex raises the ComboBox's selection-change events.
        /// </summary>
        public bool SetCurrentSelByKey(uint Key) {
            KeyValueItem dataItem = new KeyValueItem(Key, string.Empty);
            int index = this.Items.IndexOf(dataItem);
            if (index < 0) {
                return false;
            }
            this.SelectedIndex = index;  //  update
            return true;
        }

        public bool Exist(uint Key) {
            KeyValueItem dataItem = new KeyValueItem(Key, string.Empty);
            return this.Items.Contains(dataItem);
        }
        public bool Exist(string value)
        {
            int index = GetIndexByValue(value);
            if (index < 0) {
                return false;
            }
            return true;
        }
        public bool SetCurrentSelByStr(string value)     //   only for text; unique search
        {
            int index = GetIndexByValue(value);
            if (index < 0) {
                return false;
            }
            this.SelectedIndex = index;  //  update
            return true;
        }

        /// <summary>
        /// Changes the key on the stored object without checking whether another item already has
        /// that key. The shown text is unchanged.
        /// </summary>
        public bool SetItemKeyByIndex(int nIndex, uint key)
        {
            if (nIndex < 0 || nIndex >= Items.Count) {
                return false;
            }
            KeyValueItem dataItem = this.Items[nIndex] as KeyValueItem;
            if (dataItem == null) {
                return false;
            }
            dataItem.Key = key;
            return true;
        }
        /// <summary>
        /// A missing key gives index -1, which SetItemKeyByIndex rejects with false.
        /// </summary>
        public bool SetItemKeyByKey(uint key, uint Newkey)
        {
            int index = this.GetIndexByKey(key);
            return SetItemKeyByIndex(index, Newkey);
        }

        public bool SetItemStrByIndex(int nIndex, string value)
        {
            if (nIndex < 0 || nIndex >= Items.Count) {
                return false;
            }
            KeyValueItem dataItem = this.Items[nIndex] as KeyValueItem;
            if (dataItem == null) {
                return false;
            }
            // Assigns Val on the stored object. The drop-down width may then grow to fit the new
            // text.
            dataItem.Val = value;
            if (this.IsMeasuring) {
                RefreshListWidth(value);
            }            
            return true;
        }
        public bool SetItemStrByKey(uint key, string value)
        {
            int index = this.GetIndexByKey(key);
            return SetItemStrByIndex(index, value);
        }

        public bool DelItemByKey(uint key)
        {
            int index = this.GetIndexByKey(key);
            if (index < 0) {
                return false;
            }
            KeyValueItem dataItem = this.Items[index] as KeyValueItem;
            if (dataItem == null) {
                return false;
            }
            // The text is read before removal so the width check can tell whether this item set
            // the current width.
            string value = dataItem.Val;

            Items.RemoveAt(index);
            if (this.IsMeasuring) {
                RefreshListWidthByDelete(value);
            }
            return true;
        }
        public bool DelItemByValue(string value) {
            int index = GetIndexByValue(value);
            if (index < 0) {
                return false;
            }

            Items.RemoveAt(index);
            if (this.IsMeasuring) {
                RefreshListWidthByDelete(value);
            }
            return true;
        }

        public void ResetItem()
        {
            Items.Clear();
            if (this.IsMeasuring) {
                ResetListWidth();
            }
        }

        public void AllRefreshItem()
        {
            if (this.IsMeasuring) {
                RefreshListWidth();
            }
        }

        private void ResetListWidth() {
            DropDownWidth = _orgDropWidth;
        }

        /// <summary>
        /// Starts at the original width and keeps the widest text plus padding. For example, an
        /// original width of 100 with texts measuring 80 and 140 gives 145. Unlike the single-text
        /// overload, this can shrink the width back toward the original.
        /// </summary>
        private void RefreshListWidth() {
            Graphics g = this.CreateGraphics();
            int maxWidth = _orgDropWidth;
            foreach (var item in Items) {
                KeyValueItem dataItem = item as KeyValueItem;
                if (dataItem == null) {
                    continue;
                }
                // Graphics.MeasureString returns a float, and the cast truncates it toward zero.
                int width = (int)g.MeasureString(dataItem.Val, Font).Width;
                if (width > maxWidth) {
                    maxWidth = width + DropDownWidthPadding;
                }
            }
            // CreateGraphics returns a new Graphics on each call, and it is disposed here after
            // the loop.
            g.Dispose();
            DropDownWidth = maxWidth;
        }

        /// <summary>
        /// Grows only. With DropDownWidth at 120, a text measuring 150 sets 155, while one
        /// measuring 110 leaves the width unchanged.
        /// </summary>
        private void RefreshListWidth(string value) {
            Graphics g = this.CreateGraphics();
            int itemWidth = (int)g.MeasureString(value, Font).Width;
            g.Dispose();
            if (itemWidth <= DropDownWidth) {
                return;
            }
            DropDownWidth = itemWidth + DropDownWidthPadding;
        }

        /// <summary>
        /// The removed text set the width only if the width equals its measure plus padding, e.g. a
        /// text measuring 150 against a width of 155. Only then does the full re-measure run, which
        /// may shrink the list.
        /// </summary>
        private void RefreshListWidthByDelete(string value)
        {
            Graphics g = this.CreateGraphics();
            int itemWidth = (int)g.MeasureString(value, Font).Width;
            g.Dispose();
            if ((DropDownWidth == (itemWidth + DropDownWidthPadding))) {
                RefreshListWidth();
            }
        }
    }
}
