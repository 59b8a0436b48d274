namespace gdbAdapter
{
    /// <summary>
    /// Slope design option (one per document): the required safety factors. nSafeRateType 0 uses the
    /// factors of a fill (nType 0) or cut (nType 1) slope, the cut ones for the dry and the wet season;
    /// nSafeRateType 1 the newer standard nNewSafeRate, whose slope nType is fill 0, cut 1 or fill on
    /// soft ground 2, with factors for the dry and wet season, earthquake and short term. The n*SF
    /// fields are the rows picked in the code tables (DesignSlopeCodeForm).
    /// </summary>
    public class T_SOPT_CS
    {
        public int nType;
        public int nSafeRateType;
        public double dEmbankSlopeSF = 1.3;
        public double dCutSlopeSF_Dry = 1.5;
        public double dCutSlopeSF_Wet = 1.1;
        public int nEmbankSlopeSF;
        public int nCutSlopeSF_Dry;
        public int nCutSlopeSF_Wet;
        public int nNewSafeRate;
        public int nNewCutSlopeSF_Wet;
        public double dNewDry = 1.5;
        public double dNewWet = 1.3;
        public double dNewEarthQ = 1.1;
        public double dNewShort = 1.1;

        public void Initialize()
        {
            nType = 0;
            nSafeRateType = 0;
            dEmbankSlopeSF = 1.3;
            dCutSlopeSF_Dry = 1.5;
            dCutSlopeSF_Wet = 1.1;
            nEmbankSlopeSF = 0;
            nCutSlopeSF_Dry = 0;
            nCutSlopeSF_Wet = 0;
            nNewSafeRate = 0;
            nNewCutSlopeSF_Wet = 0;
            dNewDry = 1.5;
            dNewWet = 1.3;
            dNewEarthQ = 1.1;
            dNewShort = 1.1;
        }
    }
}
