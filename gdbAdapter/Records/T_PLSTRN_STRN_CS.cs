namespace gdbAdapter
{
    /// <summary>Strain of a plane strain element: row 0 the centre, then its corner nodes (aValue[position, component]), at a step (stored result).</summary>
    public class T_PLSTRN_STRN_CS : PostEntityResult
    {
        public const int nDataCount = 5;

        public ResultArray2D aValue = new ResultArray2D(5, 19);
    }
}
