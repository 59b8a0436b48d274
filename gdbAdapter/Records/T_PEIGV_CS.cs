namespace gdbAdapter
{
    /// <summary>
    /// Eigen mode of an eigenvalue analysis (stored result): the step of the mode (nLsifK), its mode number
    /// (EntityK), frequency, and per direction (X, Y, Z, RX, RY, RZ, ...) the participating mass, summed
    /// participating mass, modal direction factor and participation factor.
    /// </summary>
    public class T_PEIGV_CS : PostEntityResult
    {
        public const int nDirCount = 10;

        public class ANAL_D
        {
            public double dFreqRad;
            public double dFreqCyc;
            public double dPeriod;
            public double dTolerence;
        }

        public class MASS_SUM_PER_D
        {
            public double[] dMassSumPer = new double[nDirCount];
        }

        public class MASS_SUM_VAL_D
        {
            public double[] dMassSumVal = new double[nDirCount];
        }

        public class MODAL_DIR_D
        {
            public double[] dModalDir = new double[nDirCount];
        }

        public class MODAL_FACTOR_D
        {
            public double[] dModalFactor = new double[nDirCount];
        }

        public ANAL_D AnalD = new ANAL_D();
        public MASS_SUM_PER_D MassSumPerD = new MASS_SUM_PER_D();
        public MASS_SUM_VAL_D MassSumValD = new MASS_SUM_VAL_D();
        public MODAL_DIR_D ModalDirD = new MODAL_DIR_D();
        public MODAL_FACTOR_D ModalFactorD = new MODAL_FACTOR_D();
    }
}
