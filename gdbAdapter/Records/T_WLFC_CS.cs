namespace gdbAdapter
{
    /// <summary>Water level function.</summary>
    public class T_WLFC_CS
    {
        public string strName = "";
    }
}
