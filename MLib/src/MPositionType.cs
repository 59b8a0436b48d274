namespace MLib
{
    /// <summary>What a position input box (PositionEdit) is collecting positions for.</summary>
    public enum MPositionType
    {
        _NONE = 0,
        _CREATE_NODE,
        _CREATE_3P_ELEMENT,
    }
}
