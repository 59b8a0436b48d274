// Stand-in for Microsoft Word (a host program, not rebuilt): the Wd* enumerations BelveTo names.
namespace Microsoft.Office.Interop.Word
{
    public enum WdUnits { wdCharacter = 1, wdWord = 2, wdParagraph = 4, wdLine = 5, wdStory = 6 }

    public enum WdMovementType { wdMove = 0, wdExtend = 1 }

    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1 }

    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatFilteredHTML = 10, wdFormatDocumentDefault = 16 }

    public enum WdOpenFormat { wdOpenFormatAuto = 0 }

    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }

    /// <summary>Underline kinds; BelveTo passes the numbers of its setup text (0 none, 1 single, ...).</summary>
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1, wdUnderlineDouble = 3 }

    /// <summary>Colours are 0xBBGGRR numbers; BelveTo passes the numbers of its setup text.</summary>
    public enum WdColor { wdColorAutomatic = -16777216 }

    public enum WdViewType { wdPrintView = 3 }

    public enum WdCaptionLabelID { wdCaptionFigure = -1, wdCaptionTable = -2 }

    public enum WdCaptionPosition { wdCaptionPositionAbove = 0, wdCaptionPositionBelow = 1 }

    public enum WdFieldType { wdFieldEmpty = -1, wdFieldSequence = 12, wdFieldTOC = 13, wdFieldPage = 33, wdFieldFormula = 49 }

    public enum WdFindWrap { wdFindStop = 0 }

    public enum WdReplace { wdReplaceNone = 0 }

    public enum WdBreakType { wdSectionBreakNextPage = 2 }

    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1 }

    public enum WdPageNumberAlignment { wdAlignPageNumberLeft = 0, wdAlignPageNumberCenter = 1, wdAlignPageNumberRight = 2 }

    public enum WdRecoveryType { wdPasteDefault = 0 }

    public enum WdWordDialog { wdDialogFileSaveAs = 84 }

    /// <summary>Built-in paragraph styles: Normal and Heading 1 (-2) down to Heading 9 (-10).</summary>
    public enum WdBuiltinStyle { wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading9 = -10 }
}
