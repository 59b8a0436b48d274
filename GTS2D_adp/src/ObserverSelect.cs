namespace GTS2D_adp
{
    /// <summary>
    /// Attached to DBAdapter.SelectControl; told when the model view's selection changes.
    /// </summary>
    public interface ObserverSelect
    {
        void notify(SelectionNotify selNotify);
    }
}
