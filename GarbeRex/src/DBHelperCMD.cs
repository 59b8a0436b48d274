/*
 * Update commands passed to ITabbedTableCtrl.Update for data, selection and notification changes.
 */
namespace GarbeRex;


public enum DBHelperCMD {
    DB_NOTIFY,
    UNIT,
    INIT,
    ADD_ROW,
    MFD_ROW,
    DEL_ROW,
    SEL_ADD,
    SEL_DEL,
}
