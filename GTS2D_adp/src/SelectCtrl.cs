using System.Collections.Generic;

namespace GTS2D_adp
{
    /// <summary>
    /// The model view's current selection (DBAdapter.SelectControl): the picked keys per
    /// SelectType, in pick order, and for edges the picked sides per edge key. Every change tells
    /// the attached ObserverSelect objects, except the owner that made it, unless notification is
    /// suspended.
    /// </summary>
    public class SelectCtrl
    {
        private Dictionary<SelectType, List<uint>> _selected = new Dictionary<SelectType, List<uint>>();
        private Dictionary<uint, EdgeSide> _selectedEdges = new Dictionary<uint, EdgeSide>();
        private List<ObserverSelect> _observers = new List<ObserverSelect>();
        /// <summary>
        /// Suspensions nest: each SuspendNotifySelect(true) needs its own SuspendNotifySelect(false).
        /// Changes made while suspended are not reported later.
        /// </summary>
        private int _suspendCount;

        /// <summary>
        /// A new connection starts with nothing selected. Observers stay attached.
        /// </summary>
        public void ConnectDB()
        {
            Clear();
            _suspendCount = 0;
        }

        public void DisconnectDB()
        {
            Clear();
            _suspendCount = 0;
        }

        private void Clear()
        {
            _selected.Clear();
            _selectedEdges.Clear();
        }

        public void AttachObserver(ObserverSelect observer)
        {
            if (!_observers.Contains(observer))
            {
                _observers.Add(observer);
            }
        }

        public void DettachObserver(ObserverSelect observer)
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

        /// <summary>
        /// Adds the keys under the given type; keys already selected keep their place.
        /// </summary>
        public void AddSelect(object owner, List<uint> keys, SelectType type)
        {
            List<uint> list;
            if (!_selected.TryGetValue(type, out list))
            {
                list = new List<uint>();
                _selected.Add(type, list);
            }
            foreach (uint key in keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            Notify(owner);
        }

        /// <summary>
        /// Removes the keys from every selected type that shares a flag with type.
        /// </summary>
        public void DeleteSelect(object owner, List<uint> keys, SelectType type)
        {
            foreach (KeyValuePair<SelectType, List<uint>> pair in _selected)
            {
                if ((pair.Key & type) != 0)
                {
                    pair.Value.RemoveAll(key => keys.Contains(key));
                }
            }
            if ((type & SelectType._EDGE) != 0)
            {
                foreach (uint key in keys)
                {
                    _selectedEdges.Remove(key);
                }
            }
            Notify(owner);
        }

        public void DeselectAll()
        {
            DeselectAll(null);
        }

        public void DeselectAll(object owner)
        {
            Clear();
            Notify(owner);
        }

        /// <summary>
        /// Adds the picked sides of each edge; an edge already picked gets the union of its sides.
        /// </summary>
        public void AddSelectEdge(object owner, Dictionary<uint, EdgeSide> edges)
        {
            List<uint> keys;
            if (!_selected.TryGetValue(SelectType._EDGE, out keys))
            {
                keys = new List<uint>();
                _selected.Add(SelectType._EDGE, keys);
            }
            foreach (KeyValuePair<uint, EdgeSide> pair in edges)
            {
                EdgeSide side;
                if (_selectedEdges.TryGetValue(pair.Key, out side))
                {
                    side.Union(pair.Value);
                }
                else
                {
                    _selectedEdges.Add(pair.Key, new EdgeSide(pair.Value));
                    keys.Add(pair.Key);
                }
            }
            Notify(owner);
        }

        /// <summary>
        /// Removes the given sides; an edge with no side left is no longer selected.
        /// </summary>
        public void DeleteSelectEdge(object owner, Dictionary<uint, EdgeSide> edges)
        {
            List<uint> keys;
            _selected.TryGetValue(SelectType._EDGE, out keys);
            foreach (KeyValuePair<uint, EdgeSide> pair in edges)
            {
                EdgeSide side;
                if (!_selectedEdges.TryGetValue(pair.Key, out side))
                {
                    continue;
                }
                side.Subtract(pair.Value);
                if (side.IsEmpty())
                {
                    _selectedEdges.Remove(pair.Key);
                    if (keys != null)
                    {
                        keys.Remove(pair.Key);
                    }
                }
            }
            Notify(owner);
        }

        /// <summary>
        /// Keys of every selected type that shares a flag with type, in pick order, each key once.
        /// For example _ELEMENT returns the picked 1D and 2D elements.
        /// </summary>
        public List<uint> GetCurSelectKeyList(SelectType type)
        {
            List<uint> result = new List<uint>();
            HashSet<uint> seen = new HashSet<uint>();
            foreach (KeyValuePair<SelectType, List<uint>> pair in _selected)
            {
                if ((pair.Key & type) == 0)
                {
                    continue;
                }
                foreach (uint key in pair.Value)
                {
                    if (seen.Add(key))
                    {
                        result.Add(key);
                    }
                }
            }
            return result;
        }

        public uint[] GetCurSelectKeyArray(SelectType type)
        {
            return GetCurSelectKeyList(type).ToArray();
        }

        public HashSet<uint> GetCurSelectKeySet(SelectType type)
        {
            return new HashSet<uint>(GetCurSelectKeyList(type));
        }

        /// <summary>
        /// The key picked last among the given types; false when none is selected.
        /// </summary>
        public bool GetCurSelectKey(SelectType type, out uint key)
        {
            List<uint> keys = GetCurSelectKeyList(type);
            if (keys.Count == 0)
            {
                key = 0;
                return false;
            }
            key = keys[keys.Count - 1];
            return true;
        }

        /// <summary>
        /// A copy: changing it does not change the selection.
        /// </summary>
        public Dictionary<uint, EdgeSide> GetCurSelectEdgeDictionary()
        {
            Dictionary<uint, EdgeSide> copy = new Dictionary<uint, EdgeSide>();
            foreach (KeyValuePair<uint, EdgeSide> pair in _selectedEdges)
            {
                copy.Add(pair.Key, new EdgeSide(pair.Value));
            }
            return copy;
        }

        public EdgeSide.SideNum GetCurSelectSideNum(uint key)
        {
            EdgeSide side;
            if (_selectedEdges.TryGetValue(key, out side))
            {
                return side.sideNum;
            }
            return EdgeSide.SideNum.None;
        }

        /// <summary>
        /// The list is copied first, so an observer may attach or detach while being told.
        /// </summary>
        private void Notify(object owner)
        {
            if (_suspendCount > 0)
            {
                return;
            }
            foreach (ObserverSelect observer in _observers.ToArray())
            {
                if (!object.ReferenceEquals(observer, owner))
                {
                    observer.notify(SelectionNotify.SelectChanged);
                }
            }
        }
    }
}
