/*
 * Registry reached through INSTANCE that holds at most one Room per RoomType plus one message
 * object per RoomType. Rooms and messages are stored independently, so a message can be sent to a
 * type that has no room. A message is cleared only by RemoveMessage or RemoveRoom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace GTS2D_adp
{
    public class RoomManager
    {
        private static RoomManager _instance;
        public static RoomManager INSTANCE
        {
            get
            {
                if (_instance == null)
                {
                    // The single instance is created on the first access to INSTANCE; the
                    // constructor is private, so this is the only way to get one.
                    _instance = new RoomManager();
                }
                return _instance;
            }
        }

        private Dictionary<RoomType, Room> _dicRooms = new Dictionary<RoomType, Room>();
        private Dictionary<RoomType, object> _dicRoomMessage = new Dictionary<RoomType, object>();

        private RoomManager() { }

        public void RegisterRoom(Room room)
        {
            // A second room of a type already stored is not kept. Its owners and members are
            // merged into the stored room, so afterwards callers should use RequestRoom rather
            // than their own Room object.
            if (_dicRooms.Keys.Contains(room.RoomType) == false)
            {
                this._dicRooms.Add(room.RoomType, room);
            }
            else
            {
                this._dicRooms[room.RoomType].Merge(room);
            }
        }

        public void RemoveRoom(RoomType roomType)
        {
            if (this._dicRooms.Keys.Contains(roomType) == true)
            {
                // Removes the type's pending message along with the room.
                this.RemoveMessage(roomType);
                this._dicRooms.Remove(roomType);
            }
        }

        public Room RequestRoom(RoomType roomType)
        {
            if (this._dicRooms.Keys.Contains(roomType) == true)
            {
                return this._dicRooms[roomType];
            }
            else
            {
                return null;
            }
        }

        public void SendMessage(RoomType roomType, object objMessage)
        {
            // Overwrites any earlier message for the type, so only the latest is kept. Reading it
            // with GetMessage does not remove it.
            this._dicRoomMessage[roomType] = objMessage;
        }

        public object GetMessage(RoomType roomType)
        {
            if (this._dicRoomMessage.Keys.Contains(roomType) == true)
            {
                return this._dicRoomMessage[roomType];
            }
            else
            {
                // A missing entry and a stored null both come back as null.
                return null;
            }
        }

        public void RemoveMessage(RoomType roomType)
        {
            if (this._dicRoomMessage.Keys.Contains(roomType) == true)
            {
                this._dicRoomMessage.Remove(roomType);
            }
        }
    }
}
