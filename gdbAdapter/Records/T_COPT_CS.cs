namespace gdbAdapter
{
    /// <summary>Consolidation design option (one per document): the allowable residual settlement, a length (0.1 = 10 cm in kN, m).</summary>
    public class T_COPT_CS
    {
        public double dAllowResidualSettle = 0.1;

        public void Initialize()
        {
            dAllowResidualSettle = 0.1;
        }
    }
}
