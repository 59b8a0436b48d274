namespace gdbAdapter
{
    /// <summary>FLIP displacement differences of a pile-soil spring, per end (aValue[position, component]), at a step (stored result).</summary>
    public class T_FLIP_STRN_PILE_CS : PostEntityResult
    {
        public const int nDataCount = 2;

        /// <summary>Columns of aValue.</summary>
        public enum EFlipStrnPileComp
        {
            UPF_OUTPUT_COMP_PILE_SPRING_DISP_DIFF_NORM = 0,
            UPF_OUTPUT_COMP_PILE_SPRING_DISP_DIFF_TAN = 1,
        }

        public ResultArray2D aValue = new ResultArray2D(2, 2);
    }
}
