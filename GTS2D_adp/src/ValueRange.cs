/*
 * Pairs a double with a ValueRangeType tag; the constructor sets both, while default(ValueRange)
 * leaves each field at its default.
 */
using System;

namespace GTS2D_adp
{
    public struct ValueRange
    {
        #region Member
        public double Value;
        public ValueRangeType Type;
        #endregion Member

        #region Constructor
        public ValueRange(ValueRangeType type, double value)
        {
            this.Type = type;
            this.Value = value;
        }
        #endregion Constructor
    }
}
