/*
 * Localized-string lookup shared by the whole program through one lazily created TM instance. The
 * first read of INSTANCE uses the nation code from DBAdapter to pick a file-based resource set in
 * the Resources folder next to the executable, sets the matching static font, and loads the
 * invariant-culture string entries. _LS then turns keys into text and falls back when a lookup
 * fails. ChangeLanguage swaps the resource set and font later, and LangNotify tells the observers
 * attached with LangAttach. The private CheckValidate routines scan project sources for literal
 * _LS keys and report keys that are missing, unused or whose {0} placeholder use does not match
 * the key.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MLib;
using System.Xml;
using gdbAdapter;

namespace GTS2D_adp
{
    public class TM : SubjectLanguage
    {
        /// <summary>
        /// Created on the first read of INSTANCE, and every static lookup goes through it.
        /// </summary>
        private static TM _instance;
        ResourceManager _resManager;
        /// <summary>
        /// Holds each string entry of the resource set loaded at first access, keyed by resource
        /// name.
        /// </summary>
        Hashtable _strTable;
        CultureInfo _currentCultureInfo;
        System.Resources.ResourceSet _currentResourceSet;
        /// <summary>
        /// Static, so CurrentLanguage can report it without touching INSTANCE. It is set from
        /// DBAdapter at first access and replaced by ChangeLanguage.
        /// </summary>
        private static EN_NATION_CODE _curLanguage;
        public List<ObserverLanguage> _observers;
        public static TM INSTANCE
        {
            get
            {
                // The first caller builds and fills the instance, and later reads return the same
                // object.
                if (_instance == null)
                {
                    _instance = new TM();
                    _instance._strTable = new Hashtable();
                    _instance._observers = new List<ObserverLanguage>();

                    string corePath = Application.StartupPath;
                    // The Resources folder next to the exe, joined with the platform's separator
                    // (as in ChangeLanguage) so that the path also works under Mono.
                    string strPath = System.IO.Path.Combine(corePath, "Resources");
                    string dllToLoad = string.Empty;

                    // The nation code selects both the resource base name and the font. A code
                    // outside the five listed cases sets neither.
                    _curLanguage = DBAdapter.GetNationCode();

                    switch (_curLanguage)
                    {
                        case EN_NATION_CODE._KR:
                            {
                                // CreateFileBasedResourceManager looks in strPath for .resources
                                // files named after the base name. The null argument selects the
                                // default ResourceSet type.
                                _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_kr", strPath, null);
                                _font = CommonParam.fontKR;
                            }
                            break;
                        case EN_NATION_CODE._JP:
                            {
                                 _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_jp", strPath, null);
                                _font = CommonParam.fontJP;
                            }
                            break;
                        case EN_NATION_CODE._CH:
                            {
                                 _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_ch", strPath, null);
                                _font = CommonParam.fontCH;
                            }
                            break;
                        case EN_NATION_CODE._US:
                            {
                                _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_us", strPath, null);
                                _font = CommonParam.fontUS;
                            }
                            break;
                        case EN_NATION_CODE._TW:
                            {
                               _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_tw", strPath, null);
                               _font = CommonParam.fontTW;
                            }
                            break;
                        default:
                            break;
                    }

                    // The empty culture name is the invariant culture, so the file read is the one
                    // for the base name with no culture suffix.
                    _instance._currentCultureInfo = new CultureInfo("");
                    // createIfNotExists true loads the file now, and tryParents false means no
                    // parent-culture fallback is searched.
                    _instance._currentResourceSet = _instance._resManager.GetResourceSet(_instance._currentCultureInfo, true, false);
                    System.Collections.IDictionaryEnumerator enumerator = _instance._currentResourceSet.GetEnumerator();
                    enumerator.Reset();
                    while (enumerator.MoveNext())
                    {
                        // Only string values are copied into _strTable, and other resource types
                        // are left out.
                        if (enumerator.Value.GetType() == typeof(string))
                        {
                            _instance._strTable.Add(enumerator.Key, enumerator.Value);
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Development check of resource keys. solutionPath is joined to each project path by plain
        /// concatenation, so it must end with a separator. Old report files in ./Resources,
        /// relative to the current directory, are deleted first because the writers below append to
        /// them.
        /// </summary>
        private static void CheckValidate(string solutionPath)
        {
            if (System.IO.File.Exists("./Resources/NotUsedKey.txt"))
            {
                System.IO.File.Delete("./Resources/NotUsedKey.txt");
            }
            if (System.IO.File.Exists("./Resources/NotExistKey.txt"))
            {
                System.IO.File.Delete("./Resources/NotExistKey.txt");
            }
            if (System.IO.File.Exists("./Resources/WrongArgKey.txt"))
            {
                System.IO.File.Delete("./Resources/WrongArgKey.txt");
            }

            string corePath = Application.StartupPath;

            HashSet<string> keySetAll = new HashSet<string>();

            // Each project merges its keys into keySetAll only when all its listed sources were
            // read. A project whose file or sources fail to load contributes no keys.
            CheckValidateProject(solutionPath + @"GTS2D\SWX.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"GTS2D_adp\SWX_adp.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"GTS2D_cmd\SWX_cmd.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"GTS2D_dgn\SWX_dgn.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"TortaBex\SWX_dyna.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"GTS2D_fdn\SWX_fdn.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"GTS2D_post\SWX_post.csproj", keySetAll);
            CheckValidateProject(solutionPath + @"GarbeRex\SWX_tb.csproj", keySetAll);

            List<string> notUsedKeyList = new List<string>();

            List<string> wrongArgKeyList = new List<string>();

            System.Collections.IDictionaryEnumerator enumerator = INSTANCE._currentResourceSet.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string key = enumerator.Key as string;
                if (key == null)
                {
                    continue;
                }

                string value = enumerator.Value as string;
                if (value == null)
                {
                    continue;
                }

                // A resource key that no scanned source references is reported as unused. Keys are
                // collected only from literal TM._LS calls, so keys used any other way are
                // reported here too.
                if (!keySetAll.Contains(key))
                {
                    notUsedKeyList.Add(key);
                }

                // Keys ending in an underscore take an argument and must contain {0}, and all
                // other keys must not. Example: IDS_ITEM_ with "Item {0}" passes, while IDS_ITEM
                // with "Item {0}" and IDS_ITEM_ with "Item" are both flagged.
                if (key.EndsWith(@"_"))
                {
                    if (!value.Contains(@"{0}"))
                    {
                        wrongArgKeyList.Add(key);
                    }
                }
                else
                {
                    if (value.Contains(@"{0}"))
                    {
                        wrongArgKeyList.Add(key);
                    }
                }
            }

            // Each report is shown in a message box and also appended to its own file in
            // ./Resources.
            if (notUsedKeyList.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("Not Used Keys : ");
                sb.AppendLine(notUsedKeyList.Count.ToString());
                foreach (string notUsedKey in notUsedKeyList)
                {
                    sb.AppendLine(notUsedKey);
                }

                System.Windows.Forms.MessageBox.Show(sb.ToString(), DBAdapter.GetProductName());

                System.IO.StreamWriter sw = new System.IO.StreamWriter("./Resources/NotUsedKey.txt", true);
                sw.Write("Not Used Keys : ");
                sw.WriteLine(notUsedKeyList.Count.ToString());
                foreach (string notUsedKey in notUsedKeyList)
                {
                    sw.WriteLine(notUsedKey);
                }
                sw.Close();
            }

            if (wrongArgKeyList.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("Wrong Need Argument Keys : ");
                sb.AppendLine(wrongArgKeyList.Count.ToString());
                foreach (string wrongArgKey in wrongArgKeyList)
                {
                    sb.AppendLine(wrongArgKey);
                }

                System.Windows.Forms.MessageBox.Show(sb.ToString(), DBAdapter.GetProductName());

                System.IO.StreamWriter sw = new System.IO.StreamWriter("./Resources/WrongArgKey.txt", true);
                sw.Write("Wrong Need Argument Keys  : ");
                sw.WriteLine(wrongArgKeyList.Count.ToString());
                foreach (string wrongArgKey in wrongArgKeyList)
                {
                    sw.WriteLine(wrongArgKey);
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Reads one .csproj and collects the keys from every source named in a Compile Include.
        /// Returns false if the project can't be loaded, a source can't be read, or any collected
        /// key is missing from the current resource set. Returns true only when every key is found.
        /// </summary>
        private static bool CheckValidateProject(string csprojFilePath, HashSet<string> keySetAll)
        {
            MFileCtrl fc = new MFileCtrl(csprojFilePath);

            // path
            string absPath = fc.GetFilePath();
            string fileName = fc.GetFileName();

            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, loading the project XML does not fetch external DTDs or entities.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(csprojFilePath);
            }
            catch (Exception)
            {
                return false;
            }

            XmlNodeList sourceNodeList = xmlDoc.GetElementsByTagName("Compile");

            HashSet<string> keyList = new HashSet<string>();

            foreach (XmlNode sourceNode in sourceNodeList)
            {
                foreach (XmlAttribute attr in sourceNode.Attributes)
                {
                    if (attr.Name == "Include")
                    {
                        // Include paths are joined to absPath by plain concatenation. The first
                        // unreadable source stops the scan for the whole project.
                        if (!ReadSourceForValidationCheck(absPath + attr.Value, keyList))
                        {
                            return false;
                        }
                    }
                }
            }
            keySetAll.UnionWith(keyList);

            List<string> wrongKeyList = new List<string>();

            foreach (string key in keyList)
            {
                // Keys are trimmed before lookup, as _LS does, but the untrimmed form is what gets
                // reported.
                string validKey = key.Trim();

                try
                {
                    // GetString returns null for an absent key and throws for a non-string value,
                    // so both count as missing.
                    if (INSTANCE._currentResourceSet.GetString(validKey) == null)
                    {
                        wrongKeyList.Add(key);
                    }
                }
                catch
                {
                    wrongKeyList.Add(key);
                }
            }

            if (wrongKeyList.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("Project : ");
                sb.AppendLine(fileName);
                sb.Append("Not Matched Keys : ");
                sb.AppendLine(wrongKeyList.Count.ToString());
                foreach (string wrongKey in wrongKeyList)
                {
                    sb.AppendLine(wrongKey);
                }

                MessageBox.Show(sb.ToString(), DBAdapter.GetProductName());

                // Each project with missing keys appends its own block, ending in a blank line, to
                // NotExistKey.txt.
                System.IO.StreamWriter sw = new System.IO.StreamWriter("./Resources/NotExistKey.txt", true);
                sw.Write("Project : ");
                sw.WriteLine(fileName);
                sw.Write("Not Matched Keys : ");
                sw.WriteLine(wrongKeyList.Count.ToString());
                foreach (string wrongKey in wrongKeyList)
                {
                    sw.WriteLine(wrongKey);
                }
                sw.WriteLine();
                sw.Close();

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reads one source file and adds every key written as a literal argument of TM._LS to
        /// keySet. Returns false only if the file can't be opened or read.
        /// </summary>
        private static bool ReadSourceForValidationCheck(string csFilePath, HashSet<string> keySet)
        {
            System.IO.StreamReader sr = null;
            string sourceFile = string.Empty;

            try
            {
                // FileShare.ReadWrite lets the file be read while another process holds it open
                // for writing.
                sr = new System.IO.StreamReader(System.IO.File.Open(csFilePath, System.IO.FileMode.Open,
                                                                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite));
                sourceFile = sr.ReadToEnd();
            }
            catch (Exception)
            {
                return false;
            }

            System.Text.RegularExpressions.Regex rx;
            // The pattern allows only newlines between the parentheses and the quoted key, and no
            // second argument. Example: TM._LS("IDS_NONE") yields IDS_NONE. Calls with spaces
            // inside the parentheses, the two-argument overload and keys held in variables are not
            // matched.
            rx = new System.Text.RegularExpressions.Regex("TM\\._LS\\(\\n*\"(?<key>[^\"]*)\"\\n*\\)");
            System.Text.RegularExpressions.Match m;

            for (m = rx.Match(sourceFile); m.Success; m = m.NextMatch())
            {
                keySet.Add(m.Groups["key"].Value);
            }

            return true;
        }

        /// <summary>
        /// Default font until a language is chosen. INSTANCE and ChangeLanguage replace it with the
        /// CommonParam font for the language.
        /// </summary>
        static private Font _font = new Font("굴림", 9);
        public static EN_NATION_CODE CurrentLanguage
        {
            get { return _curLanguage; }
        }
        public static Font Font{
            get { return _font; } 
        }
        private TM()
        {
        }

        /// <summary>
        /// Replaces the resource manager and font for the given code, records the code, reloads the
        /// resource set with the stored invariant culture, and passes the two-letter code to
        /// DBAdapter.OnChangeMessageResource. For a code outside the five cases, the previous
        /// manager and font stay and an empty code string is passed. Observers are not told here,
        /// so LangNotify must be called afterwards for them to refresh.
        /// </summary>
        public void ChangeLanguage(EN_NATION_CODE code)
        {
            string corePath = Application.StartupPath;
            string strPath = System.IO.Path.Combine(corePath, "Resources");

            string strCode = string.Empty;
            EN_NATION_CODE enCode = code;

            switch (enCode)
            {
                case EN_NATION_CODE._KR:
                    {
                        strCode = "KR";
                        _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_kr", strPath, null);
                        _font = CommonParam.fontKR;
                    }
                    break;
                case EN_NATION_CODE._JP:
                    {
                        strCode = "JP";
                        _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_jp", strPath, null);
                        _font = CommonParam.fontJP;
                    }
                    break;
                case EN_NATION_CODE._CH:
                    {
                        strCode = "CH";
                        _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_ch", strPath, null);
                        _font = CommonParam.fontCH;
                    }
                    break;
                case EN_NATION_CODE._US:
                    {
                        strCode = "US";
                        _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_us", strPath, null);
                        _font = CommonParam.fontUS;
                    }
                    break;
                case EN_NATION_CODE._TW:
                    {
                        strCode = "TW";
                        _instance._resManager = ResourceManager.CreateFileBasedResourceManager("SoilWorks.main_tw", strPath, null);
                        _font = CommonParam.fontTW;
                    }
                    break;
                default:
                    break;
            }

            _curLanguage = code;
            _currentResourceSet = _resManager.GetResourceSet(_instance._currentCultureInfo, true, false);
            DBAdapter.OnChangeMessageResource(strCode);
        }

        /// <summary>
        /// Returns the argument unchanged with no resource lookup, and _STR below does the same.
        /// </summary>
        public static string _LSX(string str)
        {
            return str;
        }

        public static string _STR(string str)
        {
            return str;
        }

        /// <summary>
        /// Strips leading and trailing white space from the key in place.
        /// </summary>
        private static void strTrim(ref string strKey)
        {
            strKey = strKey.TrimStart();
            strKey.Trim();
            strKey = strKey.TrimEnd();
            
        }

        /// <summary>
        /// Looks up the trimmed key in the current resource set, turns each literal backslash-n
        /// into a newline, and trims trailing white space. A missing key, or a lookup that throws,
        /// returns the trimmed key itself. Example: " IDS_X " with no entry returns IDS_X. The
        /// first call also triggers the lazy load in INSTANCE.
        /// </summary>
        public static string _LS(string key)
        {
            strTrim(ref key);

            string strRet = string.Empty;

            try
            {
                strRet = Validate(INSTANCE._currentResourceSet.GetString(key));
                if (strRet == null)
                {
                    strRet = key;
                }
            }
            catch
            {
                strRet = key;
            }

            strRet = strRet.TrimEnd();

            return strRet; 
        }

        /// <summary>
        /// An empty key returns orgStr untouched. A missing entry falls back to orgStr, but a
        /// lookup that throws falls back to the trimmed key. Either result loses its trailing white
        /// space.
        /// </summary>
        public static string _LS(string orgStr, string key)
        {
            if (key != string.Empty)
            {
                strTrim(ref key);

                string strRet = string.Empty;

                try
                {
                    strRet = Validate(INSTANCE._currentResourceSet.GetString(key));
                    if (strRet == null)
                    {
                        strRet = orgStr;
                    }
                }
                catch
                {
                    strRet = key;
                }

                return strRet.TrimEnd();
            }

            return orgStr;
        }

        /// <summary>
        /// Converts the two-character sequence backslash-n stored in resources into a real newline.
        /// Null stays null, so callers can detect a missing key.
        /// </summary>
        public static string Validate(string strVal)
        {
            if (strVal == null)
            {
                return null;
            }

            return strVal.Replace(@"\n", "\n");
        }

        /// <summary>
        /// Attaching the same observer twice gets it notified twice, and LangDetach removes one
        /// occurrence per call.
        /// </summary>
        public void LangAttach(ObserverLanguage o)
        {
            _observers.Add(o);
        }

        public void LangDetach(ObserverLanguage o)
        {
            _observers.Remove(o);
        }

        /// <summary>
        /// Calls LangUpdate on each observer in attach order. An observer must not attach or detach
        /// inside LangUpdate, because changing the list while foreach enumerates it throws
        /// InvalidOperationException.
        /// </summary>
        public void LangNotify()
        {
            foreach (ObserverLanguage o in _observers)
            {
                o.LangUpdate();
            }
        }
    }
}
