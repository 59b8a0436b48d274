namespace gdbAdapter
{
    /// <summary>FLIP strain of a nonlinear spring, per end (aValue[position, component]), at a step (stored result).</summary>
    public class T_FLIP_STRN_NLSPR_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        public ResultArray2D aValue = new ResultArray2D(2, 3);
    }
}
