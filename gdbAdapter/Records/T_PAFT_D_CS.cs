namespace gdbAdapter
{
    /// <summary>Parameter function (a named curve of a material parameter).</summary>
    public class T_PAFT_D_CS
    {
        public string strName = "";
    }
}
