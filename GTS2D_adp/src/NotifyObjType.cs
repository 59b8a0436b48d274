namespace GTS2D_adp
{
    /// <summary>
    /// Object kind the model view works on, passed by ViewManager.ModeChange to ViewBase.notifyObj.
    /// </summary>
    public enum NotifyObjType
    {
        _NONE,
    }

    /// <summary>
    /// Geometry kind that goes with NotifyObjType in ViewManager.ModeChange.
    /// </summary>
    public enum NotifyObjGeomType
    {
        _NONE,
    }
}
