namespace GTS2D_dgn
{
    /// <summary>
    /// Code table of the Korean slope page (DesignSlopeOptionPage_KR): the tables of DesignSlopeCodeForm
    /// (kinds 0 to 2) and kind 3, a cut slope in the wet season under the newer standard.
    /// </summary>
    public class DesignSlopeCodeForm_KR : DesignSlopeCodeForm
    {
        private static readonly (string text, string key, double rate)[] NewCutWet =
        {
            ("Rainfall infiltration analysis", "IDS_DGN_SLOPE_CODE_WET_RAIN", 1.3),
            ("Groundwater level at the ground surface", "IDS_DGN_SLOPE_CODE_WET_GWL", 1.2),
        };

        public DesignSlopeCodeForm_KR(int nKind, int nSel)
            : base(nKind, nSel)
        {
            this.Name = "DesignSlopeCodeForm_KR";
        }

        protected override (string text, string key, double rate)[] CodeTable(int nKind)
        {
            return nKind == 3 ? NewCutWet : base.CodeTable(nKind);
        }
    }
}
