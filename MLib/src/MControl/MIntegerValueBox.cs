using System.Globalization;

namespace MLib.MControl
{
    /// <summary>Text box holding an int (see MValueBox for the rules of typed input).</summary>
    public class MIntegerValueBox : MValueBox<int>
    {
        public MIntegerValueBox() : base(int.MinValue, int.MaxValue)
        {
        }

        /// <summary>A number too big for an int still counts as a number and is clamped to the nearer int limit.</summary>
        protected override bool TryParse(string text, out int value)
        {
            long number;
            bool ok = long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out number);
            value = (int)System.Math.Max(int.MinValue, System.Math.Min(int.MaxValue, number));
            return ok;
        }

        protected override bool IsNumberChar(char c)
        {
            return char.IsDigit(c) || c == '+' || c == '-';
        }
    }
}
