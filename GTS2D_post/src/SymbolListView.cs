/*
 * Keeps a drag-and-drop list of post-processing results, each labelled with a letter symbol (A, B,
 * ... Z, BA, ...) and mapped to a database key. Dropped SymbolInfo data is checked by the CanAdd
 * methods and then added through AddPVtif for a single result or AddPVtifGroup for a result group.
 * The first accepted item fixes the mode and the result entity type, and later items must match
 * them. A dictionary and a slot array share the symbol state, and free symbols are reused from the
 * lowest slot. Deleting releases symbols, an emptied list resets mode, type and group, and
 * successful changes raise ListChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MAF.UI.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    public class SymbolListView : ListView
    {
        /// <summary>
        /// Raised after a successful add, after deleting a non-empty selection, and after clearing
        /// a non-empty list.
        /// </summary>
        public event ListChangedEventHandler ListChanged;
        /// <summary>
        /// Drag payload read by the drop handlers; a nonzero PVtifK selects a single result,
        /// otherwise both PLsifK and ResultGroup must be nonzero to select a group.
        /// </summary>
        public struct SymbolInfo
        {
            public uint PVtifK;
            public uint PLsifK;
            public uint ResultGroup;
        }

        /// <summary>
        /// None while the list is empty; the first added item switches it to Single or Group, and
        /// the CanAdd checks then refuse the other kind.
        /// </summary>
        public enum GroupMode
        {
            None,
            Group,
            Single
        }
        public delegate void ListChangedEventHandler(object sender, EventArgs e);
        // symbol - nKey
        private Dictionary<string, uint> _dicSymbol = new Dictionary<string, uint>();
        /// <summary>
        /// One flag per symbol index, where index 0 is "A"; starts with four slots (A to D) and
        /// grows in GetNewSymbol or AddSymbol when a higher symbol is needed.
        /// </summary>
        private bool[] _usingSymbol = new bool[4];
        private GroupMode _mode;
        /// <summary>
        /// Set only by the first group add while the result type is still Invalid; CanAddPVtifGroup
        /// compares later groups with it.
        /// </summary>
        private uint _resultGroup;
        /// <summary>
        /// Invalid while empty; fixed by the first add and used to keep all later items of one
        /// entity type.
        /// </summary>
        private PostResultEntityType _resultType;
       // column
        private ColumnHeader columnHeaderResult = new ColumnHeader();
        private ColumnHeader columnHeaderSymbol = new ColumnHeader();
        /// <summary>
        /// Result groups that the CanAdd checks and the add methods reject; callers fill it through
        /// BannedResultGroupList, which returns this same list.
        /// </summary>
        private List<UPFResultGroup> _lstBannedResultGroup = new List<UPFResultGroup>();

        #region properties
        public GroupMode Mode
        {
            get { return _mode; }
        }
        public uint ResultGroup
        {
            get { return _resultGroup; }
        }
        public PostResultEntityType ResultType
        {
            get { return _resultType; }
        }
        /// <summary>
        /// Key view of the dictionary, so it reflects later adds and deletes.
        /// </summary>
        public Dictionary<string, uint>.KeyCollection Symbols
        {
            get { return _dicSymbol.Keys; }
        }
        public List<UPFResultGroup> BannedResultGroupList
        {
            get { return _lstBannedResultGroup; }
        }
        #endregion
        /// <summary>
        /// Single selection and details view, with a wide result column and a narrow symbol column;
        /// header texts are set in ApplyLanguage.
        /// </summary>
        public SymbolListView()
        {
            this.AllowDrop = true;
            this.MultiSelect = false;
            this.Columns.AddRange(new ColumnHeader[] {columnHeaderResult,
                                                      columnHeaderSymbol});
            this.View = View.Details;
            columnHeaderResult.Width = 250;
            columnHeaderSymbol.Width = 40;
        }

        public void ApplyLanguage()
        {
            // Header texts come from TM._LS with the "IDS_RESULT" and "IDS_SYMBOL" keys.
            columnHeaderResult.Text = TM._LS("IDS_RESULT");
            columnHeaderSymbol.Text = TM._LS("IDS_SYMBOL");
        }
        #region add & del ListViewItem private
        /// <summary>
        /// The symbol becomes the item's Name, which DelListViewItem uses as the removal key, and
        /// is shown in brackets in the second column, for example "[B]".
        /// </summary>
        private ListViewItem AddListViewItem(string strResult, string strSymbol)
        {
            ListViewItem item = new ListViewItem();
            item.Name = strSymbol;
            item.Text = strResult;

            ListViewItem.ListViewSubItem subItem = item.SubItems.Add(string.Format("[{0}]", strSymbol));
            subItem.Name = strSymbol;
            Items.Add(item);
            return item;
        }
        private void DelListViewItem(string strSymbol)
        {
            // RemoveByKey matches the item Name set in AddListViewItem.
            Items.RemoveByKey(strSymbol);
        }
        #endregion
        #region add & del symbol private

        /// <summary>
        /// Converts a slot index to letters in base 26 with A as the zero digit, most significant
        /// first: 0 gives "A", 25 gives "Z", and 26 gives 26 % 26 = 0 then 26 / 26 = 1, so "BA".
        /// Negative input gives an empty string.
        /// </summary>
        private string IndexToSymbol(int i)
        {
            if (i < 0)
                return string.Empty;
            string str = string.Empty;
            do
            {
                str = (char)((int)('A') + i % 26) + str;
                i = i / 26;
            }
            while (i > 0);
            return str;
        }
        /// <summary>
        /// Reverses IndexToSymbol for strings of uppercase letters: "BA" gives 1 * 26 + 0 = 26. An
        /// empty string or any non-uppercase character gives -1, which callers treat as a symbol
        /// with no slot.
        /// </summary>
        private int SymbolToIndex(string strSymbol)
        {
            if (strSymbol == string.Empty)  return -1;
            int i = 0;
            for (int j = 0; j < strSymbol.Length; j++)
            {
                if (!char.IsUpper(strSymbol[j]))  return -1;
                i = i * 26;  
                i += strSymbol[j] - (int)('A');
            }
            return i;
        }
        /// <summary>
        /// If all the symbols are used, dynamic expand the symbol table
        /// </summary>
        private string GetNewSymbol()
        {
            // Hands out the lowest free slot, so a deleted symbol is reused before higher ones.
            // The slot is not marked here; AddSymbol marks it once the item is accepted.
            for (int i = 0; i < _usingSymbol.Length; i++)
            {
                if (!_usingSymbol[i])
                    return IndexToSymbol(i);
            }

            //dynamic expand
            bool[] oldSymbols = _usingSymbol;
            // Grows to twice plus one; with four used slots the array becomes nine long and the
            // new symbol is "E", from index 4.
            _usingSymbol = new bool[oldSymbols.Length * 2 + 1];
            oldSymbols.CopyTo(_usingSymbol, 0);
            return IndexToSymbol(oldSymbols.Length);
        }

        private void AddSymbol(string strSymbol, uint key)
        {
            // Dictionary.Add throws on a duplicate symbol, so the add methods check IsExistSymbol
            // first.
            _dicSymbol.Add(strSymbol, key);

            int indexSymbol = SymbolToIndex(strSymbol);
            // A caller-supplied symbol may lie beyond the array; for example "Z" with four slots
            // resizes it to 26.
            if (indexSymbol >= _usingSymbol.Length)
                Array.Resize(ref _usingSymbol, indexSymbol + 1);
            // Symbols that are not uppercase letters stay in the dictionary but take no slot.
            if (indexSymbol >= 0)
                _usingSymbol[indexSymbol] = true; 
        }

        private void DelSymbol(string strSymbol)
        {
            _dicSymbol.Remove(strSymbol);
            int indexSymbol = SymbolToIndex(strSymbol);
            // The bounds check keeps symbols without a slot from indexing the array.
            if (indexSymbol >= 0 && indexSymbol < _usingSymbol.Length)
                _usingSymbol[indexSymbol] = false;
        }
        #endregion

        /// <summary>
        /// Same dispatch as PublicOnDragOver: a single result wins when PVtifK is set, and data
        /// with neither case returns null.
        /// </summary>
        private ListViewItem AddSymbolInfo(SymbolInfo info)
        {
            if (info.PVtifK > 0)
                return AddPVtif(info.PVtifK);
            else if (info.PLsifK > 0 && info.ResultGroup > 0)
                return AddPVtifGroup(info.PLsifK, info.ResultGroup);
            return null;
        }

        /// <summary>
        /// check can adding the PVtif? if not ,may has some reasons ,such as :
        /// 1) the Postdb is dirty ,must reload the postdb and refresh the TreeView.
        /// 2) added the different EntityType.
        /// 3) banned result type.
        /// </summary>
        public bool CanAddPVtif(uint PVtifK)
        {
            // A single result cannot join a list that already holds groups.
            if (this._mode == GroupMode.Group)
                return false;

            DBAdapter thedb = DBAdapter.GetDocPoint();
            T_PVTIF_CS tPVif = new T_PVTIF_CS();
            // A failed lookup of the result record also refuses the add.
            if (!thedb.postAdapter.GetPVtif(PVtifK, tPVif))
                return false;

            if (BannedResultGroupList.Contains((UPFResultGroup)tPVif.nResultGroup))
                return false;
            
            // Once the first item has fixed the entity type, the result must have the same type.
            if (ResultType != PostResultEntityType.Invalid)
            {
                int entyType;
                if (!thedb.postAdapter.GetEntityTypeByPVtifK(PVtifK, out entyType))
                    return false;
                if (ResultType != (PostResultEntityType)entyType)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// check can adding the PVtifGroup? if not ,may has some reasons ,such as :
        /// 1) the Postdb is dirty ,must reload the postdb and refresh the TreeView.
        /// 2) added the different EntityType.
        /// 3) banned result type.
        /// </summary>
        public bool CanAddPVtifGroup(uint nResultGroup)
        {
            // A group cannot join a list that already holds single results.
            if (this._mode == GroupMode.Single)
                return false;

            if (BannedResultGroupList.Contains((UPFResultGroup)nResultGroup))
                return false;

            DBAdapter thedb = DBAdapter.GetDocPoint();
            if (ResultType != PostResultEntityType.Invalid)
            {
                // _resultGroup is set only by a group add and Single mode was refused above, so
                // this compares with the group that started the list.
                if (ResultGroup != nResultGroup)
                    return false;
            }
            return true;
        }

        public ListViewItem AddPVtif(uint PVtifK)
        {
            // Takes the lowest free symbol, which AddSymbol marks only if the add gets that far.
            return AddPVtif(PVtifK, GetNewSymbol());
        }
        public ListViewItem AddPVtif(uint PVtifK, string strSymbol)
        {
            // this->isCanAdd已经判断过_mode，资源类型或者禁用资源
            if (!CanAddPVtif(PVtifK)) return null;
            // 符号是否出现，已经在SymbolInfo中判断过
            if (IsExistSymbol(strSymbol)) return null;

            DBAdapter thedb = DBAdapter.GetDocPoint();
            
            // 禁用资源已经在SymbolInfo中判断过
            T_PVTIF_CS tPVif = new T_PVTIF_CS();
            if (!thedb.postAdapter.GetPVtif(PVtifK, tPVif))
                return null;
            if (BannedResultGroupList.Contains((UPFResultGroup)tPVif.nResultGroup))
                return null;

            T_PLSIF_CS tPLs = new T_PLSIF_CS();
            if (!thedb.postAdapter.GetPLsif(tPVif.nLsifK, tPLs))
                return null; 
            // The symbol is registered after both the PVtif and PLsif records were read.
            AddSymbol(strSymbol, PVtifK);
             
            string strCompName = string.Empty;
            if (!thedb.postAdapter.GetCompNameByPVtifK(PVtifK, ref strCompName))
                return null;

            // Item text joins the PLsif record name and the component name, as "name : component".
            ListViewItem curItem = AddListViewItem(string.Format("{0} : {1}", tPLs.strName, strCompName), strSymbol);

            // In order to standardize the _mode value and the resultType value.
            if (_mode == GroupMode.None)
                _mode = GroupMode.Single;
            // The first item fixes the entity type that CanAddPVtif checks later results against.
            if (ResultType == PostResultEntityType.Invalid)
            {
                int entyType;
                if (!thedb.postAdapter.GetEntityTypeByPVtifK(PVtifK, out entyType))
                    return null;
                _resultType = (PostResultEntityType)entyType;
            }
             
            if (ListChanged != null)
                ListChanged(this, new EventArgs());

            return curItem;
        }
        public ListViewItem AddPVtifGroup(uint PLsifK, uint nResultGroup)
        {
            return AddPVtifGroup(PLsifK, nResultGroup, GetNewSymbol());
        }
        public ListViewItem AddPVtifGroup(uint PLsifK, uint nResultGroup, string strSymbol)
        {
            // this->isCanAdd已经判断过_mode，资源类型或者禁用资源
            if (!CanAddPVtifGroup(nResultGroup)) return null;
            // 符号是否出现，已经在SymbolInfo中判断过
            if (IsExistSymbol(strSymbol)) return null;
            // 禁用资源已经在SymbolInfo中判断过
            if (BannedResultGroupList.Contains((UPFResultGroup)nResultGroup)) return null;

            DBAdapter thedb = DBAdapter.GetDocPoint();

            T_PLSIF_CS tPLsif = new T_PLSIF_CS();
            if (!thedb.postAdapter.GetPLsif(PLsifK, tPLsif))
                return null;

            string strGroupName = string.Empty;
            if (!thedb.postAdapter.GetResultGroupName(nResultGroup, ref strGroupName))
                return null;

            // The symbol maps to the PLsifK, so GetSymbolKey returns that key for group items.
            AddSymbol(strSymbol, PLsifK);

            // Item text joins the PLsif record name and the result group name.
            ListViewItem curItem = AddListViewItem(string.Format("{0} : {1}", tPLsif.strName, strGroupName), strSymbol);

            // In order to standardize the _mode value and the resultType value.
            if (_mode == GroupMode.None)
                _mode = GroupMode.Group;
            // Group and entity type are taken from the first item only.
            if (ResultType == PostResultEntityType.Invalid)
            {
                _resultGroup = nResultGroup;
                int entyType;
                if (!thedb.postAdapter.GetEntityTypeByResultGroup(nResultGroup, out entyType))
                    return null;
                _resultType = (PostResultEntityType)entyType;
            }

            if (ListChanged != null)
                ListChanged(this, new EventArgs());

            return curItem;
        }

        // 根据符号是否被占用
        public bool IsExistSymbol(string strSymbol)
        {
            return _dicSymbol.ContainsKey(strSymbol);
        }
        public void DelSelectedSymbols()
        {
            // Without a selection nothing is deleted and no event is raised.
            if (this.SelectedItems.Count == 0)
                return;

            // copy to another List,because of the deled event 
            List<string > strKeys = new List<string>(SelectedItems.Count);
            foreach (ListViewItem item in SelectedItems)
                strKeys.Add(item.Name);

            foreach (string strSymbol in strKeys)
            {
                // Each symbol leaves the dictionary and frees its slot, then its item is removed.
                DelSymbol(strSymbol);
                DelListViewItem(strSymbol);
            }
            

            // Emptying the list unlocks mode, type and group, so the next add may be of either
            // kind.
            if (Items.Count == 0)
            {
                _mode = GroupMode.None;
                _resultType = PostResultEntityType.Invalid;
                _resultGroup = 0;
            }

            if (ListChanged != null)
                ListChanged(this, new EventArgs());
        }
        public void DelAllSymbols()
        {
            // Clearing an empty list raises no event.
            if (_dicSymbol.Count == 0)
                return;
            _dicSymbol.Clear();
            Items.Clear();
            // Back to the initial four slots, so symbols restart at "A".
            _usingSymbol = new bool[4];
            _mode = GroupMode.None;
            _resultType = PostResultEntityType.Invalid;
            _resultGroup = 0;

            if (ListChanged != null)
                ListChanged(this, new EventArgs());
        }
        /// <summary>
        /// Returns the PVtifK or PLsifK stored for the symbol, or 0 for an unknown symbol.
        /// </summary>
        public uint GetSymbolKey(string strSymbol)
        {
            if (!_dicSymbol.ContainsKey(strSymbol))
                return 0;
            return _dicSymbol[strSymbol];
        }
        /// <summary>
        /// Returns null when the drag data holds no SymbolInfo or the add is refused; otherwise the
        /// new item.
        /// </summary>
        public ListViewItem PublicOnDragDrop(DragEventArgs drgevent)
        {
            // 获取拖动对象属性值
            object obj = drgevent.Data.GetData(typeof(SymbolInfo));

            if (obj == null) return null;

            SymbolInfo info = (SymbolInfo)obj;
            // add symbol
            return AddSymbolInfo(info);
        }
        public bool PublicOnDragOver(DragEventArgs drgevent)
        {
            // The effect stays None unless every check passes, which tells the drag source the
            // drop is refused.
            drgevent.Effect = DragDropEffects.None;

            object obj = drgevent.Data.GetData(typeof(SymbolInfo));
            if (obj == null)
                return false;

            SymbolInfo info = (SymbolInfo)obj;

            if (info.PVtifK > 0)
            {
                if (!CanAddPVtif(info.PVtifK))
                    return false;
            }
            else if (info.PLsifK > 0 && info.ResultGroup > 0)
            {
                if (!CanAddPVtifGroup(info.ResultGroup))
                    return false;
            }
            else 
            {
                return false;
            }


            // Copy is the only effect this list offers.
            drgevent.Effect = DragDropEffects.Copy;

            return true;
        }
        
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            // Adds the dropped result after the base handlers run; the returned item is not used
            // here.
            PublicOnDragDrop(drgevent);
        }
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            PublicOnDragOver(drgevent);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The Delete key removes the selected item together with its symbol.
            if (e.KeyCode == Keys.Delete)
                DelSelectedSymbols();
        }
    }
}
