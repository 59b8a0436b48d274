namespace gdbAdapter
{
    /// <summary>On-curve diagram: the line from point 1 to point 2 (nType 0) or curve CurvK (nType 1), drawn to side nDirection in nDivision parts.</summary>
    public class T_OCUV_CS
    {
        public string strName = "";
        public int nType;
        public double dX1;
        public double dZ1;
        public double dX2;
        public double dZ2;
        public uint CurvK;
        public int nDirection;
        public int nDivision = 10;
    }
}
