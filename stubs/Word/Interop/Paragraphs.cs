// Stand-in for Microsoft Word (a host program, not rebuilt): the paragraphs a range touches.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Unlike Word's Paragraphs, this stub cannot be enumerated with foreach.
    /// </summary>
    public class Paragraphs
    {
        private readonly Story story;
        private readonly List<int[]> list;

        internal Paragraphs(Story story, int a, int b)
        {
            this.story = story;
            list = story.Paragraphs(a, b);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public Paragraph this[int index]
        {
            get { return new Paragraph(story, list[index - 1][0], list[index - 1][1]); }
        }

        public Paragraph First
        {
            get { return this[1]; }
        }

        public Paragraph Last
        {
            get { return this[Count]; }
        }
    }
}
