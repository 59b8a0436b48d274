/*
 * Defines the columns of the 1D interface seepage result table. A singleton parent schema for
 * undefined-type 1D elements in the line-interface seepage result group holds a Low and a High
 * inner schema. Each schema sets a localized display name in its constructor and sets it again in
 * LangUpdate. Inner schemas freeze the first three base frozen columns plus a node column, then
 * show a step column and Vx, Gx and Cx, each tied to an output component. Low and High have
 * identical columns and differ only in name and label.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;

using gdbAdapter;
using GTS2D_adp;


namespace GarbeRex
{
  /// <summary>
  /// Interface1DSeepageTableSchema
  /// </summary>
  public class Interface1DSeepageTableSchema : PostParentElemTableSchema
  {
    public const string NAME = "Interface1DSeepageTable";
    /// <summary>
    /// Created on the first GetInstance call and returned unchanged by every later call.
    /// </summary>
    private static Interface1DSeepageTableSchema _instance;

    /// <summary>
    /// 싱글톤 구현
    /// </summary>
    public static Interface1DSeepageTableSchema GetInstance()
    {
      if (_instance == null)
        _instance = new Interface1DSeepageTableSchema();
      return _instance;
    }

    private Interface1DSeepageTableSchema()
    {
      ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
      DisplayName = TM._LS("IDS_TB_1DSEEPAGE_TABLE");
      Name = NAME;
      // CommandName is the upper-cased Name, giving "INTERFACE1DSEEPAGETABLE".
      CommandName = Name.ToUpper();

      // Each inner schema gets this parent. Low is listed before High.
      InnerTableSchema = new PostInnerTableSchema[]
      {
        new Interface1DSeepageLowTableSchema(this),
        new Interface1DSeepageHighTableSchema(this),
      };

      Icon = null;
      ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LINE_INTERFACE_SEEP;
    }

    public override object Clone()
    {
      // Clone runs the private constructor, so the copy is a new instance with fresh inner schemas
      // rather than the singleton. Anything changed after construction is not carried over.
      Interface1DSeepageTableSchema schema = new Interface1DSeepageTableSchema();
      return schema;
    }

    /// <summary>
    /// 언어가 바뀌면 수정해 주어야 한다.
    /// </summary>
    public override void LangUpdate()
    {
      base.LangUpdate();
      // The label is read again after base.LangUpdate, with the same key as the constructor, so it
      // follows the current language.
      DisplayName = TM._LS("IDS_TB_1DSEEPAGE_TABLE");
    }

    protected override PostColumnSchema[] GetColumnsInFreeze()
    {
      PostColumnSchema[] columns;
      columns = new PostColumnSchema[]
      {
        new PostNodeColumnSchema(false, true),
      };
      return columns;
    }

    protected override PostColumnSchema[] GetColumnsOutFreeze()
    {
      PostColumnSchema[] columns;
      columns = new PostColumnSchema[]
      {
        new PostStepColumnSchema(),
      };
      return columns;
    }
  }

  /// <summary>
  /// Interface1DSeepageLowTableSchema
  /// </summary>
  public class Interface1DSeepageLowTableSchema : PostInnerElemTableSchema
  {
    /// <summary>
    /// Name is "Low", the same string the plane-strain low schema uses.
    /// </summary>
    public const string NAME = "Low";

    public Interface1DSeepageLowTableSchema(PostTableSchema parent)
      : base(parent)
    {
      DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
      Name = Interface1DSeepageLowTableSchema.NAME;
    }

    public override object Clone()
    {
      // The copy is attached to the same Parent as the original.
      Interface1DSeepageLowTableSchema schema = new Interface1DSeepageLowTableSchema(this.Parent);
      return schema;
    }

    /// <summary>
    /// 언어가 바뀌면 수정해 주어야 한다.
    /// </summary>
    public override void LangUpdate()
    {
      base.LangUpdate();
      DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
    }

    protected override PostColumnSchema[] GetColumnsInFreeze()
    {
      PostColumnSchema[] columns;
      // Only the first three base frozen columns are kept, so the base must return at least three
      // or the indexing throws.
      PostColumnSchema[] baseCols = base.GetColumnsInFreeze();
      columns = new PostColumnSchema[]
      {
        baseCols[0],
        baseCols[1],
        baseCols[2],
        new PostNodeColumnSchema(false, true),
      };
      return columns;
    }

    protected override PostColumnSchema[] GetColumnsOutFreeze()
    {
      PostColumnSchema[] columns;
      // The step column comes first, then three double columns, each keyed by an output component
      // ID cast to uint.
      columns = new PostColumnSchema[]
      {
        new PostStepColumnSchema(),
        new PostDataColumnSchema("Vx", typeof(double),
          (uint)(UPFOutputComp.Intf1DSepg_Nodal_Flux_vx)),
        new PostDataColumnSchema("Gx", typeof(double),
          (uint)(UPFOutputComp.Intf1DSepg_Nodal_Gdt_x)),
        new PostDataColumnSchema("Cx", typeof(double), 
          (uint)UPFOutputComp.Intf1DSepg_Nodal_Hdl_x),
      };
      return columns;
    }
  }

  /// <summary>
  /// Interface1DSeepageHighTableSchema
  /// </summary>
  public class Interface1DSeepageHighTableSchema : PostInnerElemTableSchema
  {
    public const string NAME = "High";

    public Interface1DSeepageHighTableSchema(PostTableSchema parent)
      : base(parent)
    {
      DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
      Name = Interface1DSeepageHighTableSchema.NAME;
    }

    public override object Clone()
    {
      Interface1DSeepageHighTableSchema schema = new Interface1DSeepageHighTableSchema(this.Parent);
      return schema;
    }

    /// <summary>
    /// 언어가 바뀌면 수정해 주어야 한다.
    /// </summary>
    public override void LangUpdate()
    {
      base.LangUpdate();
      DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
    }

    protected override PostColumnSchema[] GetColumnsInFreeze()
    {
      PostColumnSchema[] columns;
      PostColumnSchema[] baseCols = base.GetColumnsInFreeze();
      // Same frozen layout as the Low schema. A change to either one needs the same change in the
      // other.
      columns = new PostColumnSchema[]
      {
        baseCols[0],
        baseCols[1],
        baseCols[2],
        new PostNodeColumnSchema(false, true),
      };
      return columns;
    }

    protected override PostColumnSchema[] GetColumnsOutFreeze()
    {
      PostColumnSchema[] columns;
      // Identical to the Low schema's columns, so both tabs share one column layout.
      columns = new PostColumnSchema[]
      {
        new PostStepColumnSchema(),
        new PostDataColumnSchema("Vx", typeof(double),
          (uint)(UPFOutputComp.Intf1DSepg_Nodal_Flux_vx)),
        new PostDataColumnSchema("Gx", typeof(double),
          (uint)(UPFOutputComp.Intf1DSepg_Nodal_Gdt_x)),
        new PostDataColumnSchema("Cx", typeof(double), 
          (uint)UPFOutputComp.Intf1DSepg_Nodal_Hdl_x),
      };
      return columns;
    }
  }
}
