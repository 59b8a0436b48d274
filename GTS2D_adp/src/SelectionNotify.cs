namespace GTS2D_adp
{
    /// <summary>
    /// What SelectCtrl tells its observers: the model view's selection changed. Observers then read
    /// the selection they need from SelectCtrl.
    /// </summary>
    public enum SelectionNotify
    {
        SelectChanged,
    }
}
