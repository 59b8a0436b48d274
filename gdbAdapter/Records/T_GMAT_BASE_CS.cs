/*
 * Holds a ground material's name and its D_GMAT_MODEL model code.
 */
namespace gdbAdapter
{
    /// <summary>Ground material: name.</summary>
    public class T_GMAT_BASE_CS
    {
        public string strName = "";
        /// <summary>D_GMAT_MODEL.</summary>
        public uint nModel;
    }
}
