using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace gdbAdapter
{
    /// <summary>Product, units, undo/redo, labels, display options and view state called by GTS2D_adp.</summary>
    public partial class cAdapter
    {
        #region product

        private const string ProductName = "SWX 2D";
        private const string ProductNameOnly = "SWX";

        /// <summary>Model files of each module: module, sub-module (0: any), extension, description; in the order of the file filter.</summary>
        private static readonly (D_PGM_MODULE_TYPE module, uint sub, string ext, string text)[] ModuleFiles =
        {
            (D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD, 0, "stb", "LD-LD Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD, 0, "ssb", "CS-LD Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_ROCK, 0, "srp", "Rock Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION, 0, "spb", "Excavation Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION, 0, "scb", "Construction Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_BUILD, 0, "sfb", "Building Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_TEXT_DATA, 0, "txt", "Text Data"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0, "snb", "Dynamic Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, 1, "lip", "FLIP Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, 3, "slq", "LIQCA Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, 0, "ndb", "Nonlinear Dynamic Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_WALL, 0, "sww", "Wall Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_DRAFTING, 0, "swd", "Drafting"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_LFK, 0, "lfk", "LFK Model"),
            (D_PGM_MODULE_TYPE._PGM_TYPE_LFD, 0, "lfd", "LFD Model"),
        };

        /// <summary>Name, file filters and extensions, version (1.0.0.0, release 1) and nation (US) of this program.</summary>
        public static bool GetProuctInfo(ref string productName, ref string productNameOnly, ref string fileFilter, ref string fileExt,
            ref string textFileFilter, ref string textFileExt, ref uint v1, ref uint v2, ref uint v3, ref uint v4, ref uint vCode,
            ref uint releaseNum, ref uint nationCode)
        {
            productName = ProductName;
            productNameOnly = ProductNameOnly;
            var filter = new List<string>();
            foreach (var m in ModuleFiles)
                filter.Add(string.Format("{0} (*.{1})|*.{1}", m.text, m.ext));
            filter.Add("All Files (*.*)|*.*");
            fileFilter = string.Join("|", filter);
            fileExt = GetModuleFileExt((uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0);
            textFileFilter = "Text Files (*.txt)|*.txt";
            textFileExt = "txt";
            v1 = 1;
            v2 = v3 = v4 = 0;
            vCode = (v1 << 24) + (v2 << 16) + (v3 << 8) + v4;
            releaseNum = 1;
            nationCode = (uint)EN_NATION_CODE._US;
            return true;
        }

        /// <summary>File extension of a model of <paramref name="module"/> / <paramref name="subModule"/>, without the dot.</summary>
        public static string GetModuleFileExt(uint module, uint subModule)
        {
            foreach (var m in ModuleFiles)
                if ((uint)m.module == module && (m.sub == 0 || m.sub == subModule)) return m.ext;
            return "xml";
        }

        /// <summary>The program's folder for temporary files (created when missing).</summary>
        public static bool GetTempDirPath(ref string path)
        {
            path = Path.Combine(Path.GetTempPath(), ProductNameOnly);
            Directory.CreateDirectory(path);
            return true;
        }

        /// <summary>Default font family of the nation (US): the system's sans serif family.</summary>
        public static string GetConstNationFontFamilyName() => FontFamily.GenericSansSerif.Name;

        /// <summary>Red, green and blue of a COLORREF (0x00BBGGRR).</summary>
        public static T_RGB_CS GetRGB(uint colorref)
        {
            T_RGB_CS rgb;
            rgb.r = (byte)(colorref & 0xFF);
            rgb.g = (byte)((colorref >> 8) & 0xFF);
            rgb.b = (byte)((colorref >> 16) & 0xFF);
            return rgb;
        }

        public static uint GetColorRef(T_RGB_CS rgb) => rgb.r | ((uint)rgb.g << 8) | ((uint)rgb.b << 16);

        /// <summary>Sets the module of the document; the messages say what changed.</summary>
        public int SetCurProjModule(uint module, uint subModule, out string[] changeMessages)
        {
            changeMessages = new string[0];
            if (Doc == null) return (int)EN_GDB_RESULT.GDB_F_NO_DOCUMENT;
            var msgs = new List<string>();
            if (Doc.Module != module) msgs.Add(string.Format("Module {0} -> {1}", Doc.Module, module));
            if (Doc.SubModule != subModule) msgs.Add(string.Format("Sub-module {0} -> {1}", Doc.SubModule, subModule));
            Doc.Module = module;
            Doc.SubModule = subModule;
            changeMessages = msgs.ToArray();
            return (int)EN_GDB_RESULT.GDB_F_OK;
        }

        #endregion

        #region units

        /// <summary>Force and length exponents of each unit type and its unit text ({0} force, {1} length).</summary>
        private static readonly Dictionary<int, (int f, int l, string text)> Dim = new Dictionary<int, (int, int, string)>
        {
            { D_UNITSYS._LENGTH, (0, 1, "{1}") }, { D_UNITSYS._DISPLACEMENT, (0, 1, "{1}") }, { D_UNITSYS._AREA, (0, 2, "{1}^2") },
            { D_UNITSYS._FORCE, (1, 0, "{0}") }, { D_UNITSYS._MOMENT, (1, 1, "{0}*{1}") },
            { D_UNITSYS._STRESS, (1, -2, "{0}/{1}^2") }, { D_UNITSYS._PRESSURE, (1, -2, "{0}/{1}^2") },
            { D_UNITSYS._DENSITY, (1, -3, "{0}/{1}^3") }, { D_UNITSYS._MASS, (1, -1, "{0}*sec^2/{1}") },
            { D_UNITSYS._NOD_MASS, (1, -1, "{0}*sec^2/{1}") }, { D_UNITSYS._MASSDENSITY, (1, -4, "{0}*sec^2/{1}^4") },
            { D_UNITSYS._ROMASS, (1, 1, "{0}*{1}*sec^2") }, { D_UNITSYS._ACCELERATION, (0, 1, "{1}/sec^2") },
            { D_UNITSYS._GRAVITY, (0, 1, "{1}/sec^2") }, { D_UNITSYS._VELOCITY, (0, 1, "{1}/sec") },
            { D_UNITSYS._SPRING, (1, -1, "{0}/{1}") }, { D_UNITSYS._UNITSPRING, (1, -3, "{0}/{1}^3") },
            { D_UNITSYS._UNITFORCE, (1, -1, "{0}/{1}") }, { D_UNITSYS._UNITLOAD, (1, -1, "{0}/{1}") },
            { D_UNITSYS._FSEC_L, (1, -1, "{0}*sec/{1}") }, { D_UNITSYS._FLOWLENG, (0, 1, "{1}/sec") },
            { D_UNITSYS._FLOWRATE, (0, 3, "{1}^3/sec") }, { D_UNITSYS._FLOWRATE_M, (0, 2, "{1}^3/sec/{1}") },
            { D_UNITSYS._TEMPER, (0, 0, "C") }, { D_UNITSYS._TIME, (0, 0, "sec") }, { D_UNITSYS._SEC, (0, 0, "sec") },
            { D_UNITSYS._CPS, (0, 0, "Hz") }, { D_UNITSYS._FREQUENCY_SEC, (0, 0, "rad/sec") },
            { D_UNITSYS._ROTACCEL_SEC, (0, 0, "rad/sec^2") }, { D_UNITSYS._DEGREE, (0, 0, "deg") }, { D_UNITSYS._RADIAN, (0, 0, "rad") },
        };

        private static readonly string[] ForceText = { "N", "kN", "kgf", "tonf", "lbf", "kips" };
        private static readonly double[] ForceFactor =
        {
            D_UNITSYS_FORCE._FACTOR_N, D_UNITSYS_FORCE._FACTOR_KN, D_UNITSYS_FORCE._FACTOR_KGF,
            D_UNITSYS_FORCE._FACTOR_TONF, D_UNITSYS_FORCE._FACTOR_LBF, D_UNITSYS_FORCE._FACTOR_KIPS,
        };
        private static readonly string[] LengthText = { "mm", "cm", "m", "in", "ft" };
        private static readonly double[] LengthFactor =
        {
            D_UNITSYS_LENGTH._FACTOR_MM, D_UNITSYS_LENGTH._FACTOR_CM, D_UNITSYS_LENGTH._FACTOR_M,
            D_UNITSYS_LENGTH._FACTOR_IN, D_UNITSYS_LENGTH._FACTOR_FT,
        };

        /// <summary>The units the database keeps its values in: kN and m.</summary>
        private static readonly D_UNIT_INDEX DbUnit = new D_UNIT_INDEX(true);

        private static D_UNIT_INDEX ReadUnit(GdbDocument doc, string prefix)
        {
            D_UNIT_INDEX u = DbUnit;
            if (doc == null) return u;
            uint i;
            if (uint.TryParse(doc.GetSetting(prefix + "Force"), out i) && i < ForceText.Length) u.nBase_Force = i;
            if (uint.TryParse(doc.GetSetting(prefix + "Length"), out i) && i < LengthText.Length) u.nBase_Length = i;
            return u;
        }

        /// <summary>The document's unit system (kN, m until one is set).</summary>
        private static D_UNIT_INDEX CurUnit => ReadUnit(GdbDocument.Current, "Unit");

        /// <summary>The unit system before the last change.</summary>
        private static D_UNIT_INDEX PrevUnit => ReadUnit(GdbDocument.Current, "UnitPrev");

        /// <summary><paramref name="value"/> of unit type <paramref name="unitType"/> given in <paramref name="from"/> units, in <paramref name="to"/> units.</summary>
        public static double ConvertUnit(int unitType, double value, D_UNIT_INDEX from, D_UNIT_INDEX to)
        {
            (int f, int l, string text) d;
            if (!Dim.TryGetValue(unitType, out d)) return value;
            return value * Math.Pow(ForceFactor[to.nBase_Force] / ForceFactor[from.nBase_Force], d.f)
                         * Math.Pow(LengthFactor[to.nBase_Length] / LengthFactor[from.nBase_Length], d.l);
        }

        /// <summary>Unit text of <paramref name="unitType"/> in the document's unit system, e.g. "kN/m^2" for D_UNITSYS._STRESS; "" for _NONE.</summary>
        public static string GetUnitSystem(int unitType)
        {
            (int f, int l, string text) d;
            if (!Dim.TryGetValue(unitType, out d)) return "";
            D_UNIT_INDEX u = CurUnit;
            return string.Format(CultureInfo.InvariantCulture, d.text, ForceText[u.nBase_Force], LengthText[u.nBase_Length]);
        }

        public static string GetCurLengthString() => LengthText[CurUnit.nBase_Length];

        public static string GetCurForceString() => ForceText[CurUnit.nBase_Force];

        public bool GetUnitIndexCurrent(ref D_UNIT_INDEX unit)
        {
            unit = CurUnit;
            return Doc != null;
        }

        /// <summary>Changes the unit system of the document and tells the observers (D_UPDATE._UNIT); the old one becomes the previous.</summary>
        public bool SetUnitIndexCurrent(D_UNIT_INDEX unit)
        {
            if (Doc == null || unit.nBase_Force >= ForceText.Length || unit.nBase_Length >= LengthText.Length) return false;
            D_UNIT_INDEX cur = CurUnit;
            Doc.SetSetting("UnitPrevForce", cur.nBase_Force.ToString(CultureInfo.InvariantCulture));
            Doc.SetSetting("UnitPrevLength", cur.nBase_Length.ToString(CultureInfo.InvariantCulture));
            Doc.SetSetting("UnitForce", unit.nBase_Force.ToString(CultureInfo.InvariantCulture));
            Doc.SetSetting("UnitLength", unit.nBase_Length.ToString(CultureInfo.InvariantCulture));
            GdbDocument.NotifyFunc?.Invoke(D_UPDATE._UNIT, 0, 0, false);
            return true;
        }

        /// <summary>A value shown in the previous unit system, in the current one (after a unit change).</summary>
        public double ConvertUnitDataPrevious(int unitType, double value) => ConvertUnit(unitType, value, PrevUnit, CurUnit);

        /// <summary>A value given in the units <paramref name="tgtUnit"/>, in the current unit system.</summary>
        public double ConvertTgtUnitData2CurUnit(D_UNIT_INDEX tgtUnit, int unitType, double value) => ConvertUnit(unitType, value, tgtUnit, CurUnit);

        /// <summary>A length of the database (m), in the current unit.</summary>
        public double ConvertUnitLengthOut(double value) => ConvertUnit(D_UNITSYS._LENGTH, value, DbUnit, CurUnit);

        /// <summary>A length in the current unit, in the database's unit (m).</summary>
        public double ConvertUnitLengthIn(double value) => ConvertUnit(D_UNITSYS._LENGTH, value, CurUnit, DbUnit);

        /// <summary>A length of the model view, which draws in the database's unit, in the current unit.</summary>
        public double ConvertUnitLengthCADOut(double value) => ConvertUnitLengthOut(value);

        public double ConvertUnitLengthPrevious(double value) => ConvertUnitDataPrevious(D_UNITSYS._LENGTH, value);

        #endregion

        #region undo / redo

        public int GetUndoList(out string[] list)
        {
            list = Doc == null ? new string[0] : Doc.UndoList;
            return list.Length;
        }

        public int GetRedoList(out string[] list)
        {
            list = Doc == null ? new string[0] : Doc.RedoList;
            return list.Length;
        }

        /// <summary>Undoes the last <paramref name="count"/> steps (EN_GDB_RESULT).</summary>
        public int ExecuteUndo(int count) => (int)(Doc != null && Doc.Undo(count) ? EN_GDB_RESULT.GDB_F_OK : EN_GDB_RESULT.GDB_F_FAIL);

        public int ExecuteRedo(int count) => (int)(Doc != null && Doc.Redo(count) ? EN_GDB_RESULT.GDB_F_OK : EN_GDB_RESULT.GDB_F_FAIL);

        #endregion

        #region labels and display options

        /// <summary>Kind (D_LABELKIND) of a label (D_LABEL); 0 for an unknown label.</summary>
        private static uint LabelKind(uint label)
        {
            switch (label)
            {
                case D_LABEL._NODE: return (uint)D_LABELKIND._IMG;
                case D_LABEL._CORD:
                case D_LABEL._ECRD: return (uint)D_LABELKIND._LCX;
                case D_LABEL._NODE_ID:
                case D_LABEL._ELEM_ID: return (uint)D_LABELKIND._TXT;
            }
            return 0;
        }

        private static string LabelSetting(uint infoType, uint key, int cmd, uint kind) =>
            string.Format(CultureInfo.InvariantCulture, "Label.{0}.{1}.{2}.{3}", infoType, cmd, key, kind);

        /// <summary>True when the <paramref name="labelKind"/> label of the nodes/elements (<paramref name="cmd"/>) of <paramref name="key"/> is drawn.</summary>
        public bool GetLabelInfo(uint infoType, uint key, uint cmd, uint labelKind) =>
            Doc != null && Doc.GetSetting(LabelSetting(infoType, key, (int)cmd, labelKind)) == "1";

        /// <summary>Shows or hides a label of a mesh; the change (NODE_CMD/ELEM_CMD, mesh key) is drawn at the next Redraw, or at once with bDirectDraw.</summary>
        public bool UpdateLabel(T_LABELINFO_CS info)
        {
            uint kind = info == null ? 0 : LabelKind(info.nType);
            if (Doc == null || kind == 0) return false;
            Doc.SetSetting(LabelSetting((uint)D_LABELINFO._MESH, info.nKey, info.nCmd, kind), info.bShow ? "1" : "0");
            Doc.Buffer(info.nCmd, info.nKey);
            if (info.bDirectDraw) Doc.Redraw();
            return true;
        }

        public void Redraw() => Doc?.Redraw();

        public bool GetDisplayOption(T_DISP_OPT_CS option)
        {
            if (option == null) return false;
            RecordCopy.Copy(new T_DISP_OPT_CS(), option);
            string xml = Doc?.GetSetting("DisplayOption");
            if (xml != null) RecordXml.Read(XElement.Parse(xml), option);
            return Doc != null;
        }

        public bool SetDisplayOption(T_DISP_OPT_CS option, bool bRedraw)
        {
            if (Doc == null || option == null) return false;
            var el = new XElement("DISP_OPT");
            RecordXml.Write(el, option);
            Doc.SetSetting("DisplayOption", el.ToString(SaveOptions.DisableFormatting));
            if (bRedraw) Doc.Redraw();
            return true;
        }

        #endregion

        #region view state

        private PreViewState View => Doc == null ? new PreViewState() : PreViewState.For(Doc);

        /// <summary>Model coordinates of the cursor, as the view last reported them (SetCurMousePos_Real).</summary>
        public void GetCurMousePos_Real(ref double x, ref double y, ref double z)
        {
            PreViewState v = View;
            x = v.MouseX;
            y = v.MouseY;
            z = v.MouseZ;
        }

        public void SetCurMousePos_Real(double x, double y, double z)
        {
            PreViewState v = View;
            v.MouseX = x;
            v.MouseY = y;
            v.MouseZ = z;
        }

        public void SetExtraFilterMode(int mode, bool on) => View.ExtraFilterMode[mode] = on;

        public void SetFilterSet(int filters) => View.FilterSet = filters;

        public void SetCurrentFilter(int filter) => View.CurrentFilter = filter;

        public void SetVisibleGripNode(bool visible) => View.VisibleGripNode = visible;

        /// <summary>Mesh set the create dialogs put new meshes in.</summary>
        public void SetCreateDialogOption_MeshSet(string name) => View.CreateDialogMeshSet = name ?? "";

        #endregion
    }
}
