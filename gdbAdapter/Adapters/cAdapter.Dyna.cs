namespace gdbAdapter
{
    /// <summary>Document state called by TortaBex.</summary>
    public partial class cAdapter
    {
        /// <summary>Project (the document's module: 32, 64) and analysis module (sub-module: 1 FLIP, 3 LIQCA); false without a document.</summary>
        public bool GetCurProjModule(ref uint prjID, ref uint module)
        {
            if (Doc == null) return false;
            prjID = Doc.Module;
            module = Doc.SubModule;
            return true;
        }

        /// <summary>Initial parameters (gravity) of the model.</summary>
        public bool GetInip(T_INIP_CS data)
        {
            if (Doc == null || data == null) return false;
            if (!Tbl<T_INIP_CS>().Get(1, data)) RecordCopy.Copy(new T_INIP_CS(), data);
            return true;
        }

        /// <summary>True while the document shows results (setting PostMode).</summary>
        public bool IsPostMode() => Doc != null && Doc.GetSetting("PostMode") == "1";

        /// <summary>True when the document holds results to show (setting PostEnable).</summary>
        public bool IsPostEnable() => Doc != null && Doc.GetSetting("PostEnable") == "1";
    }
}
