// Stand-in for Microsoft Word (a host program, not rebuilt): the insertion point or selection of a document window.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Selection
    {
        private Range r;
        private CharFormat pending;
        private int pendingAt = -1;
        private Find find;

        internal Selection(Story story)
        {
            r = new Range(story, 0, 0);
        }

        internal Story Story
        {
            get { return r.story; }
        }

        internal int SelStart
        {
            get { return r.start; }
        }

        internal int SelEnd
        {
            get { return r.end; }
        }

        internal void SetRange(Story story, int a, int b)
        {
            if (story != r.story)
                r = new Range(story, a, b);
            r.start = story.Clamp(Math.Min(a, b));
            r.end = story.Clamp(Math.Max(a, b));
        }

        /// <summary>Formatting set on a collapsed selection waits for the next typing at that point.</summary>
        internal CharFormat PendingFormat
        {
            get { return r.start == r.end && r.start == pendingAt ? pending : null; }
            set
            {
                pending = value;
                pendingAt = r.start;
            }
        }

        public Range Range
        {
            get { return new Range(r.story, r.start, r.end); }
        }

        public string Text
        {
            get { return r.Text; }
            set { r.Text = value; }
        }

        public Font Font
        {
            get { return new Font(r, this); }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(r); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(r.story, r.start, r.end); }
        }

        public Fields Fields
        {
            get { return new Fields(r.story, r.start, r.end, this); }
        }

        public Find Find
        {
            get { return find ?? (find = new Find(this)); }
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(this); }
        }

        public Sections Sections
        {
            get { return new Sections(r.story.Doc); }
        }

        /// <summary>Types in place of the selection; the insertion point ends after the text.</summary>
        public void TypeText(string Text)
        {
            CharFormat fmt = PendingFormat;
            Story s = r.story;
            if (r.end > r.start)
                s.Delete(r.start, r.end);
            int p = r.start;
            int n = s.InsertText(p, Text, fmt);
            SetRange(s, p + n, p + n);
        }

        public void TypeParagraph()
        {
            TypeText("\r");
        }

        public void TypeBackspace()
        {
            Story s = r.story;
            if (r.end > r.start)
                s.Delete(r.start, r.end);
            else if (r.start > 0 && !(s.Chars[r.start - 1].C == Chr.CellEnd && s.Chars[r.start - 1].IsParaEnd))
                s.Delete(r.start - 1, r.start);
            SetRange(s, r.start, r.start);
        }

        /// <summary>Deletes the selection, or Count characters after (before, if negative) the insertion point.</summary>
        public int Delete(ref object Unit, ref object Count)
        {
            // Unit is ignored here, unlike Word, which deletes by words, paragraphs or other units
            // when asked.
            Story s = r.story;
            int n = Count is int c ? c : 1;
            if (r.end > r.start)
                s.Delete(r.start, r.end);
            else if (n > 0)
                s.Delete(r.start, s.Step(r.start, n));
            else if (n < 0)
                s.Delete(s.Step(r.start, n), r.start);
            SetRange(s, r.start, r.start);
            return n;
        }

        public void Cut()
        {
            r.Cut();
        }

        /// <summary>
        /// The recovery type is ignored, whereas Word uses it to choose how pasted formatting is
        /// kept.
        /// </summary>
        public void PasteAndFormat(WdRecoveryType Type)
        {
            Story s = r.story;
            int p = r.start;
            int n = Range.PasteAt(s, r.start, r.end, s.Doc.App.Clipboard);
            SetRange(s, p + n, p + n);
        }

        /// <summary>Moves or extends to the end of the line (a paragraph, before its mark) or of the story.</summary>
        public int EndKey(ref object Unit, ref object Extend)
        {
            Story s = r.story;
            int target = Unit is WdUnits u && u == WdUnits.wdStory ? s.Length - 1 : s.ParaEndIndex(r.end > r.start ? r.end - 1 : r.end);
            int moved = target - r.end;
            if (Extend is WdMovementType m && m == WdMovementType.wdExtend)
                SetRange(s, r.start, Math.Max(r.start, target));
            else
                SetRange(s, target, target);
            return moved;
        }

        /// <summary>
        /// Unit is ignored in both moves, unlike Word, which can step by words, lines or other
        /// units.
        /// </summary>
        public int MoveLeft(ref object Unit, ref object Count, ref object Extend)
        {
            return Move(-(Count is int c ? c : 1), Extend);
        }

        public int MoveRight(ref object Unit, ref object Count, ref object Extend)
        {
            return Move(Count is int c ? c : 1, Extend);
        }

        private int Move(int count, object extend)
        {
            Story s = r.story;
            if (extend is WdMovementType m && m == WdMovementType.wdExtend)
            {
                if (count < 0)
                    SetRange(s, s.Step(r.start, count), r.end);
                else
                    SetRange(s, r.start, s.Step(r.end, count));
                return count;
            }
            int from = count < 0 ? r.start : r.end;
            if (r.end > r.start)
                count -= Math.Sign(count);
            int to = count == 0 ? from : s.Step(from, count);
            SetRange(s, to, to);
            return count;
        }

        /// <summary>Moves up by lines; without a layout a line is a paragraph, and the point goes to its start.</summary>
        public int MoveUp(ref object Unit, ref object Count, ref object Extend)
        {
            // Extend is ignored, unlike Word, which can extend the selection upward, and the
            // requested count is returned even when the story's start ends the loop early.
            Story s = r.story;
            int n = Count is int c ? c : 1;
            int p = s.ParaStart(r.start);
            for (int k = 0; k < n && p > 0; k++)
                p = s.ParaStart(p - 1);
            SetRange(s, p, p);
            return n;
        }

        /// <summary>Types the character CharacterNumber, in the given font when one is named.</summary>
        public void InsertSymbol(int CharacterNumber, ref object Font, ref object Unicode, ref object Bias)
        {
            // Unicode and Bias are ignored, and the number is always taken as a Unicode code unit.
            char ch = (char)(CharacterNumber & 0xFFFF);
            if (ch < ' ')
                return;
            CharFormat fmt = (PendingFormat ?? r.story.TypingFormat(r.start)).Clone();
            if (Font is string name && name.Length > 0)
                fmt.Name = name;
            Story s = r.story;
            if (r.end > r.start)
                s.Delete(r.start, r.end);
            int p = r.start;
            int n = s.InsertText(p, ch.ToString(), fmt);
            SetRange(s, p + n, p + n);
        }

        /// <summary>A next-page section break: a section mark that ends the paragraph.</summary>
        public void InsertBreak(ref object Type)
        {
            // Type is ignored, so this always inserts a section mark, whereas Word inserts a page
            // break when no type is given and honours the other kinds.
            Story s = r.story;
            if (r.end > r.start)
                s.Delete(r.start, r.end);
            int p = r.start;
            var c = new Chr { C = Chr.Section, F = s.TypingFormat(p), P = s.Chars[s.ParaEndIndex(p)].P?.Clone() ?? new ParaFormat() };
            s.Insert(p, new List<Chr> { c });
            SetRange(s, p + 1, p + 1);
        }
    }
}
