namespace gdbAdapter
{
    /// <summary>Soil layer: name and the colour of its surfaces.</summary>
    public class T_LAYR_CS
    {
        public string strName = "";
        public uint nSurfaceColor;
    }
}
