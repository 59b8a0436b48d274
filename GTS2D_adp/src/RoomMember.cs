namespace GTS2D_adp
{
    /// <summary>
    /// A page that takes part in rooms (Room, RoomManager): it enters and leaves a room and receives
    /// the echoes of the other members.
    /// </summary>
    public interface RoomMember
    {
        void CheckIn(ref Room room);
        void CheckOut(ref Room room);
        void Echo(RoomMember Caller, EchoType echoType);
        void ReturnEcho(RoomMember Sender, EchoType receiveType);
    }
}
