namespace MLib
{
    /// <summary>
    /// Where MFormBase.SetInitPos places a form when it opens, relative to its owner (the form it
    /// is shown over; the active form or the screen when it has none).
    /// </summary>
    public enum MFormBaseInitPos
    {
        /// <summary>Left to Windows.</summary>
        _DEFAULT = 0,
        /// <summary>Centred on the owner.</summary>
        _PARENT_CENTER,
        /// <summary>Top-right corner on the owner's client top-right corner.</summary>
        RIGHT_TOP,
        /// <summary>Top-left corner on the owner's client top-left corner.</summary>
        eLeftTop,
        /// <summary>Just right of the owner, centred on it vertically.</summary>
        RightMiddle,
        /// <summary>Bottom-right corner on the owner's client bottom-right corner.</summary>
        _BOTTOM_RIGHT,
        /// <summary>Bottom edge centred on the owner's client bottom edge.</summary>
        BottomCenter,
        /// <summary>
        /// Where the last form of the same kind was closed, so a re-opened form follows where
        /// the user put it; centred on the owner the first time.
        /// </summary>
        Follow,
    }
}
