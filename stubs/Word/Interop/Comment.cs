// Stand-in for Microsoft Word (a host program, not rebuilt): a comment on a span of a document.
namespace Microsoft.Office.Interop.Word
{
    public class Comment
    {
        internal readonly Range Scope;
        internal readonly string Text;

        internal Comment(Range scope, string text)
        {
            Scope = scope;
            Text = text;
        }
    }
}
