namespace gdbAdapter
{
    /// <summary>Mass- and stiffness-proportional (Rayleigh) damping: Rm, Rk given directly (nCoefDefine 0) or from two modes (1).</summary>
    public class T_DAMP_MASS_CS
    {
        public int nCoefDefine;
        public double dRm;
        public double dRk;
        /// <summary>0: the two modes are given by frequency (Hz), 1: by period (s).</summary>
        public int nFreqPeriod;
        public double dFreqOne = 1.0;
        public double dFreqTwo = 10.0;
        public double dPeriodOne = 1.0;
        public double dPeriodTwo = 0.1;
        public double dDampingOne = 0.05;
        public double dDampingTwo = 0.05;
        public bool bMassProp = true;
        public bool bStiffProp = true;
    }
}
