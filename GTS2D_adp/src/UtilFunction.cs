using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing.Text;

namespace GTS2D_adp
{
    /// <summary>
    /// 편의 기능을 수행하는 클래스
    /// </summary>
    public class UtilFunction
    {
        /// <summary>
        /// 이 프로그램을 사용하는 폰트 목록 배열
        /// </summary>
        private string[] m_aStrFont;
        /// <summary>
        /// UtilFunction 자신의 정적 참조. singleton 패턴. 
        /// </summary>
        private static UtilFunction instance = null;
        /// <summary>
        /// Log기능 사용 유무 FLAG (기본정보 )
        /// </summary>
        private static bool _UsingLog = false;
        /// <summary>
        /// RealTime log 기능 사용 유무 FLAG(계산 동안에 변하는 중간 결과 정보)
        /// </summary>
        private static bool _UsingRTLog = false;
        /// <summary>
        /// Log기능 사용시 파일 이름 저장 공간(노드수 등 )
        /// </summary>
        private static string m_logFileName = "SWX_EXE";
        /// <summary>
        /// Log기능 경로
        /// </summary>
        private static string m_logFileDirectory = @".";
        /// <summary>
        /// Log기능 파일경로
        /// </summary>
        private static string m_logFilePath = string.Empty;

        /// <summary>
        /// SendToRTLogFile()을 호출했을 때 파일에 쓰기를 하게 할지를 알려준다.
        /// </summary>
        public static bool UsingRTLog
        {
            get { return _UsingRTLog; }
            set { _UsingRTLog = value; }
        }

        public static bool UsingLog
        {
            get { return _UsingLog; }
        }

        /// <summary>
        /// 로그 파일의 고유 이름.
        /// </summary>
        public static string LogFileName
        {
            get { return m_logFileName; }
            set { if (m_logFileDirectory != value) { m_logFileName = value; UpdatePath(); } }
        }

        /// <summary>
        /// 로그 파일을 쓸 폴더
        /// </summary>
        public static string LogFileDirectory
        {
            get { return m_logFileDirectory; }
            set { if (m_logFileDirectory != value) { m_logFileDirectory = value; UpdatePath(); } }
        }

        /// <summary>
        /// 생성자. 외부에서 인스턴스를 생성할 수 없도록 생성자를 private으로 선언한다.
        /// 즉, UtilFunction 인스턴스는 오직 단 한개만 존재할 수 있다.
        /// </summary>
        private UtilFunction()
        {
            // Log folders are prepared only if a log flag is already set when the singleton is
            // first built. UpdatePath also fills m_logFilePath, which WriteLog needs.
            if (_UsingLog || UsingRTLog)
            {
                if (!Directory.Exists("Log")) Directory.CreateDirectory("Log");

                UpdatePath();
            }

            InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            // GetName(0) takes each family name for language id 0. ValidateFontName matches
            // against this list with exact, case-sensitive string equality.
            m_aStrFont = (from s in installedFontCollection.Families select s.GetName(0)).ToArray();
            installedFontCollection.Dispose();
        }

        /// <summary>
        /// singleton 패턴. UtilFunction 인스턴스에 대한 참조를 하나만 가질 수 있도록 강제하는 구문.
        /// 이렇게 접근함으로써 new UtilFunction() 없이 UtilFunction 객체의 메서드나 변수를 바로 사용할 수 있다.
        /// </summary>
        public static UtilFunction Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UtilFunction();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns true and leaves strValidateName equal to the input when that exact name is
        /// installed. Otherwise it returns false and strValidateName receives the nation default
        /// font name.
        /// </summary>
        public bool ValidateFontName(string strFontName, ref string strValidateName)
        {
            strValidateName = strFontName;
            if (m_aStrFont.Contains(strFontName))
            {
                return true;
            }

            // 이름이 맞지 않으면 constant property에서 국가별 기본폰트를 읽어와서 처리한다.
            strValidateName = gdbAdapter.cAdapter.GetConstNationFontFamilyName();
            return false;
        }

        /// <summary>
        /// RealTime log파일에 쓰여지는 RIAStatus에 대한 정보를 받아서 파일에 쓴다.
        /// </summary>
        /// <param name="_Str">쓰는 내용</param>
        public void SendToRTLogFile(string _Str)
        {
            if (!UsingRTLog) return;

            WriteLog(_Str);
        }

        /// <summary>
        /// 파일에 쓰여지는 기본정보. 노드수나 각종 옵션 등을 받아서 쓴다.
        /// </summary>
        /// <param name="_Str"></param>
        public void SendToLogFile(string _Str)
        {
            if (!_UsingLog) return;

            WriteLog(_Str);
        }

