using System;
using System.Globalization;

namespace MLib.MControl
{
    /// <summary>
    /// Text box holding a double. Typed text that is not a number is thrown away; a number
    /// outside MinValue..MaxValue is clamped to the nearer limit. The value is shown through
    /// Format, a composite format string such as "{0}" or "{0:F3}". Value set from code is stored
    /// as given (the limits check typed input only). ValueChanged is raised whenever the value
    /// changes, from code or from typing.
    /// </summary>
    public class MDoubleValueBox : MValueBox
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChanged;

        private double _value;
        private double _minValue = double.NegativeInfinity;
        private double _maxValue = double.PositiveInfinity;
        private string _format = "{0}";

        public double Value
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

        public double MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        public double MaxValue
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

        protected override void CommitText(string text)
        {
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || double.IsNaN(value))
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
            Value = value;
        }

        protected override bool IsNumberChar(char c)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            return char.IsDigit(c) || c == '+' || c == '-' || c == 'e' || c == 'E'
                || nfi.NumberDecimalSeparator.IndexOf(c) >= 0;
        }
    }
}
