/*
 * Describes the LIQCA plane strain table for 2D elements as a lazily created shared instance. Its
 * frozen columns are the first three base columns plus a node column. They are followed by step,
 * time and six strain data columns, each bound to an output component.
 */
#nullable disable
namespace GarbeRex;

using gdbAdapter;

using GTS2D_adp;

public class LIQCAStrainLinearPlaneTableSchema : PostElemTableSchema {
    public new const string NAME = "LIQCAStrainLinearPlaneTable";

    private static LIQCAStrainLinearPlaneTableSchema _instance;

    /// <summary>
    /// The new modifier hides the base GetInstance, so callers must go through this type to get
    /// this instance, which is built on the first call.
    /// </summary>
    public new static LIQCAStrainLinearPlaneTableSchema GetInstance() {
        if (_instance == null) {
            _instance = new LIQCAStrainLinearPlaneTableSchema();
        }

        return _instance;
    }

    private LIQCAStrainLinearPlaneTableSchema() {
        ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
        DisplayName = TM._LS("IDS_CMD_LIQCA_PSTN_TB");
        Name = NAME;
        CommandName = Name.ToUpper();
        Icon = null;
        ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_LINEAR_PLANE;
    }

    /// <summary>
    /// Returns a new instance from the private constructor, separate from the one that GetInstance
    /// shares.
    /// </summary>
    public override object Clone() {
        var tableSchema = new LIQCAStrainLinearPlaneTableSchema();

        return tableSchema;
    }

    /// <summary>
    /// After the base refresh, the display name is looked up again for the current language.
    /// </summary>
    public override void LangUpdate() {
        base.LangUpdate();
        DisplayName = TM._LS("IDS_CMD_LIQCA_PSTN_TB");
    }

    protected override PostColumnSchema[] GetColumnsInFreeze() {
        var columnsInFreeze = base.GetColumnsInFreeze();

        PostColumnSchema[] threeColumns = {
            columnsInFreeze[0], columnsInFreeze[1], columnsInFreeze[2],
            new PostNodeColumnSchema(true, false)
        };

        return threeColumns;
    }

    /// <summary>
    /// The column order matches the controller's AddRow arguments after the four frozen values:
    /// step key, rounded time, then aValue[0] through aValue[5].
    /// </summary>
    protected override PostColumnSchema[] GetColumnsOutFreeze()
        => new PostColumnSchema[] {
            new PostStepColumnSchema(),
            new PostColumnSchema(
                "Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
            new PostDataColumnSchema(
                "EPS X",
                typeof(double),
                UPFOutputComp.PF_LIQCA_STRN_PLAN_EPSX),
            new PostDataColumnSchema(
                "EPS Z",
                typeof(double),
                UPFOutputComp.PF_LIQCA_STRN_PLAN_EPSZ),
            new PostDataColumnSchema(
                "EPS XZ",
                typeof(double),
                UPFOutputComp.PF_LIQCA_STRN_PLAN_EPSXZ),
            new PostDataColumnSchema(
                "EPS Z-X",
                typeof(double),
                UPFOutputComp.PF_LIQCA_STRN_PLAN_EPSZX),
            new PostDataColumnSchema(
                "GAMMAX",
                typeof(double),
                UPFOutputComp.PF_LIQCA_STRN_PLAN_GAMMAX),
            new PostDataColumnSchema(
                "VOLUME",
                typeof(double),
                UPFOutputComp.PF_LIQCA_STRN_PLAN_EPSVOL)
        };
}
