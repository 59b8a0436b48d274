// Stand-in for Microsoft Word (a host program, not rebuilt): the comments of a document.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Comments
    {
        internal readonly List<Comment> List = new List<Comment>();

        public Comment Add(Range Range, ref object Text)
        {
            var c = new Comment(new Range(Range.story, Range.start, Range.end), System.Convert.ToString(Text));
            List.Add(c);
            Range.story.Changed();
            return c;
        }
    }
}
