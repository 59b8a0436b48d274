namespace gdbAdapter
{
    /// <summary>What a pick in the model view selects (MouseEdit.SetObjectType); _OFF picks nothing.</summary>
    public enum G2D_SELECT_OPTION
    {
        _OFF = 0,
        _NODE,
        _ELEM,
        _MESH,
        _POINT,
        _CURVE,
        _SURFACE,
    }
}
