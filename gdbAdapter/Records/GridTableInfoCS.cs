namespace gdbAdapter
{
    /// <summary>Table values of one slice: material layer, radius, width, base length and angle, strength, pore pressure, stresses and lambda.</summary>
    public class GridTableInfoCS
    {
        public uint LayrK;
        public double dRadius;
        public double dDW;
        public double dDL;
        public double dAlpha;
        public double dCoehs;
        public double dFrica;
        public double dPP;
        public double dSig_tot;
        public double dTau;
        public double dLambda;
    }
}
