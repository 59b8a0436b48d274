namespace gdbAdapter
{
    /// <summary>Pile summary row: 11 values in NORBEVIA_PILE_REACT (member) or NORBEVIA_PILE_R_HEAD (head) order.</summary>
    public class T_FPSM_CS
    {
        public string strName = "";
        public double[] aValue = new double[11];
    }
}
