/*
 * Holds the open model document in memory and moves it to and from XML. Open parses the file but
 * leaves each table's elements in _unread until Table<T> first asks for that table, when RecordXml
 * turns them into records. ToXml joins the settings, the loaded tables and the still-unread
 * elements, so tables that were never touched are written back as they were read. Changes reach
 * observers through Changed, which buffers the D_CMD code and key and then, through Notify, stores
 * an undo snapshot and calls NotifyFunc; TakeUpdateBuffer drains the buffer. RecordXml works by
 * reflection on public writable fields and properties, recursing into nested records and lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// The open model document: its record tables, analysis module, file, and the update buffer
    /// (D_CMD code and key of each change) that is handed to the notify callback after each change.
    /// A document is a plain XML file: &lt;gdb module=".." subModule=".."&gt; holding one element per
    /// record, named after its table (THFC for T_THFC_CS), with a key attribute; scalars and arrays of
    /// numbers are attributes (arrays space-separated), nested records and lists are child elements.
    /// </summary>
    public partial class GdbDocument
    {
        /// <summary>The document the adapters work on; null when none is open.</summary>
        public static GdbDocument Current { get; private set; }

        /// <summary>Called after changes as (lHint = D_UPDATE._BUFFER_AFTER, nDBID, nCMD, bDirectDrawLabel).</summary>
        public static Action<int, int, int, bool> NotifyFunc { get; set; }

        /// <summary>
        /// Tables already turned into records, by table name; Table&lt;T&gt; moves a name here from
        /// _unread on first use.
        /// </summary>
        private readonly Dictionary<string, IRecordTable> _tables = new Dictionary<string, IRecordTable>();
        /// <summary>
        /// XML rows of tables not yet asked for, by element name; ToXml writes them back unchanged.
        /// </summary>
        private readonly Dictionary<string, List<XElement>> _unread = new Dictionary<string, List<XElement>>();
        /// <summary>
        /// Parallel lists: entry i of _bufCmd and entry i of _bufKey together make one pending
        /// update, so they are appended and removed together.
        /// </summary>
        private readonly List<int> _bufCmd = new List<int>();
        private readonly List<uint> _bufKey = new List<uint>();

        public uint Module { get; set; }
        public uint SubModule { get; set; }
        public string FilePath { get; set; }
        public bool Modified { get; private set; }

        /// <summary>Document-wide settings (unit system, options) stored as name/value pairs.</summary>
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();

        public static GdbDocument New(uint module, uint subModule)
        {
            Current = new GdbDocument { Module = module, SubModule = subModule };
            // The empty document becomes the first undo state, so the first change can be undone
            // back to it.
            Current.ResetHistory(Current.ToXml());
            return Current;
        }

        /// <summary>Tells the observers (D_UPDATE._DOC_DESTROYED) and closes the document.</summary>
        public static void Close()
        {
            // The callback runs while Current still refers to the closing document; Current is
            // cleared only afterwards.
            if (Current != null) NotifyFunc?.Invoke(D_UPDATE._DOC_DESTROYED, 0, 0, false);
            Current = null;
        }

        /// <summary>The table of records named <paramref name="name"/>, created on first use.</summary>
        public RecordTable<T> Table<T>(string name) where T : class, new()
        {
            IRecordTable t;
            // The cast throws if the name was first used with another record type, so each table
            // name must stay tied to one T.
            if (_tables.TryGetValue(name, out t)) return (RecordTable<T>)t;
            var table = new RecordTable<T>(this, name);
            _tables[name] = table;
            List<XElement> rows;
            // On first use, the stored rows are parsed into new records under their key attribute
            // and dropped from _unread, so each row is parsed once.
            if (_unread.TryGetValue(name, out rows))
            {
                foreach (XElement el in rows)
                {
                    var rec = new T();
                    RecordXml.Read(el, rec);
                    table.Put((uint)el.Attribute("key"), rec);
                }
                _unread.Remove(name);
            }
            return table;
        }

        /// <summary>The table of <typeparamref name="T"/> named by convention: T_THFC_CS is THFC, T_STAG_D_CS is STAG, T_GMAT_BASE_CS is GMAT.</summary>
        public RecordTable<T> Table<T>() where T : class, new() => Table<T>(TableName(typeof(T)));

        public static string TableName(Type t)
        {
            string n = t.Name;
            // Suffixes are stripped in this order: T_STAG_D_CS loses T_, then _CS, then _D, giving
            // STAG; T_GMAT_BASE_CS gives GMAT_BASE, then GMAT.
            if (n.StartsWith("T_")) n = n.Substring(2);
            if (n.EndsWith("_CS")) n = n.Substring(0, n.Length - 3);
            if (n.EndsWith("_D")) n = n.Substring(0, n.Length - 2);
            if (n.EndsWith("_BASE")) n = n.Substring(0, n.Length - 5);
            return n;
        }

        public string GetSetting(string name, string def = null)
        {
            string v;
            // A missing name yields def, which is null unless given, so a comparison with "1"
            // reads an absent setting as false.
            return Settings.TryGetValue(name, out v) ? v : def;
        }

        public void SetSetting(string name, string value)
        {
            Settings[name] = value;
            // Settings mark the document modified but make no undo step and buffer no update.
            Modified = true;
        }

        #region update buffer

        /// <summary>Records a change under the D_CMD code named <paramref name="cmdName"/> (if D_CMD has it) and notifies.</summary>
        public void Changed(string cmdName, uint key, bool notify = true)
        {
            Modified = true;
            NoteChange(cmdName, key);
            // The code is looked up by name on D_CMD, e.g. a table name plus "_ADD" as built by
            // Restore; a name D_CMD lacks still marks the document modified and names the undo
            // step, but buffers nothing.
            FieldInfo f = typeof(D_CMD).GetField(cmdName, BindingFlags.Public | BindingFlags.Static);
            if (f != null)
            {
                _bufCmd.Add(Convert.ToInt32(f.GetValue(null)));
                _bufKey.Add(key);
            }
            // Restore passes notify false for each record, so one Notify runs after all
            // differences are buffered.
            if (notify) Notify();
        }

        /// <summary>Keeps the state after a change as an undo step and hands the buffer to the notify callback, if anything is in it.</summary>
        public void Notify()
        {
            // Snapshot runs even when nothing was buffered, so a change with an unknown command
            // name still becomes an undo step; the callback fires only with a non-empty buffer.
            Snapshot();
            if (_bufCmd.Count > 0 && NotifyFunc != null)
                NotifyFunc(D_UPDATE._BUFFER_AFTER, 0, 0, false);
        }

        /// <summary>Takes the pending updates out of the buffer; returns their count.</summary>
        public int TakeUpdateBuffer(out int[] cmds, out uint[] keys)
        {
            // The arrays are copied before the buffer is cleared, so a second call right after
            // returns 0 and empty arrays.
            cmds = _bufCmd.ToArray();
            keys = _bufKey.ToArray();
            _bufCmd.Clear();
            _bufKey.Clear();
            return cmds.Length;
        }

        #endregion

        #region file

        /// <summary>The document as the XML element that Save writes.</summary>
        public XElement ToXml()
        {
            var root = new XElement("gdb",
                new XAttribute("module", Module),
                new XAttribute("subModule", SubModule));
            foreach (var s in Settings)
                root.Add(new XElement("setting", new XAttribute("name", s.Key), new XAttribute("value", s.Value ?? "")));
            // Ordinal ordering by table name makes the output independent of the order in which
            // tables were first loaded.
            foreach (IRecordTable t in _tables.Values.OrderBy(t => t.Name, StringComparer.Ordinal))
                foreach (var row in t.Rows)
                {
                    var el = new XElement(t.Name, new XAttribute("key", row.Key));
                    RecordXml.Write(el, row.Value);
                    root.Add(el);
                }
            // Rows of unloaded tables come after the loaded ones, in their stored form.
            foreach (var rows in _unread.Values)
                root.Add(rows);
            return root;
        }

        public void Save(string path)
        {
            // FilePath and Modified change only after the write succeeds; if Save throws, both
            // keep their old values.
            new XDocument(ToXml()).Save(path);
            FilePath = path;
            Modified = false;
        }

        public static GdbDocument Open(string path)
        {
            // A missing module or subModule attribute becomes 0.
            XElement root = XDocument.Load(path).Root;
            var doc = new GdbDocument
            {
                Module = (uint?)root.Attribute("module") ?? 0,
                SubModule = (uint?)root.Attribute("subModule") ?? 0,
                FilePath = path,
            };
            // Settings go straight into the dictionary; every other element waits in _unread under
            // its element name until its table is requested.
            foreach (XElement el in root.Elements())
            {
                if (el.Name.LocalName == "setting")
                    doc.Settings[(string)el.Attribute("name")] = (string)el.Attribute("value");
                else
                {
                    List<XElement> rows;
                    if (!doc._unread.TryGetValue(el.Name.LocalName, out rows))
                        doc._unread[el.Name.LocalName] = rows = new List<XElement>();
                    rows.Add(el);
                }
            }
            // The loaded root becomes the first undo state, and Current is replaced without
            // calling Close.
            doc.ResetHistory(root);
            Current = doc;
            return doc;
        }

        #endregion
    }

    /// <summary>Writes a record's public fields and properties into an XML element and reads them back.</summary>
    public static class RecordXml
    {
        /// <summary>
        /// Invariant culture keeps the file the same on any locale, e.g. 1.5 is never written as
        /// 1,5.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static IEnumerable<(string name, Type type, Func<object> get, Action<object> set)> Members(object o)
        {
            // Readonly fields and properties lacking a getter or setter are skipped, so Read can
            // set everything Write writes.
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!f.IsInitOnly) yield return (f.Name, f.FieldType, () => f.GetValue(o), v => f.SetValue(o, v));
            foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    yield return (p.Name, p.PropertyType, () => p.GetValue(o), v => p.SetValue(o, v));
        }

        /// <summary>
        /// Scalars go into attributes; DateTime and other structs are not scalar here and are
        /// written as nested records.
        /// </summary>
        private static bool IsScalar(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal);

        /// <summary>
        /// Arrays and generic lists such as List&lt;double&gt; count as sequences, with the element
        /// type or first type argument as item type; anything else gives null.
        /// </summary>
        private static Type ItemType(Type t) =>
            t.IsArray ? t.GetElementType() : (t.IsGenericType && typeof(IList).IsAssignableFrom(t) ? t.GetGenericArguments()[0] : null);

        /// <summary>
        /// Doubles and floats use the round-trip format R, so Parse gets back the same value; bool
        /// is not formattable and gives True or False, which bool.Parse accepts.
        /// </summary>
        private static string Text(object v) => v is IFormattable f ? f.ToString(v is double || v is float ? "R" : null, Inv) : v.ToString();

        private static object Parse(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t == typeof(bool)) return bool.Parse(s);
            return Convert.ChangeType(s, t, Inv);
        }

        public static void Write(XElement el, object o)
        {
            foreach (var m in Members(o))
            {
                object v = m.get();
                // Null members are not written, so Read leaves them as the new record holds them.
                if (v == null) continue;
                Type it = ItemType(m.type);
                // Numeric and enum sequences become one space-separated attribute, e.g. an int[]
                // of 1, 2, 3 gives "1 2 3"; string sequences are excluded because an item could
                // hold a space and split on Read.
                if (IsScalar(m.type))
                    el.SetAttributeValue(m.name, Text(v));
                else if (it != null && IsScalar(it) && it != typeof(string))
                    el.SetAttributeValue(m.name, string.Join(" ", ((IEnumerable)v).Cast<object>().Select(Text)));
                else if (it != null)
                {
                    // Other sequences get a child element with one item element each: scalar items
                    // in attribute v, records written recursively, a null item as an empty item.
                    var list = new XElement(m.name);
                    foreach (object item in (IEnumerable)v)
                    {
                        var x = new XElement("item");
                        if (item == null) { }
                        else if (IsScalar(it)) x.SetAttributeValue("v", Text(item));
                        else Write(x, item);
                        list.Add(x);
                    }
                    el.Add(list);
                }
                else
                {
                    var x = new XElement(m.name);
                    Write(x, v);
                    el.Add(x);
                }
            }
        }

        public static void Read(XElement el, object o)
        {
            foreach (var m in Members(o))
            {
                Type it = ItemType(m.type);
                XAttribute a = el.Attribute(m.name);
                XElement child = el.Element(m.name);
                // Attributes are tried before child elements, matching the branches of Write.
                if (a != null && IsScalar(m.type))
                    m.set(Parse(a.Value, m.type));
                else if (a != null && it != null)
                    m.set(MakeList(m.type, it, a.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Parse(s, it)).ToList()));
                else if (child != null && it != null)
                    m.set(MakeList(m.type, it, child.Elements("item").Select(x => ReadItem(x, it)).ToList()));
                else if (child != null && !IsScalar(m.type))
                {
                    // An existing nested instance is filled in place; otherwise the type needs a
                    // public parameterless constructor.
                    object v = m.get() ?? Activator.CreateInstance(m.type);
                    Read(child, v);
                    m.set(v);
                }
            }
        }

        private static object ReadItem(XElement x, Type t)
        {
            // A scalar item without v reads as null; record items are always created, so an empty
            // item becomes a default record.
            if (IsScalar(t)) return x.Attribute("v") == null ? null : Parse(x.Attribute("v").Value, t);
            object item = Activator.CreateInstance(t);
            Read(x, item);
            return item;
        }

        private static object MakeList(Type listType, Type itemType, List<object> items)
        {
            // Arrays are built at the exact item count; other list types are created by their
            // parameterless constructor and filled in order.
            if (listType.IsArray)
            {
                Array a = Array.CreateInstance(itemType, items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
                return a;
            }
            var list = (IList)Activator.CreateInstance(listType);
            foreach (object i in items) list.Add(i);
            return list;
        }
    }
}
