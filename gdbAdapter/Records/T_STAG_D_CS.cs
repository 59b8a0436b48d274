/*
 * Holds one stage record whose only data is a name, empty by default.
 */
namespace gdbAdapter
{
    /// <summary>Construction stage.</summary>
    public class T_STAG_D_CS
    {
        public string strName = "";
    }
}
