namespace gdbAdapter
{
    /// <summary>Result of an embedded 1D interface, per node (aValue[position, component]), at a step (stored result).</summary>
    public class T_EINTF1D_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 6);
    }
}
