/*
 * Writes a time series of acceleration values to a text file in one of three fixed-width layouts
 * chosen in the combo box; the series comes in through the set-only Time and Value properties. On
 * load, InitCtrls fills the combo with keys 0 to 2 and Data2Dlg selects key 0, after which
 * ChangeType enables the FRM1, FRM2 and NSKIP inputs the chosen layout uses and resets their
 * defaults. The export button asks for a path, and ExportData checks the data and dispatches by
 * key. Keys 0 and 1 go through ExportData4FLIP (header line, NSKIP blank lines, values packed
 * several per line), key 1 with the user's own formats. Key 2 goes through ExportData4User2 (blank
 * lines, then one time/value row per point). GetFRMFormatString turns the I/X/F format text into
 * .NET composite format strings, and the dialog closes with OK only after a successful write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using GTS2D_adp;

namespace TortaBex
{
    public partial class FLIPExportFTFCForm : SFormBase
    {
        #region 멤버 변수
        string _strName = string.Empty;
        /// <summary>
        /// Time points in the same order as _value; ExportData requires both lists to have the same
        /// count, of at least two.
        /// </summary>
        List<double> _time = new List<double>();
        List<double> _value = new List<double>();
        #endregion

        #region 속성
        internal string strName
        {
            set { _strName = value; }
        }

        /// <summary>
        /// Time and Value store the caller's list references as given, so the TrimExcess calls in
        /// Data2Dlg act on the caller's lists too.
        /// </summary>
        internal List<double> Time
        {
            set { _time = value; }
        }

        internal List<double> Value
        {
            set { _value = value; }
        }

        #endregion
        #region 생성자
        public FLIPExportFTFCForm()
        {
            InitializeComponent();
            // InitializeComponent must run first so the controls exist before ApplyLanguage
            // overwrites the designer's captions.
            ApplyLanguage();
        }
        #endregion
        #region override 함수들.
        protected override void ApplyLanguage()
        {
            // Each caption comes from TM._LS by string ID and replaces the Korean text set in the
            // designer.
            this.lblType.Text = TM._LS("IDS_FILE_FORMAT");
            this.grpFormat.Text = TM._LS("IDS_DATA_FORMAT");
            this.lblFRM1.Text = TM._LS("IDS_FRM1");
            this.lblFRM2.Text = TM._LS("IDS_FRM2");
            this.lblNSKIP.Text = TM._LS("IDS_NSKIP");

            this.btnExport.Text = TM._LS("IDS_EXPORT");
            this.btnClose.Text = TM._LS("IDS_CANCEL");

            this.Text = TM._LS("IDS_EXPORT_EQFUNC");
        }

        public override void InitCtrls()
        {
            // Clearing first keeps the list from doubling if InitCtrls runs again; keys 0, 1 and 2
            // are the layout codes that ChangeType, ExportData and OnClickedBtnExport switch on.
            this.cmbType.ResetItem();
            this.cmbType.AddItem((uint)0, TM._LS("IDS_FLIP_STANDARD_FORMAT"));
            this.cmbType.AddItem((uint)1, TM._LS("IDS_USER_FORMAT1"));
            this.cmbType.AddItem((uint)2, TM._LS("IDS_USER_FORMAT2"));
            this.edtNSKIP.SetUnitType(0);
            this.edtNSKIP.SetValueType(false);

        }
        public override void Data2Dlg()
        {
            // Opens on the standard layout and calls ChangeType directly, so the inputs' enabled
            // state and defaults match it from the start.
            this.cmbType.SetCurrentSelByKey(0);
            this.ChangeType();
            this._time.TrimExcess();
            this._value.TrimExcess();
        }

        public override bool Dlg2Data()
        {
            // Nothing is copied back, because the export reads the format inputs straight from the
            // controls when the button is clicked.
            return true;
        }
        #endregion

        #region 기타 함수들
        /// <summary>
        /// 파일형식을 변경할때 데이터 입력 컨트롤들을 제어
        /// </summary>
        private void ChangeType()
        {
            // Key 0 uses fixed formats, so all three inputs are disabled; key 1 enables all of
            // them; key 2 enables only FRM2 and NSKIP, since it writes no header line.
            uint uType = this.cmbType.GetCurSelKey();

            this.lblFRM1.Enabled = (uType == 1);
            this.txtFRM1.Enabled = (uType == 1);

            this.lblFRM2.Enabled = (uType == 1) || (uType == 2);
            this.txtFRM2.Enabled = (uType == 1) || (uType == 2);

            this.lblNSKIP.Enabled = (uType == 1) || (uType == 2);
            this.edtNSKIP.Enabled = (uType == 1) || (uType == 2);

            // Picking layout 1 or 2 overwrites FRM2 and NSKIP with that layout's defaults and
            // discards any edits; layout 0 leaves the text as it is, and FRM1 is never reset here.
            switch (uType)
            {
                case 1:
                    this.txtFRM2.Text = "5F16.8";
                    this.edtNSKIP.SetValue(7);
                    break;
                case 2:
                    this.txtFRM2.Text = "F7.2, 2X, F11.4";
                    this.edtNSKIP.SetValue(1);
                    break;
            }
        }

        /// <summary>
        /// 데이터 내보내기
        /// </summary>
        private bool ExportData(string filePath)
        {
            // At least two points are needed because the time step is taken from the first two
            // time values.
            if (this._time.Count < 2 || this._value.Count < 2 || this._time.Count != this._value.Count)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_ACCEL_DATA"), DBAdapter.GetProductName());
                return false;
            }
            if (filePath == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_DEFINED_FILE_PATH"), DBAdapter.GetProductName());
                return false;
            }

            uint uType = this.cmbType.GetCurSelKey();
            switch (uType)
            {
                case 0:
                    // Header "1, count, dt" on one line, then seven blank lines (NSKIP 7), then five
                    // values per line, each 16 wide.
                    if (!this.ExportData4FLIP(filePath, "I8, 8X, I8, 8X, F15.8", "5F16.8", 7))
                        return false;
                    break;
                case 1:
                    // Layout 1 runs the same writer as layout 0, but with the user's FRM1, FRM2
                    // and NSKIP after checking them.
                    if (!this.ExportData4User1(filePath))
                        return false;
                    break;
                case 2:
                    if (!this.ExportData4User2(filePath))
                        return false;
                    break;
            }

            return true;
        }
        /// <summary>
        /// 지정한 변환형식에 맞게 포멧 문자열을 만듦
        /// </summary>
        private string GetReplaceStringFormat(string format)
        {
            // Markers stand in for braces so the pattern can be built with string.Format without
            // escaping: "#0,8:D*" becomes "{0,8:D}".
            string str = format.Replace("#", "{");
            str = str.Replace("*", "}");
            return str;
        }
        /// <summary>
        /// 내보내기 데이터 형식 포멧을 문자열화 함
        /// </summary>
        private bool GetFRMFormatString(string frm1, ref List<string> aFormat)
        {
            // Turns a comma list of I, X and F items into one composite format per column. For
            // example, "I8, 8X, F15.8" becomes "{0,8:D}", eight spaces, and "{0,15:F8}".
            aFormat.Clear();
            // Empty input is the only case reported as failure; parts that match none of I, X or F
            // are dropped without notice, so the list can come back shorter than expected.
            if (frm1 == string.Empty) return false;

            string strFRM = frm1.Trim().ToUpper();

            string[] aSplit = strFRM.Split(',');
            foreach (string strPart in aSplit)
            {
                if (strPart.Contains('I'))//정수형식
                {
                    string strTemp = strPart.Trim();

                    int iIdx = strTemp.IndexOf('I');

                    if (0 <= iIdx)
                    {
                        // Everything after 'I' is used as the field width, so "I8" yields
                        // "{0,8:D}", right-aligned in eight characters.
                        string strLens = strTemp.Substring(iIdx + 1);
                        string strFormat = GetReplaceStringFormat(string.Format("#0,{0}:D*", strLens));
                        aFormat.Add(strFormat);
                    }
                }
                else if (strPart.Contains('X')) //임시문자열
                {
                    string strTemp = strPart.Trim();

                    int iIdx = strTemp.IndexOf('X');

                    // A bare "X" with no count adds nothing; a count that fails to parse leaves
                    // iLens at 0 and adds an empty entry.
                    if (0 < iIdx)
                    {
                        string strLens = strTemp.Substring(0, iIdx);
                        int iLens = 0;
                        int.TryParse(strLens, out iLens);

                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < iLens; i++)
                        {
                            sb.Append(" ");
                        }
                        // The entry is plain spaces with no placeholder, so formatting it ignores
                        // the value; "8X" adds eight spaces.
                        aFormat.Add(sb.ToString());
                    }
                }
                else if (strPart.Contains('F'))
                {
                    string strData = string.Empty;
                    string strLens1 = string.Empty;
                    string strLens2 = string.Empty;

                    string strTemp = strPart.Trim();

                    int iIdx = 0;
                    iIdx = strTemp.IndexOf('F');

                    if (0 <= iIdx)
                    {
                        // Digits before 'F' are a repeat count, so "5F16.8" yields five
                        // "{0,16:F8}" entries.
                        if (0 < iIdx)
                        {
                            string strLens = strTemp.Substring(0, iIdx);
                            strData = strLens;
                        }

                        // Text after 'F' is split at '.' into width and decimals, so "F15.8" gives
                        // width "15" and decimals "8".
                        string strLens0 = strTemp.Substring(iIdx + 1);
                        string strTemp1 = strLens0.Trim();
                        int iGB = strTemp1.IndexOf('.');
                        if (iGB < 0)
                        {
                            strLens1 = strTemp1;
                        }
                        else
                        {
                            strTemp1 = strTemp1.Trim();

                            strLens0 = strTemp1.Substring(0, iGB);
                            strLens1 = strLens0;

                            strLens0 = strTemp1.Substring(iGB + 1);
                            string strTemp2 = strLens0.Trim();
                            strLens2 = strTemp2;
                        }
                    }

                    int iDataCount = 1;
                    // A missing or unparsable repeat count falls back to one entry.
                    if (!int.TryParse(strData, out iDataCount))
                        iDataCount = 1;

                    for (int i = 0; i < iDataCount; i++)
                    {
                        // Without a decimal part the general format is used: "F10" gives
                        // "{0,10:G}".
                        if (strLens2 == string.Empty)
                        {
                            string strFormat = GetReplaceStringFormat(string.Format("#0,{0}:G*", strLens1));
                            aFormat.Add(strFormat);
                        }
                        else
                        {
                            string strFormat = GetReplaceStringFormat(string.Format("#0,{0}:F{1}*", strLens1, strLens2));
                            aFormat.Add(strFormat);
                        }
                    }
                }
            }
            return true;
        }
        private bool GetFRM2FormatString(string frm2, ref string format)
        {
            format = string.Empty;
            if (frm2 == string.Empty) return false;


            return true;
        }
        /// <summary>
        /// FLIP 표준형식으로 내보내기
        /// </summary>
        private bool ExportData4FLIP(string filePath, string FRM1, string FRM2, int nskip)
        {
            List<string> aFormat1 = new List<string>();
            List<string> aFormat2 = new List<string>();

            if (!this.GetFRMFormatString(FRM1, ref aFormat1))
                return false;

            if (!this.GetFRMFormatString(FRM2, ref aFormat2))
                return false;

            // Only the first interval sets dt, so the header assumes evenly spaced times.
            double dDeltaTime = this._time[1] - this._time[0];
            // The import seeds the (0, 0) point and puts the file's n-th value at n * dt, so a
            // point at time 0 is not written.
            int nFirst = (this._time[0] == 0) ? 1 : 0;

            StreamWriter wF16 = new StreamWriter(filePath, false, Encoding.Default);

            try
            {
                StringBuilder sb = new StringBuilder();

                // The header takes the first five FRM1 entries in order: the integer 1, a spacer,
                // the point count, a spacer and dt, so FRM1 must produce at least five entries in
                // that order. For 101 points starting at time 0 with dt 0.01, layout 0 writes 1,
                // 100 and 0.01000000 in widths 8, 8 and 15, with eight spaces between them.
                sb.Append(string.Format(aFormat1[0], 1));
                sb.Append(string.Format(aFormat1[1]));
                sb.Append(string.Format(aFormat1[2], this._value.Count - nFirst));
                sb.Append(string.Format(aFormat1[3]));
                sb.Append(string.Format(aFormat1[4], dDeltaTime));
                wF16.WriteLine(sb.ToString());


                // The import skips NSKIP lines after the header, so NSKIP 7 writes the header
                // plus seven blank lines.
                for (int i = 0; i < nskip; i++)
                {
                    wF16.WriteLine("");//nskip
                }

                // Values are packed aFormat2.Count per line: a line is written when the column
                // index wraps to 0, and once more after the last value, so 12 values with "5F16.8"
                // give lines of 5, 5 and 2.
                for (int i = 0; i < this._value.Count - nFirst; i++)
                {
                    double dAccel = this._value[i + nFirst];

                    int iIdx = i % aFormat2.Count;
                    if (iIdx == 0)
                    {
                        if (i > 0)
                            wF16.WriteLine(sb.ToString());
                        // At i = 0 this also clears the header text still held in sb.
                        sb.Remove(0, sb.Length);
                    }

                    sb.Append(string.Format(aFormat2[iIdx], dAccel));

                    if (i == this._value.Count - nFirst - 1)
                        wF16.WriteLine(sb.ToString());
                }

                wF16.Close();
            }
            catch (Exception e1)
            {
                // A failure part-way leaves a partial file on disk; returning false keeps the
                // dialog open.
                MessageBox.Show(e1.Message, DBAdapter.GetProductName());
                wF16.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 사용자 형식1으로 내보내기
        /// </summary>
        private bool ExportData4User1(string filePath)
        {
            // Each empty input is reported and focused with its text selected, so the user can
            // correct it in place.
            if (this.txtFRM1.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_FRM1"), DBAdapter.GetProductName());
                this.txtFRM1.Focus();
                this.txtFRM1.SelectAll();
                return false;
            }
            if (this.txtFRM2.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_FRM2"), DBAdapter.GetProductName());
                this.txtFRM2.Focus();
                this.txtFRM2.SelectAll();
                return false;
            }
            if (this.edtNSKIP.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_NSKIP"), DBAdapter.GetProductName());
                this.edtNSKIP.Focus();
                this.edtNSKIP.SelectAll();
                return false;
            }

            string strFRM1 = this.txtFRM1.Text;
            string strFRM2 = this.txtFRM2.Text;
            int nskip = (int)this.edtNSKIP.GetValue();

            // Format 1 requires at least two NSKIP lines, as the import does.
            if (nskip < 2)
            {
                MessageBox.Show(TM._LS("IDS_NSKIP_MT_1"), DBAdapter.GetProductName());
                this.edtNSKIP.Focus();
                this.edtNSKIP.SelectAll();
                return false;
            }

            // Reuses the standard writer, so FRM1 must still give the five header entries in
            // order.
            return this.ExportData4FLIP(filePath, strFRM1, strFRM2, nskip);
        }
        /// <summary>
        /// 사용자 형식2으로 내보내기
        /// </summary>
        private bool ExportData4User2(string filePath)
        {
            if (this.txtFRM2.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_FRM2"), DBAdapter.GetProductName());
                this.txtFRM2.Focus();
                this.txtFRM2.SelectAll();
                return false;
            }
            if (this.edtNSKIP.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_NSKIP"), DBAdapter.GetProductName());
                this.edtNSKIP.Focus();
                this.edtNSKIP.SelectAll();
                return false;
            }

            string strFRM1 = this.txtFRM1.Text;
            string strFRM2 = this.txtFRM2.Text;
            int nskip = (int)this.edtNSKIP.GetValue();

            // Layout 2 needs at least one skipped line.
            if (nskip < 1)
            {
                MessageBox.Show(TM._LS("IDS_NSKIP_MT_0"), DBAdapter.GetProductName());
                this.edtNSKIP.Focus();
                this.edtNSKIP.SelectAll();
                return false;
            }

            List<string> aFormat1 = new List<string>();
            List<string> aFormat2 = new List<string>();

            // Only FRM2 is parsed here; it must give at least two entries, spacer entries
            // included.
            if (!this.GetFRMFormatString(strFRM2, ref aFormat2))
                return false;
            if (aFormat2.Count < 2)
            {
                MessageBox.Show(TM._LS("IDS_INVALID_FRM2"), DBAdapter.GetProductName());
                this.txtFRM2.Focus();
                this.txtFRM2.SelectAll();
                return false;
            }

            double dDeltaTime = this._time[1] - this._time[0];

            StreamWriter wF16 = new StreamWriter(filePath, false, Encoding.Default);
            try
            {
                // Unlike ExportData4FLIP, no header is written: the file starts with nskip blank
                // lines, and every point is written, including one at time 0.
                for (int i = 0; i < nskip; i++)
                {
                    wF16.WriteLine("");//nskip
                }

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < this._value.Count; i++)
                {
                    double dTime = this._time[i];
                    double dAccel = this._value[i];

                    if (sb.Length > 0)
                        sb.Remove(0, sb.Length);

                    // icnt counts only non-blank entries: the first receives the time, the second
                    // the value, and blank X entries are copied as they are. With the default
                    // "F7.2, 2X, F11.4", time 0.01 and value 0.1234 give "   0.01", then two
                    // spaces, then "     0.1234".
                    int icnt = 0;
                    foreach (string format in aFormat2)
                    {
                        if (format.Trim() == string.Empty)
                        {
                            sb.Append(format);
                        }
                        else
                        {
                            if (icnt == 0)
                            {
                                sb.Append(string.Format(format, dTime));
                            }
                            else if (icnt == 1)
                            {
                                sb.Append(string.Format(format, dAccel));
                            }
                            else
                            {
                                // A third value entry aborts on the first row, after the blank
                                // lines have already been written.
                                MessageBox.Show(TM._LS("IDS_INVALID_FRM2"), DBAdapter.GetProductName());
                                this.txtFRM2.Focus();
                                this.txtFRM2.SelectAll();
                                wF16.Close();
                                return false;
                            }
                            icnt++;
                        }
                    }


                    wF16.WriteLine(sb.ToString());
                }
                wF16.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, DBAdapter.GetProductName());
                wF16.Close();
                return false;
            }

            return true;
        }
        #endregion

        #region 이벤트
        private void OnLoadForm(object sender, EventArgs e)
        {
            // InitCtrls must run before Data2Dlg, because Data2Dlg selects key 0, which exists
            // only once the combo is filled.
            this.InitCtrls();
            this.Data2Dlg();
        }

        private void OnSelectedIndexChangedCmbType(object sender, EventArgs e)
        {
            this.ChangeType();
        }

        private void OnClickedBtnExport(object sender, EventArgs e)
        {
            // The save dialog's title follows the chosen layout, with the standard title as the
            // fallback.
            uint uType = this.cmbType.GetCurSelKey();

            string frmTitle = TM._LS("IDS_FLIP_STANDARD_FORMAT_EQDATA");
            switch (uType)
            {
                case 0:
                    frmTitle = TM._LS("IDS_FLIP_STANDARD_FORMAT_EQDATA");
                    break;
                case 1:
                    frmTitle = TM._LS("IDS_USER_FORMAT1_EQDATA");
                    break;
                case 2:
                    frmTitle = TM._LS("IDS_USER_FORMAT2_EQDATA");
                    break;
            }

            SaveFileDialog frm = new SaveFileDialog();
            frm.Filter = TM._LS("IDS_ALL_FILE_FILTER");
            frm.Title = frmTitle;
            // Cancelling the save dialog leaves this form open with nothing written.
            if (frm.ShowDialog() != DialogResult.OK) return;

            if (!this.ExportData(frm.FileName))
                return;

            // The form closes with OK only after a successful write; any failure returns above and
            // keeps it open for changes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnClickedBtnCancel(object sender, EventArgs e)
        {
            // Closes without writing anything.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
