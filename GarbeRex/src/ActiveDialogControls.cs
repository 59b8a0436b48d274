/*
 * Distinct power-of-two flags for dialog controls, combinable with bitwise OR.
 */
namespace GarbeRex;

public enum ActiveDialogControls {
    AnalysisCase = 1,
    StageStep = 1 << 1,
    PartNumber = 1 << 2,
    NodeFlag = 1 << 3
}
