/*
 * Drives a pre-processing table that is either a single grid or a tab control holding one grid per
 * inner schema. The constructor builds one tabbed control wrapper per grid, then a database helper
 * over them, and then gives that helper back to each wrapper. Initialize and ResetDataTable order
 * the table creation, data loading and wrapper setup. Sort, style, export, graph and data-table
 * requests go to the wrapper of the active tab, or to the only wrapper.
 */
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using BCGSoft.Controls.TabStrip;
using GTS2D_db;


namespace GarbeRex
{
    public class PreTableCtrl : TableCtrl
    {
        #region Fields (7) 

        /// <summary>
        /// This event is raised each time SetSelectMode is called, even when the mode does not
        /// change.
        /// </summary>
        public event SelectModeChangedEventHandler SelectModeChanged;

        /// <summary>
        /// TableControl 이 TabPart일 경우에 TabPart을 가지고 있는다.
        /// TableControl이 Grid일 경우에는 null를 가진다.
        /// </summary>
        protected TabControlEx _tabControl;
        /// <summary>
        /// Table이 Grid 일 경우에 Grid을 가지고 있는다.
        /// TableControl이 TabPart일 경우에는 null를 가진다.
        /// </summary>
        protected NORBEVIAGridPreComponent _table;
        /// <summary>
        /// 각각의 TablePreSchema에 대한 정보를 가진다.
        /// </summary>
        protected PreTableSchema _schema;
        /// <summary>
        /// This helper is created after the wrappers and is shared by all of them. It is disposed
        /// together with them.
        /// </summary>
        protected PreTableDBHelper _DBHelper;
        /// <summary>
        /// 각각의 Grid에 대응되는 TabbedPreTableCtrl을 가진다.
        /// _tabControl이 null일 경우 길이 1, 아닐 경우 Grid의 수만큼의 길이를 가진다. 
        /// 
        /// </summary>
        protected TabbedPreTableCtrl[] _tabbedTableCtrl;

        /// <summary>
        /// This flag is set by SetSelectMode and read through IsSelectMode.
        /// </summary>
        protected bool _selectMode;

        #endregion Fields 

        #region Properties (1) 

        public bool IsSelectMode
        {
            get { return _selectMode; }
        }

        #endregion Properties 

        #region Constructors (1) 

        /// <summary>
        /// A field is kept only when the control's type matches the schema. A tab control is kept
        /// only with inner tabs, and a grid only without them, so on a mismatch both fields stay
        /// null. The wrappers must exist before the helper, which is built from the wrapper array,
        /// and the helper must exist before it is assigned to each wrapper.
        /// </summary>
        protected PreTableCtrl (PreTableSchema schema, Control control)
        {
            _schema = schema;
            if (_schema.HasInnerTab && control is TabControlEx)
            {
                _tabControl = control as TabControlEx;
            }
            else if (!_schema.HasInnerTab && control is NORBEVIAGridPreComponent)
            {
                _table = control as NORBEVIAGridPreComponent;
                GridPreManager temp = _table.GridManager;
            }

            
            SetTabbedTableCtrl ();
            SetDBAdapter ();

            foreach(TabbedPreTableCtrl tableCtrl in _tabbedTableCtrl)
            {
                tableCtrl.DBHelper = _DBHelper;
            }
        }

        /// <summary>
        /// With inner tabs there is one wrapper per inner schema, with grid i taken from tab page
        /// i. Without inner tabs there is a single wrapper for the whole schema and the lone grid.
        /// </summary>
        private void SetTabbedTableCtrl ( )
        {
            if (_schema.HasInnerTab)
            {                
                _tabbedTableCtrl = new TabbedPreTableCtrl[_schema.InnerTableSchema.Length];
                

                for (int i = 0; i < _schema.InnerTableSchema.Length; i++)
                {
                    _tabbedTableCtrl[i] = TabbedPreTableCtrl.GetInstance (this, _schema.InnerTableSchema[i], GetTabbedTable (i));                    
                }
            }
            else
            {
                _tabbedTableCtrl = new TabbedPreTableCtrl[1];
                _tabbedTableCtrl[0] = TabbedPreTableCtrl.GetInstance (this, _schema, _table);
            }
        }

        private void SetDBAdapter ()
        {
            _DBHelper = PreTableDBHelper.GetInstance (this, _schema, _tabbedTableCtrl);
        }
        #endregion Constructors 
        #region Methods (16) 

