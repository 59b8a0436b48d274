/*
 * Defines two value types for post-processing selections: a key/name/time record that prints as
 * its name, and an extraction record that bundles two such records with step and node-or-element
 * lists, a position, a result type and an element flag.
 */
using System.Collections.Generic;

namespace GTS2D_post
{
    public struct T_KEY_NAME_SET
    {
        private uint key;
        private uint key2;
        private string strName;
        private string strTime;

        public uint Key { get => key; set => key = value; }
        public uint Key2 { get => key2; set => key2 = value; }
        public string Name { get => strName; set => strName = value; }
        public string Time { get => strTime; set => strTime = value; }

        public void Initialize()
        {
            Key = 0;
            key2 = 0;
            Name = "";
            Time = "";
        }

        /// <summary>
        /// Returns only Name, so formatting the struct as text shows the name and hides both keys
        /// and the time.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public struct T_PEXTR_D
    {
        public T_KEY_NAME_SET PosifData;
        public T_KEY_NAME_SET PvtifData;
        public List<T_KEY_NAME_SET> StepDataList;
        public List<uint> NodeElemList;

        public int iPos;
        public int iResultType;
        public bool bElement;

        /// <summary>
        /// Creates both lists. A default T_PEXTR_D has null lists, so Initialize would throw on it
        /// until this constructor has run.
        /// </summary>
        public T_PEXTR_D(bool bInitialize)
        {
            PosifData = new T_KEY_NAME_SET();
            PvtifData = new T_KEY_NAME_SET();
            StepDataList = new List<T_KEY_NAME_SET>();
            NodeElemList = new List<uint>();

            iPos = -1;
            iResultType = 0;
            bElement = false;

            if (bInitialize)
                Initialize();
        }

        public void Initialize()
        {
            PosifData.Initialize();
            PvtifData.Initialize();
            iPos = -1;
            iResultType = 0;
            bElement = false;
            // The lists are cleared, not replaced, so any copy of this struct that shares them
            // sees them emptied too.
            StepDataList.Clear();
            NodeElemList.Clear();
        }
    }
}
