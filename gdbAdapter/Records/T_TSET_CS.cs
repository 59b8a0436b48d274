namespace gdbAdapter
{
    /// <summary>A named set of time-history result functions (T_THRD_CS.TsetK).</summary>
    public class T_TSET_CS
    {
        public string strName = "";
    }
}
