using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Undo/redo of the open document: after each change (an Add, Modify or Del of a table) the records are
    /// kept as a state; undo and redo put the records of an earlier or later state back and announce the
    /// records that differ through the update buffer. Settings (units, options) are not undone.
    /// </summary>
    public partial class GdbDocument
    {
        private const int UndoDepth = 20;

        /// <summary>States of the records; the name is that of the step that led to the state (the first is the opened or new document).</summary>
        private readonly List<KeyValuePair<string, XElement>> _history = new List<KeyValuePair<string, XElement>>();
        private int _historyPos;
        private string _stepName;

        private void ResetHistory(XElement state)
        {
            _history.Clear();
            _history.Add(new KeyValuePair<string, XElement>("", state));
            _historyPos = 0;
            _stepName = null;
        }

        private void NoteChange(string cmdName, uint key)
        {
            if (_stepName == null) _stepName = cmdName + " " + key;
        }

        /// <summary>Keeps the records after a change as the newest state; the states that could be redone are dropped.</summary>
        private void Snapshot()
        {
            if (_stepName == null) return;
            _history.RemoveRange(_historyPos + 1, _history.Count - _historyPos - 1);
            _history.Add(new KeyValuePair<string, XElement>(_stepName, ToXml()));
            _stepName = null;
            if (_history.Count > UndoDepth + 1) _history.RemoveAt(0);
            _historyPos = _history.Count - 1;
        }

        /// <summary>Names of the steps that can be undone, the latest first.</summary>
        public string[] UndoList => Enumerable.Range(1, _historyPos).Reverse().Select(i => _history[i].Key).ToArray();

        /// <summary>Names of the steps that can be redone, the next first.</summary>
        public string[] RedoList => _history.Skip(_historyPos + 1).Select(p => p.Key).ToArray();

        /// <summary>Undoes the last <paramref name="count"/> steps; false when there are fewer.</summary>
        public bool Undo(int count)
        {
            if (count < 1 || count > _historyPos) return false;
            _historyPos -= count;
            Restore(_history[_historyPos].Value);
            return true;
        }

        /// <summary>Redoes the next <paramref name="count"/> undone steps; false when there are fewer.</summary>
        public bool Redo(int count)
        {
            if (count < 1 || _historyPos + count >= _history.Count) return false;
            _historyPos += count;
            Restore(_history[_historyPos].Value);
            return true;
        }

        private static Dictionary<(string table, uint key), string> Rows(XElement root) =>
            root.Elements().Where(e => e.Name.LocalName != "setting")
                .ToDictionary(e => (e.Name.LocalName, (uint)e.Attribute("key")), e => e.ToString(SaveOptions.DisableFormatting));

        /// <summary>Puts the records of <paramref name="state"/> back and buffers TABLE_ADD/_DEL/_MFD+_MFS for each record that differs.</summary>
        private void Restore(XElement state)
        {
            var before = Rows(ToXml());
            var after = Rows(state);
            _tables.Clear();
            _unread.Clear();
            foreach (XElement el in state.Elements().Where(e => e.Name.LocalName != "setting"))
            {
                List<XElement> rows;
                if (!_unread.TryGetValue(el.Name.LocalName, out rows))
                    _unread[el.Name.LocalName] = rows = new List<XElement>();
                rows.Add(new XElement(el));
            }
            foreach (var id in before.Keys.Union(after.Keys).OrderBy(k => k.table).ThenBy(k => k.key))
            {
                if (!after.ContainsKey(id)) Changed(id.table + "_DEL", id.key, false);
                else if (!before.ContainsKey(id)) Changed(id.table + "_ADD", id.key, false);
                else if (before[id] != after[id])
                {
                    Changed(id.table + "_MFD", id.key, false);
                    Changed(id.table + "_MFS", id.key, false);
                }
            }
            _stepName = null;
            Notify();
        }
    }
}
