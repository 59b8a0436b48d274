namespace gdbAdapter
{
    /// <summary>Ground water level function of a stage.</summary>
    public class T_ULFC_CS
    {
        public string strName = "";
    }
}
