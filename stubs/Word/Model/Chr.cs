// Stand-in for Microsoft Word (a host program, not rebuilt): one position of a story.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A character with its formatting, or a mark: paragraph '\r', end of a table cell '\a',
    /// section break '\f', a picture, or one of a field's begin/separator/end marks.
    /// </summary>
    internal sealed class Chr
    {
        internal const char Para = '\r', CellEnd = '\a', Section = '\f', Picture = '/';
        internal const char FieldBegin = '\u0013', FieldSep = '\u0014', FieldEnd = '\u0015';

        // Role of a character inside a field.
        internal const byte None = 0, Begin = 1, Code = 2, Sep = 3, Result = 4, End = 5;

        internal char C;
        internal CharFormat F;
        /// <summary>Paragraph formatting, kept on paragraph ends only.</summary>
        internal ParaFormat P;
        /// <summary>The table cell the character stands in, null outside tables.</summary>
        internal TableCell Cell;
        internal InlineShape Shape;
        internal Field Field;
        internal byte Role;

        internal bool IsParaEnd
        {
            get { return Shape == null && (Role == None || Role == Result) && (C == Para || C == CellEnd || C == Section); }
        }

        internal Chr Clone()
        {
            return (Chr)MemberwiseClone();
        }
    }
}
