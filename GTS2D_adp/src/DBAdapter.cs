/*
 * Wraps the document database behind one shared object that the forms use to create, open, save
 * and close a project and to reach the per-area adapters. Each open or new path closes any
 * connected document with OnCloseDocument. It then calls OnCreateDocumentOnly, whose ConnectDB
 * disposes and rebuilds every adapter and hooks UpdateFromDB into GdbDocument's notify callback.
 * Only after that do the static _gdb methods act on GdbDocument.Current. Database notices are
 * copied from the main adapter's update buffer into UpdateCommand and UpdateKey and passed on to
 * NotifyCtrl observers. Static fields hold product, version, nation and contact data, which
 * SetProductInfo fills and the Get methods read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using gdbAdapter;
using System.Drawing;

namespace GTS2D_adp
{
    /// <summary>
    /// Reached only through GetDocPoint, since the constructor is private. Instance state tracks
    /// the connection, the adapters and the current module, while product data lives in static
    /// fields shared by every caller.
    /// </summary>
    public class DBAdapter
    {
        /// <summary>
        /// Created by GetDocPoint on its first call and returned unchanged on every later call.
        /// </summary>
        private static DBAdapter _singleInstance;

        //--------------------------------------------------------------------
        # region PUBLIC : vStructs

        private bool _isConnectDB;
        /// <summary>
        /// Number of entries read from the update buffer by the last UpdateFromDB call;
        /// UpdateFromDB sets it back to zero after notifying when it was zero before that call.
        /// </summary>
        private int _nCurrentBufferSize;

        /// <summary>
        /// Main adapter; UpdateFromDB, the undo and redo calls, and SetCurProjModule all go through
        /// it, so they need ConnectDB to have run first.
        /// </summary>
        private cAdapter _cAdapter;
        /// <summary>
        /// This adapter and the ones below are created together in ConnectDB and disposed and set
        /// to null in DisconnectDB, so they are null after any disconnect until the next ConnectDB.
        /// </summary>
        private CGeomAdapter _geomAdapter;
        private CMeshAdapter _meshAdapter;
        private CAttrAdapter _attrAdapter;
        private CLoadAdapter _loadAdapter;
        private CBndrAdapter _bndrAdapter;
        private CStagAdapter _stagAdapter;
        private CDgnAdapter _dgnAdapter;
        private CDynaAdapter _dynaAdapter;
        private CPostAdapter _postAdapter;
        private CPostViewAdapter _postViewAdapter;
        private CMsgAdapter _msgAdapter;
        private CFdnAdapter _fdnAdapter;

        /// <summary>
        /// Guards OnOpenDocument against re-entry while its file dialog is up; the guard is cleared
        /// before the old document is closed and the new one opened.
        /// </summary>
        private bool _isOpenProgress;
        /// <summary>
        /// Module of the current project, cached here rather than read from the database. It is set
        /// by a successful SetCurProjModule, by SetCurProjModuleCSOnly, and from the file extension
        /// in OnOpenDocument, and GetCurModuleFileFilterIndex reads it.
        /// </summary>
        private uint _curModule;
        /// <summary>
        /// Sub-module paired with _curModule; OnOpenDocument changes it only for LIP and SLQ files,
        /// so other extensions keep the previous value.
        /// </summary>
        private uint _subModule;

        /// <summary>
        /// The public setters replace the field without disposing the adapter held before;
        /// DisconnectDB later disposes whichever instance is held at that time.
        /// </summary>
        public cAdapter mainAdapter
        {
            get { return _cAdapter; }
            set { _cAdapter = value; }
        }

        public CGeomAdapter geomAdapter
        {
            get { return _geomAdapter; }
            set { _geomAdapter = value; }
        }

        public CMeshAdapter meshAdapter
        {
            get { return _meshAdapter; }
            set { _meshAdapter = value; }
        }

        public CAttrAdapter attrAdapter
        {
            get { return _attrAdapter; }
            set { _attrAdapter = value; }
        }

        public CLoadAdapter loadAdapter
        {
            get { return _loadAdapter; }
            set { _loadAdapter = value; }
        }
        
        public CBndrAdapter bndrAdapter
        {
            get { return _bndrAdapter; }
            set { _bndrAdapter = value; }
        }

        public CStagAdapter stagAdapter
        {
            get { return _stagAdapter; }
            set { _stagAdapter = value; }
        }

        public CDgnAdapter dgnAdapter
        {
            get { return _dgnAdapter; }
            set { _dgnAdapter = value; }
        }

        public CDynaAdapter dynaAdapter
        {
            get { return _dynaAdapter; }
            set { _dynaAdapter = value; }
        }

        public CPostAdapter postAdapter
        {
            get { return _postAdapter; }
            set { _postAdapter = value; }
        }

        public CPostViewAdapter postViewAdapter
        {
            get { return _postViewAdapter; }
            set { _postViewAdapter = value; }
        }

        public CMsgAdapter msgAdapter
        {
            get { return _msgAdapter; }
            set { _msgAdapter = value; }
        }

        public CFdnAdapter fdnAdapter
        {
            get { return _fdnAdapter; }
            set { _fdnAdapter = value; }
        }

        /// <summary>
        /// The view and control managers are created once with the instance and survive every
        /// ConnectDB and DisconnectDB; OnOpenDocument reaches the main form through
        /// CtrlManager.FormMain.
        /// </summary>
        private ViewManager _viewManager = new ViewManager();
        public ViewManager ViewManager
        {
            get { return _viewManager; }
        }

        private ControlManager _ctrlManager = new ControlManager();
        public ControlManager CtrlManager
        {
            get { return _ctrlManager; }
        }

        /// <summary>
        /// Publicly settable; a nonzero value set before UpdateFromDB runs keeps the lists filled
        /// after that call, as traced in UpdateFromDB.
        /// </summary>
        public int NCurrentBufferSize
        {
            get { return _nCurrentBufferSize; }
            set { _nCurrentBufferSize = value; }
        }

        #endregion
        //--------------------------------------------------------------------

        //--------------------------------------------------------------------
        # region PUBLIC : vStructs On DB

        private List<uint> _curGeomSelect = new List<uint>();

        /// <summary>
        /// Filled index by index from the same buffer, so UpdateKey[i] is the key that belongs to
        /// UpdateCommand[i].
        /// </summary>
        private List<int> _updateCommand = new List<int>();
        private List<int> _updateKey = new List<int>();

        /// <summary>
        /// Both selection controls are connected and disconnected together with the database in
        /// ConnectDB and DisconnectDB.
        /// </summary>
        private SelectCtrl _selectCtrl = new SelectCtrl();
        private PostSelectCtrl _postSelectCtrl = new PostSelectCtrl();

        public List<int> UpdateCommand
        {
            get { return _updateCommand; }
            set { _updateCommand = value; }
        }
        public List<int> UpdateKey
        {
            get { return _updateKey; }
            set { _updateKey = value; }
        }
        /// <summary>
        /// ConnectDB and DisconnectDB empty this list in place; a caller that replaces it through
        /// the setter will have the new list emptied by the next connect or disconnect.
        /// </summary>
        public List<uint> CurGeomSelect
        {
            get { return _curGeomSelect; }
            set { _curGeomSelect = value; }
        }

        public SelectCtrl SelectControl
        {
            get { return _selectCtrl; }
        }

        public PostSelectCtrl PostSelectControl
        {
            get { return _postSelectCtrl; }
        }

        #endregion
        //------------------------------------------------------------------
        
        public static void SetNotifyFunc(DelegateUpdateFromDB func) => GdbDocument.NotifyFunc = func == null ? null : new Action<int, int, int, bool>(func);
        /// <summary>
        /// Returns false when no document is current; otherwise it hands the count and both arrays
        /// to the document's FillUpdateBuffer and returns that result.
        /// </summary>
        public static bool FillUpdateBufferArray(int nCount, int[] pArCmd, int[] pArKey) => GdbDocument.Current != null && GdbDocument.Current.FillUpdateBuffer(nCount, pArCmd, pArKey);

        /// <summary>
        /// 구조체 생성하는 함수
        /// </summary>
        /// <returns></returns>
        public static bool _gdbCreateDocumentOnly() => GdbDocument.New(0, 0) != null;
        
        /// <summary>
        ///  새프로젝트 만드는 함수
        /// </summary>
        /// <param name="nProjModule"></param>
        /// <param name="nProjSubModule"></param>
        /// <returns></returns>
        public static bool _gdbNewDocumentOnly(uint nProjModule, uint nProjSubModule) => GdbDocument.New(nProjModule, nProjSubModule) != null;

        /// <summary>
        /// geb 파일을 열어 새 모델을 만드는 함수
        /// </summary>
        /// <param name="lpwszGEBFilePath"></param>
        /// <returns></returns>
        public static bool _gdbNewDocumentWithGEB(IntPtr lpwszGEBFilePath) => false; // the database reads no GEB files

        /// <summary>
        /// 파일에서 읽어서 GDB에 데이터를 넣어주는 함수
        /// </summary>
        /// <param name="lpwszFilePath"></param>
        /// <param name="bPostAfter"></param>
        /// <returns></returns>
        public static bool _gdbOpenDocumentOnly(IntPtr lpwszFilePath, bool bPostAfter) => GdbDocument.TryOpen(Marshal.PtrToStringUni(lpwszFilePath)); // results are part of the document

        /// <summary>
        /// 프로젝트 닫아주는 함수
        /// </summary>
        /// <returns></returns>
        public static bool _gdbCloseDocument() { GdbDocument.Close(); return true; }

        /// <summary>
        /// 현재 문서의 경로에 문서를 저장하는 함수
        /// </summary>
        /// <returns></returns>
        public static bool _gdbSaveDocument() => GdbDocument.Current != null && (GdbDocument.Current.FilePath == null ? _gdbSaveAsDocument() : GdbDocument.Current.TrySave(GdbDocument.Current.FilePath));
        
        /// <summary>
        /// 새이름으로 저장하는 함수
        /// </summary>
        /// <returns></returns>
        public static bool _gdbSaveAsDocument() => GdbDocument.Current != null && SaveAsDialog(GdbDocument.Current);

        /// <summary>
        /// 메세지 리소스를 변환해서 GDB에 넣어주는 함수
        /// </summary>
        /// <param name="lpwszNation"></param>
        /// <returns></returns>
        public static bool _gdbChangeMessageResource(IntPtr lpwszNation) => true;

        /// <summary>
        /// MAFCAD 메세지 리소스를 변환해서 GDB에 넣어주는 함수
        /// </summary>
        /// <param name="lpwszNation"></param>
        /// <returns></returns>
        public static bool _gdbChangeMAFCADMessageResource(IntPtr lpwszNation) => true;

        /// <summary>
        /// Moving 타입을 가져오는 함수
        /// </summary>
        /// <returns></returns>
        public static uint _gdbGetMovingType() => GdbDocument.Current == null ? 0 : GdbDocument.Current.MovingType;

        /// <summary>
        ///  MovingType이 맞으면 True
        /// </summary>
        /// <param name="nMovingType"></param>
        /// <returns></returns>
        public static bool _gdbIsMovingType(uint nMovingType) => _gdbGetMovingType() == nMovingType;
        
        /// <summary>
        /// FLIP인지 여부를 체크함.
        /// FLIP 인 경우 MDB/FDB 키가 한 값, 단면 yc=0 인 경우, MDB288자리/FDB180자리, 단면 좌표 2D->1D 하는 경우 등
        /// </summary>
        /// <returns></returns>
        public static bool _gdbIsFLIP() => _gdbGetMovingType() == (uint)D_PRODUCT_MOVING._FLIP;

        /// <summary>
        /// 레지스트리 경로를 받아오는 함수
        /// </summary>
        /// <param name="lpwszRegisterKeyPath"></param>
        /// <returns></returns>
        public static bool _gdbRegister(IntPtr lpwszRegisterKeyPath) => false; // no licence key is made

        /// <summary>
        /// Asks where to save the document, with the file filter entry of its module picked, and saves
        /// it there.
        /// </summary>
        private static bool SaveAsDialog(GdbDocument doc)
        {
            // The using block disposes the dialog once ShowDialog has returned, on both the save
            // and the cancel path.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The extension of the document's own module serves twice: to pre-select the
                // matching filter entry and as the default extension for a name typed without one.
                string ext = cAdapter.GetModuleFileExt(doc.Module, doc.SubModule);
                dlg.Filter = GetProductFileFilter();
                // Filter strings alternate description and pattern, so a pattern sits at an odd
                // index and index/2+1 gives the 1-based entry. For "A|*.abc|B|*.def" with ext
                // "def", IndexOf gives 3, so the entry is 3/2+1 = 2. A missing pattern gives -1/2
                // = 0, so the entry is 1.
                dlg.FilterIndex = Array.IndexOf(dlg.Filter.Split('|'), "*." + ext) / 2 + 1;
                dlg.DefaultExt = ext;
                // A document that was saved before seeds the dialog with its folder and file name;
                // a document with no path opens the dialog with its defaults.
                if (doc.FilePath != null)
                {
                    dlg.InitialDirectory = System.IO.Path.GetDirectoryName(doc.FilePath);
                    dlg.FileName = System.IO.Path.GetFileName(doc.FilePath);
                }
                // The && short-circuits, so TrySave runs only after OK; cancelling returns false
                // and writes nothing.
                return dlg.ShowDialog() == DialogResult.OK && doc.TrySave(dlg.FileName);
            }
        }


        /// <summary>
        /// The Cdecl attribute lets unmanaged code call this delegate type; its four parameters
        /// match the Action&lt;int, int, int, bool&gt; that SetNotifyFunc wraps it in.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void DelegateUpdateFromDB(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel);
        /// <summary>
        /// Both accessors are marked Synchronized, so they lock on this instance while they combine
        /// into or remove from _notifyHandler.
        /// </summary>
        public event DelegateUpdateFromDB NotifyEventMessage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _notifyHandler = (DelegateUpdateFromDB)Delegate.Combine(_notifyHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _notifyHandler = (DelegateUpdateFromDB)Delegate.Remove(_notifyHandler, value); }
        }
        /// <summary>
        /// Multicast handler that is also handed to GdbDocument. Delegates are immutable, so
        /// handlers added to NotifyEventMessage after SetNotifyFunc are not seen by the database
        /// until SetNotifyFunc runs again.
        /// </summary>
        private DelegateUpdateFromDB _notifyHandler;

        #region PUBLIC : NewProject Connect

        /// <summary>
        /// DBAdapter 생성자
        /// Constructor of DBAdapter
        /// </summary>
        private DBAdapter()
        {
            // Only the flag is set here; all adapters stay null until ConnectDB runs.
            _isConnectDB = false;
        }

        /// <summary>
        /// DBAdapter 생성자 리턴
        /// </summary>
        /// <returns></returns>
        public static DBAdapter GetDocPoint()
        {
            // The first call creates the instance; every later call returns that same object.
            if ( _singleInstance == null )
            {
                _singleInstance = new DBAdapter();
                return _singleInstance;
            }

            return _singleInstance;
        }

        /// <summary>
        /// Update DDelegate Function
        /// </summary>
        private void ConnectUpdateDelegate()
        {
            // Clearing first keeps repeated ConnectDB calls from stacking UpdateFromDB in the
            // handler, which would otherwise run it once per earlier connect for every notice.
            DisconnectUpdateDelegate();

            NotifyEventMessage += new DelegateUpdateFromDB(UpdateFromDB);
            // Passes the combined handler to GdbDocument, which wraps it as an Action and calls it
            // for each database notice.
            SetNotifyFunc(_notifyHandler);
        }

        /// <summary>
        /// Update Delegate Function Reset
        /// </summary>
        private void DisconnectUpdateDelegate()
        {
            // The database callback is cleared only when a handler is set. Assigning null drops
            // every subscriber of NotifyEventMessage, not only UpdateFromDB.
            if ( _notifyHandler != null )
            {
                _notifyHandler = null;
                SetNotifyFunc(null);
            }
        }

        /// <summary>
        /// ReConnection
        /// </summary>
        public void ConnectDB()
        {
            // Runs DisconnectDB first, so reconnecting disposes the previous adapters and clears
            // the selection controls instead of carrying the last project's state over.
            DisconnectDB();
            _selectCtrl.ConnectDB();
            _postSelectCtrl.ConnectDB();

            ConnectUpdateDelegate();

            // Every adapter is recreated on each connect, so an adapter reference taken from a
            // property before ConnectDB is a disposed object afterwards.
            _geomAdapter = new CGeomAdapter();
            _cAdapter = new cAdapter();
            _meshAdapter = new CMeshAdapter();
            _attrAdapter = new CAttrAdapter();
            _loadAdapter = new CLoadAdapter();
            _bndrAdapter = new CBndrAdapter();
            _stagAdapter = new CStagAdapter();
            _dgnAdapter = new CDgnAdapter();
            _dynaAdapter = new CDynaAdapter();
            _postAdapter = new CPostAdapter();
            _postViewAdapter = new CPostViewAdapter();
            _msgAdapter = new CMsgAdapter();
            _fdnAdapter = new CFdnAdapter();

            // RemoveRange(0, Count) empties the list while keeping the same list object, so
            // holders of CurGeomSelect see it empty.
            int count = CurGeomSelect.Count;
            if (count > 0)
            {
                CurGeomSelect.RemoveRange(0, count);
            }

            // Marks the connection as live before any document exists; OnCreateDocumentOnly then
            // overwrites the flag with the result of creating one.
            _isConnectDB = true;
        }
        #endregion
       
        #region PUBLIC : NewProject Disconnect

        /// <summary>
        /// 프로젝트 닫기
        /// Disconnection of DB
        /// </summary>
        public void DisconnectDB()
        {
            // The callback is dropped first, so the database can no longer reach UpdateFromDB,
            // which reads _cAdapter, while the adapters below are disposed and set to null.
            DisconnectUpdateDelegate();
            _selectCtrl.DisconnectDB();
            _postSelectCtrl.DisconnectDB();

            _isConnectDB = false;

            // Each adapter is disposed and then set to null, so a second DisconnectDB, such as the
            // one ConnectDB starts with, skips it.
            if ( _cAdapter != null )
            {
                _cAdapter.Dispose();
                _cAdapter = null;
            }
            if ( _geomAdapter != null )
            {
                _geomAdapter.Dispose();
                _geomAdapter = null;
            }
            if ( _attrAdapter != null )
            {
                _attrAdapter.Dispose();
                _attrAdapter = null;
            }
            if ( _meshAdapter != null )
            {
                _meshAdapter.Dispose();
                _meshAdapter = null;
            }
            if ( _loadAdapter != null )
            {
                _loadAdapter.Dispose();
                _loadAdapter = null;
            }
            if ( _bndrAdapter != null )
            {
                _bndrAdapter.Dispose();
                _bndrAdapter = null;
            }
            if ( _stagAdapter != null )
            {
                _stagAdapter.Dispose();
                _stagAdapter = null;
            }
            if ( _dgnAdapter != null )
            {
                _dgnAdapter.Dispose();
                _dgnAdapter = null;
            }
            if ( _dynaAdapter != null )
            {
                _dynaAdapter.Dispose();
                _dynaAdapter = null;
            }
            if ( _postAdapter != null )
            {
                _postAdapter.Dispose();
                _postAdapter = null;
            }
            if ( _postViewAdapter != null )
            {
                _postViewAdapter.Dispose();
                _postViewAdapter = null;
            }
            if ( _msgAdapter != null )
            {
                _msgAdapter.Dispose();
                _msgAdapter = null;
            }
            if ( _fdnAdapter != null )
            {
                _fdnAdapter.Dispose();
                _fdnAdapter = null;
            }

            // Empties the selection in place, as ConnectDB does.
            int count = CurGeomSelect.Count;
            if (count > 0)
            {
                CurGeomSelect.RemoveRange(0, count);
            }
        }

        /// <summary>
        /// 연결 확인
        /// IsConnection of DB
        /// </summary>
        /// <returns></returns>
        public bool isConnectDB()
        {
            // Reflects the last ConnectDB, DisconnectDB or OnCreateDocumentOnly outcome, not a
            // direct check of GdbDocument.Current.
            return _isConnectDB;
        }

        #endregion
        
        #region public : Update

        /// <summary>
        /// Runs for every database notice. It rebuilds both lists from the main adapter's update
        /// buffer, calls the NotifyCtrl observers with the notice's arguments while the lists are
        /// filled, and then usually empties the lists again.
        /// </summary>
        public void UpdateFromDB(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            UpdateCommand.Clear();
            UpdateKey.Clear();

            int[] arrCommand; uint[] arrKey;
            // The size before the refill; after the observers run it decides whether the lists are
            // emptied.
            int prevCount = NCurrentBufferSize;

            // GetUpdateBuffer returns the entry count and fills both arrays; a count of zero skips
            // the copy and leaves both lists empty.
            NCurrentBufferSize = _cAdapter.GetUpdateBuffer(out arrCommand, out arrKey);
            if (NCurrentBufferSize > 0)
            {
                for (int i = 0; i < NCurrentBufferSize; ++i)
                {
                    UpdateCommand.Add(arrCommand[i]);
                    // The uint key is cast to int without a checked context, so a key above
                    // int.MaxValue turns negative: 4294967295 becomes -1.
                    UpdateKey.Add((int)arrKey[i]);
                }
            }

            // The observers receive lHint, nDBID, nCMD and bDirectDrawLabel unchanged, after the
            // lists have been filled.
            NotifyCtrl.notifyObservers(lHint, nDBID, nCMD, bDirectDrawLabel);

            // Trace: the size is 0 before the call and the buffer holds 3 entries. The observers
            // see 3 commands, then the size returns to 0 and both lists are cleared, so the next
            // call again starts from 0. The lists stay filled only if NCurrentBufferSize was
            // nonzero before the call.
            if ( prevCount == 0 && NCurrentBufferSize > 0)
            {
                NCurrentBufferSize = 0;
                UpdateCommand.Clear();
                UpdateKey.Clear();
            }
        }

        #endregion

        #region PUBLIC : Undo/Redo

        /// <summary>
        /// 언두/리두 List
        /// Getting Undo/Redo List
        /// </summary>
        /// <param name="undoList"></param>
        /// <returns></returns>
        public int GetUndoList(out object[] undoList)
        {
            string[] strList;
            int retv = mainAdapter.GetUndoList(out strList);
            undoList = new object[retv];
            // Through array covariance, undoList ends up referencing the adapter's string array
            // itself, so its length is that array's, and storing a non-string element in it throws
            // ArrayTypeMismatchException.
            undoList = strList;
            return retv;
        }
        
        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="count"></param>
        public bool ExecuteUndo(int count)
        {
            // The number of steps goes straight to the main adapter; the result is true only for
            // GDB_F_OK, and every other code gives false.
            int retv = mainAdapter.ExecuteUndo(count);
            return (retv == (int)EN_GDB_RESULT.GDB_F_OK);
        }
        
        /// <summary>
        /// Getting Undo/Redo List
        /// </summary>
        /// <param name="redoList"></param>
        /// <returns></returns>
        public int GetRedoList(out object[] redoList)
        {
            string[] strList;
            int retv = mainAdapter.GetRedoList(out strList);
            redoList = new object[retv];
            // As in GetUndoList, redoList ends up referencing the adapter's string array, and the
            // return value is the adapter's count.
            redoList = strList;
            return retv;
        }
        
        /// <summary>
        /// Redo
        /// </summary>
        /// <param name="count"></param>
        public bool ExecuteRedo(int count)
        {
            // True only when the adapter reports GDB_F_OK.
            int retv = mainAdapter.ExecuteRedo(count);
            return (retv == (int)EN_GDB_RESULT.GDB_F_OK);
        }

        #endregion

        #region PUBLIC : Import Modeler File

        /// <summary>
        /// Modeler에서 가져오기
        /// </summary>
        /// <param name="strFileName"></param>
        public void ModelerImport(string strFileName)
        {
            geomAdapter.ImportFromModeler(strFileName);
        }

        #endregion

        #region PUBLIC : GetCurProjModule

        /// <summary>
        /// 현재 프로젝트 모듈 가져오기
        /// </summary>
        /// <param name="module"></param>
        /// <param name="subModule"></param>
        /// <returns></returns>
        public bool GetCurProjModule(ref uint module, ref uint subModule)
        {
            // Returns the cached pair without asking the database, overwrites both ref arguments,
            // and returns true in every case.
            module = this._curModule;
            subModule = this._subModule;

            return true;
        }

        /// <summary>
        /// 현재 프로젝트 모듈 설정하기
        /// </summary>
        /// <param name="module"></param>
        /// <param name="subModule"></param>
        /// <param name="changeMessages"></param>
        /// <returns></returns>
        public int SetCurProjModule(uint module, uint subModule, out string[] changeMessages)
        {
            // changeMessages always comes from the adapter, but the cache changes only on
            // GDB_F_OK, so a failed switch keeps the previous module pair.
            int retCode = mainAdapter.SetCurProjModule(module, subModule, out changeMessages);
            if ( retCode == (int)EN_GDB_RESULT.GDB_F_OK )
            {
                this._curModule = module;
                this._subModule = subModule;
            }

            return retCode;
        }

        public bool GetCurProjModuleCSOnly(ref uint module, ref uint subModule)
        {
            // Same cached read as GetCurProjModule.
            module = this._curModule;
            subModule = this._subModule;

            return true;
        }

        public void SetCurProjModuleCSOnly(uint module, uint subModule)
        {
           
            // Updates only the cache, without telling the database, so GetCurProjModule can differ
            // from the document's module until SetCurProjModule succeeds.
            this._curModule = module;
            this._subModule = subModule;

        }
        #endregion

        #region PUBLIC : New/Open/Close/Save

        /// <summary>
        /// 도큐먼트 초기화
        /// </summary>
        /// <returns></returns>
        public bool OnClearDocument()
        {
            // Close Document
            if ( isConnectDB() )
            {
                // A failed close returns false before any new document is made and leaves the old
                // one connected; when nothing is connected, the method goes straight to creating a
                // blank document.
                if ( !OnCloseDocument() )
                {
                    return false;
                }
            }
            // Create Document
            if ( !OnCreateDocumentOnly() )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 새로운 도큐먼트 만들기
        /// </summary>
        /// <param name="nProjModule"></param>
        /// <param name="nProjSubModule"></param>
        /// <returns></returns>
        public bool OnNewDocument(uint nProjModule, uint nProjSubModule)
        {
            // Close Document
            if ( !OnClearDocument() )
            {
                // OnClearDocument leaves a blank, connected document, which OnNewDocumentOnly
                // needs because it returns false without a connection.
                return false;
            }

            // New Document
            if ( !OnNewDocumentOnly(nProjModule, nProjSubModule) )
            {
                // The module pair reaches GdbDocument.New through _gdbNewDocumentOnly; a failure
                // here returns false with the blank document from OnClearDocument still connected.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Geb 파일을 부르러 새로운 MDB 파일을 만들기
        /// </summary>
        /// <param name="strGEBFilePathName"></param>
        /// <returns></returns>
        public bool OnNewDocumentWithGEBFile(string strGEBFilePathName)
        {
            // Close Document
            if ( isConnectDB() )
            {
                // Same close step as OnClearDocument: a failed close stops the method and keeps
                // the current document.
                if ( !OnCloseDocument() )
                {
                    return false;
                }
            }

            // Create Document
            if ( !OnCreateDocumentOnly() )
            {
                return false;
            }

            // NewFromGEBFile
            if ( !OnNewDocumentWithGEB(strGEBFilePathName) )
            {
                // _gdbNewDocumentWithGEB returns false for every path, so the method returns false
                // here with the blank document from OnCreateDocumentOnly still connected.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 도큐먼트 열기
        /// </summary>
        /// <param name="strFilePathName"></param>
        /// <param name="_IsImportResultFile"></param>
        /// <returns></returns>
        public bool OnOpenDocument(string strFilePathName, bool _IsImportResultFile)
        {
            // 중복 처리 방지
            if ( _isOpenProgress ) return true;
            // A second call made while the first is still in its dialog step returns true at once
            // and opens nothing.
            _isOpenProgress = true;

            // Get File Path
            bool IsImportResultFile = _IsImportResultFile;
            // An empty path means the user is asked to pick a file. A path given by the caller
            // skips the dialog and the existence check, and only the open result decides it.
            if ( strFilePathName.Length < 1 )
            {
                strFilePathName = string.Empty;
                if (! GetOpenFilePathName(ref strFilePathName, ref IsImportResultFile) )
                {
                    // The assignment expression clears the guard and yields false in one step;
                    // each early exit below does the same.
                    return _isOpenProgress = false;
                }
                if ( strFilePathName.Length < 1 )
                {
                    return _isOpenProgress = false;
                }

                // Shows the localized not-found message with the path filled in, using the product
                // name as the caption.
                if ( !System.IO.File.Exists(strFilePathName) )
                {
                     System.Windows.Forms.MessageBox.Show(string.Format(TM._LS("IDS_ADP_DBADAPTER_ERROR_FILE_"), strFilePathName), GetProductName());
                    return _isOpenProgress = false;
                }
            }
            // The guard is cleared here, so only the dialog part of the method is protected
            // against re-entry.
            _isOpenProgress = false;


            // Close Document
            if ( isConnectDB() )
            {
                // A failed close returns false and keeps the old document; because the guard is
                // already cleared, a later call may retry.
                if ( !OnCloseDocument() )
                {
                    return false;
                }
            }
            // Takes the last three characters, upper-cased: "model.slq" gives "SLQ". An extension
            // that none of the checks below match leaves _curModule at its previous value.
            String fileExt = strFilePathName.Substring(
                strFilePathName.Length - 3, 3).ToUpper();

            // The checks are independent ifs, but the extensions are all distinct, so at most one
            // of them matches.
            if ( fileExt == "STB" )
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD;
            if (fileExt == "SSB") 
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD;
            if (fileExt == "SWW")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_WALL;
            if (fileExt == "SWD")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_DRAFTING;
            if (fileExt == "SRP")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_ROCK;
            if (fileExt == "SPB")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION;
            if (fileExt == "SCB")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION;
            if (fileExt == "SFB")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_BUILD;
            if (fileExt == "SNB")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC;
            if (fileExt == "NDB")
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC;
            // LIP and SLQ share the nonlinear dynamic module with NDB but also set a
            // sub-module; NDB leaves the sub-module unchanged.
            if (fileExt == "LIP")
            {
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC;
                _subModule = (uint)D_PRODUCT_MOVING._FLIP;
            }
            if (fileExt == "SLQ")
            {
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC;
                _subModule = (uint)D_PRODUCT_MOVING._LIQCA;
            }
            if (fileExt == "LFD")
            {
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LFD;
            }
            if ( fileExt == "LFK" )
            {
                _curModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LFK;
            }

            // The Rock, Wall and Drafting modules are first handed to the main form's Rock,
            // Wall or Draw module with the file path. The database document is then still
            // created and opened below.
            if (_curModule == (uint)D_PGM_MODULE_TYPE._PGM_TYPE_ROCK)
            {
                // GetDocPoint returns this same instance, so this is the main form held by this
                // object's CtrlManager.
                FormMainBase cFormMain = GetDocPoint().CtrlManager.FormMain;
                cFormMain.RunRockModule(strFilePathName);
            }
            else if (_curModule == (uint)D_PGM_MODULE_TYPE._PGM_TYPE_WALL)
            {
                FormMainBase cFormMain = GetDocPoint().CtrlManager.FormMain;
                cFormMain.RunWallModule(strFilePathName);
            }
            else if (_curModule == (uint)D_PGM_MODULE_TYPE._PGM_TYPE_DRAFTING)
            {
                FormMainBase cFormMain = GetDocPoint().CtrlManager.FormMain;
                cFormMain.RunDrawModule(strFilePathName);
            }

            // Create Document
            if ( !OnCreateDocumentOnly() )
            {
                // Creating the document reconnects and rebuilds all adapters before the file is
                // read into it.
                return false;
            }

            // Open Document
            if ( !OnOpenDocumentOnly(strFilePathName, IsImportResultFile) )
            {
                // A failed open closes the blank document again, so the method never returns false
                // with a connected but empty document.
                OnCloseDocument();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Generate File Path
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="IsImportResultFile"></param>
        /// <returns></returns>
        private bool GetOpenFilePathName(ref string strFilePath, ref bool IsImportResultFile)
        {
            // Any file chosen through the dialog is treated as a result import, whatever value the
            // caller passed.
            IsImportResultFile = true;
            strFilePath = string.Empty;

            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = GetProductFileFilter();
            // Pre-selects the filter entry of the current module, which is either the module of
            // the previous open or the one set through SetCurProjModule.
            openDialog.FilterIndex = GetCurModuleFileFilterIndex();
            openDialog.Title = TM._LS("IDS_ADP_DBADAPTER_OPENPROJECT");
            DialogResult result = openDialog.ShowDialog();
            if ( result == DialogResult.OK )
            {
                strFilePath = openDialog.FileName;
            }
            
            // A cancelled dialog leaves the empty string, so the method returns false.
            return strFilePath.Length > 0;
        }

        /// <summary>
        /// Current Moduel
        /// </summary>
        /// <returns></returns>
        private int GetCurModuleFileFilterIndex() 
        {
            // Returns a 1-based filter entry and assumes the product filter lists its entries in
            // each nation's order: five for JP, seven for US and CH, nine for the rest. For
            // example, a rock module gives 5 for KR, 3 for US and the default 1 for JP. Unlisted
            // modules give 1.
            int filterID = 1;

            EN_NATION_CODE nationCode = GetNationCode();
            if (nationCode == EN_NATION_CODE._JP) 
            {
                switch ((D_PGM_MODULE_TYPE) _curModule) {
                    case D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD:
                        filterID = 1;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD:
                        filterID = 2;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION:
                        filterID = 3;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_BUILD:
                        filterID = 4;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_TEXT_DATA:
                        filterID = 5;
                        break;
                    default:
                        filterID = 1;
                        break;
                }
            }
            else if (nationCode == EN_NATION_CODE._US || nationCode == EN_NATION_CODE._CH)
            {
                switch ((D_PGM_MODULE_TYPE)_curModule)
                {
                    case D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD:
                        filterID = 1;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD:
                        filterID = 2;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_ROCK:
                        filterID = 3;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION:
                        filterID = 4;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION:
                        filterID = 5;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_BUILD:
                        filterID = 6;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_TEXT_DATA:
                        filterID = 7;
                        break;
                    default:
                        filterID = 1;
                        break;
                }
            }
            else
            {
                switch ((D_PGM_MODULE_TYPE)_curModule)
                {
                    case D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD:
                        filterID = 1;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD:
                        filterID = 2;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_WALL:
                        filterID = 3;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_DRAFTING:
                        filterID = 4;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_ROCK:
                        filterID = 5;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION:
                        filterID = 6;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION:
                        filterID = 7;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_BUILD:
                        filterID = 8;
                        break;
                    case D_PGM_MODULE_TYPE._PGM_TYPE_TEXT_DATA:
                        filterID = 9;
                        break;
                    default:
                        filterID = 1;
                        break;
                }
            }

            return filterID;
        }

        #endregion

        #region PUBLIC : Control DB Project File

        /// <summary>
        /// Create Dcument Only
        /// </summary>
        /// <returns></returns>
        private bool OnCreateDocumentOnly()
        {
            // ConnectDB always rebuilds the adapters and sets the flag to true before the document
            // is created.
            ConnectDB();

            // The flag is overwritten with whether GdbDocument.New(0, 0) returned a document.
            _isConnectDB = _gdbCreateDocumentOnly();

            if ( !isConnectDB() )
            {
                // On failure the adapters just built are disposed again and the callback is
                // dropped, so a false result leaves nothing connected.
                DisconnectDB();
            }

            return _isConnectDB;
        }

        /// <summary>
        /// New Document Only
        /// </summary>
        /// <param name="nProjModule"></param>
        /// <param name="nProjSubModule"></param>
        /// <returns></returns>
        private bool OnNewDocumentOnly(uint nProjModule, uint nProjSubModule)
        {
            if ( _isConnectDB )
            {
                // No document is made while disconnected; the result is whether GdbDocument.New
                // returned a document for this module pair.
                return _gdbNewDocumentOnly(nProjModule, nProjSubModule);
            }

            return false;
        }

        /// <summary>
        /// 새 Document 만들기
        /// </summary>
        /// <param name="strGEBFilePath"></param>
        /// <returns></returns>
        private bool OnNewDocumentWithGEB(string strGEBFilePath)
        {
            bool bR = false;

            if ( _isConnectDB )
            {
                // StringToHGlobalUni copies the path into unmanaged UTF-16 memory, which is freed
                // right after the call, so the callee must not keep the pointer.
                IntPtr ptr = Marshal.StringToHGlobalUni(strGEBFilePath);
                bR = _gdbNewDocumentWithGEB(ptr);
                Marshal.FreeHGlobal(ptr);
            }

            return bR;
        }

        /// <summary>
        /// 파일 읽어오기
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="IsImportResultFile"></param>
        /// <returns></returns>
        private bool OnOpenDocumentOnly(string strFilePath, bool IsImportResultFile)
        {
            bool bR = false;

            if ( _isConnectDB )
            {
                // _gdbOpenDocumentOnly reads the path back with PtrToStringUni and opens it
                // through GdbDocument.TryOpen; IsImportResultFile reaches it as bPostAfter.
                IntPtr ptr = Marshal.StringToHGlobalUni(strFilePath);
                bR = _gdbOpenDocumentOnly(ptr, IsImportResultFile);
                Marshal.FreeHGlobal(ptr);
            }

            return bR;
        }

        /// <summary>
        /// 도큐먼트 닫기
        /// </summary>
        public bool OnCloseDocument()
        {
            // With no connection there is nothing to close, so the result is true; otherwise
            // GdbDocument is closed first and then the adapters are released.
            if ( isConnectDB() )
            {
                if ( _gdbCloseDocument() )
                {
                    DisconnectDB();
                    return true;
                }
            }
            else
            {
                return true;
            }

            // Reached only when connected and _gdbCloseDocument reports failure; the adapters stay
            // connected.
            return false;
        }


        /// <summary>
        /// 도큐먼트 저장
        /// </summary>
        public bool OnSaveDocument()
        {
            bool bR = false;
            if ( isConnectDB() )
            {
                // Saves to the document's current path, or opens SaveAsDialog when the document
                // has never been saved; the result is false when disconnected.
                bR = _gdbSaveDocument();
            }
            return bR;
        }

        /// <summary>
        /// 다른 이름으로 저장하기
        /// </summary>
        /// <returns></returns>
        public bool OnSaveAsDocument()
        {
            bool bR = false;
            if ( isConnectDB() )
            {
                // Always asks for a path through SaveAsDialog, even when the document already has
                // one.
                bR = _gdbSaveAsDocument();
            }
            return bR;
        }

        #endregion

        #region PUBLIC : Message

        /// <summary>
        /// 메세지 리소스 변경
        /// </summary>
        /// <param name="strNation"></param>
        /// <returns></returns>
        public static bool OnChangeMessageResource(string strNation)
        {
            // Static and independent of the connection; it returns whatever
            // _gdbChangeMessageResource returns, which is true.
            bool bR = false;

            // GDB
            IntPtr ptr = Marshal.StringToHGlobalUni(strNation);
            bR = _gdbChangeMessageResource(ptr);
            Marshal.FreeHGlobal(ptr);

            return bR;
        }

        /// <summary>
        /// MAFCAD 메세지 리소스를 변경
        /// </summary>
        /// <returns></returns>
        public static bool OnInitMAFCADMessageResource()
        {
            bool bR = false;
            string nation = string.Empty;

            // The five nation codes map to two-letter names; any other code passes the empty
            // string on.
            switch (_nationCode)
            {
                case EN_NATION_CODE._KR:
                    nation = "KR";
                    break;
                case EN_NATION_CODE._JP:
                    nation = "JP";
                    break;
                case EN_NATION_CODE._CH:
                    nation = "CH";
                    break;
                case EN_NATION_CODE._US:
                    nation = "US";
                    break;
                case EN_NATION_CODE._TW:
                    nation = "TW";
                    break;
            }

            // GDB
            IntPtr ptr = Marshal.StringToHGlobalUni(nation);
            bR = _gdbChangeMAFCADMessageResource(ptr);
            Marshal.FreeHGlobal(ptr);

            return bR;
        }

        #endregion


        #region PUBLIC : From GDB

        /// <summary>
        /// Moving 타입을 가져오는 함수
        /// </summary>
        /// <returns></returns>
        public static D_PRODUCT_MOVING GetMovingNationType()
        {
            // Casts the raw moving type; with no current document the value is 0.
            return (D_PRODUCT_MOVING)_gdbGetMovingType();
        }

        /// <summary>
        ///  MovingType이 맞으면 True
        /// </summary>
        /// <param name="nMovingType"></param>
        /// <returns></returns>
        public static bool IsMovingNationType(D_PRODUCT_MOVING nMovingType)
        {
            // Compares against the current document's moving type, which is 0 when no document
            // exists.
            return _gdbIsMovingType((uint)nMovingType);
        }

        /// <summary>
        /// FLIP인지 여부를 체크함.
        /// FLIP 인 경우 MDB/FDB 키가 한 값, 단면 yc=0 인 경우, MDB288자리/FDB180자리, 단면 좌표 2D->1D 하는 경우 등
        /// </summary>
        /// <returns></returns>
        public static bool IsFLIP()
        {
            // True when the current moving type equals the _FLIP value.
            return _gdbIsFLIP();
        }

        /// <summary>
        /// Convert Colorref to System.Drawing.Color
        /// </summary>
        /// <param name="colorref"></param>
        /// <returns></returns>
        public static Color ConvertColor(uint colorref)
        {
            // Color.FromArgb with three components always sets alpha to 255, whatever the colorref
            // holds.
            T_RGB_CS rgb = cAdapter.GetRGB(colorref);
            return Color.FromArgb(rgb.r, rgb.g, rgb.b);
        }

        public static Color ConvertComplementaryColor(uint colorref)
        {
            T_RGB_CS rgb = cAdapter.GetRGB(colorref);
            // Each channel is inverted: (10, 200, 255) becomes (245, 55, 0).
            return Color.FromArgb(255 - rgb.r, 255 - rgb.g, 255 - rgb.b);
        }

        /// <summary>
        /// Convert System.Drawing.Color to Colorref
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static uint ConvertColor(Color color)
        {
            // Only red, green and blue are copied, so the alpha of color is dropped in the
            // colorref.
            T_RGB_CS rgb;
            rgb.r = color.R;
            rgb.g = color.G;
            rgb.b = color.B;
            return cAdapter.GetColorRef(rgb);
        }

        /// <summary>
        /// GDB Registration Key Path
        /// </summary>
        /// <returns></returns>
        public static bool SetRegisterPath()
        {
            bool bR = false;

            // Registers with the key path built from _proejctNameOnly, which is empty until
            // SetProductInfo has run; the returned value is that of _gdbRegister.
            IntPtr ptr = Marshal.StringToHGlobalUni(GetRegisterKeyPath());
            bR = _gdbRegister(ptr);
            Marshal.FreeHGlobal(ptr);

            return bR;
        }

        public static bool SetProductInfo()
        {
            // v1 starts at 1 and comes back as the nation code; until this method runs, the
            // product fields keep their initial values and the nation stays _KR.
            uint v1 = 1;
            bool bR = cAdapter.GetProuctInfo(ref _productName, ref _proejctNameOnly, ref _productFileFilter, ref _productFileExt
                , ref _productTextFileFilter, ref _productTextFileExt, ref _ver1, ref _ver2, ref _ver3, ref _ver4, ref _vCode, ref _releaseNum, ref v1);
            _nationCode = (EN_NATION_CODE)v1;

            return bR;
        }

        #endregion

        #region PUBLIC : Product Function
        /// <summary>
        /// 레지스트리 키 경로
        /// Registry Key Path
        /// </summary>
        /// <returns></returns>
        public static string GetRegisterKeyPath()
        {
            // A fixed top-level key followed by the project name, for example "...\\Name" when
            // _proejctNameOnly is "Name".
            return string.Format("NORBEVIA\\{0}", _proejctNameOnly);
        }

        /// <summary>
        /// 제품 이름
        /// Product Name
        /// </summary>
        /// <param name="isIncludeVersion"></param>
        /// <param name="isIncludeReleaseNum"></param>
        /// <returns></returns>
        public static string GetMainProductName(bool isIncludeVersion, bool isIncludeReleaseNum)
        {
            // Only when both flags are true is the release number appended, as "Name [Release 6]";
            // every other combination returns the bare product name.
            if (isIncludeVersion)
            {
                if (isIncludeReleaseNum)
                {
                    return string.Format("{0} [Release {1}]", _productName, GetReleaseNum());
                }
                return _productName;
            }

            return _productName;
        }
        /// <summary>
        /// 가져온 인스턴스의 제품 Name 리턴
        /// Getting Product Name
        /// </summary>
        /// <returns></returns>
        public static string GetProductName()
        {
            return _productName;
        }

        /// <summary>
        /// 가져온 인스턴스의 파일 필터 리턴
        /// Getting Product File Filter
        /// </summary>
        /// <returns></returns>
        public static string GetProductFileFilter()
        {
            // SaveAsDialog and GetOpenFilePathName use this string directly as the dialog filter,
            // so it must alternate description and pattern.
            return _productFileFilter;
        }
        /// <summary>
        /// 가져온 인스턴스의 파일 확장자 리턴
        /// Getting Product File Extension
        /// </summary>
        /// <returns></returns>
        public static string GetProductFileExt()
        {
            return _productFileExt;
        }

        /// <summary>
        /// 가져온 인스턴스의 텍스트 파일 필터 리턴
        /// Getting Tex File Product File Filter
        /// </summary>
        /// <returns></returns>
        public static string GetProductTextFileFilter()
        {
            return _productTextFileFilter;
        }
        /// <summary>
        /// 가져온 인스턴스의 텍스트 파일 확장자 리턴
        /// Getting Tex File Product File Extension
        /// </summary>
        /// <returns></returns>
        public static string GetProductTextFileExt()
        {
            return _productTextFileExt;
        }
        /// <summary>
        ///  버전 리턴
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            // Only the first three parts are shown: 7, 1, 0, 2 gives "V.7.1.0".
            return string.Format("V.{0}.{1}.{2}", _ver1, _ver2, _ver3);
        }
        public static void GetVersion(ref uint v1, ref uint v2, ref uint v3, ref uint v4)
        {
            // All four cached parts are copied, including the fourth, which the string form leaves
            // out.
            v1 = _ver1;
            v2 = _ver2;
            v3 = _ver3;
            v4 = _ver4;
        }
        /// <summary>
        /// 버전 넘버 리턴
        /// </summary>
        /// <returns></returns>
        public static uint GetVersionCode()
        {
            return _vCode;
        }
        public static uint GetVersionCode(uint v1, uint v2, uint v3, uint v4)
        {
            // Packs one byte per part, highest first: 1, 2, 3, 4 gives 0x01020304 = 16909060. The
            // order holds only while each part stays within 0..255.
            return (v1 << 24) + (v2 << 16) + (v3 << 8) + v4;
        }
        public static EN_VERSION_STATUS GetVersionStatus(uint v1, uint v2, uint v3, uint v4)
        {
            // Compares the packed code with _vCode from SetProductInfo: _LOWER means the given
            // version is older than the running product, _UPPER newer.
            if ( GetVersionCode(v1, v2, v3, v4) < _vCode )
                return EN_VERSION_STATUS._LOWER;
            
		    if ( GetVersionCode(v1, v2, v3, v4) > _vCode )
			    return EN_VERSION_STATUS._UPPER;
		    
		    return EN_VERSION_STATUS._CURRENT;
        }
        public static uint GetReleaseNum()
        {
            return _releaseNum;
        }

        /// <summary>
        /// Nation Type
        /// </summary>
        /// <returns></returns>
        public static EN_NATION_CODE GetNationCode()
        {
            return _nationCode;
        }
        public static bool isCurrentNation(EN_NATION_CODE nationCode)
        {
            // Plain comparison with the nation stored by SetProductInfo, or _KR before that runs.
            return (nationCode == _nationCode);
        }

        public static string GetURL()
        {
            return GetURL(_nationCode);
        }
        public static string GetURL(EN_NATION_CODE nationCode)
        {
            // Each nation maps to its own contact string; this and the other contact lookups below
            // return "" for any code outside the five listed.
            switch (nationCode)
            {
                case EN_NATION_CODE._KR:
                    return _URL_KR;
                case EN_NATION_CODE._JP:
                    return _URL_JP;
                case EN_NATION_CODE._CH:
                    return _URL_CH;
                case EN_NATION_CODE._US:
                    return _URL_US;
                case EN_NATION_CODE._TW:
                    return _URL_TW;
            }
            return "";
        }
        public static string GetEMAIL()
        {
            return GetEMAIL(_nationCode);
        }
        public static string GetEMAIL(EN_NATION_CODE nationCode)
        {
            switch (nationCode)
            {
                case EN_NATION_CODE._KR:
                    return _EMAIL_KR;
                case EN_NATION_CODE._JP:
                    return _EMAIL_JP;
                case EN_NATION_CODE._CH:
                    return _EMAIL_CH;
                case EN_NATION_CODE._US:
                    return _EMAIL_US;
                case EN_NATION_CODE._TW:
                    return _EMAIL_TW;
            }
            return "";
        }
        public static string GetURL_QNA()
        {
            return GetURL_QNA(_nationCode);
        }
        public static string GetURL_QNA(EN_NATION_CODE nationCode)
        {
            switch (nationCode)
            {
                case EN_NATION_CODE._KR:
                    return _QNA_KR;
                case EN_NATION_CODE._JP:
                    return _QNA_JP;
                case EN_NATION_CODE._CH:
                    return _QNA_CH;
                case EN_NATION_CODE._US:
                    return _QNA_US;
                case EN_NATION_CODE._TW:
                    return _QNA_TW;
            }
            return "";
        }
        public static string GetURL_REQ()
        {
            return GetURL_REQ(_nationCode);
        }
        public static string GetURL_REQ(EN_NATION_CODE nationCode)
        {
            switch (nationCode)
            {
                case EN_NATION_CODE._KR:
                    return _REQ_KR;
                case EN_NATION_CODE._JP:
                    return _REQ_JP;
                case EN_NATION_CODE._CH:
                    return _REQ_CH;
                case EN_NATION_CODE._US:
                    return _REQ_US;
                case EN_NATION_CODE._TW:
                    return _REQ_TW;
            }
            return "";
        }
        public static string GetPhone()
        {
            return GetPhone(_nationCode);
        }
        public static string GetPhone(EN_NATION_CODE nationCode)
        {
            switch (nationCode)
            {
                case EN_NATION_CODE._KR:
                    return _PHONE_KR;
                case EN_NATION_CODE._JP:
                    return _PHONE_JP;
                case EN_NATION_CODE._CH:
                    return _PHONE_CH;
                case EN_NATION_CODE._US:
                    return _PHONE_US;
                case EN_NATION_CODE._TW:
                    return _PHONE_TW;

            }
            return "";
        }
        public static string GetCompanyName()
        {
            return _companyName;
        }
        public static string GetCompanyFullName()
        {
            return _companyFullName;
        }
        public static string GetCompanyNORBEVIA()
        {
            return _companyNORBEVIA;
        }
        public static string GetTempDirPath()
        {
            // Refreshed from cAdapter on every call through the ref argument, so the returned path
            // is the adapter's current one rather than a value cached at startup.
            cAdapter.GetTempDirPath(ref _tempDirPath);
            return _tempDirPath;
        }

        #endregion

        #region PUBLIC : Private Variable

        /// <summary>
        /// Stays _KR until SetProductInfo stores the nation that the adapter reports.
        /// </summary>
        private static EN_NATION_CODE _nationCode = EN_NATION_CODE._KR;
        /// <summary>
        /// These product strings stay empty until SetProductInfo fills them through its ref
        /// arguments.
        /// </summary>
        private static string _productName = string.Empty;
        private static string _proejctNameOnly = string.Empty;
        private static string _productFileFilter = string.Empty;
        private static string _productFileExt = string.Empty;
        private static string _productTextFileFilter = string.Empty;
        private static string _productTextFileExt = string.Empty;
        private static string _tempDirPath = string.Empty;
        /// <summary>
        /// Overwritten by SetProductInfo; GetVersionStatus compares packed versions against _vCode.
        /// </summary>
        private static uint _ver1 = 1, _ver2 = 2, _ver3 = 3, _ver4 = 4, _vCode = 5, _releaseNum = 6;

        /// <summary>
        /// Fixed strings returned by GetCompanyName, GetCompanyFullName and GetCompanyNORBEVIA.
        /// </summary>
        private static string _companyName = "Example Vendor";
        private static string _companyFullName = "Example Vendor Engineering Co.,Ltd.";
        private static string _companyNORBEVIA = "Structural Simulation Suite";

        /// <summary>
        /// Per-nation contact strings picked by GetURL, GetEMAIL, GetURL_QNA, GetURL_REQ and
        /// GetPhone for the matching code.
        /// </summary>
        private static string _URL_KR = "www.vendor.example";
        private static string _EMAIL_KR = "support@vendor.example";
        private static string _QNA_KR = "kor.vendor-user.example/products/qna/qna.asp";
        private static string _REQ_KR = "kor.vendor-user.example/products/TechnicalReports/TR.asp";
        private static string _PHONE_KR = "82-0-000-0001";

        private static string _URL_JP = "www.vendor-user.example";
        private static string _EMAIL_JP = "support@vendor-user.example";
        private static string _QNA_JP = "jp.vendor-user.example/addmenu/qna/qna.asp";
        private static string _REQ_JP = "jp.vendor-user.example/addmenu/func/func.asp";
        private static string _PHONE_JP = "81-0-0000-0001";

        private static string _URL_CH = "www.vendor-user.example";
        private static string _EMAIL_CH = "cn@vendor-user.example";
        private static string _QNA_CH = "cn.vendor-user.example/addmenu/qna/qna.asp";
        private static string _REQ_CH = "cn.vendor-user.example/addmenu/func/func.asp";
        private static string _PHONE_CH = "86-0-0000-0001";

        private static string _URL_US = "www.vendor-user.example";
        private static string _EMAIL_US = "us@vendor-user.example";
        private static string _QNA_US = "eng.vendor-user.example/addmenu/qna/qna.asp";
        private static string _REQ_US = "eng.vendor-user.example/addmenu/func/func.asp";
        private static string _PHONE_US = "1-000-000-0001";

        private static string _URL_TW = "www.vendor-user.example";
        private static string _EMAIL_TW = "us@vendor-user.example";
        private static string _QNA_TW = "eng.vendor-user.example/addmenu/qna/qna.asp";
        private static string _REQ_TW = "eng.vendor-user.example/addmenu/func/func.asp";
        private static string _PHONE_TW = "1-000-000-0001";
        
        #endregion
    }
}
