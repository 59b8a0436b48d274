using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Design options called by GTS2D_dgn: design groups and their tunnel members (listed in their
    /// order in the group), adjacent buildings, and the one-per-document slope, consolidation and
    /// consolidation result analysis options (kept under key 1).
    /// </summary>
    public partial class CDgnAdapter
    {
        private const uint OptionKey = 1;

        /// <summary>Stores the one record of an option table: added the first time, replaced after.</summary>
        private bool SetOption<T>(T data) where T : class, new()
        {
            if (Doc == null || data == null) return false;
            return Tbl<T>().Exist(OptionKey) ? Tbl<T>().Modify(OptionKey, data) : Tbl<T>().Add(OptionKey, data);
        }

        private static bool IsEmptyName(string name) => string.IsNullOrWhiteSpace(name);

        #region design groups

        public bool GetDgrp(uint key, T_DGRP_CS data) => Doc != null && Tbl<T_DGRP_CS>().Get(key, data);
        public int GetDgrpKeyList(out uint[] keys)
        {
            if (Doc == null) { keys = new uint[0]; return 0; }
            return Tbl<T_DGRP_CS>().KeyList(out keys);
        }
        public uint GetDgrpKey(string name) => Doc == null || name == null ? 0 : Tbl<T_DGRP_CS>().FindByName(name);

        /// <summary>Adds a design group; refused when its name is empty or taken.</summary>
        public bool AddDgrp(T_DGRP_CS data)
        {
            if (Doc == null || data == null || IsEmptyName(data.strName) || GetDgrpKey(data.strName) != 0) return false;
            return Tbl<T_DGRP_CS>().Add(data) != 0;
        }

        /// <summary>Renames a design group; refused when the name is empty or another group's.</summary>
        public bool ModifyDgrp(uint key, T_DGRP_CS data)
        {
            if (Doc == null || data == null || IsEmptyName(data.strName)) return false;
            uint other = GetDgrpKey(data.strName);
            if (other != 0 && other != key) return false;
            return Tbl<T_DGRP_CS>().Modify(key, data);
        }

        /// <summary>Deletes a design group with its tunnel members.</summary>
        public bool DelDgrp(uint key)
        {
            if (Doc == null || !Tbl<T_DGRP_CS>().Exist(key)) return false;
            uint[] members;
            if (GetDtnlKeyList(key, out members) > 0) Tbl<T_DTNL_CS>().Del(members);
            return Tbl<T_DGRP_CS>().Del(key);
        }

        #endregion

        #region tunnel members

        public bool GetDtnl(uint key, T_DTNL_CS data) => Doc != null && Tbl<T_DTNL_CS>().Get(key, data);

        /// <summary>Key of the member named <paramref name="name"/> in design group <paramref name="dgrpK"/>, or 0.</summary>
        public uint GetDtnlKey(string name, uint dgrpK)
        {
            if (Doc == null) return 0;
            return Tbl<T_DTNL_CS>().Items.Where(p => p.Value.DgrpK == dgrpK && p.Value.strName == name).Select(p => p.Key).FirstOrDefault();
        }

        /// <summary>The members of design group <paramref name="dgrpK"/> in their order in the group.</summary>
        public int GetDtnlKeyList(uint dgrpK, out uint[] keys)
        {
            keys = Doc == null ? new uint[0] : Members(dgrpK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        private List<KeyValuePair<uint, T_DTNL_CS>> Members(uint dgrpK) =>
            Tbl<T_DTNL_CS>().Items.Where(p => p.Value.DgrpK == dgrpK).OrderBy(p => p.Value.nOrder).ThenBy(p => p.Key).ToList();

        /// <summary>Whether the member can be stored under <paramref name="key"/> (0: a new one): a name not empty and not used by another member of an existing group.</summary>
        private bool CanStoreDtnl(uint key, T_DTNL_CS data)
        {
            if (Doc == null || data == null || IsEmptyName(data.strName) || !Tbl<T_DGRP_CS>().Exist(data.DgrpK)) return false;
            uint other = GetDtnlKey(data.strName, data.DgrpK);
            return other == 0 || other == key;
        }

        private int NextOrder(uint dgrpK)
        {
            List<KeyValuePair<uint, T_DTNL_CS>> members = Members(dgrpK);
            return members.Count == 0 ? 1 : members.Max(p => p.Value.nOrder) + 1;
        }

        /// <summary>Adds a tunnel member at the end of its design group; refused when its name is empty or taken in the group, or the group does not exist.</summary>
        public bool AddDtnl(T_DTNL_CS data)
        {
            if (!CanStoreDtnl(0, data)) return false;
            T_DTNL_CS rec = RecordCopy.Clone(data);
            rec.nOrder = NextOrder(rec.DgrpK);
            return Tbl<T_DTNL_CS>().Add(rec) != 0;
        }

        /// <summary>Replaces a tunnel member (same rules as AddDtnl); moved to another group, it goes to the end of that group.</summary>
        public bool ModifyDtnl(uint key, T_DTNL_CS data)
        {
            T_DTNL_CS old = Doc == null ? null : Tbl<T_DTNL_CS>().Get(key);
            if (old == null || !CanStoreDtnl(key, data)) return false;
            T_DTNL_CS rec = RecordCopy.Clone(data);
            rec.nOrder = old.DgrpK == rec.DgrpK ? old.nOrder : NextOrder(rec.DgrpK);
            return Tbl<T_DTNL_CS>().Modify(key, rec);
        }

        public bool DelDtnl(uint key) => Doc != null && Tbl<T_DTNL_CS>().Exist(key) && Tbl<T_DTNL_CS>().Del(key);

        /// <summary>Moves a tunnel member one place up in its design group; false when it is the first or not there.</summary>
        public bool MoveUpDtnl_Group(uint key) => SwapDtnl(key, -1);

        /// <summary>Moves a tunnel member one place down in its design group; false when it is the last or not there.</summary>
        public bool MoveDownDtnl_Group(uint key) => SwapDtnl(key, 1);

        private bool SwapDtnl(uint key, int step)
        {
            T_DTNL_CS rec = Doc == null ? null : Tbl<T_DTNL_CS>().Get(key);
            if (rec == null) return false;
            List<KeyValuePair<uint, T_DTNL_CS>> members = Members(rec.DgrpK);
            int i = members.FindIndex(p => p.Key == key);
            int j = i + step;
            if (j < 0 || j >= members.Count) return false;
            // Places are renumbered 1, 2, ... in the current order, then the two members trade places
            // (members holds the stored records themselves).
            var changed = new List<KeyValuePair<uint, T_DTNL_CS>>();
            for (int n = 0; n < members.Count; n++)
            {
                int order = n == i ? j + 1 : n == j ? i + 1 : n + 1;
                if (members[n].Value.nOrder == order) continue;
                members[n].Value.nOrder = order;
                changed.Add(members[n]);
            }
            // One change (one undo step): all but the last are put back quietly, the last one notifies.
            if (changed.Count == 0) return false;
            RecordTable<T_DTNL_CS> table = Tbl<T_DTNL_CS>();
            for (int n = 0; n < changed.Count - 1; n++)
            {
                table.Put(changed[n].Key, changed[n].Value);
                Doc.Changed(table.Name + "_MFD", changed[n].Key, false);
                Doc.Changed(table.Name + "_MFS", changed[n].Key, false);
            }
            return table.Modify(changed[changed.Count - 1].Key, changed[changed.Count - 1].Value);
        }

        #endregion

        #region adjacent buildings

        public bool GetDbld(uint key, T_DBLD_CS data) => Doc != null && Tbl<T_DBLD_CS>().Get(key, data);
        public int GetDbldKeyList(out uint[] keys)
        {
            if (Doc == null) { keys = new uint[0]; return 0; }
            return Tbl<T_DBLD_CS>().KeyList(out keys);
        }
        public uint GetDbldKey(string name) => Doc == null || name == null ? 0 : Tbl<T_DBLD_CS>().FindByName(name);

        /// <summary>Adds an adjacent building; refused when its name is empty or taken.</summary>
        public bool AddDbld(T_DBLD_CS data)
        {
            if (Doc == null || data == null || IsEmptyName(data.strName) || GetDbldKey(data.strName) != 0) return false;
            return Tbl<T_DBLD_CS>().Add(data) != 0;
        }

        /// <summary>Replaces an adjacent building; refused when the name is empty or another building's.</summary>
        public bool ModifyDbld(uint key, T_DBLD_CS data)
        {
            if (Doc == null || data == null || IsEmptyName(data.strName)) return false;
            uint other = GetDbldKey(data.strName);
            if (other != 0 && other != key) return false;
            return Tbl<T_DBLD_CS>().Modify(key, data);
        }

        public bool DelDbld(uint key) => Doc != null && Tbl<T_DBLD_CS>().Exist(key) && Tbl<T_DBLD_CS>().Del(key);

        #endregion

        #region options

        /// <summary>The slope design option; false when none is stored (the caller then takes the defaults).</summary>
        public bool GetSopt(ref T_SOPT_CS data) => Doc != null && Tbl<T_SOPT_CS>().Get(OptionKey, data);
        public bool AddSopt(T_SOPT_CS data) => SetOption(data);

        /// <summary>The consolidation design option; false when none is stored.</summary>
        public bool GetCopt(ref T_COPT_CS data) => Doc != null && Tbl<T_COPT_CS>().Get(OptionKey, data);
        public bool AddCopt(T_COPT_CS data) => SetOption(data);

        public bool GetCaop(T_CAOP_CS data) => Doc != null && Tbl<T_CAOP_CS>().Get(OptionKey, data);
        public bool AddCaop(T_CAOP_CS data) => SetOption(data);

        #endregion
    }
}
