/*
 * Builds and manages read-only post-processing result grids from a table schema, either as a
 * single grid or as a tab container whose tabs each get their own inner controller created by
 * reflection. A top-level controller shows the analysis-case dialog, then InitializeTable trims
 * columns that have no results for the chosen cases, fills one DataTable per section through the
 * subclass's GetTableData, and pushes header text, widths, styles and values into the grid. Inner
 * controllers share the parent's dialog through the ActiveDialog property. Unit-change
 * notifications rebuild the grid, and the column, sort, style, Excel and chart actions act on
 * whichever tab is active.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using BCGSoft.Controls.TabStrip;

using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
  /// <summary>
  /// Subclasses supply the rows by overriding GetTableData and calling AddRow; they may also
  /// override the header, width, section-count and separator-text steps of InitializeTable.
  /// </summary>
  abstract public class PostTableCtrl : TableCtrl,DBUpdateConnector
  {
    /// <summary>
    /// Wraps each header cell name in the header strings built by GetHeaderString.
    /// </summary>
    static readonly protected string NAME_QUOTE = "'";
    /// <summary>
    /// Separates header cells inside one header row string.
    /// </summary>
    static readonly protected string COLUMNE_DELIMITER = "|";
    /// <summary>
    /// Put after a merged group's name to mark the continuation cells that the group spans.
    /// </summary>
    static readonly protected string ROW_SPAN = ">~>";

    protected readonly string NoneResultString = string.Format( "-" );

    /// <summary>
    /// Number of data rows that form one stripe band in SetBackgroundStipeColor; values of 1 or
    /// less count as 1.
    /// </summary>
    protected int _mergeCellCount;
    private Color _cMergeCellText = Color.Yellow;
    private Color _cMergeCellBack = Color.Blue;

    /// <summary>
    /// One DataTable per section; each section gets its own separator row above its data in the
    /// grid.
    /// </summary>
    protected DataTable[]     _aDt;
    protected PostTableCtrl   _parentTableCtrl;
    protected PostInnerTableCtrl[] _innerTableCtrl;
    /// <summary>
    /// Schema as given to the constructor; never trimmed, so every rebuild starts again from the
    /// full column set.
    /// </summary>
    protected PostTableSchema _orgSchema;
    /// <summary>
    /// Working schema; RemoveNoResultColumn replaces it with a trimmed clone of _orgSchema.
    /// </summary>
    protected PostTableSchema _schema;
    protected ActiveDialog    _activeDialog;
    protected TabControlEx    _tabControl;
    protected NORBEVIAGridPostComponent _table;
    protected GridPostManager _gridManager;
    protected ActiveDialogControls _activeDialogControls;

    bool _isSelectMode;
    /// <summary>
    /// True when AddRow can add caller rows unchanged because no column was removed.
    /// </summary>
    bool _isAllColumnExist;
    /// <summary>
    /// Indexed by column ID of the untrimmed schema; false marks a column that RemoveNoResultColumn
    /// dropped.
    /// </summary>
    bool[] _aIsExistColumn;
    /// <summary>
    /// Number of true entries in _aIsExistColumn, which is the length of a trimmed row.
    /// </summary>
    int _nExistColumnCount;

    public PostTableSchema Schema { get { return _schema; } }
    public PostTableCtrl ParentTableCtrl { set { _parentTableCtrl = value; } }

    /// <summary>
    /// Inner controllers return the parent's dialog, so one case selection drives every tab.
    /// </summary>
    public ActiveDialog ActiveDialog {
      get {
        if( _parentTableCtrl != null )
          return _parentTableCtrl.ActiveDialog;
        return _activeDialog;
      }
    }

    public GridPostManager GridPostManager {
      get {
        return _gridManager;
      }
    }

    /// <summary>
    /// For a tab container, finds the inner controller whose schema FullName equals the Name of the
    /// grid on the active tab. Returns null when no tab is active or no name matches.
    /// </summary>
    private PostTableCtrl ActiveTableCtrl {
      get {
        if( _schema.HasInnerTab ) {
          NORBEVIAGridPostComponent activeTable = this.ActiveTable;
          if( activeTable == null ) {
            return null;
          }
          string tabName = activeTable.Name;
          foreach( PostTableCtrl ctrl in _innerTableCtrl ) {
            if( ctrl.Schema.FullName == tabName ) {
              return ctrl;
            }
          }
          return null;
        }
        return this;
      }
    }

    /// <summary>
    /// For a tab container, returns the grid that is the first child of the active tabbed panel, or
    /// null; a single-grid controller returns its own grid.
    /// </summary>
    private NORBEVIAGridPostComponent ActiveTable {
      get {
        if( _schema.HasInnerTab ) {
          TabbedPanel tabbedp = _tabControl.ActiveControl as TabbedPanel;
          if( tabbedp == null ) {
            return null;
          }
          NORBEVIAGridPostComponent table = tabbedp.Controls[0] as NORBEVIAGridPostComponent;
          if( table == null ) {
            return null;
          }
          return table;
        }
        return this._table;
      }
    }


    /// <summary>
    /// Creates the subclass whose type name is STR_NAMESPACE + schema.FullName + STR_CTRL in this
    /// assembly, passing schema and control to its (schema, Control) constructor.
    /// Assembly.CreateInstance returns null when no type has that exact, case-sensitive name.
    /// </summary>
    internal static PostTableCtrl GetInstance( PostTableSchema schema, Control table ) {
      Assembly srcAssembly = Assembly.GetExecutingAssembly();

      return ( PostTableCtrl )srcAssembly.CreateInstance(
        STR_NAMESPACE + schema.FullName + STR_CTRL,
        false,
        BindingFlags.CreateInstance,
        null,
        new object[] { schema, table },
        null,
        null
      );
    }



    /// <summary>
    /// Two layouts are handled. A schema with inner tabs and a TabControlEx gets one inner
    /// controller per inner schema, paired by index with the first control of tab panel i. A schema
    /// without inner tabs and a grid component becomes a single-grid controller.
    /// </summary>
    protected PostTableCtrl( PostTableSchema schema, Control table ) {
      _orgSchema = schema;
      _schema = schema;

      if( _orgSchema.HasInnerTab && table is TabControlEx ) {
        _tabControl = table as TabControlEx;
        // The container initializes itself and all inner controllers once the tab control's handle
        // exists.
        _tabControl.HandleCreated += tabControl_HandleCreated;
        _innerTableCtrl = new PostInnerTableCtrl[_orgSchema.InnerTableSchema.Length];
        for( int i = 0; i < _orgSchema.InnerTableSchema.Length; i++ ) {
          // Relies on the tab control having at least as many tab panels as there are inner
          // schemas, in the same order.
          _innerTableCtrl[i] = GetInstance( _orgSchema.InnerTableSchema[i], 
            (_tabControl.Controls[i] as TabbedPanel ).Controls[0] )
            as PostInnerTableCtrl;
          _innerTableCtrl[i].ParentTableCtrl = this;
        }
      } else if( !_orgSchema.HasInnerTab && table is NORBEVIAGridPostComponent ) {
        _table = table as NORBEVIAGridPostComponent;
        _gridManager = _table.GetManager();
        // Only a top-level grid hooks Load; grids belonging to a container are initialized by the
        // container's HandleCreated handler instead.
        if( _orgSchema.Parent == null ) {
          _table.Load += table_Load;
        }
      }

      SetActiveDialogControls();
      SetMouseController();
    }

    /// <summary>
    /// Merges the dialog-control flags requested by every selectable column into the set shown by
    /// ActiveDialog, always keeping the analysis-case selector.
    /// </summary>
    private void SetActiveDialogControls() {
      // デフォルトで出力ケース
      _activeDialogControls = ActiveDialogControls.AnalysisCase;

      if( _orgSchema.Columns == null ) {
        return;
      }
      foreach( PostColumnSchema columnSchema in _orgSchema.Columns ) {
        if( columnSchema is PostSelectableColumnSchema ) {
          _activeDialogControls |=
            ( columnSchema as PostSelectableColumnSchema ).ActiveDialogControls;
        }
      }
    }

    /// <summary>
    /// Swaps the grid's stock select, resize and drag-select mouse controllers for the GTSPost
    /// versions. A tab container has no grid of its own and skips this.
    /// </summary>
    private void SetMouseController() {
      if( _orgSchema.HasInnerTab ) {
        return;
      }
      // The inner grid is looked up by the control name "MIDASGrid".
      GridControl grid =
        _table.Controls["MIDASGrid"] as GridControl;

      Syncfusion.Windows.Forms.IMouseController controller =
        grid.MouseControllerDispatcher.Find( "SelectCells" );
      if( grid != null ) {
        grid.MouseControllerDispatcher.Remove( controller );
        GridSelectCellsMouseController selectCellsMouseController =
          controller as GridSelectCellsMouseController;
        if( selectCellsMouseController != null ) {
          ( selectCellsMouseController ).Dispose();
        }
      }

      controller = grid.MouseControllerDispatcher.Find( "ResizeCells" );
      if( grid != null ) {
        grid.MouseControllerDispatcher.Remove( controller );
        GridResizeCellsMouseController resizeCellsMouseController =
          controller as GridResizeCellsMouseController;
        if( resizeCellsMouseController != null ) {
          ( resizeCellsMouseController ).Dispose();
        }
      }

      controller = grid.MouseControllerDispatcher.Find( "DragSelect" );
      if( grid != null ) {
        grid.MouseControllerDispatcher.Remove( controller );
        GridDragSelectMouseController dragSelectMouseController =
          controller as GridDragSelectMouseController;
        if( dragSelectMouseController != null ) {
          ( dragSelectMouseController ).Dispose();
        }
      }

      // The replacements are added only after the stock controllers are removed from the
      // dispatcher.
      grid.MouseControllerDispatcher.Add( new GTSPostGridSelectCellsMouseController( grid ) );
      grid.MouseControllerDispatcher.Add( new GTSPostGridResizeCellsMouseController( grid ) );
      grid.MouseControllerDispatcher.Add( new GTSPostGridDragSelectMouseController( grid ) );
    }


    /// <summary>
    /// The container's own Initialize shows the dialog once; the inner Initialize calls then build
    /// each tab's grid using that dialog's selection.
    /// </summary>
    private void tabControl_HandleCreated( object sender, EventArgs e ) {
      Initialize();
      foreach( PostTableCtrl inner in _innerTableCtrl ) {
        inner.Initialize();
      }
    }


    private void table_Load( object sender, EventArgs e ) {
      Initialize();
    }


    /// <summary>
    /// A top-level controller shows the case dialog modally before any table is built. A grid
    /// controller then builds its table and subscribes to database update notifications.
    /// </summary>
    public override void Initialize() {
      if( _orgSchema.Parent == null ) {
        _activeDialog = new ActiveDialog( _activeDialogControls, this );
        _activeDialog.ShowDialog( _table );
      }

      if( !_orgSchema.HasInnerTab ) {
        InitializeTable();
        ConnectNotify();
      }
    }


    /// <summary>
    /// Rebuilds the whole grid. Row layout: header rows start at row 1, then each section has one
    /// separator row followed by its data rows. Example with 2 header rows and sections of 3 and 2
    /// rows: separators at rows 3 and 7, data at 4–6 and 8–9, and m_nRowCount = 2 + (4 + 3) = 9.
    /// </summary>
    protected virtual void InitializeTable() {
      // Must run before MakeDataTable, because it decides which columns the DataTables and the
      // header get.
      RemoveNoResultColumn();

      _gridManager.BeginUpdate();

      _gridManager.ClearGrid();
      GridModel model = _gridManager.GetGridModel();
      int separatedCount = GetSeparatedCount();

      MakeDataTable( separatedCount );

      GridParam Param = new GridParam();
      // SetTableHeader calls Param.Parse, which supplies the m_nRowHeaderCount and m_nColumnCount
      // values used below.
      SetTableHeader( Param );

      int inFreezeColCount = GetColumnsInFreezeCount();

      int nTableRow = 0;
      for( int i = 0; i < separatedCount; i++ ) {
        // The + 1 adds each section's separator row.
        nTableRow += _aDt[i].Rows.Count + 1;
      }

      Param.m_nRowCount = Param.m_nRowHeaderCount + nTableRow;

      int colStartIndex = 1;
      int colEndIndexInFreeze = colStartIndex + inFreezeColCount - 1;
      int colStartIndexOutFreeze = colEndIndexInFreeze + 1;
      int colEndIndex = Param.m_nColumnCount;
      int headerStartRowIndex = 1;
      int headerEndRow = headerStartRowIndex + Param.m_nRowHeaderCount - 1;

      int[] aSeparateRowIndex = new int[separatedCount];
      int[] aDTDataStartIndex = new int[separatedCount];
      int[] aDTDataEndIndex = new int[separatedCount];
      if( separatedCount > 0 ) {
        aSeparateRowIndex[0] = headerEndRow + 1;
        aDTDataStartIndex[0] = aSeparateRowIndex[0] + 1;
        aDTDataEndIndex[0] = aDTDataStartIndex[0] + _aDt[0].Rows.Count - 1;
      }
      for( int i = 1; i < separatedCount; i++ ) {
        aSeparateRowIndex[i] = aDTDataEndIndex[i - 1] + 1;
        aDTDataStartIndex[i] = aSeparateRowIndex[i] + 1;
        aDTDataEndIndex[i] = aDTDataStartIndex[i] + _aDt[i].Rows.Count - 1;
      }

      SetHeaderHeight( Param );
      SetColumnWidth( Param, colStartIndex, colEndIndexInFreeze, colStartIndexOutFreeze, colEndIndex );
      SetSortOrder( Param, colStartIndex );

      for( int i = 0; i < separatedCount; i++ ) {
        // Each separator row is one covered cell spanning every column, so its text reads across
        // the whole row.
        Param.m_aCoveredRangeInfo.Add( GridRangeInfo.Cells( aSeparateRowIndex[i], colStartIndex, aSeparateRowIndex[i], colEndIndex ) );
      }

      _gridManager.SetImportGridParam( Param );
      _gridManager.SetReadOnly( false );

      SetHeaderCount( headerStartRowIndex, headerEndRow );
      SetHeaderStyle( headerStartRowIndex, headerEndRow );
      SetStyleColumns( colStartIndex );
      SetBackgroundStipeColor( aDTDataStartIndex, aDTDataEndIndex );
      SetSeparatedRowText( aSeparateRowIndex, colStartIndex );

      for( int i = 0; i < separatedCount; i++ ) {
        // Values are copied column by column in DataTable order into the section's data rows.
        model.PopulateValues(
          GridRangeInfo.Cells( aDTDataStartIndex[i], colStartIndex, aDTDataEndIndex[i], colEndIndex ),
          _aDt[i] );
      }

      int colIndex = colStartIndex;
      int schemaIndex = 0;
      // Tags each grid column with its schema column name so ColNameToColIndex can find it later.
      // This expects the parsed column count to match the working schema's column count.
      while( colIndex <= colEndIndex ) {
        model.ColStyles[colIndex].Tag = _schema.Columns[schemaIndex].Name;
        colIndex++;
        schemaIndex++;
      }

      // Equals headerEndRow, so exactly the header rows stay frozen when scrolling.
      model.Rows.FrozenCount = headerEndRow + headerStartRowIndex - 1;
      // Freezes the columns from ColumnsInFreeze.
      model.Cols.FrozenCount = colEndIndexInFreeze - colStartIndex + 1;
      _gridManager.SetGridVisualStyle( TableStyleHelper.VisualStyle );
      _gridManager.AllowDragSelectedCols( true );
      _gridManager.AllowDragSelectedRows( false );

      HideOriginalHeader();

      //手動のリサイズを1回はさんであるので、
      //このタイミングでリサイズを掛けてあげる。
      ResizeToFit();

      _gridManager.ClearContextMenu();
      // Editing is allowed only while styles and values are written; the finished grid is
      // read-only.
      _gridManager.SetReadOnly( true );
      _gridManager.EndUpdate();
    }

    /// <summary>
    /// Trims the working schema for the selected load cases. A data column is kept only if its
    /// component ID appears among the result records of any selected case for this schema's result
    /// group. The Time column is kept only if at least one selected case is a time-history or
    /// response analysis.
    /// </summary>
    private void RemoveNoResultColumn() {
      DBAdapter adapter = DBAdapter.GetDocPoint();
      if( !adapter.isConnectDB() ) {
        return;
      }

      // Tables under a result-calculation schema keep every column and skip the database lookup.
      if( _schema.Parent != null && _schema.Parent is ResultCalculationTableSchema ) {
        _isAllColumnExist = true;
        // nothing to do
        return;
      }

      // Cloning keeps _orgSchema untouched, so a new case selection can restore columns removed
      // earlier.
      _schema = _orgSchema.Clone() as PostTableSchema;

      // 対象解析ケースに存在する部材を抽出
      HashSet<uint> comps = new HashSet<uint>();
      uint[] pl = ActiveDialog.SelectedPLKeys;
      T_PVTIF_CS pvt = new T_PVTIF_CS();
      foreach( uint plk in pl ) {
        uint[] pvlist;
        adapter.postAdapter.GetPVtifKeyListByPLsifKAndResultGroup( plk, false, (uint)_schema.ResultGroup, out pvlist );
        foreach( uint k in pvlist ) {
          if( adapter.postAdapter.GetPVtif( k, pvt ) ) {
            comps.Add( pvt.nCompID );
          }
        }
      }

      // 抽出した部材に含まれない部材の応力データ列を削除
      List<PostColumnSchema> removes = new List<PostColumnSchema>();
      foreach( PostColumnSchema col in _schema.Columns ) {
        PostDataColumnSchema datacol = col as PostDataColumnSchema;
        if( datacol != null ) {
          if( !comps.Contains( (uint)datacol.CompID ) ) {
            removes.Add( col );
          }
        }
      }

      // Timeデータ列を削除する場合
      bool bTimeAnal = false;
      T_PLSIF_CS plstrc = new T_PLSIF_CS();
      if( pl.Length > 0 ) {
        int nPLCount = pl.Length;
        for( int i = 0; i < nPLCount; i++ ) {
          adapter.postAdapter.GetPLsif( pl[i], plstrc );

          switch( (UPFAnalType)plstrc.nAnalType ) {
          case UPFAnalType.TH_RAW:
          case UPFAnalType.TH:
          case UPFAnalType.RESP_RAW:
          case UPFAnalType.RESP:
            bTimeAnal = true;
            break;
          }

          if( bTimeAnal ) {
            break;
          }
        }
      }
      if( !bTimeAnal && _schema.ContainsColumn( "Time" ) ) {
        removes.Add( _schema["Time"] );
      }


      _aIsExistColumn = new bool[_schema.Columns.Length];

      for( int i = 0; i < _aIsExistColumn.Length; i++ ) {
        _aIsExistColumn[i] = true;
      }

      foreach( PostColumnSchema col in removes ) {
        // Marks by column ID before removal, so AddRow can still map a full-width row from
        // GetTableData onto the trimmed columns.
        _aIsExistColumn[col.ID] = false;
      }

      _nExistColumnCount = _aIsExistColumn.Length - removes.Count;

      foreach( PostColumnSchema col in removes ) {
        _schema.RemoveColumn( col );
      }
      if( removes.Count == 0 ) {
        _isAllColumnExist = true;
        return;
      }

      _isAllColumnExist = false;
    }


    /// <summary>
    /// Default section count comes from the schema; subclasses may override to split rows
    /// differently.
    /// </summary>
    virtual protected int GetSeparatedCount() {
      return _schema.SeparatedCount;
    }


    /// <summary>
    /// Presorts ascending on the first column and then on each step column outside the frozen area;
    /// the offset uses col.ID from colStartIndex.
    /// </summary>
    protected void SetSortOrder( GridParam Param, int colStartIndex ) {
      Param.m_aPreOrder.Add( new int[] { colStartIndex, 0 } );

      foreach( PostColumnSchema col in this._schema.ColumnsOutFreeze ) {
        if( col is PostStepColumnSchema ) {
          Param.m_aPreOrder.Add( new int[] { colStartIndex + col.ID, 0 } );
        }
      }
    }


    private void ConnectNotify() {
      NotifyCtrl.connect( this );
    }

    private void DisconnectNotify() {
      NotifyCtrl.disconnect( this );
    }

    ~PostTableCtrl() {
    }


    /// <summary>
    /// A container disposes its inner controllers; a grid controller unsubscribes from update
    /// notifications.
    /// </summary>
    public override void Dispose() {
      if( _schema.HasInnerTab ) {
        foreach( PostTableCtrl inner in _innerTableCtrl ) {
          inner.Dispose();
        }
      } else {
        DisconnectNotify();
      }
    }

    public NORBEVIAGridPostComponent Table { get { return _table; } }
    public bool IsNodeTable { get { return ( this is PostNodeTableCtrl ); } }
    public bool IsElemTable { get { return ( this is PostElemTableCtrl || this is PostParentElemTableCtrl ); } }
    public bool IsModeTable { get { return ( this is EigenModeTableCtrl ); } }
    public bool IsRescTable { get { return ( this is ResultCalculationTableCtrl ); } }
    public string KeyTypeName { get { return _schema.KeyTypeName; } }

    /// <summary>
    /// Returns one (key, name) row per analysis case stored in the database; the table stays empty
    /// when the database reports none.
    /// </summary>
    public DataTable GetAnalysisCaseDataTable() {
      DataTable dataTable = DataTableHelper.GetDefaultDataTable();
      DBAdapter adapter = DBAdapter.GetDocPoint();

      uint[] poKeys;
      int nSiCount = adapter.postAdapter.GetPOsifKeyList( out poKeys );

      if( nSiCount < 1 ) {
        return dataTable;
      }

      T_POSIF_CS poSif_CS = new T_POSIF_CS();
      foreach( uint poKey in poKeys ) {
        adapter.postAdapter.GetPOsif( poKey, poSif_CS );
        dataTable.Rows.Add( poKey, poSif_CS.strName );
      }

      return dataTable;
    }



    /// <summary>
    /// Finds a grid column by the name stored in its Tag during InitializeTable; returns -1 when no
    /// column carries that name.
    /// </summary>
    public int ColNameToColIndex( GridPostManager gridManager, string colName ) {
      int colIndexEnd = gridManager.GetColLastIndex();
      GridModel model = gridManager.GetGridModel();
      for( int i = gridManager.GetColFirstIndex(); i <= colIndexEnd; i++ ) {
        if( ( model.ColStyles[i].Tag as String ) == colName ) {
          return i;
        }
      }
      return -1;
    }


    /**
     * 解析ケースに含まれる結果のあるケースのDataTableを取得
     */
    virtual public DataTable GetStageStepDataTable( uint nPOkey ) {
      // Lists only the load cases under the given analysis case that have at least one result
      // record in this schema's result group, as (key, name) rows.
      DataTable dataTable = DataTableHelper.GetDefaultDataTable();
      DBAdapter adapter = DBAdapter.GetDocPoint();

      uint[] plKeys;
      int nSiCount = adapter.postAdapter.GetPLsifKeyListByPOsifK( nPOkey, out plKeys );

      if( nSiCount < 1 ) {
        return dataTable;
      }

      T_POSIF_CS poSif_CS;
      if( _orgSchema.AnalType == UPFAnalType.ALL ) {
        poSif_CS = new T_POSIF_CS();
        adapter.postAdapter.GetPOsif( nPOkey, poSif_CS );
        int nAnalType = (int)poSif_CS.nAnalType;
      } else {
        int nAnalType = (int)_orgSchema.AnalType;
      }

      T_PLSIF_CS plSif_CS = new T_PLSIF_CS();

      uint[] pvKeys;
      foreach( uint plKey in plKeys ) {
        adapter.postAdapter.GetPLsif( plKey, plSif_CS );
        adapter.postAdapter.GetPVtifKeyListByPLsifKAndResultGroup( plKey, false, (uint)_orgSchema.ResultGroup, out pvKeys );
        if( pvKeys.Count() != 0 ) {
          dataTable.Rows.Add( plKey, plSif_CS.strName );
        }
      }

      return dataTable;
    }



    /// <summary>
    /// For an inner tab only, shows its tab when any section has at least one row and hides it when
    /// all sections are empty. The tab is found by comparing each tab panel's first control with
    /// this controller's grid.
    /// </summary>
    private void HideNoResultInnerTable() {
      DBAdapter adapter = DBAdapter.GetDocPoint();
      if( !adapter.isConnectDB() ) {
        return;
      }

      if( _orgSchema.Parent != null ) {
        int count = 0;
        foreach( DataTable dt in _aDt ) {
          count += dt.Rows.Count;
        }
        bool hide = count > 0;
        foreach( TabItem tabItem in _parentTableCtrl._tabControl.TabStripControl.TabCollection ) {
          var tabPanel = tabItem.RelatedControl as TabbedPanel;
          if( tabPanel != null ) {
            var grid = tabPanel.Controls[0] as NORBEVIAGridPostComponent;
            if( grid == _table ) {
              tabItem.Visible = hide;
              break;
            }
          }
        }
      }
    }


    /// <summary>
    /// Every section gets the same columns as the working schema. Data is fetched only after the
    /// dialog closed with OK; otherwise the sections stay empty and only headers and separators
    /// appear.
    /// </summary>
    protected void MakeDataTable( int separatedCount ) {
      _aDt = new DataTable[separatedCount];
      for( int i = 0; i < separatedCount; i++ ) {
        _aDt[i] = new DataTable();
        foreach( PostColumnSchema col in _schema.Columns ) {
          _aDt[i].Columns.Add( col.Name, col.Type );
        }
      }
      if( ActiveDialog.DialogResult == DialogResult.OK ) {
        GetTableData();
        HideNoResultInnerTable();
      }
    }


    /// <summary>
    /// Adds to the first section.
    /// </summary>
    protected void AddRow( params object[] row ) {
      AddRow( 0, row );
    }


    /// <summary>
    /// Callers pass values for every column of the untrimmed schema in ID order. When columns were
    /// removed, only the kept ones are copied; for example, with flags {true, false, true}, row {a,
    /// b, c} becomes {a, c}.
    /// </summary>
    protected void AddRow( int separatedIndex, params object[] row ) {
      if( _isAllColumnExist ) {
        _aDt[separatedIndex].Rows.Add( row );
      } else {
        object[] rowExist = new object[_nExistColumnCount];
        int iCopy = 0;
        for( int iRow = 0; iRow < _aIsExistColumn.Length; iRow++ ) {
          if( _aIsExistColumn[iRow] ) {
            rowExist[iCopy] = row[iRow];
            iCopy++;
          }
        }
        _aDt[separatedIndex].Rows.Add( rowExist );
      }
    }


    protected abstract void GetTableData();


    protected void SetTableHeader( GridParam Param ) {
      string[] header = GetHeaderString();

      for( int i = 0; i < header.Length; i++ ) {
        Param.SetTableHeader.Add( header[i] );
      }

      Param.Parse();
    }


    private int GetColumnsInFreezeCount() {
      return this._schema.ColumnsInFreeze.Length;
    }


    /// <summary>
    /// Builds two header row strings, frozen columns first. A merged group with a name puts the
    /// name in row 0 followed by ROW_SPAN markers and the member names in row 1. For group "F" over
    /// Fx, Fy this gives "|'F&gt;~&gt;'" and "|'Fx'|'Fy'". A group without a name puts member names
    /// in row 0 and leaves row 1 empty.
    /// </summary>
    virtual protected string[] GetHeaderString() {
      StringBuilder inHeader = new StringBuilder();
      StringBuilder outHeader = new StringBuilder();
      StringBuilder[] headers = { inHeader, outHeader };
      for( int i = 0; i < 2; i++ ) {
        PostTableSchema.MergedColumn[] mCols = ( i == 0 ) ? _schema.MergedColumnInFreeze : _schema.MergedColumnOutFreeze;
        PostColumnSchema[] cols = ( i == 0 ) ? _schema.ColumnsInFreeze : _schema.ColumnsOutFreeze;
        if( mCols.Length == 0 ) {
          continue;
        }
        // A first merged entry with count 0 treats all columns of this area as one group.
        if( mCols[0].MergedColumnCount == 0 ) {
          headers[0].Append( COLUMNE_DELIMITER );
          headers[0].Append( NAME_QUOTE );

          headers[1].Append( COLUMNE_DELIMITER );
          if( mCols[0].ColumnName != null ) {
            bool first = true;
            foreach( PostColumnSchema cs in cols ) {
              if( first ) {
                first = false;
                headers[0].Append( mCols[0].ColumnName );
                headers[1].Append( NAME_QUOTE );
                headers[1].Append( cs.HeaderName );
                headers[1].Append( NAME_QUOTE );
              } else {
                headers[0].Append( ROW_SPAN );
                headers[1].Append( COLUMNE_DELIMITER );
                headers[1].Append( NAME_QUOTE );
                headers[1].Append( cs.HeaderName );
                headers[1].Append( NAME_QUOTE );
              }
            }
            headers[0].Append( NAME_QUOTE );
          } else {
            bool first = true;
            foreach( PostColumnSchema cs in cols ) {
              if( first ) {
                first = false;
                headers[0].Append( cs.HeaderName );
                headers[0].Append( NAME_QUOTE );
              } else {
                headers[0].Append( COLUMNE_DELIMITER );
                headers[0].Append( NAME_QUOTE );
                headers[0].Append( cs.HeaderName );
                headers[0].Append( NAME_QUOTE );
                headers[1].Append( COLUMNE_DELIMITER );
              }
            }
          }
        } else {
          int index = 0;
          foreach( PostTableSchema.MergedColumn col in mCols ) {
            headers[0].Append( COLUMNE_DELIMITER );
            headers[0].Append( NAME_QUOTE );
            headers[1].Append( COLUMNE_DELIMITER );
            if( col.ColumnName != null ) {
              headers[0].Append( col.ColumnName );
              headers[1].Append( NAME_QUOTE );
              headers[1].Append( cols[index].HeaderName );
              headers[1].Append( NAME_QUOTE );
            } else {
              headers[0].Append( cols[index].HeaderName );
            }
            index++;
            for( int j = 1; j < col.MergedColumnCount; j++ ) {
              if( col.ColumnName != null ) {
                headers[0].Append( ROW_SPAN );
                headers[1].Append( COLUMNE_DELIMITER );
                headers[1].Append( NAME_QUOTE );
                headers[1].Append( cols[index].HeaderName );
                headers[1].Append( NAME_QUOTE );
              } else {
                headers[0].Append( NAME_QUOTE );
                headers[0].Append( COLUMNE_DELIMITER );
                headers[0].Append( NAME_QUOTE );
                headers[0].Append( cols[index].HeaderName );
                headers[1].Append( COLUMNE_DELIMITER );
              }
              index++;
            }
            headers[0].Append( NAME_QUOTE );
          }
        }
      }
      // Both strings end with a delimiter after the last cell.
      headers[0].Append( COLUMNE_DELIMITER );
      headers[1].Append( COLUMNE_DELIMITER );
      
      return new string[] { headers[0].ToString(), headers[1].ToString() };
    }


    /// <summary>
    /// Fixed heights for the two header rows: 20 for the group row and 40 for the column-name row.
    /// </summary>
    virtual protected void SetHeaderHeight( GridParam Param ) {
      Param.m_aRowHeightInfo.Add( new GridRowHeight( 1, 20 ) );
      Param.m_aRowHeightInfo.Add( new GridRowHeight( 2, 40 ) );
    }


    protected void SetColumnWidth( GridParam Param, int colStartIndex,
      int colEndIndexInFreeze, int colStartIndexOutFreeze, int colEndIndex ) {
      SetColumnWidthInFreeze( Param, colStartIndex, colEndIndexInFreeze );
      SetColumnWidthOutFreeze( Param, colStartIndexOutFreeze, colEndIndex );
    }


    /// <summary>
    /// Each frozen column starts 70 wide; ResizeToFit may widen it later but never shrinks it.
    /// </summary>
    virtual protected void SetColumnWidthInFreeze( GridParam Param, int colStartIndex,
      int colEndIndexInFreeze ) {
      for( int i = colStartIndex; i <= colEndIndexInFreeze; i++ ) {
        Param.m_aColWidthInfo.Add( new GridColWidth( i, 70 ) );
      }
    }


    virtual protected void SetColumnWidthOutFreeze( GridParam Param,
      int colStartIndexOutFreeze, int colEndIndex ) {
    }


    /// <summary>
    /// Step columns get a combo list built from the selected load-case keys, part columns get a
    /// combo from their own table, node columns are centered, and plain columns are aligned by data
    /// type. Every column is vertically centered and uses the schema's format string.
    /// </summary>
    protected void SetStyleColumns( int colStartIndex ) {
      foreach( PostColumnSchema col in _schema.Columns ) {
        GridStyleInfo style = _gridManager.GetColumnStyleInfo( colStartIndex + col.ID );
        if( col is PostSelectableColumnSchema ) {
          if( col is PostStepColumnSchema ) {
            ( col as PostStepColumnSchema ).MakeDataTable( ActiveDialog.SelectedPLKeys );
            DataTableHelper.SetStyleComboBoxDataTable( style, col.GetDataTable() );
            style.HorizontalAlignment = GridHorizontalAlignment.Right;
          } else if( col is PostPartColumnSchema ) {
            DataTableHelper.SetStyleComboBoxDataTable( style, col.GetDataTable() );
            style.HorizontalAlignment = GridHorizontalAlignment.Center;
          } else if( col is PostNodeColumnSchema ) {
            style.HorizontalAlignment = GridHorizontalAlignment.Center;
          }
        } else {
          style.HorizontalAlignment = GetAlignment( col.Type );
        }
        style.VerticalAlignment = GridVerticalAlignment.Middle;
        style.Format = col.Format;
      }
    }


    /// <summary>
    /// Int32, UInt32 and Double columns are centered; every other type is right-aligned.
    /// </summary>
    private GridHorizontalAlignment GetAlignment( Type type ) {
      if( type == typeof( Int32 ) || type == typeof( UInt32 ) || type == typeof( Double ) ) {
        return GridHorizontalAlignment.Center;
      } else {
        return GridHorizontalAlignment.Right;
      }
    }


    /// <summary>
    /// Header row count is the inclusive span, so rows 1..2 give 2.
    /// </summary>
    protected void SetHeaderCount( int headerRowStartIndex, int headerRowEndIndex ) {
      GridControl grid = this._table.Controls["MIDASGrid"] as GridControl;
      grid.Rows.HeaderCount = headerRowEndIndex - headerRowStartIndex + 1;
    }


    protected void SetMergeCell( int dataRowStartIndex, int dataRowEndIndex,
      int colStartIndex, int colEndIndexInFreeze ) {
    }


    /// <summary>
    /// Styles each header row plus the grid's shared header base styles.
    /// </summary>
    protected void SetHeaderStyle( int headerRowStartIndex, int headerRowEndIndex ) {
      PostTableStyleHelper styleHelper = PostTableStyleHelper.GetInstance();
      GridModel model = _gridManager.GetGridModel();
      for( int i = headerRowStartIndex; i <= headerRowEndIndex; i++ ) {
        GridStyleInfo headerStyle = model.RowStyles[i];
        styleHelper.SetColumnHeader( headerStyle );
        styleHelper.SetHeaderBorder( headerStyle );
      }
      styleHelper.SetColumnHeader( model.BaseStylesMap["Header"].StyleInfo );
      styleHelper.SetColumnHeader( model.BaseStylesMap["Column Header"].StyleInfo );
      styleHelper.SetRowHeader( model.BaseStylesMap["Row Header"].StyleInfo );
    }


    /// <summary>
    /// Stripes alternate bands of mergeCount rows in each section, starting one band after the
    /// first data row. With mergeCount 1 and data rows 4–9, rows 5, 7 and 9 are striped.
    /// </summary>
    protected void SetBackgroundStipeColor(int[] startIndex, int[] endIndex) {
      GridModel model = _gridManager.GetGridModel();

      int mergeCount = (_mergeCellCount > 1) ?_mergeCellCount : 1;
      for (int j = 0; j < startIndex.Length; j++) {
        int i = startIndex[j] + mergeCount;

        while (i <= endIndex[j]) {
          // 閾値を越えた場合の処理。
          for (int k = 0; k < mergeCount; k++) {
            if (i + k > endIndex[j]) {
              return;
            }
            PostTableStyleHelper.GetInstance().SetStripeRow(model.RowStyles[i + k]);
          }
          i += mergeCount * 2;
        }
      }
    }


    /// <summary>
    /// The combo stores DataTableHelper's value member and shows its display member.
    /// </summary>
    protected void SetStyleComboBox( GridStyleInfo style, object dataSource ) {
      style.CellType = GridCellTypeName.ComboBox;
      style.DataSource = dataSource;
      style.ValueMember = DataTableHelper.ValueMember;
      style.DisplayMember = DataTableHelper.DisplayMember;
    }


    /// <summary>
    /// Separator rows use bold left-aligned text in _cMergeCellText on _cMergeCellBack.
    /// </summary>
    protected void SetStyleSeparateRow( GridStyleInfo st ) {
      st.HorizontalAlignment = GridHorizontalAlignment.Left;
      st.Font.Bold = true;
      st.TextColor = _cMergeCellText;
      st.BackColor = _cMergeCellBack;
    }


    /// <summary>
    /// Grows columns and rows to fit content, headers and covered cells such as separator rows,
    /// without shrinking any.
    /// </summary>
    protected void ResizeToFit() {
      _gridManager.GetGridModel().ColWidths.ResizeToFit( GridRangeInfo.Table(), GridResizeToFitOptions.IncludeHeaders | GridResizeToFitOptions.NoShrinkSize | GridResizeToFitOptions.ResizeCoveredCells );
      _gridManager.GetGridModel().RowHeights.ResizeToFit( GridRangeInfo.Table(), GridResizeToFitOptions.IncludeHeaders | GridResizeToFitOptions.NoShrinkSize | GridResizeToFitOptions.ResizeCoveredCells );
    }


    /// <summary>
    /// Only the first separator row gets text: a fixed label, or the selected analysis case name
    /// once the dialog closed with OK.
    /// </summary>
    virtual protected void SetSeparatedRowText( int[] aSeparateRowIndex, int colStartIndex ) {
      if( aSeparateRowIndex.Length == 0 ) {
        return;
      }

      GridStyleInfo style = _gridManager.GetCellStyleInfo( aSeparateRowIndex[0], colStartIndex );
      SetStyleSeparateRow( style );
      style.Text = TM._LS( "IDS_TB_POST_ANALCASE" );
      if( ActiveDialog.DialogResult == DialogResult.OK ) {
        style.Text = String.Format( TM._LS( "IDS_TB_POST_ANALCASE_" ), ActiveDialog.SelectedAnalysisCase );
      }
    }


    /// <summary>
    /// Row 0 is the grid's built-in header; the real header lives in the rows built from
    /// GetHeaderString.
    /// </summary>
    protected void HideOriginalHeader() {
      _gridManager.ShowHideRow( 0, false );
    }


    /// <summary>
    /// Only unit changes are handled; every other hint is ignored.
    /// </summary>
    void DBUpdateConnector.notifyUpdate(int lHint,int nDBID, int nCMD, bool bDirectDrawLabel) 
    {
      if( lHint == D_UPDATE._UNIT ) {
        OnUnitChanged();
      }
    }


    /// <summary>
    /// A container with inner tabs ignores the change here, and each inner controller rebuilds its
    /// own grid from its own subscription.
    /// </summary>
    private void OnUnitChanged() {
      if (_schema.HasInnerTab && _innerTableCtrl.Length > 0) {
        return;
      }

      _gridManager.BeginUpdate();
      _gridManager.ClearGrid();

      InitializeTable();

      _gridManager.EndUpdate();
    }

    public override String GetName() {
      return _orgSchema.Name;
    }

    public override TableType GetTableType() {
      return TableType.PostTable;
    }

    public override void SetSelectMode( bool isSelectMode ) {
      _isSelectMode = isSelectMode;
    }

    /// <summary>
    /// Shows a new case dialog; on OK, rebuilds every inner grid or this grid with the new
    /// selection.
    /// </summary>
    public override void ShowActiveDialog() {
      this._activeDialog = new ActiveDialog( _activeDialogControls, this );
      _activeDialog.ShowDialog( _table );

      if( _activeDialog.DialogResult == DialogResult.OK ) {
        if( _schema.HasInnerTab ) {
          foreach( PostTableCtrl ctrl in _innerTableCtrl ) {
            ctrl.InitializeTable();
          }
        } else {
          InitializeTable();
        }
      }
    }

    /// <summary>
    /// Lists the active tab's non-selectable, non-hidden columns outside the frozen area. An item
    /// starts checked when its column is absent from the grid's hidden-column entries.
    /// </summary>
    public override void ShowComponentDialog( int left, int top ) {
      NORBEVIAGridPostComponent activeTable = this.ActiveTable;
      PostTableCtrl activeTableCtrl = this.ActiveTableCtrl;
      PostTableSchema schema = activeTableCtrl.Schema;
      GridPostManager gridManager = activeTableCtrl.GridPostManager;

      ComponentDialog dialog = new ComponentDialog();
      GridColHiddenCollection col_hidden = gridManager.GetGridModel().ColHiddenEntries;
      foreach( PostColumnSchema col in schema.ColumnsOutFreeze ) {
        if( !( col is PostSelectableColumnSchema ) && !col.IsHide ) {
          int colIndex = ColNameToColIndex( gridManager, col.Name );
          bool isVisible = col_hidden.Contains( new GridColHidden( colIndex ) );
          dialog.AddItem( colIndex, col.Name, !isVisible );
        }
      }
      dialog.FormClosed += ComponentDialog_FormClosed;
      dialog.SetInitPos( MLib.MFormBaseInitPos.eLeftTop, left, top,false );
      dialog.Show( activeTable );
    }

    /// <summary>
    /// On OK, makes the hidden-column entries match the dialog: checked columns are unhidden and
    /// unchecked ones hidden. Entries are added or removed only when needed, so none are
    /// duplicated.
    /// </summary>
    private void ComponentDialog_FormClosed( object sender, FormClosedEventArgs e ) {
      PostTableCtrl activeTableCtrl = this.ActiveTableCtrl;
      PostTableSchema schema = activeTableCtrl.Schema;
      GridPostManager gridManager = this.ActiveTableCtrl.GridPostManager;
      if( !( sender is ComponentDialog ) ) {
        return;
      }
      ComponentDialog dialog = sender as ComponentDialog;
      if( dialog.DialogResult == DialogResult.OK ) {
        GridColHiddenCollection col_hidden = gridManager.GetGridModel().ColHiddenEntries;
        List<int> list = dialog.GetCheckedColIndexList();
        foreach( var col in schema.ColumnsOutFreeze ) {
          if( !( col is PostSelectableColumnSchema ) && !col.IsHide ) {
            int index = ColNameToColIndex( gridManager, col.Name );
            GridColHidden hide = new GridColHidden( index );
            if( list.Contains( index ) ) {
              if( col_hidden.Contains( hide ) ) {
                col_hidden.Remove( hide );
              }
            } else {
              if( !col_hidden.Contains( hide ) ) {
                col_hidden.Add( hide );
              }
            }
          }
        }
        gridManager.Refresh();
      }
    }

    /// <summary>
    /// Sort, style, Excel export and chart all act on the active tab's grid manager.
    /// </summary>
    public override void ShowSortDialog() {
      this.ActiveTableCtrl.GridPostManager.OpenSortDialog();
    }

    public override void ShowStyleDialog() {
      PostTableCtrl activeTableCtrl = this.ActiveTableCtrl;
      PostTableSchema schema = activeTableCtrl.Schema;
      NORBEVIAGridPostComponent activeTable = this.ActiveTable;
      var dialog = new PostStyleDialog( this.ActiveTableCtrl.GridPostManager, schema );
      var ret = dialog.ShowDialog( activeTable );
      if( ret == DialogResult.OK ) {
        activeTable.Refresh();
      }
    }

    public override Boolean ExportToExcel( String fileName ) {
      return this.ActiveTableCtrl.GridPostManager.GridToExcel( fileName );
    }


    public override void ExportToGraph() {
      PostTableCtrl activeTableCtrl = this.ActiveTableCtrl;
      PostTableSchema schema = activeTableCtrl.Schema;
      NORBEVIAGridPostComponent activeTable = this.ActiveTable;
      GridModelSelections selections = activeTableCtrl.GridPostManager.GetSelections();
      // Passes the selected columns of the active grid to the chart dialog.
      GridRangeInfoList list = selections.GetSelectedCols( true, false );
      PostChartDialog dialog = new PostChartDialog( activeTableCtrl, activeTableCtrl.GridPostManager, schema, list );
      dialog.ShowDialog( _table );
    }

    /// <summary>
    /// Returns only the first section's data.
    /// </summary>
    public override DataTable GetDataTable() {
      return _aDt[0];
    }
  }
}
