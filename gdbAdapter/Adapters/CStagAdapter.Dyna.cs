/*
 * Manages node and element output sets. Each new set gets a fresh graph-style record (T_THGO_CS),
 * whose key is written into the set's ThgoK before the set itself is stored. Modifying a set keeps
 * the ThgoK already stored, and deleting sets removes their graph-style records first. Set names
 * must be non-empty and unique within their table. Element sets can be filled from the elements of
 * meshes. The file also looks up the analysis type of an analysis case's time-history load case.
 */
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Output sets and analysis-case look-ups called by TortaBex.</summary>
    public partial class CStagAdapter
    {
        /// <summary>Adds a named record with a graph style of its own; refused when the name is empty or taken.</summary>
        private uint AddOutSet<T>(T data, string name, System.Action<uint> setThgo) where T : class, new()
        {
            // A non-zero FindByName result means another record already holds the name, so the set
            // is refused before any graph-style record is made.
            if (data == null || string.IsNullOrEmpty(name) || Tbl<T>().FindByName(name) != 0) return 0;
            // The graph-style key is set on the data before Add stores it, so the stored set
            // carries its link.
            setThgo(Tbl<T_THGO_CS>().Add(new T_THGO_CS()));
            return Tbl<T>().Add(data);
        }

        private bool ModifyOutSet<T>(uint key, T data, string name) where T : class, new()
        {
            if (data == null || string.IsNullOrEmpty(name)) return false;
            // A name found under this same key is allowed, so a set can keep its own name; a name
            // held by any other key refuses the change.
            uint other = Tbl<T>().FindByName(name);
            return (other == 0 || other == key) && Tbl<T>().Modify(key, data);
        }

        public bool GetNout(uint key, T_NOUT_CS data) => Tbl<T_NOUT_CS>().Get(key, data);
        public uint GetNoutKey(string name) => Tbl<T_NOUT_CS>().FindByName(name);
        public int GetNoutKeyList(out uint[] keys) => Tbl<T_NOUT_CS>().KeyList(out keys);
        public bool AddNout(T_NOUT_CS data) => data != null && AddOutSet(data, data.strName, k => data.ThgoK = k) != 0;

        public bool ModifyNout(uint key, T_NOUT_CS data)
        {
            var old = new T_NOUT_CS();
            if (data == null || !GetNout(key, old)) return false;
            // The stored graph-style link overrides whatever ThgoK the caller passed, so a modify
            // never relinks the set.
            data.ThgoK = old.ThgoK;
            return ModifyOutSet(key, data, data.strName);
        }

        public bool DelNout(uint[] keys)
        {
            var d = new T_NOUT_CS();
            // Select reads the shared d right after Where filled it for the same key, so each pass
            // yields that key's ThgoK. Keys whose set or graph style is missing are skipped. Graph
            // styles go first, because once the sets are deleted GetNout can no longer find their
            // ThgoK.
            Tbl<T_THGO_CS>().Del(keys.Where(k => GetNout(k, d) && Tbl<T_THGO_CS>().Exist(d.ThgoK)).Select(k => d.ThgoK).ToList());
            return Tbl<T_NOUT_CS>().Del(keys);
        }

        public bool GetEout(uint key, T_EOUT_CS data) => Tbl<T_EOUT_CS>().Get(key, data);
        public uint GetEoutKey(string name) => Tbl<T_EOUT_CS>().FindByName(name);
        public int GetEoutKeyList(out uint[] keys) => Tbl<T_EOUT_CS>().KeyList(out keys);
        public bool AddEout(T_EOUT_CS data) => data != null && data.aElemK.Count > 0 && AddOutSet(data, data.strName, k => data.ThgoK = k) != 0;

        public bool ModifyEout(uint key, T_EOUT_CS data)
        {
            var old = new T_EOUT_CS();
            if (data == null || data.aElemK.Count == 0 || !GetEout(key, old)) return false;
            data.ThgoK = old.ThgoK;
            // An element list given directly drops any mesh keys the set had from
            // ModifyEoutByMesh.
            data.aMeshK = new List<uint>();
            return ModifyOutSet(key, data, data.strName);
        }

        /// <summary>Takes the elements of the meshes <paramref name="meshKeys"/> into the set.</summary>
        private bool TakeMeshElems(uint[] meshKeys, T_EOUT_CS data)
        {
            var mesh = new T_MESH_CS();
            // The sorted set removes duplicates and orders the keys. For example, meshes with
            // elements {3,1} and {1,5} give [1,3,5]. Mesh keys that are not found add no elements
            // but are still kept in aMeshK.
            var elems = new SortedSet<uint>();
            foreach (uint k in meshKeys)
                if (Tbl<T_MESH_CS>().Get(k, mesh)) elems.UnionWith(mesh.aElemK);
            data.aElemK = elems.ToList();
            data.aMeshK = meshKeys.ToList();
            return elems.Count > 0;
        }

        public bool AddEoutByMesh(uint[] meshKeys, T_EOUT_CS data) => data != null && TakeMeshElems(meshKeys, data) && AddEout(data);

        public bool ModifyEoutByMesh(uint key, uint[] meshKeys, T_EOUT_CS data)
        {
            var old = new T_EOUT_CS();
            // TakeMeshElems runs first, so data is overwritten even when key has no stored set.
            if (data == null || !TakeMeshElems(meshKeys, data) || !GetEout(key, old)) return false;
            data.ThgoK = old.ThgoK;
            return ModifyOutSet(key, data, data.strName);
        }

        public bool DelEout(uint[] keys)
        {
            var d = new T_EOUT_CS();
            Tbl<T_THGO_CS>().Del(keys.Where(k => GetEout(k, d) && Tbl<T_THGO_CS>().Exist(d.ThgoK)).Select(k => d.ThgoK).ToList());
            return Tbl<T_EOUT_CS>().Del(keys);
        }

        /// <summary>Analysis type (T_THLC_CS.nAnalType: 0 linear, 1 nonlinear) of the time-history load case of analysis case <paramref name="acasK"/>; -1 when there is none.</summary>
        public int GetThlcAnalTypeByAcasK(uint acasK)
        {
            var acas = new T_ACAS_CS();
            var thlc = new T_THLC_CS();
            // Returns -1 when either the analysis case or the load case it points to is missing.
            if (!Tbl<T_ACAS_CS>().Get(acasK, acas) || !Tbl<T_THLC_CS>().Get(acas.ThlcK, thlc)) return -1;
            return thlc.nAnalType;
        }
    }
}
