// Stand-in for Microsoft Word (a host program, not rebuilt): the bookmarks of a document.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Bookmarks
    {
        internal readonly List<Bookmark> List = new List<Bookmark>();

        /// <summary>Marks Range with the name; a bookmark of the same name is moved there.</summary>
        public Bookmark Add(string Name, ref object Range)
        {
            Range r = (Range)Range;
            List.RemoveAll(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase));
            var bm = new Bookmark(Name, new Range(r.story, r.start, r.end) { KeepsStart = true });
            List.Add(bm);
            r.story.Changed();
            return bm;
        }

        public bool Exists(string Name)
        {
            return List.Exists(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase));
        }

        public int Count
        {
            get { return List.Count; }
        }

        /// <summary>A bookmark by name, or by its 1-based place.</summary>
        public Bookmark get_Item(ref object Index)
        {
            if (Index is int i)
                return List[i - 1];
            string name = Convert.ToString(Index);
            Bookmark bm = List.Find(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
            if (bm == null)
                throw new ArgumentException("The requested member of the collection does not exist: " + name);
            return bm;
        }
    }
}
