// Stand-in for Syncfusion's grid: the style of a cell, row, column, table or base style. Each
// style keeps only the values set on it; reading a value not set here walks the styles it
// inherits from (cell, row, column, base styles, table, "Standard") and then the default.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridStyleInfo
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>Styles consulted after this one, nearest first (own values only).</summary>
        internal Func<IEnumerable<GridStyleInfo>> Inherited;
        /// <summary>Called after a value of this style changed.</summary>
        internal Action Changed;
        /// <summary>For a cell style: its model and place, so that a bound model can supply and
        /// store the cell value (a drawing-only style does not store).</summary>
        internal GridModel CellModel;
        internal int CellRow, CellCol;
        internal bool IsViewStyle;

        public GridStyleInfo()
        {
        }

        #region value store
        internal bool HasOwnValue(string key)
        {
            return _values.ContainsKey(key);
        }

        internal object GetValue(string key)
        {
            object v;
            if (CellModel != null && key == "CellValue" && !(IsViewStyle && _values.ContainsKey(key))
                && CellModel.QueryCellValue(CellRow, CellCol, out v))
                return v;
            if (_values.TryGetValue(key, out v))
                return v;
            if (Inherited != null)
            {
                foreach (GridStyleInfo layer in Inherited())
                {
                    if (layer != null && layer._values.TryGetValue(key, out v))
                        return v;
                }
            }
            return null;
        }

        internal void SetValue(string key, object value)
        {
            if (CellModel != null && !IsViewStyle && key == "CellValue" && CellModel.SaveCellValue(CellRow, CellCol, value))
            {
                if (Changed != null)
                    Changed();
                return;
            }
            _values[key] = value;
            if (Changed != null)
                Changed();
        }

        internal void ResetValue(string key)
        {
            if (_values.Remove(key) && Changed != null)
                Changed();
        }

        /// <summary>Copies every value set on the other style onto this one.</summary>
        internal void CopyFrom(GridStyleInfo style)
        {
            foreach (KeyValuePair<string, object> kv in style._values)
                _values[kv.Key] = kv.Value;
            if (Changed != null)
                Changed();
        }

        internal void Clear()
        {
            _values.Clear();
            if (Changed != null)
                Changed();
        }

        internal bool IsEmpty { get { return _values.Count == 0; } }
        #endregion

        #region cell type and value
        public string CellType
        {
            get { return (GetValue("CellType") as string) ?? GridCellTypeName.TextBox; }
            set { SetValue("CellType", value); }
        }

        /// <summary>Name of the base style (in the model's BaseStylesMap) this style inherits.</summary>
        public string BaseStyle
        {
            get { return (GetValue("BaseStyle") as string) ?? ""; }
            set { SetValue("BaseStyle", value); }
        }

        public object CellValue
        {
            get { return GetValue("CellValue"); }
            set { SetValue("CellValue", value); }
        }

        public Type CellValueType
        {
            get { return GetValue("CellValueType") as Type; }
            set { SetValue("CellValueType", value); }
        }

        /// <summary>
        /// The value as text. Setting it stores the text converted to CellValueType when it
        /// parses, else the text itself.
        /// </summary>
        public string Text
        {
            get { return ValueToText(CellValue); }
            set { CellValue = TextToValue(value, CellValueType); }
        }

        /// <summary>The text shown in the cell: Format applied, combo values shown by their
        /// display member.</summary>
        public string FormattedText
        {
            get
            {
                object value = CellValue;
                if (value == null || value is DBNull)
                    return "";
                if (CellType == GridCellTypeName.ComboBox)
                {
                    string display = LookupDisplay(value);
                    if (display != null)
                        return display;
                }
                string format = Format;
                IFormattable f = value as IFormattable;
                if (f != null && !string.IsNullOrEmpty(format))
                {
                    try
                    {
                        return f.ToString(format, CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }
                return ValueToText(value);
            }
        }

        public string Format
        {
            get { return (GetValue("Format") as string) ?? ""; }
            set { SetValue("Format", value); }
        }

        /// <summary>Caption of a push button or static cell.</summary>
        public string Description
        {
            get { return (GetValue("Description") as string) ?? ""; }
            set { SetValue("Description", value); }
        }

        public object Tag
        {
            get { return GetValue("Tag"); }
            set { SetValue("Tag", value); }
        }

        internal static string ValueToText(object value)
        {
            if (value == null || value is DBNull)
                return "";
            IFormattable f = value as IFormattable;
            if (f != null)
                return f.ToString(null, CultureInfo.CurrentCulture);
            return value.ToString();
        }

        internal static object TextToValue(string text, Type type)
        {
            if (type == null || type == typeof(string) || type == typeof(object))
                return text;
            if (string.IsNullOrEmpty(text))
                return null;
            try
            {
                Type t = Nullable.GetUnderlyingType(type) ?? type;
                if (t.IsEnum)
                    return Enum.Parse(t, text, true);
                if (t == typeof(bool))
                {
                    if (text == "1") return true;
                    if (text == "0") return false;
                }
                return Convert.ChangeType(text, t, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException
                || ex is OverflowException || ex is ArgumentException)
            {
                return text;
            }
        }
        #endregion

        #region choice lists
        public object DataSource
        {
            get { return GetValue("DataSource"); }
            set { SetValue("DataSource", value); }
        }

        public string ValueMember
        {
            get { return (GetValue("ValueMember") as string) ?? ""; }
            set { SetValue("ValueMember", value); }
        }

        public string DisplayMember
        {
            get { return (GetValue("DisplayMember") as string) ?? ""; }
            set { SetValue("DisplayMember", value); }
        }

        /// <summary>Only values from the list may be picked (no free text).</summary>
        public bool ExclusiveChoiceList
        {
            get { return GetValue("ExclusiveChoiceList") as bool? ?? false; }
            set { SetValue("ExclusiveChoiceList", value); }
        }

        public GridDropDownStyle DropDownStyle
        {
            get { return GetValue("DropDownStyle") as GridDropDownStyle? ?? GridDropDownStyle.Editable; }
            set { SetValue("DropDownStyle", value); }
        }

        public GridShowButtons ShowButtons
        {
            get { return GetValue("ShowButtons") as GridShowButtons? ?? GridShowButtons.ShowCurrentCell; }
            set { SetValue("ShowButtons", value); }
        }

        /// <summary>The (value, display text) pairs of a combo cell, from DataSource.</summary>
        internal List<KeyValuePair<object, string>> GetChoices()
        {
            List<KeyValuePair<object, string>> items = new List<KeyValuePair<object, string>>();
            object source = DataSource;
            DataView view = null;
            if (source is DataTable)
                view = ((DataTable)source).DefaultView;
            else if (source is DataView)
                view = (DataView)source;
            if (view != null)
            {
                string vm = ValueMember, dm = DisplayMember;
                foreach (DataRowView row in view)
                {
                    object v = !string.IsNullOrEmpty(vm) && view.Table.Columns.Contains(vm) ? row[vm] : row[0];
                    object d = !string.IsNullOrEmpty(dm) && view.Table.Columns.Contains(dm) ? row[dm] : v;
                    items.Add(new KeyValuePair<object, string>(v, ValueToText(d)));
                }
                return items;
            }
            System.Collections.IEnumerable list = source as System.Collections.IEnumerable;
            if (list != null && !(source is string))
            {
                foreach (object o in list)
                    items.Add(new KeyValuePair<object, string>(o, ValueToText(o)));
            }
            return items;
        }

        private string LookupDisplay(object value)
        {
            string text = ValueToText(value);
            foreach (KeyValuePair<object, string> item in GetChoices())
            {
                if (Equals(item.Key, value) || ValueToText(item.Key) == text)
                    return item.Value;
            }
            return null;
        }
        #endregion

        #region behaviour
        public bool ReadOnly
        {
            get { return GetValue("ReadOnly") as bool? ?? false; }
            set { SetValue("ReadOnly", value); }
        }

        public bool Enabled
        {
            get { return GetValue("Enabled") as bool? ?? true; }
            set { SetValue("Enabled", value); }
        }

        public bool Clickable
        {
            get { return GetValue("Clickable") as bool? ?? true; }
            set { SetValue("Clickable", value); }
        }

        /// <summary>The row grows to fit the text when the cell value changes.</summary>
        public bool AutoSize
        {
            get { return GetValue("AutoSize") as bool? ?? false; }
            set { SetValue("AutoSize", value); }
        }

        public GridCheckBoxCellInfo CheckBoxOptions
        {
            get { return new GridCheckBoxCellInfo(this); }
        }
        #endregion

        #region appearance
        public BrushInfo Interior
        {
            get { return GetValue("Interior") as BrushInfo; }
            set { SetValue("Interior", value); }
        }

        public Color BackColor
        {
            get { BrushInfo b = Interior; return b == null ? SystemColors.Window : b.BackColor; }
            set { Interior = new BrushInfo(value); }
        }

        public Color TextColor
        {
            get { return GetValue("TextColor") as Color? ?? SystemColors.WindowText; }
            set { SetValue("TextColor", value); }
        }

        public GridFontInfo Font
        {
            get { return new GridFontInfo(this); }
            // Setting Font here copies every value set on the style in value.Owner into this
            // style, cell value, colours and alignment included; Syncfusion's GridStyleInfo
            // assigns only the font settings.
            set
            {
                if (value != null)
                    CopyFrom(value.Owner);
            }
        }

        public GridBordersInfo Borders
        {
            get { return new GridBordersInfo(this); }
        }

        public GridHorizontalAlignment HorizontalAlignment
        {
            get { return GetValue("HorizontalAlignment") as GridHorizontalAlignment? ?? GridHorizontalAlignment.Left; }
            set { SetValue("HorizontalAlignment", value); }
        }

        public GridVerticalAlignment VerticalAlignment
        {
            get { return GetValue("VerticalAlignment") as GridVerticalAlignment? ?? GridVerticalAlignment.Top; }
            set { SetValue("VerticalAlignment", value); }
        }

        public GridCellAppearance CellAppearance
        {
            get { return GetValue("CellAppearance") as GridCellAppearance? ?? GridCellAppearance.Flat; }
            set { SetValue("CellAppearance", value); }
        }
        #endregion
    }
}
