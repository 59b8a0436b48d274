namespace gdbAdapter
{
    /// <summary>Slope safety: strength reduction function.</summary>
    public class T_SRFC_CS
    {
        public string strName = "";
    }
}
