/*
 * Offers the same key/text ComboBox operations as MComboBoxStrNData, but stores entries as rows of
 * a private DataTable bound as the control's DataSource. The table has a uint primary-key column
 * "Key" and a string column "strValue". The control displays strValue and uses Key as its value.
 * Most methods cast DataSource back to DataTable and scan its rows in order, treating row indices
 * as list indices. After changing rows they call RefreshItems so the list re-reads the table, and
 * additions are wrapped in BeginUpdate/EndUpdate to hold repaints. Width fitting grows on add with
 * a fixed 5-pixel padding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace MLib
{

    public class MComboBoxStrNDataOld : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Backing store for the list. Because Key is its primary key, Rows.Add throws when given a
        /// key that already exists.
        /// </summary>
        private DataTable _dataTable = new DataTable();

        // Determines whether the drop-down width is fitted to the items after each add/remove.
        bool _isMeasuring = true;
        public bool IsMeasuring {
            get { return _isMeasuring; }
            set { this._isMeasuring = value; }
        }
        /// <summary>
        /// Width at construction, restored by ResetItem when measuring.
        /// </summary>
        int _orgDropWidth;

        #region COMPONENT INTIALIZATION (BY .NET)

        /// <summary>
        /// Container created in InitializeComponent and disposed together with the control in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion COMPONENT INTIALIZATION (BY .NET)

        public MComboBoxStrNDataOld()
        {
            InitializeComponent();
            _orgDropWidth = DropDownWidth;
            _dataTable.Clear();
            // Columns are added by name and then given their types while the table is still empty.
            DataColumn dataColumnKey = _dataTable.Columns.Add("Key");
            dataColumnKey.DataType = typeof(uint);
            _dataTable.PrimaryKey = new DataColumn[1] { dataColumnKey };

            DataColumn dataColumnStr = _dataTable.Columns.Add("strValue");
            dataColumnStr.DataType = typeof(string);
            // Both columns must exist before binding, because DisplayMember and ValueMember refer
            // to them by name.
            this.DataSource = _dataTable;
            this.DisplayMember = "strValue";
            this.ValueMember = "Key";
            
        }
        /// <summary>
        /// Same table setup as the default constructor, but the control is first registered with
        /// the container, and ValueMember is set before DisplayMember.
        /// </summary>
        public MComboBoxStrNDataOld(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            _orgDropWidth = DropDownWidth;
            _dataTable.Clear();
            DataColumn dataColumnKey = _dataTable.Columns.Add("Key");
            dataColumnKey.DataType = typeof(uint);
            _dataTable.PrimaryKey = new DataColumn[1] { dataColumnKey };

            DataColumn dataColumnStr = _dataTable.Columns.Add("strValue");
            dataColumnStr.DataType = typeof(string);
            this.DataSource = _dataTable;
            this.ValueMember = "Key";
            this.DisplayMember = "strValue";
        }

        /// <summary>
        /// Update both combobox value and text if not exists.
        /// </summary>
        public void AddItem(uint key, string strValue)
        {
            // BeginUpdate suppresses redraw until the matching EndUpdate at the end of the method.
            this.BeginUpdate();
            DataRow dataRow = _dataTable.NewRow();
            dataRow["strValue"] = strValue;
            dataRow["Key"] = key;
            // Throws if the key already exists, because Key is the primary key. The row is added
            // before any measuring happens.
            _dataTable.Rows.Add(dataRow);
            if (this.IsMeasuring) {
                RefreshListWidth(strValue);
            }            
            // RefreshItems is the ComboBox's protected method that re-reads items from the data
            // source.
            this.RefreshItems();
            this.EndUpdate();
        }

        public void AddItem(uint key, string strValue, bool isRefresh)
        {
            this.BeginUpdate();
            DataRow dataRow = _dataTable.NewRow();
            dataRow["strValue"] = strValue;
            dataRow["Key"] = key;
            _dataTable.Rows.Add(dataRow);
            // With isRefresh false, the row is stored in the table but the width step and
            // RefreshItems are skipped, so a later AllRefreshItem can fit and refresh once.
            if (isRefresh) {
                if (this.IsMeasuring) {
                    RefreshListWidth(strValue);
                }
                this.RefreshItems();
            }
            this.EndUpdate();
        }

        public void AddItems(List<uint> aKey, List<string> aStr, bool isRefresh)
        {
            // Lists of different lengths add nothing.
            if (aKey.Count != aStr.Count)
            {
                return;
            }
            // The longest text is chosen by character count, not by measured width. For "WWW" and
            // "iiiii", the five-character "iiiii" is the one measured.
            int nMaxLength = 0;
            string strMax = "";
            this.BeginUpdate();
            for (int i = 0; i < aKey.Count; i++)
            {
                DataRow dataRow = _dataTable.NewRow();
                dataRow["strValue"] = aStr[i];
                dataRow["Key"] = aKey[i];
                _dataTable.Rows.Add(dataRow);
                // Every aStr entry must be non-null, since its Length is read.
                if (aStr[i].Length > nMaxLength)
                {
                    nMaxLength = aStr[i].Length;
                    strMax = aStr[i];
                }
            }
            if (isRefresh)
            {
                if (this.IsMeasuring) {
                    RefreshListWidth(strMax);
                }
                this.RefreshItems();
            }
            this.EndUpdate();
        }

        public uint GetCurSelKey()
        {
            // SelectedIndex is used as a row index, which matches only while the bound list shows
            // rows in table order.
            DataTable dt = (DataTable)this.DataSource;
            if ((this.SelectedIndex < 0) || (this.SelectedIndex >= dt.Rows.Count))
            {
                return 0;
            }

            DataRow dataRow = dt.Rows[this.SelectedIndex];

            // The unboxing cast needs the stored value to be a uint, which the column type
            // ensures.
            return (uint)dataRow["Key"];
        }
        public string GetCurSelStr()
        {
            DataTable dt = (DataTable)this.DataSource;
            if ((this.SelectedIndex < 0) || (this.SelectedIndex >= dt.Rows.Count))
            {
                return "";
            }
            DataRow dataRow = dt.Rows[this.SelectedIndex];
            return (string)dataRow["strValue"];
        }

        /// <summary>
        /// Linear scan for the first row holding this key. When none matches, the selection is left
        /// unchanged and false is returned.
        /// </summary>
        public bool SetCurrentSelByKey(uint key)
        {
            int index = -1;
            DataTable dt = (DataTable)this.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                if ((uint)dr["Key"] == key)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                return false;
            }
            if ((index < 0) || (index >= dt.Rows.Count))
            {
                return false;
            }
            this.SelectedIndex = index;  //  update
            return true;
        }

        public bool Exist(uint key)
        {
            DataTable dt = (DataTable)this.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++) {
                DataRow dr = dt.Rows[i];
                if ((uint)dr["Key"] == key) {
                    return true;
                }
            }
            return false;
        }
        public bool Exist(string strValue) {
            DataTable dt = (DataTable)this.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++) {
                DataRow dr = dt.Rows[i];
                if ((string)dr["strValue"] == strValue) {
                    return true;
                }
            }
            return false;
        }

        public bool SetCurrentSelByStr(string strValue)     //   only for text; unique search
        {
            int index = -1;
            DataTable dt = (DataTable)this.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // The first exact match wins, so among rows with the same text only the first can
                // be selected this way.
                if ((string)dr["strValue"] == strValue)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                return false;
            }
            if ((index < 0) || (index >= this.Items.Count))
            {
                return false;
            }
            this.SelectedIndex = index;  //  update
            return true;
        }

        /// <summary>
        /// Bounds are checked against Items.Count, then the same index is used on the table's rows.
        /// </summary>
        public bool SetItemKeyByIndex(int nIndex, uint key)
        {
            if ((nIndex < 0) || (nIndex >= this.Items.Count))
            {
                return false;
            }
            DataRow dataRow = ((DataTable)this.DataSource).Rows[nIndex];
            // Writing a key that already belongs to another row throws because of the primary key.
            dataRow["Key"] = key;
            this.RefreshItems();
            return true;
        }
        public bool SetItemKeyByKey(uint key, uint Newkey)
        {
            DataTable dt = (DataTable)this.DataSource;

            int nCnt = dt.Rows.Count;
            int nIndex = -1;
            for (int i = 0; i < nCnt; i++)
            {
                DataRow dr = dt.Rows[i];
                if ((uint)dr["Key"] == key)
                {
                    nIndex = i;
                    break;
                }
            }
            return SetItemKeyByIndex(nIndex, Newkey);
        }


        /// <summary>
        /// A missing key leaves nIndex at -1, which SetItemStrByIndex rejects with false.
        /// </summary>
        public bool SetItemStrByKey(uint key, string strValue)
        {
            DataTable dt = (DataTable)this.DataSource;

            int nCnt = dt.Rows.Count;
            int nIndex = -1;
            for (int i = 0; i < nCnt; i++)
            {
                DataRow dr = dt.Rows[i];
                if ((uint)dr["Key"] == key)
                {
                    nIndex = i;
                    break;
                }
            }
            return SetItemStrByIndex(nIndex, strValue);
        }
        public bool SetItemStrByIndex(int nIndex, string strValue)
        {
            if ((nIndex < 0) || (nIndex >= this.Items.Count))
            {
                return false;
            }
            DataRow dataRow = ((DataTable)this.DataSource).Rows[nIndex];
            // The width can only grow here, so a shorter new text does not narrow the list.
            dataRow["strValue"] = strValue;
            if (this.IsMeasuring) {
                RefreshListWidth(strValue);
            }
            this.RefreshItems();
            return true;
        }

        public bool DelItemByKey(uint key)
        {
            DataTable dt = (DataTable)this.DataSource;

            int nCnt = dt.Rows.Count;
            int nIndex = -1;
            // The text is saved before removal for the width check.
            string strDelValue = "";
            for (int i = 0; i < nCnt; i++)
            {
                DataRow dr = dt.Rows[i];
                if ((uint)dr["Key"] == key)
                {
                    nIndex = i;
                    strDelValue = (string)dr["strValue"];
                    break;
                }
            }
            if ((nIndex < 0) || (nIndex >= nCnt))
            {
                return false;
            }
            // Removing the row is followed by the width check and RefreshItems so the list matches
            // the table.
            dt.Rows.RemoveAt(nIndex);
            if (this.IsMeasuring) {
                RefreshListWidthByDelete(strDelValue);
            }
            this.RefreshItems();
            return true;
        }
        /// <summary>
        /// Finds by text: removes the first row whose strValue equals the argument exactly.
        /// </summary>
        public bool DelItemByKey(string strValue)
        {
            DataTable dt = (DataTable)this.DataSource;

            int nCnt = dt.Rows.Count;
            int nIndex = -1;
            for (int i = 0; i < nCnt; i++)
            {
                DataRow dr = dt.Rows[i];
                if ((string)dr["strValue"] == strValue)
                {
                    nIndex = i;
                    break;
                }
            }
            if ((nIndex < 0) || (nIndex >= nCnt))
            {
                return false;
            }
            dt.Rows.RemoveAt(nIndex);
            if (this.IsMeasuring) {
                RefreshListWidthByDelete(strValue);
            }
            this.RefreshItems();
            return true;
        }

        /// <summary>
        /// Clears all rows, restores the construction-time width when measuring, then refreshes the
        /// list.
        /// </summary>
        public void ResetItem()
        {
            ((DataTable)this.DataSource).Rows.Clear();
            if (this.IsMeasuring) {
                this.DropDownWidth = _orgDropWidth;
            }            
            this.RefreshItems();
        }

        public void AllRefreshItem()
        {
            if (this.IsMeasuring) {
                RefreshListWidth();
            }            
            this.RefreshItems();
        }

        /// <summary>
        /// Grows only. Each row wider than the current width sets it to that width plus 5, so
        /// widths 80 and 120 against 100 end at 125. It never narrows the list.
        /// </summary>
        private void RefreshListWidth()
        {
            Graphics g = this.CreateGraphics();
            DataTable dt = (DataTable)this.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Each strValue is cast to string for measuring. The Graphics is disposed after
                // the loop.
                int nLenth = (int)g.MeasureString((string)dr["strValue"], this.Font).Width;
                if ((nLenth) > this.DropDownWidth)
                {
                    this.DropDownWidth = nLenth + 5;
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// Same grow-only rule for one text: a text measuring 150 against a width of 120 sets 155.
        /// </summary>
        private void RefreshListWidth(string str)
        {
            Graphics g = this.CreateGraphics();
            int nLenth = (int)g.MeasureString(str, this.Font).Width;
            g.Dispose();
            if ((nLenth) <= this.DropDownWidth)
            {
                return;
            }
            this.DropDownWidth = nLenth + 5;
        }

        /// <summary>
        /// Measures the removed text with a temporary Graphics, then re-runs the full grow-only
        /// pass when the comparison below holds.
        /// </summary>
        private void RefreshListWidthByDelete(string str)
        {
            Graphics g = this.CreateGraphics();
            int itemWidth = (int)g.MeasureString(str, this.Font).Width;
            g.Dispose();
            if ((itemWidth - 5) == this.DropDownWidth)
            {
                this.RefreshListWidth();
            }
        }
    }
}
