using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Dynamic boundary elements called by TortaBex: one-node boundary springs/dampers added to a mesh set.</summary>
    public partial class CMeshAdapter
    {
        /// <summary>Key of the mesh set named <paramref name="name"/>, made when missing.</summary>
        private uint MeshByName(string name)
        {
            uint key = Tbl<T_MESH_CS>().FindByName(name);
            return key != 0 ? key : Tbl<T_MESH_CS>().Add(new T_MESH_CS { strName = name });
        }

        /// <summary>Adds one boundary element per node, of type <paramref name="type"/> with property <paramref name="prop"/>, into the mesh set; returns the count.</summary>
        private int AddBoundaryElems(uint meshK, IEnumerable<uint> nodes, int type, T_DBND_CS prop)
        {
            var mesh = new T_MESH_CS();
            Tbl<T_MESH_CS>().Get(meshK, mesh);
            uint propK = Tbl<T_DBND_CS>().Add(prop);
            int n = 0;
            foreach (uint node in nodes)
            {
                mesh.aElemK.Add(Tbl<T_ELEM_CS>().Add(new T_ELEM_CS { nType = type, aNodeK = new List<uint> { node }, SproK = propK }));
                n++;
            }
            Tbl<T_MESH_CS>().Modify(meshK, mesh);
            return n;
        }

        /// <summary>
        /// Boundary springs (nFactor 0: elastic, spring factor dElastic) or viscous dampers (nFactor 1) on the side and
        /// bottom nodes (smallest and largest x, smallest z) of the model made of the meshes <paramref name="meshKeys"/>,
        /// in the mesh set named <paramref name="meshName"/> (made when missing). False when the name is empty, the
        /// meshes hold no node or the elastic factor is not positive.
        /// </summary>
        public bool AddDynamicBoundarySpring(string meshName, List<uint> meshKeys, int nFactor, double dElastic, bool bFixed)
        {
            if (string.IsNullOrEmpty(meshName) || meshKeys == null || (nFactor == 0 && dElastic <= 0)) return false;
            if (!EdgeNodes(meshKeys, out var left, out var right, out var bottom)) return false;
            var nodes = left.Concat(right).Concat(bottom).Distinct().OrderBy(k => k).ToList();
            int type = nFactor == 0 ? T_ELEM_CS._D_ELEM_TYPE_0D : T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_DAMP;
            return AddBoundaryElems(MeshByName(meshName), nodes, type, new T_DBND_CS { nFactor = nFactor, dElastic = dElastic, bFixed = bFixed }) > 0;
        }

        /// <summary>
        /// 2D equivalent boundary of the model made of the meshes <paramref name="meshKeys"/>: on its left and right
        /// edge nodes (smallest and largest x) viscous boundary elements (analModelL / analModelR) and free-field
        /// dampers (freeSoilDamper); on its bottom nodes (smallest z) dampers in X and/or Z and a viscous boundary.
        /// All go into the mesh set named <paramref name="meshName"/>. False when nothing was added.
        /// </summary>
        public bool AddDynamicBoundaryElemnt(string meshName, List<uint> meshKeys, bool analModelL, bool analModelR,
            bool freeSoilDamper, bool isDampX, bool isDampZ, bool viscBndr)
        {
            if (string.IsNullOrEmpty(meshName) || meshKeys == null) return false;
            if (!EdgeNodes(meshKeys, out var left, out var right, out var bottom)) return false;

            uint meshK = 0;
            int added = 0;
            Func<uint> target = () => meshK != 0 ? meshK : (meshK = MeshByName(meshName));
            var sides = new List<uint>();
            if (analModelL) sides.AddRange(left);
            if (analModelR) sides.AddRange(right);
            if (sides.Count > 0)
                added += AddBoundaryElems(target(), sides.Distinct(), T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_VBOUND, new T_DBND_CS { nFactor = 1 });
            if (freeSoilDamper)
                added += AddBoundaryElems(target(), left.Concat(right).Distinct(), T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_DAMP, new T_DBND_CS { nFactor = 1 });
            if (isDampX || isDampZ)
                added += AddBoundaryElems(target(), bottom, T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_DAMP,
                    new T_DBND_CS { nFactor = 1, nDir = isDampX && isDampZ ? 0 : (isDampX ? 1 : 2) });
            if (viscBndr)
                added += AddBoundaryElems(target(), bottom, T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_VBOUND, new T_DBND_CS { nFactor = 1 });
            return added > 0;
        }

        /// <summary>
        /// The left and right edge nodes (smallest and largest x) and the bottom nodes (smallest z) of the model made
        /// of the meshes <paramref name="meshKeys"/>, each in key order. False when the meshes hold no node.
        /// </summary>
        private bool EdgeNodes(List<uint> meshKeys, out List<uint> left, out List<uint> right, out List<uint> bottom)
        {
            var mesh = new T_MESH_CS();
            var elem = new T_ELEM_CS();
            var nodes = new SortedSet<uint>();
            foreach (uint m in meshKeys)
                if (Tbl<T_MESH_CS>().Get(m, mesh))
                    foreach (uint e in mesh.aElemK)
                        if (Tbl<T_ELEM_CS>().Get(e, elem)) nodes.UnionWith(elem.aNodeK);
            var xyz = nodes.Select(k => new { k, n = Tbl<T_NODE_CS>().Get(k) }).Where(p => p.n != null).ToList();
            left = right = bottom = null;
            if (xyz.Count == 0) return false;
            double minX = xyz.Min(p => p.n.x), maxX = xyz.Max(p => p.n.x), minZ = xyz.Min(p => p.n.z);
            double tol = 1e-6 * Math.Max(1.0, maxX - minX);
            left = xyz.Where(p => Math.Abs(p.n.x - minX) <= tol).Select(p => p.k).ToList();
            right = xyz.Where(p => Math.Abs(p.n.x - maxX) <= tol).Select(p => p.k).ToList();
            bottom = xyz.Where(p => Math.Abs(p.n.z - minZ) <= tol).Select(p => p.k).ToList();
            return true;
        }
    }
}
