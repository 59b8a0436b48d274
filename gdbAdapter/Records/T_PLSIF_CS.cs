namespace gdbAdapter
{
    /// <summary>Step of an output set: name, step value (time, load factor) and analysis type (UPFAnalType).</summary>
    public class T_PLSIF_CS
    {
        public uint POsifK;
        public string strName = "";
        public double dSetValue;
        public int nAnalType;
    }
}
