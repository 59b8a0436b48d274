/*
 * Shows POsif, PLsif and PStse records from the document database as a three-level checkable tree,
 * and turns checked or selected leaf nodes into numeric keys for callers. On Load only the root
 * for the POsif key is built; ReMakeTSetTree and UpdateBuffer add the PLsif level and the PStse
 * leaves through AddPLsif, which also refills the flat aTatalNode list. A leaf's 1-based position
 * in that list is the key that GetCheckedThrdK, GetSelectedThrdK and GetNodebyKey exchange, so it
 * only matches the tree built last. The _IsStateChanging flag keeps check changes made by code
 * from cascading or reaching AfterCheck subscribers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Tools;
using MLib;
using gdbAdapter;
using GTS2D_post;

namespace GTS2D_post
{
    public partial class SensResultGraphTree 
        : UserControl
    {
        /// Selected highest level node
        private enum TreeType
        {
            /// <summary>
            /// Root nodes carry 900 and PLsif nodes 901 as their type. PStse leaves are given their
            /// parent PLsif key as type instead, so comparisons against 900 set leaves apart from
            /// the two upper levels.
            /// </summary>
            _TSET_ROOT = 900,
            _TSET_PLSIF = 901,
            _TSET_PSTSE = 902
        }
        /// Selected tree icon
        private enum TreeIcon
        {
            _TH_RESULT_FUNC = 0
        };
        /// Maximum child in one node
        private const int LIMIT_PLSIF = 900;

        // Event handling for acts like state changinging or something
        private bool _IsStateChanging = false;
        private int _FuncType = 0;
        /// <summary>
        /// Key of the POsif record shown as the root; InitializeTree treats 0 as 1.
        /// </summary>
        private uint _POsifK = 0;
        private uint _PLsifK = 0;

        public delegate void AfterTreeCheck(object sender, TreeNodeAdvEventArgs e);
        public delegate void AfterTreeSelect(object sender, EventArgs e);
        private AfterTreeCheck _afterCheckHandler;
        private AfterTreeSelect _afterSelectHandler;
        /// <summary>
        /// Signature shared by NodeChecked and NodeCollapse so RestoreTreeInfo can apply either one
        /// to each node it looks up, which may be null.
        /// </summary>
        private delegate void NodeAction(ref MTreeNode node);

        public int FuncType { get => _FuncType; set => _FuncType = value; }
        public uint POsifK { get => _POsifK; set => _POsifK = value; }
        public uint PLsifK { get => _PLsifK; set => _PLsifK = value; }

        private List<uint> aTatalNodeKey = new List<uint>();
        /// <summary>
        /// Leaf nodes in the order AddPSte created them; a leaf's index plus one is the key used by
        /// the lookup methods below.
        /// </summary>
        private List<MTreeNode> aTatalNode = new List<MTreeNode>();

        public event AfterTreeCheck AfterCheck
        {
            add
            {
                _afterCheckHandler += value;
            }
            remove
            {
                _afterCheckHandler -= value;
            }
        }

        public event AfterTreeSelect AfterSelect
        {
            add
            {
                _afterSelectHandler += value;
            }
            remove
            {
                _afterSelectHandler -= value;
            }
        }
        #region << Constructor/Destructor >>

        public SensResultGraphTree()
        {
            InitializeComponent();
            InitHandler();
        }

        ~SensResultGraphTree()
        {
            Dispose(true);
        }

        #endregion

        #region << Declared Commands >>

        public void ApplyLanguage()
        {
        }
        
        #endregion

        #region << Developer Commands >>

        #region << Init Controls >>

        /// <summary>
        /// Initialize a member for handling event.
        /// </summary>
        private void InitHandler()
        {
            // The tree is filled on Load, not in the constructor, so the database is first read
            // once the control is shown.
            Load += new EventHandler(OnLoadForm);
            trvTSetTree.BeforeCheck += new TreeViewAdvBeforeCheckEventHandler(trvTSetTree_BeforeCheck);
            trvTSetTree.AfterCheck += new TreeNodeAdvEventHandler(trvTSetTree_AfterCheck);
            trvTSetTree.AfterSelect += new EventHandler(trvTSetTree_AfterSelect);
        }

        /// <summary>
        /// Initialize the controls which are in the class(Tree, etc).
        /// </summary>
        public void InitCtrls()
        {
            trvTSetTree.EnsureVisibleSelectedNode = false;
            InitTreeImagelist();
            InitializeTree();
        }

        /// <summary>
        /// Initialize a image list for the class member
        /// </summary>
        private void InitTreeImagelist()
        {
            if (trvTSetTree.LeftImageList == null)
                trvTSetTree.LeftImageList = new ImageList();
        }
        #endregion

        #region << Procedural functions >>

        /// <summary>
        /// Builds the root node of the tree from the current POsif data.
        /// </summary>
        private void InitializeTree()
        {
            // Leaves the tree untouched when the database is not connected or holds no POsif keys.
            // Only the root is built here; its children come from AddPLsif.
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return;

            uint[] aKeyPOsif;
            int nPOsifCnt = DBAdapter.postAdapter.GetPOsifKeyList(out aKeyPOsif);
            if (nPOsifCnt < 1)
                return;

            if (_POsifK == 0)
                _POsifK = 1;

            T_POSIF_CS stPOsifData = new T_POSIF_CS();
            DBAdapter.postAdapter.GetPOsif(_POsifK, stPOsifData);

            trvTSetTree.DeleteAll();
            MTreeNode treePOsif = trvTSetTree.GetDefaultNode(TM._LS(stPOsifData.strName), true, true, 0);
            // Tagging the root as 900 with the POsif key lets AddPLsif read the key back from NKey
            // and lets FindNode2 locate the root again.
            treePOsif.SetInfo((uint)TreeType._TSET_ROOT, _POsifK);

            trvTSetTree.Nodes.Add(treePOsif);
        }

        /// <summary>
        /// Orders two T_THRD_CS records by SelKey in ascending order, in the form List.Sort accepts
        /// as a Comparison.
        /// </summary>
        private int SortThrdKByNodeK(T_THRD_CS x, T_THRD_CS y)
        {
            if (x.SelKey == y.SelKey)
                return 0;
            else if (x.SelKey > y.SelKey)
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Builds a leaf label as material id, material name and component text. For example,
        /// nMatID 12 with a material named Clay and nCompID 3 gives "12:Clay-Cohesion"; any
        /// component id not listed, such as 2, leaves the text after the dash empty.
        /// </summary>
        private string GetGraphName(uint PLsifK, uint StseK)
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            DBAdapter.isConnectDB();

            T_GMAT_BASE_CS MatData = new T_GMAT_BASE_CS();
            T_PSTSE_CS PStseData = new T_PSTSE_CS();

            DBAdapter.postAdapter.GetPStse(PLsifK, StseK, PStseData);
            DBAdapter.attrAdapter.GetGmatBase((uint)PStseData.nMatID, MatData);

            string strComp = string.Empty;
            switch (PStseData.nCompID)
            {
                case 1:
                    strComp = "Weight Density";
                    break;
                case 3:
                    strComp = "Cohesion";
                    break;
                case 4:
                    strComp = "Friction";
                    break;
                case 5:
                    strComp = "qs";
                    break;
                case 6:
                    strComp = "pl";
                    break;
                case 7:
                    strComp = "KsB";
                    break;
                default:
                    break;
            }
            return (PStseData.nMatID.ToString() + ":" + MatData.strName + "-" + strComp);
        }

        /// <summary>
        /// Rebuilds the PLsif level and its PStse leaves under the given root and resets
        /// aTatalNode. It normally returns the PLsif count, but it returns the total leaf count
        /// when that count exceeds LIMIT_PLSIF.
        /// </summary>
        private int AddPLsif(MTreeNode PONode)
        {
            // Children are removed before any check, so every early return below leaves the root
            // with no children.
            if(PONode.Nodes.Count > 0)
                PONode.Nodes.Clear();

            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return 0;

            uint[] aKeyPLsif;
            int nPLsifCnt = DBAdapter.postAdapter.GetPLsifKeyListByPOsifK(PONode.NKey, out aKeyPLsif);
            if (nPLsifCnt < 1)
                return 0;

            // Positions restart with this build, so keys handed out from an earlier tree no longer
            // point at the same leaves.
            aTatalNode = null;
            aTatalNode = new List<MTreeNode>();

            int nPStseCnt = 0;
            T_PLSIF_CS PLsifData = new T_PLSIF_CS();
            uint[] aKeyStse;
            int nStseCnt = 0;
            // A counting pass over every PLsif runs first so the size limit is known before any
            // node is created.
            foreach (uint Key in aKeyPLsif)
            {
                nStseCnt = DBAdapter.postAdapter.GetPStseKeyList(Key, out aKeyStse);
                nPStseCnt = nPStseCnt + nStseCnt;
            }

            // With 400, 300 and 250 leaves the total is 950, over 900, so the method returns 950
            // and the root stays empty.
            if (nPStseCnt > LIMIT_PLSIF)
                return nPStseCnt;

            for (int j = 1; j <= nPStseCnt; j++)
            {
                uint uiTreenodenum = (uint)j;
                aTatalNodeKey.Add(uiTreenodenum);
            }

            // A PLsif node is built only when its record can be read, and its leaves are attached
            // before the node itself joins the root.
            foreach (uint Key in aKeyPLsif)
            {
                if (DBAdapter.postAdapter.GetPLsif(Key, PLsifData))
                {
                    MTreeNode PLsifNode = SetNode((uint)TreeType._TSET_PLSIF, Key, PLsifData.strName, true, true, 0);
                    AddPSte(PLsifNode);
                    PONode.Nodes.Add(PLsifNode);
                }
            }

            return nPLsifCnt;
        }

        private bool AddPSte(MTreeNode PLsifNode)
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return false;

            uint[] aKeyPstse;
            int nStseCnt = DBAdapter.postAdapter.GetPStseKeyList(PLsifNode.NKey, out aKeyPstse);
            if (nStseCnt < 1)
                return false;

            MTreeNode PSteNode = null;
            // Raised while leaves are added, so any check events they fire make the check handlers
            // return at once.
            _IsStateChanging = true;
            
            T_PSTSE_CS PSteData = new T_PSTSE_CS();

            string strName = string.Empty;

            foreach (uint Key in aKeyPstse)
            {
                DBAdapter.postAdapter.GetPStse(PLsifNode.NKey, Key, PSteData);
                strName = GetGraphName(PLsifNode.NKey, Key);

                // The leaf's type is the PLsif key, so the pair of PLsif key and PStse key tells
                // apart leaves that share a PStse key under different PLsifs.
                PSteNode = SetNode(PLsifNode.NKey, Key, strName, true, true, 0);
                PLsifNode.Nodes.Add(PSteNode);
                // Appending here fixes the numbering: PLsif A with PStse keys 5 and 7, then PLsif
                // B with key 2, gives A:5 as 1, A:7 as 2 and B:2 as 3.
                aTatalNode.Add(PSteNode);
            }

            _IsStateChanging = false;

            return true;
        }

        private MTreeNode SetNode(uint nType, uint key, string Name, bool extend, bool Check, int nIndex)
        {
            MTreeNode returnNode = trvTSetTree.GetDefaultNode(Name, extend, Check, nIndex);
            // The box is not linked to its parent's and children's boxes, and every node starts
            // unchecked.
            returnNode.InteractiveCheckBox = false;
            returnNode.Checked = false;
            returnNode.SetInfo(nType, key);
            return returnNode;
        }

        /// <summary>
        /// Groups the type and key of each enumerated node into a type-to-keys map. Only nodes
        /// typed 900 or lower are kept, which is the root and the leaves; PLsif nodes, typed 901,
        /// are not recorded.
        /// </summary>
        private void MakeTreeInfoDictionary(ref Dictionary<uint, List<uint>> dicInfoNodes, IEnumerator itrNodes)
        {
            MTreeNode node = null;
            while (itrNodes.MoveNext())
            {
                node = itrNodes.Current as MTreeNode;
                if(node.NEnumType <= (uint)TreeType._TSET_ROOT)
                {
                    if (!dicInfoNodes.ContainsKey(node.NEnumType))
                        dicInfoNodes[node.NEnumType] = new List<uint>();
                    dicInfoNodes[node.NEnumType].Add(node.NKey);
                }
            }
        }

        private void NodeChecked(ref MTreeNode node)
        {
            if (node != null)
            {
                node.Checked = true;
            }
}

        private void NodeCollapse(ref MTreeNode node)
        {
            if (node != null)
            {
                node.CollapseAll();
            }
        }

        /// <summary>
        /// Replays a saved state by looking up each recorded type and key pair in the current tree
        /// and passing the result to the given action.
        /// </summary>
        private void RestoreTreeInfo(ref Dictionary<uint, List<uint>> dicInfoNodes, NodeAction NodeFunc)
        {
            MTreeNode node = null;
            if(dicInfoNodes.Keys.Count > 0)
            {
                List<uint> lstKeys = dicInfoNodes.Keys.ToList();
                for(int i = 0; i < lstKeys.Count; i++)
                {
                    List<uint> lstValues = dicInfoNodes[lstKeys[i]];
                    for(int j=0; j < lstValues.Count; j++)
                    {
                        // Returns null for a pair no longer in the rebuilt tree; both actions
                        // ignore null, so vanished nodes are skipped.
                        node = trvTSetTree.FindNode2(lstKeys[i], lstValues[j]);
                        NodeFunc(ref node);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the pending update commands and rebuilds the tree when any of them concerns TSET
        /// or THRD data, keeping the checked and collapsed state of nodes that survive the rebuild.
        /// </summary>
        public bool UpdateBuffer()
{
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();

            //-- 버퍼 사이즈 긁어옴
            int nBufferSize = DBAdapter.NCurrentBufferSize;
            if (nBufferSize < 1)
                return false; //업데이트 된 내용 없음

            //-- 로컬 변수 생성
            bool bResult = false;
            bool bUpdateTree = false;

            //결과 조건 비교 처리
            int nData = 0;
            for (int icmd = 0; icmd < nBufferSize; icmd++)
            {
                nData = DBAdapter.UpdateCommand[icmd];
                // Any one of these eight commands is enough; the loop still reads the rest of the
                // buffer.
                if (nData == D_CMD.TSET_ADD || nData == D_CMD.TSET_MFD ||
                    nData == D_CMD.TSET_MFS || nData == D_CMD.TSET_DEL ||
                    nData == D_CMD.THRD_ADD || nData == D_CMD.THRD_MFD ||
                    nData == D_CMD.THRD_MFS || nData == D_CMD.THRD_DEL)
                {
                    bUpdateTree = true;
                }
            }

            //트리 업데이트
            if (bUpdateTree)
            {
                // States are captured before AddPLsif, because it discards every node below the
                // root and creates new ones that start unchecked.
                MTreeNode node = trvTSetTree.GetRootNode();
                Dictionary<uint, List<uint>> dicCheckedInfos = new Dictionary<uint, List<uint>>();
                MakeTreeInfoDictionary(ref dicCheckedInfos, trvTSetTree.CheckedNodes.GetEnumerator());
                Dictionary<uint, List<uint>> dicCollapsedInfos = new Dictionary<uint, List<uint>>();
                MakeTreeInfoDictionary(ref dicCollapsedInfos, trvTSetTree.CollapsedNodes.GetEnumerator());

                // Reuses the existing root, so only the levels below it are refreshed and the root
                // label is kept.
                AddPLsif(node);
                // 원상태의 Node Restore
                RestoreTreeInfo(ref dicCheckedInfos, NodeChecked);
                RestoreTreeInfo(ref dicCollapsedInfos, NodeCollapse);
            }

            return bResult;
        }
        
        /// <summary>
        /// Appends to the caller's list without clearing it first. Each checked leaf adds the
        /// 1-based position of its matching entry in aTatalNode.
        /// </summary>
        public void GetCheckedThrdK(ref List<uint> lstThrdK)
        {
            foreach (MTreeNode cNode in trvTSetTree.CheckedNodes)
            {
                // Types below 900 are leaves, so a checked root or PLsif node adds nothing.
                if (cNode.NEnumType < (uint)TreeType._TSET_ROOT)
                {
                    int ntypeN = (int)cNode.NEnumType;
                    int ntypeK = (int)cNode.NKey;
                    uint ntmpThrndKey = 0;
                    // Matches by the type and key pair; with the example order A:5, A:7, B:2, a
                    // checked B:2 adds 3.
                    foreach (MTreeNode tmpTotalN in aTatalNode)
                    {
                        ntmpThrndKey++;
                        int npntypeN = (int)tmpTotalN.NEnumType;
                        int npntypeK = (int)tmpTotalN.NKey;
                        if (ntypeN == npntypeN && ntypeK == npntypeK)
                        {
                            lstThrdK.Add(ntmpThrndKey);
                        }
                    }
                }
            }
}

        /// <summary>
        /// Returns the leaf at 1-based position NodeK in aTatalNode, or null for 0 or any position
        /// past the last leaf.
        /// </summary>
        public MTreeNode GetNodebyKey(uint NodeK)
        {
            MTreeNode returnNode = null;
            uint ntmpNodeKey = 0;
            foreach (MTreeNode tmpTotalN in aTatalNode)
            {
                ntmpNodeKey++;
                if (ntmpNodeKey == NodeK)
                {
                    returnNode = tmpTotalN;
                    return returnNode;
                }
            }
            return returnNode;
}

        /// <summary>
        /// Returns the position key of the selected node only when that node is also checked and is
        /// found among the leaves; in every other case it returns 0.
        /// </summary>
        public uint GetSelectedThrdK()
        {
            uint nRes = 0;
            foreach (MTreeNode cNode in trvTSetTree.CheckedNodes)
            {
                MTreeNode sNode = trvTSetTree.SelectedNode as MTreeNode;
                if (sNode != null && sNode.NEnumType == cNode.NEnumType && sNode.NKey == cNode.NKey)
                {
                    int ntypeN = (int)cNode.NEnumType;
                    int ntypeK = (int)cNode.NKey;
                    uint ntmpThrndKey = 0;
                    foreach (MTreeNode tmpTotalN in aTatalNode)
                    {
                        ntmpThrndKey++;
                        int npntypeN = (int)tmpTotalN.NEnumType;
                        int npntypeK = (int)tmpTotalN.NKey;
                        if (ntypeN == npntypeN && ntypeK == npntypeK)
                        {
                            nRes = ntmpThrndKey;
                            return nRes;
                        }
                    }
                }
            }
            return nRes;
}

        /// <summary>
        /// Rebuilds the whole tree for _POsifK. Unlike InitializeTree, it runs without a connection
        /// check, uses _POsifK as it is, and also fills the PLsif and leaf levels.
        /// </summary>
        public void ReMakeTSetTree()
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();

            T_POSIF_CS stPOsifData = new T_POSIF_CS();
            DBAdapter.postAdapter.GetPOsif(_POsifK, stPOsifData);

            trvTSetTree.DeleteAll();
            MTreeNode treePOsif = trvTSetTree.GetDefaultNode(TM._LS(stPOsifData.strName), true, true, 0);
            treePOsif.SetInfo((uint)TreeType._TSET_ROOT, _POsifK);

            trvTSetTree.Nodes.Add(treePOsif);

            AddPLsif(treePOsif);
        }

        /// <summary>
        /// Collects the PStse keys listed for _POsifK whose record can be read. The HashSet drops
        /// duplicates, and the array follows the set's enumeration order.
        /// </summary>
        public uint[] GetAllThgoK()
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            uint[] aKeyPstse = null;
            DBAdapter.postAdapter.GetPStseKeyList(_POsifK, out aKeyPstse);

            HashSet<uint> hsThrdAll = new HashSet<uint>();
            T_PSTSE_CS PSteData = new T_PSTSE_CS();

            foreach (uint Key in aKeyPstse)
            {
                if (DBAdapter.postAdapter.GetPStse(_POsifK, Key, PSteData))
                {
                    hsThrdAll.Add(Key);
                }
            }

            return hsThrdAll.ToArray();
        }
        #endregion

        #endregion

        #region << Handler >>

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Cascades a user check down from root or PLsif nodes. The flag stops the child changes
        /// from re-entering this handler and from being forwarded by AfterCheck.
        /// </summary>
        private void trvTSetTree_BeforeCheck(object sender, TreeNodeAdvBeforeCheckEventArgs e)
        {
            if (_IsStateChanging)
                return;

            _IsStateChanging = true;

            trvTSetTree.BeginUpdate();
            MTreeNode algNode = e.Node as MTreeNode;
            // Reaches children and grandchildren, so checking the root sets every PLsif node and
            // every leaf. Leaves have no children, and the indeterminate state is never pushed
            // down.
            if (algNode.NEnumType != (uint)TreeType._TSET_PSTSE && e.NewCheckState != CheckState.Indeterminate)
            {
                foreach (MTreeNode PLsif in algNode.Nodes)
                {
                    PLsif.CheckState = e.NewCheckState;
                    foreach (MTreeNode PSte in PLsif.Nodes)
                    {
                        PSte.CheckState = e.NewCheckState;
                    }
                }
            }
            trvTSetTree.EndUpdate();

            _IsStateChanging = false;
        }

        /// <summary>
        /// Forwards only changes made while no code-driven update is running, so subscribers are
        /// not told about each child changed by the cascade.
        /// </summary>
        private void trvTSetTree_AfterCheck(object sender, TreeNodeAdvEventArgs e)
        {
            if (_IsStateChanging)
                return;

            if (_afterCheckHandler != null)
            {
                _afterCheckHandler(sender, e);
            }
        }

        /// <summary>
        /// Selection changes are forwarded every time, without the state-change guard.
        /// </summary>
        private void trvTSetTree_AfterSelect(object sender, EventArgs e)
        {
            if (_afterSelectHandler != null)
            {
                _afterSelectHandler(sender, e);
            }
        }
        #endregion
        
    }
}
