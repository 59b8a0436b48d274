namespace GTS2D_adp
{
    /// <summary>
    /// Comparison of a ValueRange: the entered value must be equal, not equal, less than, less or
    /// equal, greater than, or greater or equal to the range value.
    /// </summary>
    public enum ValueRangeType
    {
        EQ,
        NE,
        LT,
        LE,
        GT,
        GE,
    }
}
