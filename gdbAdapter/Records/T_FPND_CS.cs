namespace gdbAdapter
{
    /// <summary>Pile node result of output set POsifK, pile nPileIdx at depth dPos: DX, DY, DZ, DXY, soil reaction RX, RY, RXY.</summary>
    public class T_FPND_CS
    {
        public uint POsifK;
        public int nPileIdx;
        public uint NodeK;
        public double dPos;
        public double[] aValue = new double[7];
    }
}