        /// <summary>
        /// Each call opens, writes and closes the file, so every entry is on disk when it returns.
        /// Each line is prefixed with DateTime.Now in the current culture's format.
        /// </summary>
        private void WriteLog(string _Str)
        {
            DateTime _DT = DateTime.Now;
            if (!File.Exists(m_logFilePath))  /// 이미 존재할 시 만들기 생략
            {
                using (StreamWriter textWriter = new StreamWriter(m_logFilePath))
                {
                    textWriter.Write(_DT.ToString() + " : ");
                    textWriter.Write(_Str);
                    textWriter.WriteLine();
                }
            }
            else
            {
                using (StreamWriter textWriter = File.AppendText(m_logFilePath))
                {
                    textWriter.Write(_DT.ToString() + " : ");
                    textWriter.Write(_Str);
                    textWriter.WriteLine();
                }
            }
        }

        /// <summary>
        /// 로그 기록을 남길 파일 경로를 갱신한다.
        /// </summary>
        private static void UpdatePath()
        {
            // 로그를 쓰기 위한 파일명
            string logFileTimeMark = "_" + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
            string strPath = m_logFileDirectory + "\\Log\\";
            m_logFilePath = strPath + m_logFileName + logFileTimeMark + ".txt";

            // The folder must exist before WriteLog creates the file inside it.
            if (!Directory.Exists(strPath)) Directory.CreateDirectory(strPath);
        }

