using System;
using System.Globalization;

namespace MLib.MControl
{
    /// <summary>
    /// Text box holding an int. Typed text that is not a whole number is thrown away; a number
    /// outside MinValue..MaxValue is clamped to the nearer limit. The value is shown through
    /// Format, a composite format string such as "{0}". Value set from code is stored as given
    /// (the limits check typed input only). ValueChanged is raised whenever the value changes,
    /// from code or from typing.
    /// </summary>
    public class MIntegerValueBox : MValueBox
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChanged;

        private int _value;
        private int _minValue = int.MinValue;
        private int _maxValue = int.MaxValue;
        private string _format = "{0}";

        public int Value
        {
            get { return _value; }
            set
            {
                bool changed = _value != value;
                _value = value;
                ShowValue();
                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        public int MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public int MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public string Format
        {
            get { return _format; }
            set
            {
                _format = string.IsNullOrEmpty(value) ? "{0}" : value;
                ShowValue();
            }
        }

        protected override void ShowValue()
        {
            string text;
            try
            {
                text = string.Format(CultureInfo.CurrentCulture, _format, _value);
            }
            catch (FormatException)
            {
                text = _value.ToString(CultureInfo.CurrentCulture);
            }
            Text = text;
            Modified = false;
        }

        /// <summary>
        /// A number too big for an int still counts as a number and is clamped like any other.
        /// </summary>
        protected override void CommitText(string text)
        {
            long value;
            if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
            {
                ShowValue();
                return;
            }
            if (value < _minValue)
            {
                value = _minValue;
            }
            if (value > _maxValue)
            {
                value = _maxValue;
            }
            Value = (int)value;
        }

        protected override bool IsNumberChar(char c)
        {
            return char.IsDigit(c) || c == '+' || c == '-';
        }
    }
}
