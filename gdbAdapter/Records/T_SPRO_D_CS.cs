namespace gdbAdapter
{
    /// <summary>Structure (1D/0D element) property; table SPRO.</summary>
    public class T_SPRO_D_CS
    {
        public string strName = "";
        /// <summary>D_SPRO_TYPE.</summary>
        public uint nElemType;
    }
}
