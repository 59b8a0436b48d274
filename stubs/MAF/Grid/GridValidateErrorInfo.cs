// Stand-in for the maker's grid framework: the result of checking a row of a bound grid (which
// cell is wrong and why).
namespace MAF.UI.Forms.Grid
{
    public class GridValidateErrorInfo
    {
        public enum enError
        {
            none = 0,
            nullValue,
            duplicateValue,
            invalidValue
        }

        public GridValidateErrorInfo()
        {
            ErrorCode = enError.none;
            Message = "";
        }

        public GridValidateErrorInfo(enError errorCode, int rowIndex, int colIndex, string message)
        {
            ErrorCode = errorCode;
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Message = message;
        }

        public enError ErrorCode { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public string Message { get; set; }
    }
}
