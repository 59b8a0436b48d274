/*
 * Shows a dialog that reads a column-formatted text file of evenly spaced samples into two
 * parallel lists, times and values, for the caller to read after the dialog closes with OK. The
 * combo box chooses between two readers. The K-NET path skips a fixed header, picks a scale from a
 * "Scale Factor" header line and multiplies every value by it. The user path skips a chosen number
 * of lines and stores values unscaled, using the typed time step. Both readers first turn a
 * Fortran-like format string into a list of field rules in _frmFormat, which the per-line parsers
 * then walk. Import must run before the parsers, because they rely on the rules built from that
 * string.
 */
using MLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    /// <summary>
    /// The form is shown by a caller that, after an OK result, reads Time, Value and FileName;
    /// after Cancel or a failed import those members are not meant to be read.
    /// </summary>
    public class ImportFTFCLiqcaForm : SFormBase
    {
        /// <summary>
        /// Parallel to Value: entry k holds the time of sample k. Both lists start with a seeded
        /// (0, 0) point, so a file with three samples at dt 0.01 yields times 0, 0.01, 0.02, 0.03.
        /// </summary>
        internal List<double> Time { get { return _time; } set { _time = value; } }
        internal List<double> Value { get { return _value; } set { _value = value; } }
        /// <summary>
        /// Set only after a successful import, from the chosen path via MFileCtrl.GetFileName;
        /// otherwise it stays empty.
        /// </summary>
        internal string FileName { get { return _fileName; } }

        /// <summary>
        /// Keys stored in cmbType; ChangeType, OnClickedBtnBrowser and OnClickedBtnImport all
        /// switch on them, so a new format needs a case in each.
        /// </summary>
        private const uint KNET_FORMAT = 0u;
        private const uint USER_FORMAT = 1u;

        private List<double> _time = new List<double>();
        private List<double> _value = new List<double>();

        /// <summary>
        /// Field rules parsed from the format string by GetFRMSpace and consumed in order by the
        /// two line parsers; it is cleared and rebuilt on every import.
        /// </summary>
        private List<t_format> _frmFormat = new List<t_format>();
        private string _fileName = string.Empty;

        public ImportFTFCLiqcaForm()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            lblType.Text = TM._LS("IDS_FILE_FORMAT");
            lblFilePath.Text = TM._LS("IDS_SWX_COMM_PATH_FILE");

            grpFormat.Text = TM._LS("IDS_DATA_FORMAT");
            lblFRM.Text = TM._LS("IDS_SWX_LIQCA_THF_FRM");
            lblDTI.Text = TM._LS("IDS_SWX_LIQCA_THF_DTI");
            lblNSKIP.Text = TM._LS("IDS_NSKIP");

            btnImport.Text = TM._LS("IDS_IMPORT");
            btnClose.Text = TM._LS("IDS_CANCEL");

            this.Text = TM._LS("IDS_IMPORT_EQFUNC");
        }

        /// <summary>
        /// Must run before Data2Dlg, since Data2Dlg selects a key that only exists once the items
        /// are added here. OnLoadForm keeps that order.
        /// </summary>
        public override void InitCtrls()
        {
            cmbType.ResetItem();
            cmbType.AddItem(KNET_FORMAT, TM._LS("IDS_SWX_LIQCA_THF_KNET_FORMAT"));
            cmbType.AddItem(USER_FORMAT, TM._LS("IDS_SWX_LIQCA_THF_USER_FORMAT"));

            // NSKIP is set up as an integer field and DTI as a real one; both have no unit, so the
            // entered numbers are used as they stand.
            edtNSKIP.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtNSKIP.SetValueType(false);

            edtDTI.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtDTI.SetValueType(true);
        }

        public override void Data2Dlg()
        {
            cmbType.SetCurrentSelByKey(KNET_FORMAT);
            ChangeType();
        }

        public override bool Dlg2Data()
        {
            _time.TrimExcess();
            _value.TrimExcess();
            return true;
        }

        /// <summary>
        /// Enables the format and time-step inputs only for the user format and loads each format's
        /// defaults. The K-NET import ignores both boxes: it passes its own format string and a
        /// fixed step of 0.01.
        /// </summary>
        private void ChangeType()
        {
            uint type = cmbType.GetCurSelKey();
            lblFRM.Enabled = (type == USER_FORMAT);
            txtFRM.Enabled = (type == USER_FORMAT);
            lblDTI.Enabled = (type == USER_FORMAT);
            edtDTI.Enabled = (type == USER_FORMAT);

            switch (type)
            {
                case KNET_FORMAT:
                    txtFRM.Text = "";

                    // With this K-NET default of 17, the loop in ImportDataKNET starts parsing at
                    // the 18th line of the file.
                    edtNSKIP.SetValue(17);
                    edtDTI.SetValue(0.01);
                    break;

                case USER_FORMAT:
                    txtFRM.Text = "10X, F11.4";

                    edtNSKIP.SetValue(1);
                    edtDTI.SetValue(0.01);
                    break;
            }
        }

        /// <summary>
        /// Splits the string on commas and builds one rule per token. "nFw.d" gives loop n (1 when
        /// n is absent), width w and decimals d. "nX" gives a skip of n characters. Example: "10X,
        /// F11.4" yields {empty 10} then {loop 1, space 11, decimalP 4}. It returns false on an
        /// empty string or any number that fails to parse.
        /// </summary>
        private bool GetFRMSpace(string frm2)
        {
            _frmFormat.Clear();
            if (frm2 == string.Empty)
                return false;

            string _frm = frm2.Trim().ToUpper();
            string[] token = _frm.Split(new char[] { ',' });
            foreach (string str in token)
            {
                // The 'F' test runs first, so a token containing both letters is read as a numeric
                // field. A token with neither letter, such as "I8", is dropped without error.
                if (str.Contains('F'))
                {
                    string tokenStr = str.Trim();
                    int n = tokenStr.IndexOf('F');
                    if (n > -1)
                    {
                        t_format fmt = new t_format(true);

                        if (n > 0)
                        {
                            string _str = tokenStr.Substring(0, n);
                            if (!int.TryParse(_str, out fmt.loop))//나누어 질 숫자
                                return false;
                        }
                        else
                        {
                            fmt.loop = 1;
                        }

                        string _str1 = tokenStr.Substring(n + 1);
                        string _str2 = _str1.Trim();
                        int n1 = _str2.IndexOf('.');
                        // Without a dot the whole text after 'F' is the width, so "F9" means width
                        // 9 with no decimals.
                        if (n1 < 0)
                        {
                            if (!int.TryParse(_str2, out fmt.space))//나누어 짐
                                return false;

                            fmt.decimalP = 0;
                        }
                        else
                        {
                            string _str3 = _str2.Trim();
                            string _str5 = _str3.Substring(0, n1);
                            if (!int.TryParse(_str5, out fmt.space))//나누어 짐
                                return false;

                            string _str4 = _str3.Substring(n1 + 1);
                            string _str6 = _str4.Trim();
                            if (!int.TryParse(_str6, out fmt.decimalP))//소수점
                                return false;
                        }

                        fmt.empty = 0;

                        _frmFormat.Add(fmt);
                    }
                }
                else if (str.Contains('X'))
                {
                    string tokenStr = str.Trim();
                    int n = tokenStr.IndexOf('X');
                    // A bare "X" (no count before it) gives n == 0 and adds no rule.
                    if (n > 0)
                    {
                        t_format fmt = new t_format(true);

                        string _str = tokenStr.Substring(0, n);
                        if (!int.TryParse(_str, out fmt.empty))
                            return false;

                        _frmFormat.Add(fmt);
                    }
                }

                _frmFormat.TrimExcess();
            }

            return true;
        }

        /// <summary>
        /// Parses the format first, then requires a database connection, because the scale is
        /// converted from centimetres into the current length unit through the database adapter.
        /// The default scale is built from fixed constants and replaced when a header line supplies
        /// its own pair.
        /// </summary>
        private bool ImportDataKNET(uint nskip, string frm)
        {
            if (!GetFRMSpace(frm))
                return false;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            _time.Clear();
            _value.Clear();
            _time.Add(0.0); _value.Add(0);

            // The first line read here is overwritten by the next ReadLine inside the try, so
            // counting starts at the file's second line.
            StreamReader sr = new StreamReader(txtFilePath.Text);
            string str = sr.ReadLine();

            uint lineN = 0;
            uint nData = 0;

            gdbAdapter.D_UNIT_INDEX idx;
            idx = new gdbAdapter.D_UNIT_INDEX();
            idx.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM;
            // The default factor is converted with the same unit index as a parsed one, so both
            // paths give dScale in the current length unit per raw count.
            double factor = db.mainAdapter.ConvertTgtUnitData2CurUnit(idx, gdbAdapter.D_UNITSYS._LENGTH, 3920.0);
            double dScale = factor / 6182761.0;

            bool findScale = false;
            try
            {
                str = sr.ReadLine();
                while (str != null)
                {
                    lineN++;
                    // While still in the header, each pass reads the next line ahead and checks it
                    // for the scale. When lineN reaches nskip, the line already in hand becomes
                    // the first data line.
                    if (lineN < nskip)
                    {
                        str = sr.ReadLine();

                        if (str != null && str.Contains("Scale Factor"))
                        {
                            // Expects the third space-separated token to look like
                            // "<num>(gal)/<num>". For "Scale Factor 7845(gal)/8223790", fToken is
                            // ["7845", "8223790"], and dScale becomes the converted 7845 divided
                            // by 8223790.
                            string[] tokenStr = str.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                            string[] fToken = tokenStr[2].Split(new string[] { "(gal)/" }, StringSplitOptions.RemoveEmptyEntries);

                            double facV = 0;
                            double scaleV = 0;
                            if (double.TryParse(fToken[0], out facV) && double.TryParse(fToken[1], out scaleV))
                            {
                                factor = db.mainAdapter.ConvertTgtUnitData2CurUnit(idx, gdbAdapter.D_UNITSYS._LENGTH, facV);
                                dScale = factor / scaleV;

                                findScale = true;
                            }
                        }
                    }
                    else
                    {
                        if (!ParseKNETTypeFRM(str, 0.01, dScale, ref nData))
                            return false;

                        str = sr.ReadLine();
                    }
                }
                sr.Close();

                // Only a warning: the import continues with the default scale.
                if (!findScale)
                    MessageBox.Show(TM._LS("불러온 파일에 스테일 팩터가 없습니다. 3920(gal)/6182761 기준으로 변환합니다.", "IDS_LIQCA_K_NET_ERR"), DBAdapter.GetProductName());
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(e.Message, DBAdapter.GetProductName());
                sr.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the rules across one line. Each numeric field of width space is parsed, multiplied
        /// by dScale and appended with time dt × the running sample count. A leftover shorter than
        /// one field is parsed whole as the last value. With "8F9.3", a full 72-character line
        /// gives eight samples.
        /// </summary>
        private bool ParseKNETTypeFRM(string str, double dt, double dScale, ref uint dataLine)
        {
            if (_frmFormat.Count < 1)
                return false;

            if (str == string.Empty)
                return false;

            foreach (t_format item in _frmFormat)
            {
                if (str == string.Empty)
                    break;

                if (item.empty > 0)
                {
                    if (str.Length < item.empty)
                        break;

                    // This parser skips empty + 1 characters for an X rule, one more than
                    // ParseUserTypeFRM skips for the same rule.
                    str = str.Substring(item.empty + 1);
                }
                else
                {
                    for (int i = 0; i < item.loop; i++)
                    {
                        if (str == string.Empty)
                            break;

                        // A short tail is taken as the final field of the line; after it, the line
                        // is treated as used up.
                        if (str.Length < item.space)
                        {
                            double _val = 0.0;
                            if (!double.TryParse(str, out _val))
                                return ErrorFRM2();

                            _val = _val * dScale;
                            _value.Add(_val);

                            // dataLine is shared across calls by ref, so times keep rising across
                            // lines rather than restarting on each line.
                            double lastTime = dt * ++dataLine;
                            _time.Add(lastTime);

                            str = string.Empty;
                            break;
                        }

                        string _str = str.Substring(0, item.space);
                        double val = 0.0;
                        if (!double.TryParse(_str, out val))
                            return ErrorFRM2();

                        val = val * dScale;
                        _value.Add(val);

                        double tme = dt * ++dataLine;
                        _time.Add(tme);

                        // When exactly space or space + 1 characters remain after a field, the
                        // rest of the line is dropped instead of being read as another field.
                        if (str.Length > item.space + 1)
                            str = str.Substring(item.space);
                        else
                        {
                            str = string.Empty;
                            break;
                        }
                    }
                }
            }

            return true;
        }

        private bool ErrorFRM1()
        {
            MessageBox.Show(TM._LS("IDS_ERROR_JJ_ND_DT"), DBAdapter.GetProductName());
            return false;
        }

        private bool ImportDataUser()
        {
            if (txtFRM.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_FRM1"), DBAdapter.GetProductName());
                txtFRM.Focus(); txtFRM.SelectAll();
                return false;
            }

            if (edtNSKIP.Text == string.Empty)
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_NSKIP"), DBAdapter.GetProductName());
                edtNSKIP.Focus(); edtNSKIP.SelectAll();
                return false;
            }
            uint nskip = (uint)edtNSKIP.GetValue();
            if (nskip < 0)
            {
                MessageBox.Show(TM._LS("IDS_NSKIP_MT_0"), DBAdapter.GetProductName());
                edtNSKIP.Focus(); edtNSKIP.SelectAll();
                return false;
            }

            if (!GetFRMSpace(txtFRM.Text))
                return false;

            _time.Clear();
            _value.Clear();
            // The seed point makes the series start at time 0 with value 0 before any file sample,
            // matching the K-NET reader.
            _time.Add(0.0); _value.Add(0.0);

            StreamReader sr = new StreamReader(txtFilePath.Text);
            uint lineN = 0;
            uint nData = 0;
            try
            {
                string str = sr.ReadLine();
                while (str != null)
                {
                    lineN++;
                    if (lineN > nskip)
                    {
                        if (str == "")
                            break;

                        // GetValue is read again for every line. A failed line returns false with
                        // the lists half filled, and they are cleared on the next import.
                        if (!ParseUserTypeFRM(str, edtDTI.GetValue(), ref nData))
                            return false;
                    }

                    str = sr.ReadLine();
                }
                sr.Close();
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show(e.Message, DBAdapter.GetProductName());
                sr.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same walk as ParseKNETTypeFRM, but values are stored unscaled, dt comes from the caller
        /// and an X rule skips exactly empty characters. With "10X, F11.4", the 11 characters after
        /// column 10 become one sample per line.
        /// </summary>
        private bool ParseUserTypeFRM(string str, double dt, ref uint dataLine)
        {
            if (_frmFormat.Count < 1)
                return false;

            if (str == string.Empty)
                return false;

            foreach (t_format item in _frmFormat)
            {
                if (str == string.Empty)
                    break;

                if (item.empty > 0)
                {
                    if (str.Length < item.empty)
                        break;

                    str = str.Substring(item.empty);
                }
                else
                {
                    for (int i = 0; i < item.loop; i++)
                    {
                        if (str == string.Empty)
                            break;

                        if (str.Length < item.space)
                        {
                            double _val = 0.0;
                            if (!double.TryParse(str, out _val))
                                return ErrorFRM2();

                            _value.Add(_val);

                            double lastTime = dt * ++dataLine;
                            _time.Add(lastTime);

                            str = string.Empty;
                            break;
                        }

                        string _str = str.Substring(0, item.space);
                        double val = 0.0;
                        if (!double.TryParse(_str, out val))
                            return ErrorFRM2();

                        _value.Add(val);

                        double tme = dt * ++dataLine;
                        _time.Add(tme);

                        if (str.Length > item.space + 1)
                            str = str.Substring(item.space);
                        else
                        {
                            str = string.Empty;
                            break;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the read-error message and returns false, so parse callers can write "return
        /// ErrorFRM2();" to report and abort in one step.
        /// </summary>
        private bool ErrorFRM2()
        {
            MessageBox.Show(TM._LS("IDS_CANNT_READ_EQDATA"), DBAdapter.GetProductName());
            return false;
        }

        #region Controls Events

        /// <summary>
        /// Wired to Load in InitializeComponent. It fills the combo box, then selects K-NET, which
        /// fires the defaults in ChangeType.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        void OnSelectedIndexChangedCmbType(object sender, EventArgs e)
        {
            ChangeType();
        }

        /// <summary>
        /// Only the dialog title depends on the format; both keys replace the initial filter with
        /// the all-files filter.
        /// </summary>
        void OnClickedBtnBrowser(object sender, EventArgs e)
        {
            uint type = cmbType.GetCurSelKey();

            string cond = TM._LS("IDS_SGS_THD_FILTER");
            string title = TM._LS("IDS_NORBEVIA_FORMAT_EQDATA");

            switch (type)
            {
                case KNET_FORMAT:
                    cond = TM._LS("IDS_ALL_FILE_FILTER");
                    title = TM._LS("IDS_FLIP_STANDARD_FORMAT_EQDATA");
                    break;

                case USER_FORMAT:
                    cond = TM._LS("IDS_ALL_FILE_FILTER");
                    title = TM._LS("IDS_USER_FORMAT2_EQDATA");
                    break;
            }
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = cond;
            fileDlg.Title = title;

            DialogResult result = fileDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtFilePath.Text = fileDlg.FileName;
            }
        }

        /// <summary>
        /// Checks that the file exists before any reader opens it. It restores the cursor on every
        /// exit and sets DialogResult to OK only after a full import, so a caller sees OK only when
        /// Time and Value are filled.
        /// </summary>
        void OnClickedBtnImport(object sender, EventArgs e)
        {
            if (!File.Exists(txtFilePath.Text))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ADP_DBADAPTER_ERROR_FILE_"), txtFilePath.Text), DBAdapter.GetProductName());
                txtFilePath.Focus(); txtFilePath.SelectAll();
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            //불러옴
            uint cur = cmbType.GetCurSelKey();
            switch (cur)
            {
                case KNET_FORMAT:
                    // The K-NET layout is fixed at eight 9-character fields per line, whatever is
                    // typed in the format box.
                    if (!ImportDataKNET((uint)edtNSKIP.GetValue(), "8F9.3"))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    break;

                case USER_FORMAT:
                    if (!ImportDataUser())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    break;
            }

            this.Cursor = Cursors.Default;

            MFileCtrl fCtrl = new MFileCtrl(txtFilePath.Text);
            // Recorded only on success, so FileName stays as it was when an import fails.
            _fileName = fCtrl.GetFileName();

            DialogResult = DialogResult.OK;
            Close();
        }

        void OnClickedBtnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        /// <summary>
        /// One field rule: empty is a character skip for an X token. For an F token, loop is the
        /// repeat count, space the field width and decimalP the digits after the dot. The parsers
        /// test empty &gt; 0 to tell the two kinds apart.
        /// </summary>
        struct t_format
        {
            public int empty, loop, space, decimalP;
            /// <summary>
            /// The bool argument only selects this constructor; every field starts at zero either
            /// way.
            /// </summary>
            public t_format(bool init)
            {
                empty = loop = space = decimalP = 0;
            }

            public void Initialize()
            {
                empty = loop = space = decimalP = 0;
            }
        }

        /// <summary>
        /// Disposes the designer container that owns the custom combo box and unit editors, then
        /// lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblType = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.btnBrowser = new System.Windows.Forms.Button();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.lblFRM = new System.Windows.Forms.Label();
            this.txtFRM = new System.Windows.Forms.TextBox();
            this.edtNSKIP = new GTS2D_adp.UnitText(this.components);
            this.lblDTI = new System.Windows.Forms.Label();
            this.lblNSKIP = new System.Windows.Forms.Label();
            this.edtDTI = new GTS2D_adp.UnitText(this.components);
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(115, 12);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(322, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbType);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "파일형식";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(115, 39);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(291, 21);
            this.txtFilePath.TabIndex = 3;
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(12, 44);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(53, 12);
            this.lblFilePath.TabIndex = 2;
            this.lblFilePath.Text = "파일경로";
            // 
            // btnBrowser
            // 
            this.btnBrowser.Image = global::TortaBex.Properties.Resources.open_16;
            this.btnBrowser.Location = new System.Drawing.Point(410, 38);
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.Size = new System.Drawing.Size(27, 23);
            this.btnBrowser.TabIndex = 4;
            this.btnBrowser.UseVisualStyleBackColor = true;
            this.btnBrowser.Click += new System.EventHandler(this.OnClickedBtnBrowser);
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.lblFRM);
            this.grpFormat.Controls.Add(this.txtFRM);
            this.grpFormat.Controls.Add(this.edtNSKIP);
            this.grpFormat.Controls.Add(this.lblDTI);
            this.grpFormat.Controls.Add(this.lblNSKIP);
            this.grpFormat.Controls.Add(this.edtDTI);
            this.grpFormat.Location = new System.Drawing.Point(14, 67);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(423, 110);
            this.grpFormat.TabIndex = 5;
            this.grpFormat.TabStop = false;
            this.grpFormat.Text = "데이터 형식";
            // 
            // lblFRM
            // 
            this.lblFRM.AutoSize = true;
            this.lblFRM.Location = new System.Drawing.Point(6, 53);
            this.lblFRM.Name = "lblFRM";
            this.lblFRM.Size = new System.Drawing.Size(105, 12);
            this.lblFRM.TabIndex = 0;
            this.lblFRM.Text = "데이터형식 (FRM)";
            // 
            // txtFRM
            // 
            this.txtFRM.Location = new System.Drawing.Point(185, 49);
            this.txtFRM.Name = "txtFRM";
            this.txtFRM.Size = new System.Drawing.Size(232, 21);
            this.txtFRM.TabIndex = 1;
            this.txtFRM.Text = "I8, 8X, I8, 8X, F15.8";
            // 
            // edtNSKIP
            // 
            this.edtNSKIP.Location = new System.Drawing.Point(185, 78);
            this.edtNSKIP.Name = "edtNSKIP";
            this.edtNSKIP.Size = new System.Drawing.Size(79, 21);
            this.edtNSKIP.TabIndex = 5;
            this.edtNSKIP.Text = "7";
            this.edtNSKIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtNSKIP.TransValue = true;
            this.edtNSKIP.UnitType = 0;
            this.edtNSKIP.UnitValue = 7D;
            this.edtNSKIP.valueTypeDouble = true;
            // 
            // lblDTI
            // 
            this.lblDTI.AutoSize = true;
            this.lblDTI.Location = new System.Drawing.Point(6, 25);
            this.lblDTI.Name = "lblDTI";
            this.lblDTI.Size = new System.Drawing.Size(90, 12);
            this.lblDTI.TabIndex = 6;
            this.lblDTI.Text = "시간 증분 (DTI)";
            // 
            // lblNSKIP
            // 
            this.lblNSKIP.AutoSize = true;
            this.lblNSKIP.Location = new System.Drawing.Point(6, 82);
            this.lblNSKIP.Name = "lblNSKIP";
            this.lblNSKIP.Size = new System.Drawing.Size(131, 12);
            this.lblNSKIP.TabIndex = 4;
            this.lblNSKIP.Text = "무시할 라인수 (NSKIP)";
            // 
            // edtDTI
            // 
            this.edtDTI.Location = new System.Drawing.Point(185, 21);
            this.edtDTI.Name = "edtDTI";
            this.edtDTI.Size = new System.Drawing.Size(79, 21);
            this.edtDTI.TabIndex = 7;
            this.edtDTI.Text = "1000";
            this.edtDTI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDTI.TransValue = true;
            this.edtDTI.UnitType = 0;
            this.edtDTI.UnitValue = 1000D;
            this.edtDTI.valueTypeDouble = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(281, 186);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "불러오기";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.OnClickedBtnImport);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(362, 186);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnCancel);
            // 
            // ImportFTFCLiqcaForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 218);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.grpFormat);
            this.Controls.Add(this.btnBrowser);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Name = "ImportFTFCLiqcaForm";
            this.Text = "지진파함수 불러오기";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Created and owned by InitializeComponent; the custom controls register with it so
        /// Dispose releases them together.
        /// </summary>
        private IContainer components;
        private MComboBoxStrNData cmbType;
        private Label lblType;
        private TextBox txtFilePath;
        private Label lblFilePath;
        private Button btnBrowser;
        private GroupBox grpFormat;
        private Label lblDTI;
        private Label lblNSKIP;
        private UnitText edtDTI;
        private Button btnImport;
        private Button btnClose;
        private UnitText edtNSKIP;
        private Label lblFRM;
        private TextBox txtFRM;
    }
}
