namespace gdbAdapter
{
    /// <summary>Earthquake (seismic coefficient) load.</summary>
    public class T_EARTHQ_CS
    {
        public string strName = "";
    }
}
