/*
 * Static helpers for a Syncfusion grid that build ready-made cell styles, switch cells between
 * enabled and disabled looks, choose number formats, and write values into consecutive cells. The
 * Make methods each create a new GridRangeStyle bound to the given range through their out
 * parameter, and several variants first call a simpler sibling and then add one setting. The
 * format methods build a fixed-point pattern with UtilFunction.MakeFormulaString and switch a cell
 * to that pattern with "E00" appended when its value falls outside a band set by the digit counts.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using System.Drawing;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using MAF.UI.Utility;

namespace GTS2D_adp
{
    public class GridStyleHelper
    {
        /// <summary>
        /// Sets the cell to checked at the start, because CellValue "0" equals UncheckedValue; the
        /// stored value stays the string "1" or "0".
        /// </summary>
        public static void MakeCheckCellType_NumTypeValue(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.CheckBox;
            cellStyle.StyleInfo.CellValue = "0";

            cellStyle.StyleInfo.CheckBoxOptions.CheckedValue = "1";
            cellStyle.StyleInfo.CheckBoxOptions.UncheckedValue = "0";
        }

        /// <summary>
        /// The starting CellValue "Checked" matches CheckedValue, so the box starts ticked; the
        /// options also set a third, indeterminate value string.
        /// </summary>
        public static void MakeCheckCellType_CharTypeValue(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.CheckBox;
            cellStyle.StyleInfo.CellValue = "Checked";

            cellStyle.StyleInfo.CheckBoxOptions.CheckedValue = "Checked";
            cellStyle.StyleInfo.CheckBoxOptions.UncheckedValue = "UnChecked";
            cellStyle.StyleInfo.CheckBoxOptions.IndetermValue = "IndetermValue";
        }

        /// <summary>
        /// The checked and unchecked states are stored as the strings "true" and "false", and the
        /// cell starts as "true", so it starts ticked.
        /// </summary>
        public static void MakeCheckCellType_BoolTypeValue(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.CheckBox;
            cellStyle.StyleInfo.CellValue = "true";

            cellStyle.StyleInfo.CheckBoxOptions.CheckedValue = "true";
            cellStyle.StyleInfo.CheckBoxOptions.UncheckedValue = "false";
        }

        /// <summary>
        /// Items bound to this combo must expose members named "value" and "display": the first is
        /// stored in the cell as valueType and the second is shown.
        /// </summary>
        public static void MakeComboCellType_Editable(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, Type valueType)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.ComboBox;
            cellStyle.StyleInfo.CellValueType = valueType;
            cellStyle.StyleInfo.ValueMember = "value";
            cellStyle.StyleInfo.DisplayMember = "display";
        }

        /// <summary>
        /// Builds the same style as the editable variant and then sets the drop-down style to
        /// Exclusive, so the cell takes only values from the list.
        /// </summary>
        public static void MakeComboCellType_Exclusive(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, Type valueType)
        {
            MakeComboCellType_Editable(out cellStyle, rangeInfo, valueType);

            cellStyle.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
        }

        public static void MakePushButtonCellType_Flat(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, string strDescription)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.PushButton;
            cellStyle.StyleInfo.Description = strDescription;
        }

        /// <summary>
        /// Differs from the flat variant only in its Raised cell appearance; the description text
        /// is still the button caption.
        /// </summary>
        public static void MakePushButtonCellType_Raised(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, string strDescription)
        {
            MakePushButtonCellType_Flat(out cellStyle, rangeInfo, strDescription);

            cellStyle.StyleInfo.CellAppearance = GridCellAppearance.Raised;
        }

        public static void MakeStaticCellType_RegularFont(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, string strDescription)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.Static;
            cellStyle.StyleInfo.Description = strDescription;
        }

        /// <summary>
        /// Same as the regular variant, plus the shared CommonParam.gridFont, so these cells follow
        /// that one font setting.
        /// </summary>
        public static void MakeStaticCellType_CommonFont(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, string strDescription)
        {
            MakeStaticCellType_RegularFont(out cellStyle, rangeInfo, strDescription);
            cellStyle.StyleInfo.Font = new GridFontInfo(CommonParam.gridFont);
        }

        /// <summary>
        /// Sets only the range and the value type, with no cell type or alignment, so the grid's
        /// defaults apply to everything else.
        /// </summary>
        public static void MakeTextBoxCellType_Left(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, Type valueType)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;
            cellStyle.StyleInfo.CellValueType = valueType;
        }

        public static void MakeTextBoxCellType_Right(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo, Type valueType)
        {
            MakeTextBoxCellType_Left(out cellStyle, rangeInfo, valueType);
            cellStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
        }

        /// <summary>
        /// The picture is centred horizontally, and nothing else is set besides the cell type.
        /// </summary>
        public static void MakeImageCellType_Center(out GridRangeStyle cellStyle, GridRangeInfo rangeInfo)
        {
            cellStyle = new GridRangeStyle();
            cellStyle.Range = rangeInfo;

            cellStyle.StyleInfo.CellType = GridCellTypeName.Image;
            cellStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        }

        /// <summary>
        /// This overload and the next three write straight into gridModel at the given row and
        /// column and take no range check of their own.
        /// </summary>
        public static void SetEnable(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsEnable)
        {
            gridModel[nRowIndex, nColIndex].Enabled = IsEnable;
        }

        public static void SetClickable(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsClickable)
        {
            gridModel[nRowIndex, nColIndex].Clickable = IsClickable;
        }

        public static void SetEnableTextColor(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsEnable)
        {
            // Enabled text is black; disabled text is WhiteSmoke, a very light grey.
            gridModel[nRowIndex, nColIndex].TextColor = (IsEnable) ? Color.Black : Color.WhiteSmoke;

        }

        public static void SetEnableBackColor(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsEnable)
        {
            gridModel[nRowIndex, nColIndex].BackColor = (IsEnable) ? Color.White : SystemColors.Control;
        }


        /// <summary>
        /// Applies all three disabled looks to one cell: the enabled flag, the text colour and the
        /// back colour.
        /// </summary>
        public static void SetCellEnableDefaultStyle(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsEnable)
        {
            GridStyleHelper.SetEnable(ref gridModel, nRowIndex, nColIndex, IsEnable);
            GridStyleHelper.SetEnableTextColor(ref gridModel, nRowIndex, nColIndex, IsEnable);
            GridStyleHelper.SetEnableBackColor(ref gridModel, nRowIndex, nColIndex, IsEnable);
        }

        /// <summary>
        /// Leaves the text colour alone and changes only the enabled flag and the back colour.
        /// </summary>
        public static void SetCellEnableStyleNonChangeTextColor(ref GridModel gridModel, int nRowIndex, int nColIndex, bool IsEnable)
        {
            GridStyleHelper.SetEnable(ref gridModel, nRowIndex, nColIndex, IsEnable);
            GridStyleHelper.SetEnableBackColor(ref gridModel, nRowIndex, nColIndex, IsEnable);
        }

        /// <summary>
        /// Covers three columns from nStartColIndex; all three get the enabled flag and text
        /// colour, but only the middle column (nStartColIndex+1) gets the back colour.
        /// </summary>
        public static void SetRowEnableDefaultStyle(ref GridModel gridModel, int nRowIndex, int nStartColIndex, bool IsEnable)
        {
            GridStyleHelper.SetEnable(ref gridModel, nRowIndex, nStartColIndex, IsEnable);
            GridStyleHelper.SetEnableTextColor(ref gridModel, nRowIndex, nStartColIndex, IsEnable);

            GridStyleHelper.SetEnable(ref gridModel, nRowIndex, (nStartColIndex+1), IsEnable);
            GridStyleHelper.SetEnableTextColor(ref gridModel, nRowIndex, (nStartColIndex+1), IsEnable);
            GridStyleHelper.SetEnableBackColor(ref gridModel, nRowIndex, (nStartColIndex+1), IsEnable);

            GridStyleHelper.SetEnable(ref gridModel, nRowIndex, (nStartColIndex+2), IsEnable);
            GridStyleHelper.SetEnableTextColor(ref gridModel, nRowIndex, (nStartColIndex+2), IsEnable);
        }

        /// <summary>
        /// These three overloads set the same flag and colours as the cell overloads above, on a
        /// GridStyleInfo instead of a grid position.
        /// </summary>
        public static void SetEnable(ref GridStyleInfo gridStyleInfo, bool IsEnable)
        {
            gridStyleInfo.Enabled =  IsEnable;
        }

        public static void SetEnableTextColor(ref GridStyleInfo gridStyleInfo, bool IsEnable)
        {
            gridStyleInfo.TextColor = (IsEnable) ? Color.Black : Color.WhiteSmoke;
        }

        public static void SetEnableBackColor(ref GridStyleInfo gridStyleInfo, bool IsEnable)
        {
            gridStyleInfo.BackColor = (IsEnable) ? Color.White : SystemColors.Control;
        }

        //==============================================
        // 간격 행렬 적용할 컬럼 Expression Formula
        // 0, 0.001보다 같거나 크고 10000보다 작은 값은 단위 표시가 없어야 함 ex) 0.001, 0, 0.005, 0.998
        // 0.001보다 작은, 10000보다 큰 값은 단위 표시가 E+ 혹은 E- 형태로 표시되어야 함(StdFormatString+E00)
        
        public static void ColExpValidateFormula(ref GridModel gridModel, int nColIndex, int nPreFixed, int nPostFixed, bool IsPreAbsZero, bool IsPostAbsZero)
        {
            // Leaves the grid untouched when the model is null, the column index is below 1, or
            // MakeFormulaString returns an empty string.
            if (gridModel == null) return;
            if (nColIndex < 1) return;

            string strFullFormula = UtilFunction.Instance.MakeFormulaString(nPreFixed, nPostFixed, IsPreAbsZero, IsPostAbsZero);
            if (strFullFormula == string.Empty) return;
            string strAbsFormula = strFullFormula + "E00";

            // Example: nPreFixed 4 and nPostFixed 3 give an upper bound of 10000 and a lower bound
            // of 0.001.
            double dPreStdValue = 1 * Math.Pow(10, nPreFixed);
            double dPostStdValue = (double)1 / (double)(Math.Pow(10, nPostFixed));

            int nStartRow = gridModel.GridCellsRange.Top;
            int nEndRow = gridModel.GridCellsRange.Bottom;

            // Walks every row from the top to the bottom of the cells range, and only looks at
            // TextBox or Static cells whose value type is Double and whose value parses as a
            // double.
            for (int nRow = nStartRow; nRow <= nEndRow; nRow++)
            {
                if (gridModel[nRow, nColIndex].CellType == GridCellTypeName.TextBox || gridModel[nRow, nColIndex].CellType == GridCellTypeName.Static)
                {
                    if (gridModel[nRow, nColIndex].CellValueType == typeof(Double))
                    {
                        double dValue = 0;
                        if (double.TryParse(gridModel[nRow, nColIndex].CellValue.ToString(), out dValue))
                        {
                            // Both bounds are strict. With bounds of 10000 and 0.001, the values
                            // 0.5 and 0 get the plain pattern, while 0.001, 10000 and any negative
                            // value get the E00 pattern.
                            if ((dValue < dPreStdValue && dValue > dPostStdValue) || (dValue == 0))
                            {
                                // Format is only assigned when it differs, so rows that already
                                // have the right pattern are not written again.
                                if (gridModel[nRow, nColIndex].Format != strFullFormula)
                                    gridModel[nRow, nColIndex].Format = strFullFormula;
                            }
                            else
                            {
                                if (gridModel[nRow, nColIndex].Format != strAbsFormula)
                                    gridModel[nRow, nColIndex].Format = strAbsFormula;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses 1 for the integer digits, so only the lower bound of 1/10^nPostFixed matters, and
        /// unlike ColExpValidateFormula it does not check that the value type is Double.
        /// </summary>
        public static void SetColExpFormulaOnGeneralType(ref GridModel gridModel, int nColIndex, int nPostFixed, bool IsPostAbsZero)
        {
            if (gridModel == null) return;
            if (nColIndex < 1) return;

            string strFullFormula = UtilFunction.Instance.MakeFormulaString(1, nPostFixed, true, IsPostAbsZero);
            if (strFullFormula == string.Empty) return;
            string strAbsFormula = strFullFormula + "E00";

            double dPostStdValue = (double)1 / (double)(Math.Pow(10, nPostFixed));

            int nStartRow = gridModel.GridCellsRange.Top;
            int nEndRow = gridModel.GridCellsRange.Bottom;

            for (int nRow = nStartRow; nRow <= nEndRow; nRow++)
            {
                if (gridModel[nRow, nColIndex].CellType == GridCellTypeName.TextBox || gridModel[nRow, nColIndex].CellType == GridCellTypeName.Static)
                {

                    double dValue = 0;
                    // The format is cleared first so that FormattedText shows the grid's default
                    // text for the raw value, not the text from the pattern set last time.
                    if (double.TryParse(gridModel[nRow, nColIndex].CellValue.ToString(), out dValue))
                    {
                        gridModel[nRow, nColIndex].Format = "";
                        string strOut = gridModel[nRow, nColIndex].FormattedText;

                        // Example with nPostFixed 2 and a bound of 0.01: the value 0.005 gets the
                        // E00 pattern and 0.5 gets the plain one. Zero gets the E00 pattern only
                        // if its default text contains "E", and any negative value gets the E00
                        // pattern.
                        if ((dPostStdValue > dValue && (strOut.Contains("E") || dValue != 0)))
                        {
                            if (gridModel[nRow, nColIndex].Format != strAbsFormula)
                                gridModel[nRow, nColIndex].Format = strAbsFormula;
                        }
                        else
                        {
                            if (gridModel[nRow, nColIndex].Format != strFullFormula)
                                gridModel[nRow, nColIndex].Format = strFullFormula;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Works like ColExpValidateFormula, but on one style object, and it also returns early
        /// when the cell is neither a TextBox nor a Static cell.
        /// </summary>
        public static void CellExpValidateFormula(ref GridStyleInfo gridStyleInfo, int nPreFixed, int nPostFixed, bool IsPreAbsZero, bool IsPostAbsZero)
        {
            if (gridStyleInfo == null) return;
            if (gridStyleInfo.CellType != GridCellTypeName.TextBox && gridStyleInfo.CellType != GridCellTypeName.Static)
                return;

            string strFullFormula = UtilFunction.Instance.MakeFormulaString(nPreFixed, nPostFixed, IsPreAbsZero, IsPostAbsZero);
            if (strFullFormula == string.Empty) return;
            
            string strAbsFormula = strFullFormula + "E00";

            double dPreStdValue = 1 * Math.Pow(10, nPreFixed);
            double dPostStdValue = (double)1 / (double)(Math.Pow(10, nPostFixed));

            if (gridStyleInfo.CellValueType == typeof(Double))
            {
                double dValue = 0;
                if (double.TryParse(gridStyleInfo.CellValue.ToString(), out dValue))
                {
                    // With the same bounds, a value in range returns as soon as it has set the
                    // plain pattern, and an out-of-range value falls to the else branch and gets
                    // the E00 pattern.
                    if ((dValue < dPreStdValue && dValue > dPostStdValue) || (dValue == 0))
                    {
                        if (gridStyleInfo.Format != strFullFormula)
                        {
                            gridStyleInfo.Format = strFullFormula;
                            return;
                        }
                    }
                    else if (gridStyleInfo.Format != strAbsFormula)
                        gridStyleInfo.Format = strAbsFormula;
                }

            }
        }

        /// <summary>
        /// Works like SetColExpFormulaOnGeneralType on one style, but only for Double cells. The
        /// format is cleared first so that FormattedText reflects the unformatted value.
        /// </summary>
        public static void UpdateCellExpFormulaOnGeneralType(ref GridStyleInfo gridStyleInfo, int nPostFixed, bool IsPostAbsZero)
        {
            if (gridStyleInfo == null) return;
            if (gridStyleInfo.CellType != GridCellTypeName.TextBox && gridStyleInfo.CellType != GridCellTypeName.Static) return;

            string strFullFormula = UtilFunction.Instance.MakeFormulaString(1, nPostFixed, true, IsPostAbsZero);
            if (strFullFormula == string.Empty) return;
            string strAbsFormula = strFullFormula + "E00";

            double dPostStdValue = (double)1 / (double)(Math.Pow(10, nPostFixed));

            if (gridStyleInfo.CellValueType == typeof(Double))
            {
                double dValue = 0;
                if (double.TryParse(gridStyleInfo.CellValue.ToString(), out dValue))
                {
                    gridStyleInfo.Format = "";
                    string strOut = gridStyleInfo.FormattedText;

                    if ((dPostStdValue > dValue && (strOut.Contains("E") || dValue != 0)))
                    {
                        if (gridStyleInfo.Format != strAbsFormula)
                            gridStyleInfo.Format = strAbsFormula;
                    }
                    else
                    {
                        if (gridStyleInfo.Format != strFullFormula)
                            gridStyleInfo.Format = strFullFormula;
                    }

                }
            }
        }

        /// <summary>
        /// Sets TextFormat through the ref parameter; when MakeFormulaString returns an empty
        /// string, TextFormat is left exactly as the caller passed it.
        /// </summary>
        public static void UpdateAxisExpFormulaOnGeneralType(ref string TextFormat, double dStdValue, int nPostFixed, bool IsPostAbsZero)
        {
            string strFullFormula = UtilFunction.Instance.MakeFormulaString(1, nPostFixed, true, IsPostAbsZero);
            if (strFullFormula == string.Empty) return;
            string strAbsFormula = strFullFormula + "E00";

            double dPostStdValue = (double)1 / (double)(Math.Pow(10, nPostFixed));

            // strOut is taken from the just-cleared TextFormat, so it is empty and never contains
            // "E". The E00 pattern is therefore chosen only for a nonzero dStdValue below
            // 1/10^nPostFixed.
            TextFormat = "";
            string strOut = TextFormat;

            if ((dPostStdValue > dStdValue && (strOut.Contains("E") || dStdValue != 0)))
            {
                if (TextFormat != strAbsFormula)
                    TextFormat = strAbsFormula;
            }
            else
            {
                if (TextFormat != strFullFormula)
                    TextFormat = strFullFormula;
            }

        }

        /// <summary>
        /// If the text does not parse, TryParse sets dValue to 0, overwriting whatever the caller
        /// passed in.
        /// </summary>
        public static void GetDataValue(ref GridEditManager gridManager, int nCellRow, int nCellCol, ref double dValue)
        {
            object dummy = gridManager.GetDataValue(nCellRow, nCellCol);
            double.TryParse(dummy.ToString(), out dValue);
        }

        /// <summary>
        /// Writes one row across three columns: the item label, the value, and the unit text that
        /// cAdapter.GetUnitSystem returns for unitType.
        /// </summary>
        public static void SetDataValueInUnitTypeRow(ref GridEditManager gridManager, int nStartRow, int nStartCol, string strItem, object value, int unitType)
        {
            gridManager.SetDataValue(nStartRow, nStartCol, strItem);
            gridManager.SetDataValue(nStartRow, nStartCol + 1, value);
            gridManager.SetDataValue(nStartRow, nStartCol + 2, cAdapter.GetUnitSystem(unitType));
        }

        /// <summary>
        /// Same three-column layout, with the caller giving the third cell directly instead of a
        /// unit type.
        /// </summary>
        public static void SetDataValueInGeneralRow(ref GridEditManager gridManager, int nStartRow, int nStartCol, object item, object value, object type)
        {
            gridManager.SetDataValue(nStartRow, nStartCol, item);
            gridManager.SetDataValue(nStartRow, nStartCol + 1, value);
            gridManager.SetDataValue(nStartRow, nStartCol + 2, type);
        }

        /// <summary>
        /// Two-column form: the item label and the value, with no third cell.
        /// </summary>
        public static void SetDataValueInNonTypeRow(ref GridEditManager gridManager, int nStartRow, int nStartCol, string strItem, object value)
        {
            gridManager.SetDataValue(nStartRow, nStartCol, strItem);
            gridManager.SetDataValue(nStartRow, nStartCol + 1, value);
        }
    }
}
