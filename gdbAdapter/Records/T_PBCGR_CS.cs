namespace gdbAdapter
{
    /// <summary>
    /// Slope stability result of one search grid at step PLsifK: the method, the governing grid point and,
    /// for a seismic step, its Newmark input PNmrkK (nNewmarkType 0 when there is none).
    /// </summary>
    public class T_PBCGR_CS
    {
        /// <summary>Limit equilibrium method (nMethod).</summary>
        public enum Method
        {
            ORDINARY = 0,
            BISHOP,
            JANBU_SIMPLIFIED,
            JANBU_CORRECTED,
            SPENCER,
            MORGENSTERN_PRICE,
            SARMA_VERTICAL,
        }

        public uint PLsifK;
        public int nMethod;
        public uint nMinSafetyFactorGrptK;
        public uint PNmrkK;
        public int nNewmarkType;
    }
}
