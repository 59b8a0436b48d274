namespace gdbAdapter
{
    /// <summary>Time-history result function of one node/element SelKey in the set TsetK.</summary>
    public class T_THRD_CS
    {
        public string strName = "";
        public uint TsetK;
        public uint SelKey;
        public uint AcasK;
        /// <summary>D_THRD_TYPE.</summary>
        public int nFunctionType;
        public int nResultType;
        public int nComponent;
        public int nPosition;
        public int nOption;
        /// <summary>0: ground, 1: absolute, 2: another node RefNodeK.</summary>
        public int nRefPoint;
        public uint RefNodeK;
        public uint ThgoK;
        /// <summary>Damping ratio of a response-spectrum result function.</summary>
        public double dDampingRatio = 0.05;

        public void Initialize()
        {
            TsetK = SelKey = AcasK = RefNodeK = ThgoK = 0;
            nFunctionType = nResultType = nComponent = nPosition = nOption = nRefPoint = 0;
            dDampingRatio = 0.05;
        }
    }
}
