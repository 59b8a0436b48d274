/*
 * Shows time-history result functions from the database as a three-level check tree. The levels
 * are one root, one node per time set whose first function passes the FuncType filter, and one
 * child per function in that set, ordered by SelKey. Every node carries its TreeType and database
 * key through SetInfo, and lookups for checked keys, the selected key and FindNode2 go by that
 * pair. The root is made on Load, and the lower levels are filled by ReMakeTSetTree or by
 * UpdateBuffer, which rebuilds only for time-set or function commands and then restores checked
 * and collapsed nodes. Checking the root or a set cascades downward, and the shared
 * _IsStateChanging flag stops that cascade and the forwarded AfterCheck while the tree is built or
 * cascaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MLib;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using gdbAdapter;
using GTS2D_adp;

namespace TortaBex
{
    public class THResultGraphTree : UserControl
    {
        /// <summary>
        /// Values are stored as the node's NEnumType: 1 root, 2 time set, 3 function, so
        /// MakeTreeInfoDictionary groups keys under these numbers.
        /// </summary>
        private enum TreeType
        {
            _TSET_ROOT = 1,
            _TSET,
            _THRD
        }

        /// <summary>
        /// Image index 0 is the only icon added by InitTreeImagelist, and every node in this
        /// control is created with index 0.
        /// </summary>
        private enum TreeIcon
        {
            _TH_RESULT_FUNC = 0
        }

        /// <summary>
        /// True while MakeTSetTree adds nodes or BeforeCheck cascades a check. While it is set,
        /// BeforeCheck does nothing and trvTSetTree_AfterCheck does not raise AfterCheck.
        /// </summary>
        private bool _IsStateChanging;
        /// <summary>
        /// Passed to CheckThrdByFuncType to decide which time sets appear. Changing it does not
        /// rebuild the tree; ReMakeTSetTree must be called afterwards.
        /// </summary>
        private int _FuncType;

        /// <summary>
        /// Lets RestoreTreeInfo apply one action, checking or collapsing, to each node it looks up
        /// by type and key.
        /// </summary>
        private delegate void NodeAction(ref MTreeNode node);

        public THResultGraphTree()
        {
            InitializeComponent();
            InitHandler();
        }

        public int FuncType
        {
            get { return _FuncType; }
            set { _FuncType = value; }
        }

        public void ApplyLanguage()
        { 
            
        }

        private void InitHandler()
        {
            this.Load += new System.EventHandler(OnLoadForm);

            trvTSetTree.BeforeCheck += new TreeViewAdvBeforeCheckEventHandler(trvTSetTree_BeforeCheck);
            trvTSetTree.AfterCheck += new TreeNodeAdvEventHandler(trvTSetTree_AfterCheck);
            trvTSetTree.AfterSelect += new System.EventHandler(trvTSetTree_AfterSelect);            
        }

        /// <summary>
        /// Runs on Load. It leaves only the root node; time sets appear after ReMakeTSetTree or a
        /// rebuilding UpdateBuffer.
        /// </summary>
        public void InitCtrls()
        {
           
            //treeview initial
            trvTSetTree.EnsureVisibleSelectedNode = false;
            InitTreeImagelist();
            InitializeTree();
        }

        private void InitTreeImagelist()
        {
            if (trvTSetTree.LeftImageList == null)
            {
                trvTSetTree.LeftImageList = new ImageList();
            }

            // Adds one image per call, so the icon used by index 0 is the first one ever added to
            // this list.
            trvTSetTree.LeftImageList.Images.Add(TortaBex.Properties.Resources.TimeForcingFunction_16);
        }

        private void InitializeTree()
        {
            trvTSetTree.DeleteAll();
            // The root does not go through SetNode, so this code leaves its checkbox settings at
            // the GetDefaultNode defaults. It gets key 0 because it stands for no database row.
            MTreeNode Root = trvTSetTree.GetDefaultNode(TM._LS("IDS_SWX_COMM_FUNCTION_TIME_HISTORY_RESULT"), true, true, 0);
            Root.SetInfo((uint)TreeType._TSET_ROOT, 0);
            trvTSetTree.Nodes.Add(Root);
        }

        /// <summary>
        /// Orders functions by ascending SelKey, which is the element or node number in the label.
        /// For example, SelKey 7 against 3 returns 1, so "Node 3" comes first.
        /// </summary>
        private int SortThrdKByNodeK(T_THRD_CS x, T_THRD_CS y)
        {
            if (x.SelKey == y.SelKey)
            {
                return 0;
            }

            if (x.SelKey > y.SelKey)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Clears the root's children first, so with no database connection the tree is left with
        /// the root alone. The early return comes before the flag is raised, so it never leaves
        /// _IsStateChanging set.
        /// </summary>
        private void MakeTSetTree(ref MTreeNode RootNode)
        {
            if (RootNode.Nodes.Count > 0)
            {
                RootNode.Nodes.Clear();
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            if (!dbAdapter.isConnectDB())
            {
                return;
            }

            MTreeNode TSetNode = null;
            MTreeNode ThrdNode = null;

            _IsStateChanging = true;

            uint[] arrTsetK;
            dbAdapter.dynaAdapter.GetTsetKeyList(out arrTsetK);

            T_TSET_CS MyTsetKRow = new T_TSET_CS();
            T_THRD_CS MyThrdKRow = new T_THRD_CS();

            string strTsetName = string.Empty;
            foreach (uint tsetK in arrTsetK)
            {
                dbAdapter.dynaAdapter.GetTset(tsetK, MyTsetKRow); //tsetk

                List<uint> lstThrdK = new List<uint>();
                // Sets with no functions are skipped and get no node.
                int nCnt = dbAdapter.dynaAdapter.GetKeyListByTsetThrd(tsetK, lstThrdK);

                if (nCnt < 1)
                {
                    continue;
                }
                
                // Only the first function is tested, and its result decides whether the whole set
                // is shown. Its result type name is also appended to the set label, as in set "A"
                // with type "B" giving "A[B]".
                dbAdapter.dynaAdapter.GetThrd(lstThrdK[0], MyThrdKRow);
                if (dbAdapter.dynaAdapter.CheckThrdByFuncType(FuncType, MyThrdKRow))
                {
                    strTsetName = MyTsetKRow.strName + "[" + dbAdapter.dynaAdapter.GetResultTypeName(lstThrdK[0]) + "]";
                    TSetNode = SetNode(TreeType._TSET, tsetK, strTsetName, true, true, 0);
                    List<T_THRD_CS> lstThrd = new List<T_THRD_CS>();
                    // Maps each row back to its key, because after sorting only the row objects
                    // remain and each tree node needs the key for SetInfo.
                    Dictionary<T_THRD_CS, uint> dicThrdInfo = new Dictionary<T_THRD_CS, uint>();
                    foreach (uint thrdK in lstThrdK)
                    {
                        T_THRD_CS oneKRow = new T_THRD_CS();
                        dbAdapter.dynaAdapter.GetThrd(thrdK, oneKRow);
                        lstThrd.Add(oneKRow);
                        dicThrdInfo.Add(oneKRow, thrdK);
                    }
                    lstThrd.Sort(SortThrdKByNodeK);

                    foreach (T_THRD_CS oneThrd in lstThrd)
                    {
                        // Function types from TRUSS to HIGH_GND inclusive are labelled by element, and
                        // all others by node.
                        if (oneThrd.nFunctionType >= (int)D_THRD_TYPE.TRUSS && oneThrd.nFunctionType <= (int)D_THRD_TYPE.HIGH_GND)
                        {
                            // For example, SelKey 12 gives "Element 12" here or "Node 12" below.
                            strTsetName = "Element" + " " + (oneThrd.SelKey).ToString(); //elemnt display
                        }
                        else
                        {
                            strTsetName = "Node" + " " + (oneThrd.SelKey).ToString(); //cp display
                        }
                        ThrdNode = SetNode(TreeType._THRD, dicThrdInfo[oneThrd], strTsetName, true, true, 0);
                        TSetNode.Nodes.Add(ThrdNode);
                    }

                    RootNode.Nodes.Add(TSetNode);
                }                
            }

            _IsStateChanging = false;
        }

        private MTreeNode SetNode(TreeType nType, uint key, string Name, bool extend, bool Check, int nIndex)
        {
            MTreeNode defTSetNode = trvTSetTree.GetDefaultNode(Name, extend, Check, nIndex);
            // Nodes start unchecked and the user's checks are not passed on to parent or children
            // by the tree (BeforeCheck cascades them). Checked state is put back by UpdateBuffer
            // after a rebuild.
            defTSetNode.InteractiveCheckBox = false;
            defTSetNode.Checked = false;
            defTSetNode.SetInfo((uint)nType, key);
            return defTSetNode;
        }

        /// <summary>
        /// Groups the keys of the enumerated nodes by node type. For example, checked function
        /// nodes 12 and 15 and set node 4 give {3: [12, 15], 2: [4]}. It adds to the dictionary it
        /// receives rather than replacing it.
        /// </summary>
        private void MakeTreeInfoDictionary(ref Dictionary<uint, List<uint>> dicInfoNodes, IEnumerator itrNodes)
        {
            MTreeNode curNode = null;
            while (itrNodes.MoveNext())
            {
                curNode = itrNodes.Current as MTreeNode;
                if (!dicInfoNodes.ContainsKey(curNode.NEnumType))
                {
                    dicInfoNodes[curNode.NEnumType] = new List<uint>();
                }
                dicInfoNodes[curNode.NEnumType].Add(curNode.NKey);
            }
        }

        /// <summary>
        /// The null check lets a restore pass over keys whose node was not rebuilt.
        /// </summary>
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
        /// Looks up every saved (type, key) pair in the rebuilt tree and applies the action. Pairs
        /// with no matching node reach the action as whatever FindNode2 returns, so the action
        /// handles null.
        /// </summary>
        private void RestoreTreeInfo(ref Dictionary<uint, List<uint>> dicInfoNodes, NodeAction NodeFunc)
        {
            MTreeNode curNode = null;
            if (dicInfoNodes.Keys.Count > 0)
            {
                List<uint> enumList = dicInfoNodes.Keys.ToList<uint>();
                for (int i = 0; i < enumList.Count; i++)
                {
                    List<uint> keyList = dicInfoNodes[enumList[i]];
                    for (int j = 0; j < keyList.Count; j++)
                    {
                        curNode = trvTSetTree.FindNode2(enumList[i], keyList[j]);
                        NodeFunc(ref curNode);
                    }    
                }
            }
        }       

        //
        // 버퍼를 기준으로 TreeUpdate; true when the tree was rebuilt
        //
        public bool UpdateBuffer()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // The first nBufferSize entries of UpdateCommand are the pending commands; an empty
            // buffer returns false without touching the tree.
            int nBufferSize = db.NCurrentBufferSize;

            if (nBufferSize < 1)
            {
                return false;
            }

            int nTotalCount = nBufferSize;

            int nCommandCount = db.UpdateCommand.Count;
           
            int nKeyCount = db.UpdateKey.Count;

            bool bAllRefresh = false;
            int nCommand = 0;

            // Any single time-set or function command in the buffer is enough to rebuild the whole
            // tree once; other commands leave it unchanged.
            for (int i = 0; i < nBufferSize; ++i)
            {
                nCommand = db.UpdateCommand[i];
                if (nCommand == D_CMD.TSET_ADD || nCommand == D_CMD.TSET_MFD
                    || nCommand == D_CMD.TSET_MFS || nCommand == D_CMD.TSET_DEL
                    || nCommand == D_CMD.THRD_ADD || nCommand == D_CMD.THRD_MFD
                    || nCommand == D_CMD.THRD_MFS || nCommand == D_CMD.THRD_DEL)
                {
                    bAllRefresh = true;
                }
            }

            if (bAllRefresh)
            {
                MTreeNode Root = trvTSetTree.GetRootNode();
                Dictionary<uint, List<uint>> dicCheckedNodes = new Dictionary<uint, List<uint>>();
                // Both dictionaries must be built before MakeTSetTree clears the root's children,
                // since afterwards the old nodes are gone. They hold type and key, not node
                // references, so they still match the new nodes.
                MakeTreeInfoDictionary(ref dicCheckedNodes, trvTSetTree.CheckedNodes.GetEnumerator());
                Dictionary<uint, List<uint>> dicCollapseNodes = new Dictionary<uint, List<uint>>();
                MakeTreeInfoDictionary(ref dicCollapseNodes, trvTSetTree.CollapsedNodes.GetEnumerator());
                MakeTSetTree(ref Root);
                // This runs with _IsStateChanging false, so restored checks go through the normal
                // check handlers.
                RestoreTreeInfo(ref dicCheckedNodes, new NodeAction(NodeChecked));
                RestoreTreeInfo(ref dicCollapseNodes, new NodeAction(NodeCollapse));
            }

            return bAllRefresh;
        }

        /// <summary>
        /// Fills the caller's list with the keys of checked function nodes only; checked root or
        /// set nodes add nothing.
        /// </summary>
        public void GetCheckedThrdK(ref List<uint> lstThrdK)
        {
            lstThrdK.Clear();
            foreach (MTreeNode Node in trvTSetTree.CheckedNodes)
            {
                if (Node.NEnumType == (uint)TreeType._THRD)
                {
                    lstThrdK.Add(Node.NKey);
                }                
            }
        }

        public MTreeNode GetThrdNode(uint thrdK)
        {
            return trvTSetTree.FindNode2((uint)TreeType._THRD, thrdK);
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the selection is the root or a set, so 0 means no
        /// function.
        /// </summary>
        public uint GetSelectedThrdK()
        {
            if (trvTSetTree.SelectedNode != null && ((MTreeNode)trvTSetTree.SelectedNode).NEnumType == (uint)TreeType._THRD)
            {
                return ((MTreeNode)trvTSetTree.SelectedNode).NKey;
            }
            else
            {
                return 0;
            }
        }

        public void ReMakeTSetTree()
        {
            MTreeNode Root = trvTSetTree.GetRootNode();
            MakeTSetTree(ref Root);
        }

        /// <summary>
        /// Collects the distinct ThgoK values over every function row in the database, not only
        /// those shown in the tree; rows GetThrd fails to read are skipped.
        /// </summary>
        public uint[] GetAllThgoK()
        { 
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            uint[] arrThrdK = null;
            dbAdapter.dynaAdapter.GetThrdKeyList(out arrThrdK);

            HashSet<uint> hashThgoK = new HashSet<uint>();
            T_THRD_CS thrdRow = new T_THRD_CS();
            foreach (uint thrdK in arrThrdK)
            {
                if (dbAdapter.dynaAdapter.GetThrd(thrdK, thrdRow))
                { 
                    hashThgoK.Add(thrdRow.ThgoK);                
                }
            }

            return hashThgoK.ToArray<uint>();
        }

        #region Event Handler
        private void OnLoadForm(object sender, EventArgs e)
        { 
            
            InitCtrls();
        }

        /// <summary>
        /// A check on the root or a set is copied two levels down: from the root to sets and their
        /// functions, from a set to its functions. A function node or an indeterminate state is not
        /// cascaded. The flag keeps the child changes from re-entering this handler.
        /// </summary>
        private void trvTSetTree_BeforeCheck(object sender, TreeNodeAdvBeforeCheckEventArgs e)
        {
            if (_IsStateChanging) return;
            _IsStateChanging = true;

            trvTSetTree.BeginUpdate();
            
            MTreeNode checkNode = e.Node as MTreeNode;
            if (checkNode.NEnumType != (uint)TreeType._THRD && 
                e.NewCheckState != CheckState.Indeterminate)
            {
                foreach (MTreeNode tsetNode in checkNode.Nodes)
                {
                    tsetNode.CheckState = e.NewCheckState;
                    foreach (MTreeNode thrdNode in tsetNode.Nodes)
                    {
                        thrdNode.CheckState = e.NewCheckState;
                    }
                }
            }
            trvTSetTree.EndUpdate();

            _IsStateChanging = false;
        }

        /// <summary>
        /// Child changes made during a cascade or rebuild are not forwarded; the clicked node's own
        /// AfterCheck runs after the flag is cleared and is forwarded.
        /// </summary>
        private void trvTSetTree_AfterCheck(object sender, TreeNodeAdvEventArgs e)
        {
            if (_IsStateChanging) return;

            if (AfterCheck != null)
            {
                AfterCheck(sender, e);
            }
        }

        private void trvTSetTree_AfterSelect(object sender, EventArgs e)
        {
            if (AfterSelect != null)
            {
                AfterSelect(sender, e);
            }
        }

        /// <summary>
        /// Signature of AfterCheck, which passes on the tree's own sender and event arguments.
        /// </summary>
        public delegate void AfterTreeCheck(object sender, TreeNodeAdvEventArgs e);
        public event AfterTreeCheck AfterCheck; // triggered even if not by user

        /// <summary>
        /// Signature of AfterSelect, which passes on the tree's own sender and arguments.
        /// </summary>
        public delegate void AfterTreeSelect(object sender, EventArgs e);
        public event AfterTreeSelect AfterSelect; //whenever users change selection

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new TreeNodeAdvStyleInfo();
            this.trvTSetTree = new MLib.MTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.trvTSetTree)).BeginInit();
            this.SuspendLayout();
            // 
            // trvTSetTree
            // 
            this.trvTSetTree.AllowDrop = true;
            this.trvTSetTree.BackColor = Color.FromArgb(233, 254, 255);
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.trvTSetTree.BaseStylePairs.AddRange(new StyleNamePair[] {
            new StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.trvTSetTree.Dock = DockStyle.Fill;
            this.trvTSetTree.FullRowSelect = true;
            // 
            // 
            // 
            this.trvTSetTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvTSetTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvTSetTree.HelpTextControl.Name = "helpText";
            this.trvTSetTree.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvTSetTree.HelpTextControl.TabIndex = 0;
            this.trvTSetTree.HelpTextControl.Text = "help text";
            this.trvTSetTree.HideSelection = false;
            this.trvTSetTree.Location = new System.Drawing.Point(0, 0);
            this.trvTSetTree.Name = "trvThrd";
            this.trvTSetTree.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectSameLevel;
            this.trvTSetTree.Size = new System.Drawing.Size(233, 395);
            this.trvTSetTree.TabIndex = 5;
            // 
            // 
            // 
            this.trvTSetTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvTSetTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvTSetTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvTSetTree.ToolTipControl.Name = "toolTip";
            this.trvTSetTree.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvTSetTree.ToolTipControl.TabIndex = 1;
            this.trvTSetTree.ToolTipControl.Text = "toolTip";
            
            //
            // THResultGraphTree
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trvTSetTree);
            this.Name = "THResultGraphTree";
            this.Size = new System.Drawing.Size(233, 395);
            ((System.ComponentModel.ISupportInitialize)(this.trvTSetTree)).EndInit();
            this.ResumeLayout(false);
        }        

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single tree this control fills; it is created in InitializeComponent and docked to
        /// fill the control.
        /// </summary>
        private MTreeView trvTSetTree;

        #endregion
    }
}
