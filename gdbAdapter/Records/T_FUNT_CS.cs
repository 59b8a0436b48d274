/*
 * Holds a boundary function's name, the only field the record stores.
 */
namespace gdbAdapter
{
    /// <summary>Boundary function.</summary>
    public class T_FUNT_CS
    {
        public string strName = "";
    }
}
