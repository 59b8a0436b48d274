namespace gdbAdapter
{
    /// <summary>Hints (lHint) of the database notify callback.</summary>
    public static class D_UPDATE
    {
        public const int _BUFFER_AFTER = 1;
        public const int _DOC_DESTROYED = 2;
        public const int _UNIT = 3;
        public const int _SEL_PRE = 4;
        public const int _SEL_POST = 5;
        public const int _END_REPORT = 6;
        public const int _MOD_VAL_CHANGED = 7;
        public const int _FLOW_PATH_CHANGED = 8;
        public const int _FLOW_ARBITRARY_CHANGED = 9;
        public const int _ON_CURV_CHANGED = 10;
        public const int _PLOT_PG_CHANGE = 11;
        public const int _PLOT_PV_CHANGE = 12;
        /// <summary>The post view's current object changed: nDBID its kind (the GTS2D_adp.PostSelectType number), nCMD its key.</summary>
        public const int _POST_CURRENT = 13;
    }
}
