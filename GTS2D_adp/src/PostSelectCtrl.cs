using System.Collections.Generic;
using System.Linq;

namespace GTS2D_adp
{
    /// <summary>
    /// The post view's selection (DBAdapter.PostSelectControl), kept in selection groups. Group 0 is
    /// the default group; a control that picks in the post view takes a group of its own
    /// (GetNewGroup), makes it current while its form is active and releases it when it closes.
    /// Each group has a filter, a single/multi mode, a bool op and its keys per PostSelectType. The
    /// last pick (kind and key) is kept for GetSelectInfo.
    /// </summary>
    public class PostSelectCtrl
    {
        public const int DefaultGroupID = 0;
        /// <summary>Observers attached without a group hear every group.</summary>
        private const int AnyGroup = -1;

        private class Group
        {
            public PostSelectType Filter = PostSelectType.None;
            public bool MultiSelect = true;
            public PostSelectBoolOp BoolOp = PostSelectBoolOp.Add;
            public Dictionary<PostSelectType, List<uint>> Keys = new Dictionary<PostSelectType, List<uint>>();
        }

        private Dictionary<int, Group> _groups = new Dictionary<int, Group>();
        private Dictionary<ObserverPostSelect, int> _observers = new Dictionary<ObserverPostSelect, int>();
        private int _currentGroupID = DefaultGroupID;
        private int _nextGroupID = DefaultGroupID + 1;
        private int _suspendCount;
        private bool _hasSelectInfo;
        private PostSelectType _lastType = PostSelectType.None;
        private uint _lastKey;

        public PostSelectCtrl()
        {
            Reset();
        }

        public void ConnectDB()
        {
            Reset();
        }

        public void DisconnectDB()
        {
            Reset();
        }

        /// <summary>
        /// Only the empty default group is left; observers stay attached.
        /// </summary>
        private void Reset()
        {
            _groups.Clear();
            _groups.Add(DefaultGroupID, new Group());
            _currentGroupID = DefaultGroupID;
            _suspendCount = 0;
            _hasSelectInfo = false;
            _lastType = PostSelectType.None;
            _lastKey = 0;
        }

        private Group Current
        {
            get { return _groups[_currentGroupID]; }
        }

        public void AttachObserver(ObserverPostSelect observer)
        {
            _observers[observer] = AnyGroup;
        }

        public void AttachObserver(ObserverPostSelect observer, int groupID)
        {
            _observers[observer] = groupID;
        }

        public void DettachObserver(ObserverPostSelect observer)
        {
            _observers.Remove(observer);
        }

        public void SuspendNotifySelect(bool suspend)
        {
            if (suspend)
            {
                _suspendCount++;
            }
            else if (_suspendCount > 0)
            {
                _suspendCount--;
            }
        }

        public void GetNewGroup(ref int groupID)
        {
            groupID = _nextGroupID++;
            _groups.Add(groupID, new Group());
        }

        /// <summary>
        /// An unknown group id is ignored.
        /// </summary>
        public void SetCurrentGroup(int groupID)
        {
            if (_groups.ContainsKey(groupID))
            {
                _currentGroupID = groupID;
            }
        }

        public int GetCurrentGroupID()
        {
            return _currentGroupID;
        }

        public void SetDefaultGroup()
        {
            _currentGroupID = DefaultGroupID;
        }

        /// <summary>
        /// The default group cannot be released; releasing the current group makes the default
        /// group current.
        /// </summary>
        public void ReleaseGroup(int groupID)
        {
            if (groupID == DefaultGroupID || !_groups.Remove(groupID))
            {
                return;
            }
            if (_currentGroupID == groupID)
            {
                _currentGroupID = DefaultGroupID;
            }
        }

        public void SetCurrentSelectFilter(PostSelectType filter)
        {
            Current.Filter = filter;
        }

        public void SetMultiSelectMode(bool multiSelect)
        {
            Current.MultiSelect = multiSelect;
        }

        public void SetSelectBoolOp(PostSelectBoolOp boolOp)
        {
            Current.BoolOp = boolOp;
        }

        /// <summary>
        /// Sets the current group's keys of the type, replacing what it held.
        /// </summary>
        public void SetSelectedKey(PostSelectType type, uint[] keys)
        {
            Current.Keys[type] = keys.Distinct().ToList();
            Notify();
        }

        /// <summary>
        /// A pick in the post view: with Assign, or in single mode, it replaces the group's keys of
        /// the type (single mode keeps only the last key); with Add the keys are added. The last key
        /// becomes the select info.
        /// </summary>
        public void AddSelectedKey(PostSelectType type, uint[] keys)
        {
            Group group = Current;
            List<uint> list;
            if (!group.Keys.TryGetValue(type, out list) || group.BoolOp == PostSelectBoolOp.Assign || !group.MultiSelect)
            {
                list = new List<uint>();
                group.Keys[type] = list;
            }
            IEnumerable<uint> picked = group.MultiSelect ? keys : keys.Skip(keys.Length - 1);
            foreach (uint key in picked)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            if (keys.Length > 0)
            {
                _hasSelectInfo = true;
                _lastType = type;
                _lastKey = keys[keys.Length - 1];
            }
            Notify();
        }

        /// <summary>
        /// Empties the current group's keys.
        /// </summary>
        public void DeselectAll()
        {
            Current.Keys.Clear();
            Notify();
        }

        /// <summary>
        /// Keys of the current group under every kind that shares a flag with type, so ElemAll
        /// reads the keys picked under any element kind.
        /// </summary>
        public uint[] GetCurSelectKeyArray(PostSelectType type)
        {
            List<uint> result = new List<uint>();
            foreach (KeyValuePair<PostSelectType, List<uint>> pair in Current.Keys)
            {
                if ((pair.Key & type) == 0)
                {
                    continue;
                }
                foreach (uint key in pair.Value)
                {
                    if (!result.Contains(key))
                    {
                        result.Add(key);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// The last selected key of the type in the current group; false when there is none.
        /// </summary>
        public bool GetCurSelectedKey(PostSelectType type, out uint key)
        {
            uint[] keys = GetCurSelectKeyArray(type);
            key = keys.Length > 0 ? keys[keys.Length - 1] : 0;
            return keys.Length > 0;
        }

        /// <summary>
        /// The kind and key of the last pick in the post view; false before the first pick.
        /// </summary>
        public bool GetSelectInfo(out PostSelectType type, out uint key)
        {
            type = _lastType;
            key = _lastKey;
            return _hasSelectInfo;
        }

        /// <summary>
        /// Tells the observers of the current group and those attached without a group.
        /// </summary>
        private void Notify()
        {
            if (_suspendCount > 0)
            {
                return;
            }
            foreach (KeyValuePair<ObserverPostSelect, int> pair in _observers.ToArray())
            {
                if (pair.Value == AnyGroup || pair.Value == _currentGroupID)
                {
                    pair.Key.notify(PostSelectionNotify.SelectChanged);
                }
            }
        }
    }
}
