// Stand-in for Microsoft Word (a host program, not rebuilt): the paragraph formatting kept on each paragraph mark.
namespace Microsoft.Office.Interop.Word
{
    internal sealed class ParaFormat
    {
        internal WdParagraphAlignment Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
        internal float LeftIndent;
        internal float CharacterUnitLeftIndent;
        /// <summary>Style name: "Normal", "Heading 1".."Heading 9", "Caption".</summary>
        internal string Style = "Normal";

        internal ParaFormat Clone()
        {
            return (ParaFormat)MemberwiseClone();
        }
    }
}
