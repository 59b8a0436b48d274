namespace gdbAdapter
{
    /// <summary>Stress of a beam: per quarter segment (rows 0..3) the i-end values (columns 0..11) and j-end values (12..23) (aValue[position, component]), at a step (stored result).</summary>
    public class T_BEAM_STRS_CS : PostEntityResult
    {
        public const int nDataCount = 4;

        public ResultArray2D aValue = new ResultArray2D(4, 24);
    }
}
