namespace gdbAdapter
{
    /// <summary>Seepage result of a high-order 1D interface, per node (aValue[position, component]), at a step (stored result).</summary>
    public class T_INTF1D_SEPG_HO_CS : PostEntityResult
    {
        public const int nDataCount = 3;

        public ResultArray2D aValue = new ResultArray2D(3, 3);
    }
}
