/*
 * Describes the beam force result table as a lazily created shared instance configured for 1D beam
 * elements. Its frozen columns are three base columns plus a part column. They are followed by
 * step, time and the Nx, Qz and My data columns.
 */
#nullable disable
namespace GarbeRex;

using gdbAdapter;

using GTS2D_adp;

public class BeamForceTableSchema : PostElemTableSchema {
    public new const string NAME = "BeamForceTable";

    private static BeamForceTableSchema _instance;

    /// <summary>
    /// The new modifier hides the base GetInstance, so only calls made through this type return
    /// this instance.
    /// </summary>
    public new static BeamForceTableSchema GetInstance() {
        if (_instance == null) {
            _instance = new BeamForceTableSchema();
        }

        return _instance;
    }

    private BeamForceTableSchema() {
        ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_BEAM;
        DisplayName = TM._LS("IDS_TB_BEAMFORCETABLE");
        Name = NAME;
        CommandName = Name.ToUpper();
        Icon = null;
        ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_BEAM_FORCE;
    }

    /// <summary>
    /// Builds a fresh instance through the private constructor instead of returning the shared one.
    /// </summary>
    public override object Clone() {
        var tableSchema = new BeamForceTableSchema();

        return tableSchema;
    }

    public override void LangUpdate() {
        base.LangUpdate();
        DisplayName = TM._LS("IDS_TB_BEAMFORCETABLE");
    }

    /// <summary>
    /// Keeps the first three base frozen columns and appends a part column, giving four frozen
    /// columns for the controller's first four row values.
    /// </summary>
    protected override PostColumnSchema[] GetColumnsInFreeze() {
        var columnsInFreeze = base.GetColumnsInFreeze();
        PostColumnSchema[] threeColumns = {
            columnsInFreeze[0], columnsInFreeze[1], columnsInFreeze[2],
            new PostPartColumnSchema(5)
        };

        return threeColumns;
    }

    protected override PostColumnSchema[] GetColumnsOutFreeze()
        => new PostColumnSchema[] {
            new PostStepColumnSchema(),
            new PostColumnSchema(
                "Time",
                TM._LS("IDS_TIME"),
                typeof(double),
                ".00000"),
            new PostDataColumnSchema(
                "Nx",
                typeof(double),
                UPFOutputComp.PF_BEAM_STRS_NEGS_X),
            new PostDataColumnSchema(
                "Qz",
                typeof(double),
                UPFOutputComp.PF_BEAM_STRS_NEGS_Z),
            new PostDataColumnSchema(
                "My",
                typeof(double),
                UPFOutputComp.PF_BEAM_STRS_NEGS_MY)
        };
}
