namespace gdbAdapter
{
    /// <summary>LIQCA stress of a joint spring, per end (aValue[position, component]), at a step (stored result).</summary>
    public class T_LIQCA_STRS_JNSPR_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 17);
    }
}
