namespace GarbeRex;
using System.Data;

/// <summary>
/// The interface that all the tables should implement such as Mesh table and PreLoad table.
/// </summary>
/// <remarks>
/// This is a major DataSource that NORBEVIAGridPostComponent uses.
/// The concept is like a Table (Many) in a Database(NORBEVIA) and a DataSource like a Data(Recordset).
/// Name called with this interface is for simplicity as well as performance.
/// To use this, You should add the columns that you want right after creating the Table.
/// </remarks>
public interface ITabbedTableCtrl {
    /// <summary>
    /// It's optimization for performance.
    /// It should be called before multiple entities are changed.
    /// Use this function at each caller before displaying data.
    /// You have to call EndUpdate which can show a changed one.
    /// </summary>
    void BeginUpdate();

    /// <summary>
    /// Call before function end.
    /// </summary>
    void EndUpdate();

    /// <summary>
    /// BeginEdit and EndEdit are meant to be used as a pair around row edits.
    /// </summary>
    void BeginEdit();

    void EndEdit();

    void Refresh();

    /// <summary>
    /// Support only for one field.
    /// </summary>
    void Sort();

    /// <summary>
    /// Clears old data from tables in gridCt.
    /// </summary>
    void Clear();

    /// <summary>
    /// It's a function that make DB data into DataRow.
    /// </summary>
    DataRow DBDataToDataRow(uint Key, params object[] aDBdata);

    /// <summary>
    /// One entity.
    /// </summary>
    void Update(uint Key, DBHelperCMD cmd);

    /// <summary>
    /// Same as the other Update overload, but the caller supplies the DataRow to apply.
    /// </summary>
    void Update(uint Key, DBHelperCMD cmd, DataRow dr);

    /// <summary>
    /// Loads the table data into the grid.
    /// </summary>
    void SetGridData();
}
