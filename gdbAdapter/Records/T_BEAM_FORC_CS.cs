namespace gdbAdapter
{
    /// <summary>Force of a beam: per quarter segment (rows 0..3) the i-end values (columns 0..5) and j-end values (6..11) (aValue[position, component]), at a step (stored result).</summary>
    public class T_BEAM_FORC_CS : PostEntityResult
    {
        public const int nDataCount = 4;

        public ResultArray2D aValue = new ResultArray2D(4, 12);
    }
}