        /// <summary>
        /// A new controller is created on each call, so nothing is shared between calls.
        /// </summary>
        public static PreTableCtrl GetInstance (PreTableSchema schema, Control control)
        {
            return new PreTableCtrl (schema, control);
        }


        /// <summary>
        /// Data tables are created first, then the helper is set up and loads data, and only then
        /// is each wrapper initialized on top of the loaded data.
        /// </summary>
        public override void  Initialize()
        {

            foreach(TabbedPreTableCtrl tableCtrl in _tabbedTableCtrl)
            {
                tableCtrl.CreateDataTable();
            }

            _DBHelper.Initialize();

            _DBHelper.InitializeData();
             
            foreach(TabbedPreTableCtrl tableCtrl in _tabbedTableCtrl)
            {
                tableCtrl.Initialize();
            }
        }

        /// <summary>
        /// The data is reloaded through the helper before each wrapper rebuilds its table from it.
        /// </summary>
        public void ResetDataTable()
        {
            _DBHelper.InitializeData();
            foreach (TabbedPreTableCtrl tableCtrl in _tabbedTableCtrl)
            {
                tableCtrl.InitializeDataTable();
            }
        }

        public override void Dispose()
        {
            _DBHelper.Dispose();
            foreach(TabbedPreTableCtrl ctrl in _tabbedTableCtrl)
            {
                ctrl.Dispose();
            }
        }

        /// <summary>
        /// The tab control's i-th child is read as a tabbed panel and its first child as the grid.
        /// Null is returned when there are no inner tabs or when the child is not a panel.
        /// </summary>
        private NORBEVIAGridPreComponent GetTabbedTable(int i)
        {
            if (!_schema.HasInnerTab) return null;

            TabbedPanel tp = _tabControl.Controls[i] as TabbedPanel;
            if (tp == null) return null;

            NORBEVIAGridPreComponent grid = tp.Controls[0] as NORBEVIAGridPreComponent;

            return grid;
        }

        private NORBEVIAGridPreComponent GetActiveTable()
        {

            if (_schema.HasInnerTab)
            {
                TabbedPanel tp = _tabControl.ActiveControl as TabbedPanel;
                if (tp == null) return null;

                NORBEVIAGridPreComponent grid = tp.Controls[0] as NORBEVIAGridPreComponent;
                if (grid == null) return null;

                return grid;
            }

            return _table;
        }

        /// <summary>
        /// The active grid's name is matched against each inner schema's full name. When nothing
        /// matches, or when there are no inner tabs, the first wrapper is used.
        /// </summary>
        private TabbedPreTableCtrl GetActiveTableCtrl()
        {
            if (_schema.HasInnerTab)
            {
                NORBEVIAGridPreComponent activeTable = GetActiveTable();

                for (int i = 0; i < _schema.InnerTableSchema.Length; i++)
                {
                    PreTableSchema schema = _schema.InnerTableSchema[i];

                    if (activeTable != null && schema.FullName == activeTable.Name)
                    {
                        return _tabbedTableCtrl[i];
                    }
                }
            }

            return _tabbedTableCtrl[0];
        }

        public override string GetName()
        {
            return _schema.Name;
        }

        public override TableType GetTableType()
        {
            return TableType.PreTable;
        }

        /// <summary>
        /// The active dialog is not shown for pre-processing tables, and the component dialog below
        /// is not shown either.
        /// </summary>
        public override void ShowActiveDialog()
        {
            return;
        }

        public override void ShowComponentDialog(int left, int top)
        {
            return;
        }

        public override void ShowSortDialog()
        {
            GetActiveTableCtrl().ShowSortDialog();
        }

        public override void ShowStyleDialog()
        {
            GetActiveTableCtrl().ShowStyleDialog();
        }

        public override bool ExportToExcel(string fileName)
        {
            return GetActiveTableCtrl().ExportToExcel(fileName);
        }

        /// <summary>
        /// The mode is stored before subscribers are notified, so handlers see the new value
        /// through IsSelectMode.
        /// </summary>
        public override void SetSelectMode(bool isSelectMode)
        {
            _selectMode = isSelectMode;

            if (SelectModeChanged != null)
                SelectModeChanged();
        }

        public override void ExportToGraph()
        {
            GetActiveTableCtrl().ExportToGraph();
        }

        public override System.Data.DataTable GetDataTable()
        {
            return GetActiveTableCtrl().GetDataTable();
        }

        #endregion Methods 

        #region Delegates and Events (1) 

        // Delegates (1) 

        public delegate void SelectModeChangedEventHandler();

        #endregion Delegates and Events 
    }
}
