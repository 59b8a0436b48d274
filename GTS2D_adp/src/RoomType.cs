namespace GTS2D_adp
{
    /// <summary>
    /// Rooms in which post pages share a value through RoomManager: the selected stage, and the
    /// current post object key (POsif).
    /// </summary>
    public enum RoomType
    {
        eSELSTAGE,
        eSTALGPOSIF,
    }

    /// <summary>
    /// What a room member tells the others (Room.Echo): the stage or the POsif key in the room's
    /// message changed.
    /// </summary>
    public enum EchoType
    {
        eChangedStage,
        eChangedPOSIF,
    }
}
