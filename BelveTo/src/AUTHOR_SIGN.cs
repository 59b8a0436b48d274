/*
 * Declares three exception types that have only parameterless constructors, so each carries the
 * default message and no inner exception; callers tell the failures apart by the type they catch.
 */
using System;
using System.Windows.Forms;
using MSWord = Microsoft.Office.Interop.Word;
using MSOffice = Microsoft.Office.Core;

namespace BelveTo
{
    #region "저자서명 완료여부 체크"
    public class DocumentInstanceException : Exception
    {
        public DocumentInstanceException() : base()
        {

        }
    }

    public class ValidDocumentException : Exception
    {
        public ValidDocumentException() : base()
        {

        }
    }

    public class WordInstanceException : Exception
    {
        public WordInstanceException() : base()
        {

        }
    }
    #endregion
}
