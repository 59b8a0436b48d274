/*
 * Defines the columns of the plane-strain strain result table. A singleton parent schema for 2D
 * elements in the plane-strain result group holds a Low and a High inner schema with identical
 * columns. Inner schemas freeze the first three base frozen columns plus a node column. They then
 * show a step column, a Time column and nine strain columns tied to output components, three of
 * them with localized headers. Every schema sets its label again in LangUpdate, and Clone builds a
 * new instance rather than copying fields.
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
  /// PlaneStrainStrainTableSchema
  /// </summary>
  public class PlaneStrainStrainTableSchema : PostParentElemTableSchema
  {
    public const string NAME = "PlaneStrainStrainTable";
    /// <summary>
    /// Created on the first GetInstance call and reused after that.
    /// </summary>
    private static PlaneStrainStrainTableSchema _instance;

    /// <summary>
    /// 싱글톤 구현
    /// </summary>
    public static PlaneStrainStrainTableSchema GetInstance()
    {
      if (_instance == null)
        _instance = new PlaneStrainStrainTableSchema();
      return _instance;
    }

    private PlaneStrainStrainTableSchema()
    {
      ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
      DisplayName = TM._LS("IDS_TB_PLANESTRAINSTRAIN_TABLE");
      Name = NAME;
      // CommandName is "PLANESTRAINSTRAINTABLE", the upper-cased Name.
      CommandName = Name.ToUpper();

      // Both inner schemas get this parent. Low comes first, then High.
      InnerTableSchema = new PostInnerTableSchema[]
      {
        new PlaneStrainStrainLowTableSchema(this),
        new PlaneStrainStrainHighTableSchema(this),
      };

      Icon = null;
      ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_PLANE_STRAIN;
    }

    public override object Clone()
    {
      // A new instance from the private constructor, not the singleton, with its own inner
      // schemas.
      PlaneStrainStrainTableSchema schema = new PlaneStrainStrainTableSchema();
      return schema;
    }

    /// <summary>
    /// 언어가 바뀌면 수정해 주어야 한다.
    /// </summary>
    public override void LangUpdate()
    {
      base.LangUpdate();
      // The label is set again after base.LangUpdate, with the same key as the constructor.
      DisplayName = TM._LS("IDS_TB_PLANESTRAINSTRAIN_TABLE");
    }

    protected override PostColumnSchema[] GetColumnsInFreeze()
    {
      PostColumnSchema[] columns;
      columns = new PostColumnSchema[]
      {
        new PostNodeColumnSchema(true, true),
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
  /// PlaneStrainStrainLowTableSchema
  /// </summary>
  public class PlaneStrainStrainLowTableSchema : PostInnerElemTableSchema
  {
    /// <summary>
    /// Name "Low" matches the name of the 1D seepage low schema.
    /// </summary>
    public const string NAME = "Low";
    
    public PlaneStrainStrainLowTableSchema(PostTableSchema parent)
      : base(parent)
    {
      DisplayName = TM._LS("IDS_TB_LOW_ELEMENT");
      Name = PlaneStrainStrainLowTableSchema.NAME;
    }

    public override object Clone()
    {
      // The clone keeps the original's Parent.
      PlaneStrainStrainLowTableSchema schema = new PlaneStrainStrainLowTableSchema(this.Parent);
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
      // The first three base frozen columns are kept, so the base must return at least three.
      PostColumnSchema[] baseCols = base.GetColumnsInFreeze();
      columns = new PostColumnSchema[]
      {
        baseCols[0],
        baseCols[1],
        baseCols[2],
        new PostNodeColumnSchema(true, true),
      };
      return columns;
    }
    
    protected override PostColumnSchema[] GetColumnsOutFreeze()
    {
      PostColumnSchema[] columns;
      columns = new PostColumnSchema[]
      {
        new PostStepColumnSchema(),
        new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(Double), ".00000"),        
        new PostDataColumnSchema("EXX", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Sldsp_Exx)),
        new PostDataColumnSchema("EZZ", typeof(Double),
          (uint)(UPFOutputComp.PlStrnStrn_Sldsp_Ezz)),
        new PostDataColumnSchema("EXZ", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Sldsp_Exz)),
        new PostDataColumnSchema("E1", typeof(Double),
          (uint)(UPFOutputComp.PlStrnStrn_Principal_E1)),
        new PostDataColumnSchema("E2", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Principal_E2)),
        new PostDataColumnSchema("E3", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Principal_E3)),
        new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRAIN_MAX_SHEAR"), typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_MaxSear)),
        new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRAIN_DEVIATORIC"), typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_DevStrn)),
        new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRAIN_VOLUMETRIC"), typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_VolStrn)),
      };
      return columns;
    }
  }
  
  /// <summary>
  /// PlaneStrainStrainHighTableSchema
  /// </summary>
  public class PlaneStrainStrainHighTableSchema : PostInnerElemTableSchema
  {
    public const string NAME = "High";
    
    public PlaneStrainStrainHighTableSchema(PostTableSchema parent)
      : base(parent)
    {
      // The High label uses its own key, so the two tabs are named differently even though their
      // columns are the same.
      DisplayName = TM._LS("IDS_TB_HIGH_ELEMENT");
      Name = PlaneStrainStrainHighTableSchema.NAME;
    }

    public override object Clone()
    {
      // The clone is attached to the same Parent as the original.
      PlaneStrainStrainHighTableSchema schema = new PlaneStrainStrainHighTableSchema(this.Parent);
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
      // Same frozen layout as the Low schema. The two must be kept in step.
      columns = new PostColumnSchema[]
      {
        baseCols[0],
        baseCols[1],
        baseCols[2],
        new PostNodeColumnSchema(true, true),
      };
      return columns;
    }
    
    protected override PostColumnSchema[] GetColumnsOutFreeze()
    {
      PostColumnSchema[] columns;
      // Identical to the Low schema's columns, including the Time format and the localized
      // headers.
      columns = new PostColumnSchema[]
      {
        new PostStepColumnSchema(),
        new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(Double), ".00000"),        
        new PostDataColumnSchema("EXX", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Sldsp_Exx)),
        new PostDataColumnSchema("EZZ", typeof(Double),
          (uint)(UPFOutputComp.PlStrnStrn_Sldsp_Ezz)),
        new PostDataColumnSchema("EXZ", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Sldsp_Exz)),
        new PostDataColumnSchema("E1", typeof(Double),
          (uint)(UPFOutputComp.PlStrnStrn_Principal_E1)),
        new PostDataColumnSchema("E2", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Principal_E2)),
        new PostDataColumnSchema("E3", typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_Principal_E3)),
        new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRAIN_MAX_SHEAR"), typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_MaxSear)),
        new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRAIN_DEVIATORIC"), typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_DevStrn)),
        new PostDataColumnSchema(TM._LS("IDS_TB_PLANESTRAINSTRAIN_VOLUMETRIC"), typeof(Double), 
          (uint)(UPFOutputComp.PlStrnStrn_VolStrn)),
      };
      return columns;
    }
  }
}
