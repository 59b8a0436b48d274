/*
 * A seepage function record holding only its name, which starts empty, not null.
 */
namespace gdbAdapter
{
    /// <summary>Seepage function.</summary>
    public class T_SEFC_CS
    {
        public string strName = "";
    }
}
