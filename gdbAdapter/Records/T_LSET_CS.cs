/*
 * A load set record holding only its name, which starts empty, not null.
 */
namespace gdbAdapter
{
    /// <summary>Load set.</summary>
    public class T_LSET_CS
    {
        public string strName = "";
    }
}
