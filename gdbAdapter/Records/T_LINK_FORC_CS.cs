namespace gdbAdapter
{
    /// <summary>Force of a link, per end node (aValue[position, component]), at a step (stored result).</summary>
    public class T_LINK_FORC_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 6);
    }
}
