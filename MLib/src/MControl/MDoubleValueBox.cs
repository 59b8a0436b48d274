/*
 * Gives MValueBox current-culture double parsing and a key filter for digits, signs, exponent
 * letters and the decimal separator.
 */
using System.Globalization;

namespace MLib.MControl
{
    /// <summary>Text box holding a double (see MValueBox for the rules of typed input).</summary>
    public class MDoubleValueBox : MValueBox<double>
    {
        public MDoubleValueBox() : base(double.NegativeInfinity, double.PositiveInfinity)
        {
        }

        protected override bool TryParse(string text, out double value)
        {
            // NaN counts as not a number, so CommitText shows the previous value again.
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && !double.IsNaN(value);
        }

        protected override bool IsNumberChar(char c)
        {
            // The separator follows the current culture, e.g. ',' where that is the decimal mark.
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            return char.IsDigit(c) || c == '+' || c == '-' || c == 'e' || c == 'E'
                || nfi.NumberDecimalSeparator.IndexOf(c) >= 0;
        }
    }
}
