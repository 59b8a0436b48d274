namespace gdbAdapter
{
    /// <summary>Seepage result of a high-order plane strain element: row 0 the centre, then its nodes (corners, then mid-side) (aValue[position, component]), at a step (stored result).</summary>
    public class T_PLSTRN_SEPG_HO_CS : PostEntityResult
    {
        public const int nDataCount = 9;

        public ResultArray2D aValue = new ResultArray2D(9, 12);
    }
}
