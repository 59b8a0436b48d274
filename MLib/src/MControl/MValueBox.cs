using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MLib.MControl
{
    /// <summary>
    /// Common part of the number boxes: only characters that can make up a number are typed in,
    /// and the text is taken (parsed, range-checked, reformatted) when Enter is pressed or the box
    /// is validated on leaving. Escape puts back the text of the current value. Typed text that is
    /// not a number is thrown away; a number outside MinValue..MaxValue is clamped to the nearer
    /// limit. The value is shown through Format, a composite format string such as "{0}" or
    /// "{0:F3}". Value set from code is stored as given (the limits check typed input only).
    /// ValueChanged is raised whenever the value changes, from code or from typing.
    /// </summary>
    public abstract class MValueBox<T> : TextBox where T : struct, IComparable<T>
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChanged;

        private T _value;
        private string _format = "{0}";

        protected MValueBox(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T Value
        {
            get { return _value; }
            set
            {
                bool changed = !_value.Equals(value);
                _value = value;
                ShowValue();
                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        public T MinValue { get; set; }

        public T MaxValue { get; set; }

        public string Format
        {
            get { return _format; }
            set
            {
                _format = string.IsNullOrEmpty(value) ? "{0}" : value;
                ShowValue();
            }
        }

        /// <summary>Reads a number from typed text; false when the text is not one.</summary>
        protected abstract bool TryParse(string text, out T value);

        protected abstract bool IsNumberChar(char c);

        /// <summary>Shows the current value in the box's format.</summary>
        protected void ShowValue()
        {
            string text;
            try
            {
                text = string.Format(CultureInfo.CurrentCulture, _format, _value);
            }
            catch (FormatException)
            {
                text = string.Format(CultureInfo.CurrentCulture, "{0}", _value);
            }
            Text = text;
            Modified = false;
        }

        /// <summary>Parses the text and takes it, clamped to the limits, as the value, or shows the current value again.</summary>
        private void CommitText(string text)
        {
            T value;
            if (!TryParse(text, out value))
            {
                ShowValue();
                return;
            }
            if (value.CompareTo(MinValue) < 0)
            {
                value = MinValue;
            }
            if (value.CompareTo(MaxValue) > 0)
            {
                value = MaxValue;
            }
            Value = value;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !IsNumberChar(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                CommitText(Text.Trim());
            }
            else if (keyData == Keys.Escape && Modified)
            {
                ShowValue();
                Modified = false;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            CommitText(Text.Trim());
            base.OnValidating(e);
        }
    }
}
