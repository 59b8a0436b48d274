namespace gdbAdapter
{
    /// <summary>Document file and report state called by GTS2D_post.</summary>
    public partial class cAdapter
    {
        /// <summary>Path of the document's file; false while it has none.</summary>
        public bool GetPathName(ref string path)
        {
            if (string.IsNullOrEmpty(Doc?.FilePath)) return false;
            path = Doc.FilePath;
            return true;
        }

        /// <summary>Kind and key of the report run that ended last (setting EndRunReport, "kind key"); -1 when there is none.</summary>
        public int GetEndRunReportID(ref int kind, ref uint key)
        {
            string[] v = (Doc?.GetSetting("EndRunReport", "") ?? "").Split(' ');
            int k;
            uint id;
            if (v.Length < 2 || !int.TryParse(v[0], out k) || !uint.TryParse(v[1], out id)) return -1;
            kind = k;
            key = id;
            return 0;
        }
    }
}