        /// <summary>
        /// 파일에 쓰여있던 strImportPath의 내용으로 정의된 Curve를 aValues에 받아서 넘겨준다.
        /// </summary>
        /// <param name="strImportPath"></param>
        /// <param name="aValues"></param>
        public bool ImportData(string strImportPath, ref List<string> aValues)
        {
            try
            {
                StreamReader io = new StreamReader(strImportPath);

                String readString = io.ReadLine();

                while (readString != null)
                {
                    // 주석
                    if (readString.StartsWith("//", StringComparison.Ordinal))
                    {
                        readString = io.ReadLine();
                        continue;
                    }
                    if (readString.StartsWith("**", StringComparison.Ordinal))
                    {
                        readString = io.ReadLine();
                        continue;
                    }
                    aValues.Add(readString);
                    readString = io.ReadLine();
                }
                io.Close();
            }
            catch (FileNotFoundException err)
            {
                MessageBox.Show(err.Message, DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Node내의 Curve Data를 파일로 저장
        /// </summary>
        /// <param name="strExportPath">경로</param>
        /// <param name="aValues">Curve</param>
        /// <returns></returns>
        public bool ExportData(string strExportPath, List<string> aValues)
        {
            // An existing file is replaced only if the user answers OK; any other answer keeps it
            // and returns false.
            if (File.Exists(strExportPath))
            {
                if (MessageBox.Show(TM._LS("IDS_ADP_UTILFUNC_ERROR_FILE"), DBAdapter.GetProductName(), MessageBoxButtons.OKCancel) != DialogResult.OK)
                { return false; }
                else
                {
                    File.Delete(strExportPath);
                }
            }

            StreamWriter io = new StreamWriter(strExportPath);
            // Header and footer start with "//" and "**" so ImportData skips them on read-back.
            io.WriteLine(String.Format("{0} {1} Begin", "//", strExportPath));

            // 저장
            foreach (string value in aValues)
            {
                io.WriteLine(value);
            }

            io.WriteLine(String.Format("{0} {1} End", "**", strExportPath));
            io.Close();

            return true;
        }

        /// <summary>
        /// 파일에 쓰여있던 NOrmalized Modulus & Damping Curve Data를 gtsnx 내부 클래스에 입력
        /// </summary>
        /// <param name="strImportPath"></param>
        /// <param name="name"></param>
        /// <param name="aValues1"></param>
        /// <param name="aValues2"></param>
        /// <returns></returns>
        public bool StrainCompImportData(string strImportPath, ref string name, ref List<string> aValues1, ref List<string> aValues2)
        {
            // Outputs are reset first, so a missing file or an empty read leaves an empty name and
            // empty lists.
            name = string.Empty;
            aValues1.Clear();
            aValues2.Clear();

            try
            {
                // Encoding.Default with BOM detection pairs with StrainCompExportData, which
                // writes Encoding.Default.
                StreamReader io = new StreamReader(strImportPath, Encoding.Default, true);
                bool bname = false;
                bool bshear = false;
                bool bdamp = false;

                String readString = io.ReadLine();

                while (readString != null)
                {
                    // 주석
                    if (readString == string.Empty || readString == "//" || readString == "**")
                    {
                        readString = io.ReadLine();
                        continue;
                    }

                    // Keywords are matched after ToUpper, so "Name_" written by export matches
                    // "NAME_".
                    string str = readString.ToUpper();
                    if (str == "NAME_")
                    {
                        // The line after NAME_ is taken raw as the name, even if it looks like a
                        // keyword; at end of file it is null.
                        readString = io.ReadLine();
                        name = readString;
                    }
                    else if (str == "SHEAR_MODULUS")
                    {
                        bname = false;
                        bshear = true;
                        bdamp = false;
                    }
                    else if (str == "DAMPING_RATIO")
                    {
                        bname = false;
                        bshear = false;
                        bdamp = true;
                    }
                    else if (bname)
                    {
                        name = readString;
                    }
                    else if (bshear)
                    {
                        aValues1.Add(readString);
                    }
                    else if (bdamp)
                    {
                        aValues2.Add(readString);
                    }

                    readString = io.ReadLine();
                }
                io.Close();
            }
            catch (FileNotFoundException err)
            {
                MessageBox.Show(err.Message, DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// gtsnx 내부 클래스 값을 파일로 저장
        /// </summary>
        /// <param name="strExportPath"></param>
        /// <param name="name"></param>
        /// <param name="aValues1"></param>
        /// <param name="aValues2"></param>
        /// <returns></returns>
        public bool StrainCompExportData(string strExportPath, string name,
            List<string> aValues1, List<string> aValues2)
        {
            if (File.Exists(strExportPath))
            {
                if (MessageBox.Show(TM._LS("IDS_ADP_UTILFUNC_ERROR_FILE"), DBAdapter.GetProductName(), MessageBoxButtons.OKCancel) != DialogResult.OK)
                { return false; }
                else
                {
                    File.Delete(strExportPath);
                }
            }

            // Layout: Name_, name, Description_, blank line, Shear_Modulus, values, Damping_Ratio,
            // values. StrainCompImportData reads this back, ignoring the description.
            StreamWriter io = new StreamWriter(strExportPath, false, Encoding.Default);
            io.WriteLine("Name_");
            io.WriteLine(name);
            io.WriteLine("Description_");
            io.WriteLine("");
            io.WriteLine("Shear_Modulus");

            // 저장
            foreach (string value in aValues1)
            {
                io.WriteLine(value);
            }

            io.WriteLine("Damping_Ratio");
            // 저장
            foreach (string value in aValues2)
            {
                io.WriteLine(value);
            }

            io.Close();

            return true;
        }

        /// <summary>
        /// 숫자 표시 형식을 만들어서 리턴.
        /// nPreFixed: 정수부 자릿수, nPostFixed: 소수점 하위 자릿수
        /// IsPreAbsZero: 정수부 자릿수가 모자랄 때 '0'으로 채움, IsPostAbsZero: 소수점 하위 자릿수가 모자랄 때 '0'으로 채움
        /// </summary>
        /// <example>3,2,false,false => ###.##, 3,2,true,true => 000.00</example>
        public string MakeFormulaString(int nPreFixed, int nPostFixed, bool IsPreAbsZero, bool IsPostAbsZero)
        {
            // A count below 1 yields an empty string, which the callers treat as "no format".
            if (nPreFixed < 1 || nPostFixed < 1)
            {
                return string.Empty;
            }

            string PreFormula = IsPreAbsZero ? "0" : "#";

            // preformula
            StringBuilder strbuilder = new StringBuilder();
            for (int nIdx = 0; nIdx < nPreFixed; nIdx++)
                strbuilder.Append(PreFormula);

            string PostFormula = IsPostAbsZero ? "0" : "#";
            StringBuilder strbuilder_ = new StringBuilder();
            for (int nIdx = 0; nIdx < nPostFixed; nIdx++)
                strbuilder_.Append(PostFormula);

            // With '#' in the integer part, 0.5 shows as ".5" under "###.##"; under "000.00" it
            // shows as "000.50".
            strbuilder.Append(".");
            strbuilder.Append(strbuilder_.ToString());

            return strbuilder.ToString();
        }

        public string GetFormulaString(double dValue, int nPreFixed, int nPostFixed,
            bool IsPreAbsZero, bool IsPostAbsZero)
        {
            string prestrbuilder = MakeFormulaString(nPreFixed, nPostFixed, IsPreAbsZero, IsPostAbsZero);

            if (prestrbuilder == string.Empty) return prestrbuilder;

            // Appending "E00" keeps the digit pattern but switches to scientific notation with at
            // least two exponent digits.
            string strbuilder = prestrbuilder + "E" + "00";

            // totalnumber is 10^nPreFixed, e.g. 3 digits gives 1000, the first value needing a
            // fourth integer digit. Math.Pow(1, n) is 1, so decinumber is 9 for any nPostFixed.
            double totalnumber = 1 * Math.Pow(10, nPreFixed);
            double decinumber = 9 / Math.Pow(1, nPostFixed);

            // Fixed notation is used only for zero or values strictly between 9 and totalnumber.
            // Everything else, negatives included, takes the exponent form.
            if ((dValue < totalnumber && dValue > decinumber) || dValue == 0)
            {
                return dValue.ToString(prestrbuilder);
            }
            else
            {
                return dValue.ToString(strbuilder);
            }
        }

        public List<string> GetFormulaString(List<double> aValue, int nPreFixed, int nPostFixed,
            bool IsPreAbsZero, bool IsPostAbsZero)
        {
            string prestrbuilder = MakeFormulaString(nPreFixed, nPostFixed, IsPreAbsZero, IsPostAbsZero);

            // For invalid digit counts this overload returns null, where the scalar overload
            // returns an empty string.
            if (prestrbuilder == string.Empty) return null;

            string strbuilder = prestrbuilder + "E" + "00";

            double totalnumber = 1 * Math.Pow(10, nPreFixed);
            double decinumber = 9 / Math.Pow(1, nPostFixed);

            List<string> lst = new List<string>();
            double dValue;
            foreach (object o in aValue)
            {
                dValue = (double)o;
                if ((dValue < totalnumber && dValue > decinumber) || dValue == 0)
                {
                    lst.Add(dValue.ToString(prestrbuilder));
                }
                else
                {
                    lst.Add(dValue.ToString(strbuilder));
                }
            }

            return lst;
        }

        /// <summary>
        /// 숫자 표시 형식을 만들어서 리턴.
        /// 자릿수를 넘어가면 (-)xx.###E-xx(+) 형식으로 표시된다.
        /// 유의미한 숫자(0이 아닌)가 자릿수를 넘었을 경우도 마찬가지로 지수형식으로 변경된다.
        /// </summary>
        public string GetSFormulaString(double dValue, int nPostFixed, bool IsPostAbsZero)
        {
            // The integer part is a single forced "0"; e.g. 3 digits without forced zeros gives
            // "0.###".
            string formula = MakeFormulaString(1, nPostFixed, true, IsPostAbsZero);

            if (formula == string.Empty) return formula;

            string formula2 = formula + "E" + "00";

            // minnumber is 10^-nPostFixed, e.g. 0.001 for 3 digits.
            double minnumber = 1 / Math.Pow(10, nPostFixed);

            string valueformula = dValue.ToString(formula);

            // && binds before ||. The exponent form is used when a nonzero value rounds to "0", or
            // whenever the value is below minnumber. For example, 0.0004 with 3 digits gives the
            // exponent form.
            if (dValue != 0 && valueformula == "0" || minnumber > dValue)
            {
                return dValue.ToString(formula2);
            }
            else
            {
                return valueformula;
            }
        }

        /// <summary>
        /// 숫자 표시 형식을 만들어서 리턴.
        /// 자릿수를 넘어가면 (-)xx.###E-xx(+) 형식으로 표시된다.
        /// 유의미한 숫자(0이 아닌)가 자릿수를 넘었을 경우도 마찬가지로 지수형식으로 변경된다.
        /// </summary>
        public List<string> GetSFormulaString(List<double> aValue, int nPostFixed, bool IsPostAbsZero)
        {
            string formula = MakeFormulaString(1, nPostFixed, true, IsPostAbsZero);

            if (formula == string.Empty) return null;

            string formula2 = formula + "E" + "00";

            double minnumber = 1 / Math.Pow(10, nPostFixed);

            List<string> lst = new List<string>();

            double dValue;
            string valueformula;
            foreach (object o in aValue)
            {
                dValue = (double)o;
                valueformula = dValue.ToString(formula);
                // Same rule and precedence as the scalar overload, applied per element.
                if (dValue != 0 && valueformula == "0" || minnumber > dValue)
                {
                    lst.Add(dValue.ToString(formula2));
                }
                else
                {
                    lst.Add(valueformula);
                }
            }

            return lst;
        }

    }
}
