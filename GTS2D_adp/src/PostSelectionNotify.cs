namespace GTS2D_adp
{
    /// <summary>
    /// What PostSelectCtrl tells its observers: the post view's selection changed. Observers then
    /// ask GetSelectInfo or GetCurSelectKeyArray.
    /// </summary>
    public enum PostSelectionNotify
    {
        SelectChanged,
    }
}
