/*
 * Groups RoomMember objects under a RoomType, with separate owner and member lists, and every
 * owner starts as a member too. Members join with Accept and leave with Remove. Echo passes a
 * caller's event to every other member, and Merge folds another room's owners and members into
 * this one without duplicates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace GTS2D_adp
{
    public class Room
    {
        private List<RoomMember> _lstOwner = new List<RoomMember>();
        private List<RoomMember> _lstMember = new List<RoomMember>();

        private RoomType _roomType;
        public RoomType RoomType
        {
            get { return this._roomType; }
        }
        public List<RoomMember> Owner
        {
            get { return this._lstOwner; }
            set { this._lstOwner = value; }
        }
        public List<RoomMember> Member
        {
            get { return this._lstMember; }
            set { this._lstMember = value; }
        }

        /// <summary>
        /// The owner is added to both lists, so a new room has one owner and one member, and they
        /// are the same object.
        /// </summary>
        public Room(RoomMember owner, RoomType roomType)
        {
            this._roomType = roomType;
            this._lstOwner.Add(owner);
            this._lstMember.Add(owner);
        }

        public void Merge(Room src)
        {
            // Union keeps this room's entries first, then appends those src entries not already
            // present under default equality; for example, owners [A] merged with [A, B] give [A,
            // B]. The results are copied to arrays before Clear, because the queries read the
            // lists lazily and would otherwise see them empty.
            var merge = from temp in this._lstOwner select temp;
            merge = merge.Union(from temp in src.Owner select temp);
            RoomMember[] arrOwner = merge.ToArray();
            this._lstOwner.Clear();
            this._lstOwner.AddRange(arrOwner);

            merge = from temp in this._lstMember select temp;
            merge = merge.Union(from temp in src.Member select temp);
            RoomMember[] arrMember = merge.ToArray();
            this._lstMember.Clear();
            this._lstMember.AddRange(arrMember);
        }

        /// <summary>
        /// 이 방에 참여합니다.
        /// </summary>
        /// <param name="roomMember"></param>
        public void Accept(RoomMember roomMember)
        {
            // Duplicates are refused, so accepting an existing member has no effect.
            if (this._lstMember.Contains(roomMember) == false)
            {
                this._lstMember.Add(roomMember);
            }
        }
        /// <summary>
        /// 이 방에서 나갑니다.
        /// </summary>
        /// <param name="roomMember"></param>
        public void Remove(RoomMember roomMember)
        {
            if (this._lstMember.Contains(roomMember) == true)
            {
                this._lstMember.Remove(roomMember);
            }
        }

        /// <summary>
        /// 이 방에 있는 사람들에게 메시지를 보냅니다.
        /// </summary>
        /// <param name="Caller"></param>
        /// <param name="echoType"></param>
        public void Echo(RoomMember Caller, EchoType echoType)
        {
            // If a member's Echo calls Accept or Remove on this room, the list changes during the
            // foreach, and List enumeration then throws InvalidOperationException. The caller
            // itself is skipped by comparison with !=.
            foreach (RoomMember member in this._lstMember)
            {
                if (member != Caller)
                {
                    member.Echo(Caller, echoType);
                }
            }
        }
    }
}
