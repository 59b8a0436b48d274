// Stand-in for Microsoft Word (a host program, not rebuilt): the character formatting a story keeps per character.
namespace Microsoft.Office.Interop.Word
{
    internal sealed class CharFormat
    {
        internal string Name = "Times New Roman";
        internal float Size = 10;
        internal int Bold;
        internal int Italic;
        internal int Underline;
        internal int Color = (int)WdColor.wdColorAutomatic;
        internal int Superscript;
        internal int Subscript;

        internal CharFormat Clone()
        {
            return (CharFormat)MemberwiseClone();
        }

        internal bool SameAs(CharFormat o)
        {
            return o != null && Name == o.Name && Size == o.Size && Bold == o.Bold && Italic == o.Italic
                && Underline == o.Underline && Color == o.Color && Superscript == o.Superscript && Subscript == o.Subscript;
        }
    }
}
