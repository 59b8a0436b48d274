// Stand-in for the maker's grid framework: shows the error found in a row of an input grid and
// puts the current cell on the wrong cell.
using System.Windows.Forms;

namespace MAF.UI.Forms.Grid
{
    public class PreGridMsg
    {
        private static readonly PreGridMsg _instance = new PreGridMsg();

        private PreGridMsg()
        {
        }

        public static PreGridMsg GetInstance()
        {
            return _instance;
        }

        public void DisplayErrorMessage(GridValidateErrorInfo errorInfo, GridManagerBase manager)
        {
            if (errorInfo == null || errorInfo.ErrorCode == GridValidateErrorInfo.enError.none)
                return;
            if (manager != null && errorInfo.RowIndex > 0 && errorInfo.ColIndex > 0)
                manager.CurrentCellMoveTo(errorInfo.RowIndex, errorInfo.ColIndex);
            System.Windows.Forms.MessageBox.Show(errorInfo.Message, "Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
