using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Nodes and elements as the input tables of GarbeRex edit them: under given keys, renumbered
    /// (the elements follow a renumbered node), refused when an element names a node that is not there
    /// or a node still carries elements.
    /// </summary>
    public partial class CMeshAdapter
    {
        #region nodes

        public uint GetNewKeyNode() => Doc == null ? 0 : Tbl<T_NODE_CS>().NewKey();

        /// <summary>Adds node <paramref name="key"/> at (x, z); <paramref name="y"/> is the unused out-of-plane coordinate.</summary>
        public bool AddNode(uint key, double x, double z, double y) => Tbl<T_NODE_CS>().Add(key, new T_NODE_CS { x = x, z = z });

        public bool AddNode(uint[] keys, T_NODE_CS[] data) =>
            keys != null && data != null && keys.Length == data.Length && Enumerable.Range(0, keys.Length).Select(i => Tbl<T_NODE_CS>().Add(keys[i], data[i])).ToList().All(ok => ok);

        /// <summary>Replaces node <paramref name="oldKey"/>, renumbered to <paramref name="newKey"/>; the elements on it follow.</summary>
        public bool ModifyNode(uint oldKey, uint newKey, T_NODE_CS data)
        {
            if (!Tbl<T_NODE_CS>().Modify(oldKey, newKey, data)) return false;
            if (oldKey != newKey)
                foreach (var e in Tbl<T_ELEM_CS>().Items.Where(p => p.Value.aNodeK.Contains(oldKey) || p.Value.aInfoK.Contains(oldKey)).ToList())
                {
                    T_ELEM_CS elem = RecordCopy.Clone(e.Value);
                    elem.aNodeK = elem.aNodeK.Select(k => k == oldKey ? newKey : k).ToList();
                    elem.aInfoK = elem.aInfoK.Select(k => k == oldKey ? newKey : k).ToList();
                    Tbl<T_ELEM_CS>().Modify(e.Key, elem);
                }
            return true;
        }

        public bool ModifyNode(uint[] oldKeys, uint[] newKeys, T_NODE_CS[] data) =>
            oldKeys != null && newKeys != null && data != null && oldKeys.Length == newKeys.Length && newKeys.Length == data.Length
            && Enumerable.Range(0, data.Length).Select(i => ModifyNode(oldKeys[i], newKeys[i], data[i])).ToList().All(ok => ok);

        private bool NodeInUse(uint key) => Tbl<T_ELEM_CS>().Items.Any(p => p.Value.aNodeK.Contains(key) || p.Value.aInfoK.Contains(key));

        /// <summary>Deletes the node; refused while an element uses it.</summary>
        public bool DelNode(uint key) => !NodeInUse(key) && Tbl<T_NODE_CS>().Del(key);

        /// <summary>Deletes the nodes no element uses; false when one could not be deleted.</summary>
        public bool DelNode(uint[] keys)
        {
            var free = keys.Where(k => !NodeInUse(k)).ToList();
            bool all = free.Count == keys.Length;
            return (free.Count == 0 || Tbl<T_NODE_CS>().Del(free)) && all;
        }

        #endregion

        #region elements

        public uint GetNewKeyElem() => Doc == null ? 0 : Tbl<T_ELEM_CS>().NewKey();

        private bool NodesExist(T_ELEM_CS data) =>
            data != null && data.aNodeK.Count > 0 && data.aNodeK.Concat(data.aInfoK).All(k => Tbl<T_NODE_CS>().Exist(k));

        /// <summary>Adds element <paramref name="key"/>; refused when a node of it is not in the model.</summary>
        public bool AddElem(uint key, T_ELEM_CS data) => NodesExist(data) && Tbl<T_ELEM_CS>().Add(key, data);

        public bool AddElem(uint[] keys, T_ELEM_CS[] data) =>
            keys != null && data != null && keys.Length == data.Length && Enumerable.Range(0, keys.Length).Select(i => AddElem(keys[i], data[i])).ToList().All(ok => ok);

        /// <summary>Replaces element <paramref name="oldKey"/>, renumbered to <paramref name="newKey"/> (also in its mesh sets).</summary>
        public bool ModifyElem(uint oldKey, uint newKey, T_ELEM_CS data)
        {
            if (!NodesExist(data) || !Tbl<T_ELEM_CS>().Modify(oldKey, newKey, data)) return false;
            if (oldKey != newKey) ReplaceInMeshes(oldKey, newKey);
            return true;
        }

        public bool ModifyElem(uint[] oldKeys, uint[] newKeys, T_ELEM_CS[] data) =>
            oldKeys != null && newKeys != null && data != null && oldKeys.Length == newKeys.Length && newKeys.Length == data.Length
            && Enumerable.Range(0, data.Length).Select(i => ModifyElem(oldKeys[i], newKeys[i], data[i])).ToList().All(ok => ok);

        public bool DelElem(uint key) => DelElem(new[] { key });

        /// <summary>Deletes the elements and takes them out of their mesh sets.</summary>
        public bool DelElem(uint[] keys)
        {
            foreach (uint k in keys) ReplaceInMeshes(k, 0);
            return Tbl<T_ELEM_CS>().Del(keys);
        }

        /// <summary>Element <paramref name="oldKey"/> becomes <paramref name="newKey"/> in the mesh sets (0: is taken out).</summary>
        private void ReplaceInMeshes(uint oldKey, uint newKey)
        {
            foreach (var m in Tbl<T_MESH_CS>().Items.Where(p => p.Value.aElemK.Contains(oldKey)).ToList())
            {
                T_MESH_CS mesh = RecordCopy.Clone(m.Value);
                mesh.aElemK = mesh.aElemK.Select(k => k == oldKey ? newKey : k).Where(k => k != 0).ToList();
                Tbl<T_MESH_CS>().Modify(m.Key, mesh);
            }
        }

        #endregion
    }
}
