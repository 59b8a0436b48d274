// Stand-in for Microsoft Word (a host program, not rebuilt): the text of a document, a header or a footer.
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A run of positions (see Chr) that always ends with a paragraph mark. Ranges on the story
    /// follow its edits: text inserted at a position goes after ranges that end or stand there
    /// and inside ranges that start there (before a bookmark that starts there).
    /// </summary>
    internal sealed class Story
    {
        internal readonly List<Chr> Chars = new List<Chr>();
        internal readonly Document Doc;
        private readonly List<WeakReference<Range>> live = new List<WeakReference<Range>>();

        internal Story(Document doc)
        {
            Doc = doc;
            Chars.Add(new Chr { C = Chr.Para, F = new CharFormat(), P = new ParaFormat() });
        }

        internal int Length
        {
            get { return Chars.Count; }
        }

        internal void Track(Range r)
        {
            if (live.Count > 512)
                live.RemoveAll(w => !w.TryGetTarget(out _));
            live.Add(new WeakReference<Range>(r));
        }

        private IEnumerable<Range> LiveRanges()
        {
            foreach (WeakReference<Range> w in live.ToArray())
            {
                if (w.TryGetTarget(out Range r) && r.story == this)
                    yield return r;
            }
        }

        internal void Changed()
        {
            if (Doc != null)
                Doc.Saved = false;
        }

        internal int Clamp(int p)
        {
            return Math.Max(0, Math.Min(p, Length));
        }

        internal void Insert(int p, IList<Chr> items)
        {
            p = Clamp(p);
            if (items.Count == 0)
                return;
            Chars.InsertRange(p, items);
            int n = items.Count;
            foreach (Range r in LiveRanges())
            {
                if (r.start > p || (r.KeepsStart && r.start == p))
                {
                    r.start += n;
                    r.end += n;
                }
                else if (r.end > p)
                {
                    r.end += n;
                }
            }
            foreach (Chr c in items)
            {
                if (c.Cell != null)
                    c.Cell.Row.Table.Story = this;
            }
            Changed();
        }

        /// <summary>
        /// Deletes [a, b) but never the story's last paragraph mark, and never the end mark of a
        /// cell whose table is not wholly inside [a, b) (its contents go, the cell stays).
        /// </summary>
        internal void Delete(int a, int b)
        {
            a = Clamp(a);
            b = Clamp(b);
            if (b <= a)
                return;
            var gone = new bool[Length];
            int count = 0;
            var whole = new Dictionary<Table, bool>();
            for (int i = a; i < b; i++)
            {
                Chr c = Chars[i];
                if (i == Length - 1)
                    continue;
                if (c.Cell != null && c.C == Chr.CellEnd && c.Role == Chr.None)
                {
                    Table t = c.Cell.Row.Table;
                    if (!whole.TryGetValue(t, out bool inside))
                    {
                        int s, e;
                        TableExtent(t, out s, out e);
                        whole[t] = inside = s >= a && e <= b;
                    }
                    if (!inside)
                        continue;
                }
                gone[i] = true;
                count++;
            }
            if (count == 0)
                return;
            var before = new int[Length + 1];
            for (int i = 0; i < Length; i++)
                before[i + 1] = before[i] + (gone[i] ? 1 : 0);
            foreach (Range r in LiveRanges())
            {
                r.start = Clamp(r.start) - before[Clamp(r.start)];
                r.end = Clamp(r.end) - before[Clamp(r.end)];
            }
            var kept = new List<Chr>(Length - count);
            for (int i = 0; i < Length; i++)
            {
                if (!gone[i])
                    kept.Add(Chars[i]);
            }
            Chars.Clear();
            Chars.AddRange(kept);
            Changed();
        }

        /// <summary>
        /// Copies [a, b) for the clipboard; the story's last paragraph mark is left out, and the
        /// tables, cells, pictures and fields are copied so a paste stands on its own.
        /// </summary>
        internal List<Chr> Copy(int a, int b)
        {
            a = Clamp(a);
            b = Clamp(b);
            if (b == Length && b > a)
                b--;
            return CloneAll(Chars.GetRange(a, Math.Max(0, b - a)));
        }

        internal static List<Chr> CloneAll(IList<Chr> src)
        {
            var tables = new Dictionary<Table, Table>();
            var rows = new Dictionary<TableRow, TableRow>();
            var cells = new Dictionary<TableCell, TableCell>();
            var fields = new Dictionary<Field, Field>();
            var list = new List<Chr>(src.Count);
            foreach (Chr c in src)
            {
                Chr n = c.Clone();
                if (c.Cell != null)
                {
                    if (!cells.TryGetValue(c.Cell, out TableCell cell))
                    {
                        TableRow row0 = c.Cell.Row;
                        if (!rows.TryGetValue(row0, out TableRow row))
                        {
                            if (!tables.TryGetValue(row0.Table, out Table t))
                                tables[row0.Table] = t = new Table();
                            rows[row0] = row = new TableRow { Table = t, IsHeader = row0.IsHeader };
                        }
                        cells[c.Cell] = cell = new TableCell { Row = row, GridSpan = c.Cell.GridSpan, VMerge = c.Cell.VMerge, Fill = c.Cell.Fill };
                    }
                    n.Cell = cell;
                }
                if (c.Field != null)
                {
                    if (!fields.TryGetValue(c.Field, out Field f))
                        fields[c.Field] = f = c.Field.CloneDetached();
                    n.Field = f;
                }
                if (c.Shape != null)
                    n.Shape = c.Shape.CloneDetached();
                list.Add(n);
            }
            return list;
        }

        /// <summary>Positions a table covers, from its first character to after its last cell mark.</summary>
        internal void TableExtent(Table t, out int s, out int e)
        {
            s = -1;
            e = -1;
            for (int i = 0; i < Length; i++)
            {
                if (Chars[i].Cell != null && Chars[i].Cell.Row.Table == t)
                {
                    if (s < 0) s = i;
                    e = i + 1;
                }
            }
        }

        internal bool Hidden(int i)
        {
            Chr c = Chars[i];
            if (c.Field == null)
                return false;
            if (c.Role == Chr.Sep)
                return true;
            if (c.Role == Chr.Code)
                return !c.Field.ShowCodes;
            if (c.Role == Chr.Result)
                return c.Field.ShowCodes;
            return false;
        }

        /// <summary>The text as Word shows it: cell ends as "\r\a", pictures as '/', field marks left out.</summary>
        internal string Text(int a, int b)
        {
            a = Clamp(a);
            b = Clamp(b);
            var sb = new StringBuilder();
            for (int i = a; i < b; i++)
            {
                Chr c = Chars[i];
                if (Hidden(i) || c.Role == Chr.Begin || c.Role == Chr.End)
                    continue;
                if (c.Shape != null)
                    sb.Append(Chr.Picture);
                else if (c.C == Chr.CellEnd && c.Role == Chr.None)
                    sb.Append("\r\a");
                else
                    sb.Append(c.C);
            }
            return sb.ToString();
        }

        internal int ParaStart(int pos)
        {
            int i = Math.Min(Clamp(pos), Length) - 1;
            while (i >= 0 && !Chars[i].IsParaEnd)
                i--;
            return i + 1;
        }

        /// <summary>Index of the mark that ends the paragraph holding pos.</summary>
        internal int ParaEndIndex(int pos)
        {
            int i = Math.Min(Clamp(pos), Length - 1);
            while (i < Length - 1 && !Chars[i].IsParaEnd)
                i++;
            return i;
        }

        /// <summary>The paragraphs that [a, b) touches, as [start, end) pairs; a collapsed span gives its own paragraph.</summary>
        internal List<int[]> Paragraphs(int a, int b)
        {
            a = Clamp(a);
            b = Clamp(b);
            var list = new List<int[]>();
            int s = ParaStart(a == Length ? a - 1 : a);
            do
            {
                int e = ParaEndIndex(s) + 1;
                list.Add(new[] { s, e });
                s = e;
            }
            while (s < b && s < Length);
            return list;
        }

        /// <summary>Formatting that text typed at p takes: the character before it in its paragraph, else the one at p.</summary>
        internal CharFormat TypingFormat(int p)
        {
            p = Clamp(p);
            if (p > 0 && !Chars[p - 1].IsParaEnd && Chars[p - 1].Role != Chr.Begin && Chars[p - 1].Role != Chr.End)
                return Chars[p - 1].F;
            return Chars[Math.Min(p, Length - 1)].F;
        }

        /// <summary>
        /// Inserts typed text at p ("\n" and "\r\n" become paragraph marks) and returns the number
        /// of positions added. The text joins the cell and the field part it is typed into.
        /// </summary>
        internal int InsertText(int p, string text, CharFormat fmt)
        {
            p = Clamp(p);
            if (string.IsNullOrEmpty(text))
                return 0;
            text = text.Replace("\r\n", "\r").Replace('\n', '\r');
            Chr next = Chars[Math.Min(p, Length - 1)];
            Chr prev = p > 0 ? Chars[p - 1] : null;
            TableCell cell = p < Length ? next.Cell : null;
            Field field = null;
            byte role = Chr.None;
            if (prev != null && prev.Field != null && next.Field == prev.Field)
            {
                if ((prev.Role == Chr.Begin || prev.Role == Chr.Code) && next.Role != Chr.Begin && next.Role != Chr.Result)
                    role = Chr.Code;
                else if (prev.Role == Chr.Sep || prev.Role == Chr.Result)
                    role = Chr.Result;
                if (role != Chr.None)
                    field = prev.Field;
            }
            CharFormat f = fmt ?? TypingFormat(p);
            ParaFormat pf = Chars[ParaEndIndex(p)].P ?? new ParaFormat();
            var items = new List<Chr>(text.Length);
            foreach (char ch in text)
            {
                var c = new Chr { C = ch, F = f, Cell = cell, Field = field, Role = role };
                if (ch == Chr.Para && role != Chr.Code)
                    c.P = pf.Clone();
                items.Add(c);
            }
            Insert(p, items);
            return items.Count;
        }

        /// <summary>Positions that a move by the insertion point counts (hidden field parts are skipped).</summary>
        internal int Step(int pos, int count)
        {
            int dir = count < 0 ? -1 : 1;
            for (int k = Math.Abs(count); k > 0; k--)
            {
                do
                {
                    pos += dir;
                }
                while (pos > 0 && pos < Length && Hidden(dir > 0 ? pos - 1 : pos));
                if (pos <= 0) return 0;
                if (pos >= Length - 1) return Length - 1;
            }
            return pos;
        }

        internal IEnumerable<Field> FieldsIn(int a, int b)
        {
            for (int i = Clamp(a); i < Clamp(b); i++)
            {
                if (Chars[i].Role == Chr.Begin)
                    yield return Chars[i].Field;
            }
        }

        internal void FieldExtent(Field f, out int begin, out int sep, out int end)
        {
            begin = sep = end = -1;
            for (int i = 0; i < Length; i++)
            {
                if (Chars[i].Field != f) continue;
                if (Chars[i].Role == Chr.Begin) begin = i;
                else if (Chars[i].Role == Chr.Sep) sep = i;
                else if (Chars[i].Role == Chr.End) end = i;
            }
        }
    }
}
