namespace gdbAdapter
{
    /// <summary>Post view state called by GarbeRex.</summary>
    public partial class CPostViewAdapter
    {
        /// <summary>The step (PLsif) of the contour shown; false when no result is shown.</summary>
        public bool GetCurrentPLsif(ref uint key)
        {
            uint contour = 0;
            if (!GetCurrentContour(ref contour)) return false;
            return Out(Tbl<T_PVTIF_CS>().Get(contour).nLsifK, ref key);
        }
    }
}
