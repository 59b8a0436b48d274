using System.Linq;

namespace gdbAdapter
{
    /// <summary>Foundations called by GTS2D_post.</summary>
    public partial class CFdnAdapter
    {
        public bool GetFdni(uint key, T_FDNI_CS data) => Tbl<T_FDNI_CS>().Get(key, data);

        /// <summary>Whether the foundation has result sets of normal (load type 1) and of earthquake (2) cases.</summary>
        public bool GetFdniLoadType(uint fdniK, ref bool bNormal, ref bool bEarthquake)
        {
            if (!Tbl<T_FDNI_CS>().Exist(fdniK)) return false;
            using (var post = new CPostAdapter())
            {
                bNormal = post.FdniPOsifs(fdniK, 1).Any();
                bEarthquake = post.FdniPOsifs(fdniK, 2).Any();
            }
            return true;
        }
    }
}
