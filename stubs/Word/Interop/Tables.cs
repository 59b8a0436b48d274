// Stand-in for Microsoft Word (a host program, not rebuilt): the tables a range touches.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Unlike Word's Tables, this stub cannot be enumerated with foreach.
    /// </summary>
    public class Tables
    {
        private readonly List<Table> list = new List<Table>();

        internal Tables(Story story, int a, int b)
        {
            for (int i = a; i < System.Math.Max(b, a + 1) && i < story.Length; i++)
            {
                TableCell c = story.Chars[i].Cell;
                if (c != null && !list.Contains(c.Row.Table))
                    list.Add(c.Row.Table);
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public Table this[int index]
        {
            get { return list[index - 1]; }
        }
    }
}
