namespace gdbAdapter
{
    /// <summary>Result of a truss, per end node (aValue[position, component]), at a step (stored result).</summary>
    public class T_TRSS_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 4);
    }
}
