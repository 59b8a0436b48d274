namespace gdbAdapter
{
    /// <summary>Pile of a foundation.</summary>
    public class T_FDNI_PILE_CS
    {
        public string strName = "";
    }
}
