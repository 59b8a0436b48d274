namespace gdbAdapter
{
    /// <summary>Result group of a step's results (T_PVTIF_CS.nResultGroup).</summary>
    public enum UPFResultGroup
    {
        UPF_RESULT_GROUP_DISPLACEMENT = 1,
        UPF_RESULT_GROUP_PLANE_STRESS = 2,
        UPF_RESULT_GROUP_NODE_SEEP_FLUX = 3,
        UPF_RESULT_GROUP_VELOCITY = 4,
        /// <summary>Results made by MakeResultCalculation.</summary>
        UPF_RESULT_GROUP_CALCULATION = 50,
        /// <summary>Results on a user mesh; never a symbol of a result calculation.</summary>
        UPFResultGroup_CustomMesh = 60,
    }
}
