namespace GTS2D_adp
{
    /// <summary>
    /// Attached to DBAdapter.PostSelectControl; told when the post view's selection changes.
    /// </summary>
    public interface ObserverPostSelect
    {
        void notify(PostSelectionNotify selNotify);
    }
}
