namespace gdbAdapter
{
    /// <summary>Display options of the model view; table DISP_OPT, one record (key 1).</summary>
    public class T_DISP_OPT_CS
    {
        public T_DISP_VIEW_CS ViewDisplay = new T_DISP_VIEW_CS();
    }
}
