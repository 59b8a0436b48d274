namespace GarbeRex;

using System.Data;
using gdbAdapter;

/// <summary>
/// This interface is inherited to a class to work like DB controller
/// </summary>
public interface IDBHelper
{
    // Add
    /// <summary>
    /// To DataSource and Database.
    /// Key generating is to be from DB. So the key passed by parameter will be changed to new value.
    /// </summary>
    /// <param name="Key">new key or entity number. After this function key value,
    /// generated from DB, is returned.</param>
    /// <param name="DBdata">DBdata array that function will need: dx,dy->distX,distY/none</param>
    /// <returns>success-true/fail-false</returns>
    bool AddDBDataToDB(ref uint Key, object DBdata);

    /// <summary>
    /// To DataSource and Database.
    /// Key generating is to be from DB. So the key passed by parameter will be changed to new value.
    /// </summary>
    /// <param name="aKey">strt key or entity number. After this function start key value,
    /// generated from DB, is returned.</param>
    /// <param name="aDBdata">DBdata array that function will need: dx,dy->distX,distY/none</param>
    /// <returns>success-true/fail-false</returns>
    bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata);

    // Modify
    /// <summary>
    /// To DataSource and Database.
    /// </summary>
    /// <param name="Key">Target Entity key</param>
    /// <param name="DBData">modified DBdata array that make modification to the target entity
    /// : dx,dy->distX,distY/none</param>
    /// <returns>success-true/fail-false</returns>
    bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData);

    /// <summary>
    /// To DataSource and Database.
    /// </summary>
    /// <param name="aKey">Target Entity key</param>
    /// <param name="aDBData">modified DBdata array that make modification to the target entity
    /// : dx,dy->distX,distY/none</param>
    /// <returns>success-true/fail-false</returns>
    bool ModifyDBDataOnDB(
        uint[] aKey,
        uint[] aPreKey,
        object[] aDBData);

    // Remove
    /// <summary>
    /// To DataSource and Database.
    /// </summary>
    /// <param name="Key">Target Entity Key to delete</param>
    /// <returns>success-true/fail-false</returns>
    bool DelDBDataFromDB(uint Key);

    /// <summary>
    /// To DataSource and Database.
    /// </summary>
    /// <param name="aKey">Target Entity Key to delete</param>
    /// <returns>success-true/fail-false</returns>
    bool DelDBDataFromDB(uint[] aKey);

    /// <summary>
    /// Builds the grid row for the entity with key oKey in the given table.
    /// </summary>
    DataRow GetDataRow(uint oKey, ITabbedTableCtrl table);

    /// <summary>
    /// Returns a key for a new entity.
    /// </summary>
    uint GetNewKey();

    // others.
    /// <summary>
    /// To avoid getting Notify from DB frequently while moving calculation range,
    /// this function offs the notify switch.
    /// </summary>
    void NotifyOff();

    /// <summary>
    /// To detect database events, notify off function should be on.
    /// This function is opposite to Notify off.
    /// </summary>
    void NotifyOn();

    /// <summary>
    /// Sorts the rows of the given table.
    /// </summary>
    void SortMe(ITabbedTableCtrl table);
}
