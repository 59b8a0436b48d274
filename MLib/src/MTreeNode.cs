/*
 * Tree node for the Syncfusion tree control that carries two unsigned numbers, a type and a key,
 * which MTreeView matches together to find nodes.
 */
using System;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;

namespace MLib
{
    public class MTreeNode : TreeNodeAdv
    {
        private UInt32 _nEnumType;
        private UInt32 _nKey;

        public UInt32 NEnumType
        {
            get { return _nEnumType; }
            set { _nEnumType = value; }
        }
        public UInt32 NKey
        {
            get { return _nKey; }
            set { _nKey = value; }
        }


        public MTreeNode():base()
        {
        }

        public MTreeNode(UInt32 nEnum, UInt32 nKey)
        {
            this.NEnumType = nEnum;
            this.NKey = nKey;
        }

        /// <summary>
        /// Sets both identifiers on an existing node, as the two-argument constructor does for a
        /// new one.
        /// </summary>
        public void SetInfo(UInt32 nEnum, UInt32 nKey)
        {
            this.NEnumType = nEnum;
            this.NKey = nKey;
        }
    }
}
