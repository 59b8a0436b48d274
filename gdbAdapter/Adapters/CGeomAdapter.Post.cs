/*
 * Reads the surface record stored under a key.
 */
namespace gdbAdapter
{
    /// <summary>Surfaces called by GTS2D_post.</summary>
    public partial class CGeomAdapter
    {
        public bool GetSurf(uint key, T_SURF_CS data) => Tbl<T_SURF_CS>().Get(key, data);
    }
}
