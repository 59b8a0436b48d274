/*
 * Holds a drain property's name and its D_DPRO_TYPE type code.
 */
namespace gdbAdapter
{
    /// <summary>Drain property.</summary>
    public class T_DPRO_CS
    {
        public string strName = "";
        /// <summary>D_DPRO_TYPE.</summary>
        public uint nType;
    }
}
