/*
 * Toolbar-facing table operations: name, type, dialogs, select mode, and export to Excel or a
 * graph.
 */
namespace GarbeRex;

public interface ITableForToolbar {
    string GetName();

    TableType GetTableType();

    void ShowActiveDialog();

    void ShowComponentDialog(int left, int top);

    void ShowSortDialog();

    void ShowStyleDialog();

    void SetSelectMode(bool isSelectMode);

    bool ExportToExcel(string fileName);

    void ExportToGraph();
}
