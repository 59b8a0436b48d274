/*
 * Abstract base for table controls that joins the toolbar and chart interfaces and leaves every
 * member of both to subclasses. These cover setup and disposal, name and type, dialogs, select
 * mode, Excel and graph export, and access to the DataTable. It also exposes four string
 * constants, one of which is this namespace's name followed by a dot.
 */
using System.Data;

namespace GarbeRex
{
    public abstract class TableCtrl: ITableForToolbar, ITableForChart
	{
        public static readonly string STR_CTRL = "Ctrl";
        public static readonly string STR_DBHELPER = "DBHelper";
        public static readonly string STR_SCHEMA = "Schema";
        public static readonly string STR_NAMESPACE = "GarbeRex.";

        #region ITableForToolbar 멤버

        public abstract void Initialize();
        
        public abstract void Dispose();

        public abstract string GetName();

        public abstract TableType GetTableType();

        public abstract void ShowActiveDialog();

        public abstract void ShowComponentDialog(int left, int top);

        public abstract void ShowSortDialog();

        public abstract void ShowStyleDialog();

        #endregion

        #region ITableForChart 멤버

        public abstract void SetSelectMode(bool isSelectMode);

        public abstract bool ExportToExcel(string fileName);

        public abstract void ExportToGraph();

        public abstract DataTable GetDataTable();

        #endregion	
	}
}
