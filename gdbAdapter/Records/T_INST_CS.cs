/*
 * Holds one element's initial stress, three normal and one shear component, with load set key,
 * base function key and two flags.
 */
namespace gdbAdapter
{
    /// <summary>Initial stress of an element.</summary>
    public class T_INST_CS
    {
        public uint BaseFuncK;
        public uint ElemK;
        public uint LsetK;
        public bool bEqNodalForce;
        public bool bSelfWeight;
        public double dSigx;
        public double dSigy;
        public double dSigz;
        public double dTaux;
    }
}
