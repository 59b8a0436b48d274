namespace gdbAdapter
{
    /// <summary>View part of the display options (T_DISP_OPT_CS.ViewDisplay).</summary>
    public class T_DISP_VIEW_CS
    {
        public bool bDispalyGlobalAxis = true;
        public bool bBackgroundGradation;
        /// <summary>0 black, 1 white, 2 the user's colour.</summary>
        public int nBackgroundColorMode;
    }
}
