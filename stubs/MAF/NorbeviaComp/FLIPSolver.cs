// Stand-in for the maker's component library (NorbeviaComp): FLIP solver codes as the result
// database reports them (GetFlipSolverVersion). The nonlinear rheological solver is FLIP 7.3,
// code 730, the only one that writes the extra joint columns.
namespace NorbeviaComp
{
    public enum FLIPSolver
    {
        RHEOLOGICAL_SOLVER_NLFEM = 730
    }
}
