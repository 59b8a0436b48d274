/*
 * Boundary set record that holds only its name.
 */
namespace gdbAdapter
{
    /// <summary>Boundary set.</summary>
    public class T_BSET_CS
    {
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string strName = "";
    }
}
