namespace gdbAdapter
{
    /// <summary>FLIP stress of a linear spring, per end (aValue[position, component]), at a step (stored result).</summary>
    public class T_FLIP_STRS_LSPR_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 3);
    }
}
