namespace gdbAdapter
{
    /// <summary>Graph options of a result curve: line style, color, width and axis ranges.</summary>
    public class T_THGO_CS
    {
        public int nLineType;
        public uint nLineColor;
        public float fLineWidth = 1.0f;
        public bool bUseMinMax;
        public double dMinX;
        public double dMaxX;
        public double dMinY;
        public double dMaxY;
        public int nDivCountX = 5;
        public int nDivCountY = 5;
    }
}
