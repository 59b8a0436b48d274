namespace gdbAdapter
{
    /// <summary>LIQCA strain of a joint, per end (aValue[position, component]), at a step (stored result).</summary>
    public class T_LIQCA_STRN_JOIN_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 3);
    }
}
