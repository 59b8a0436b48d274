/*
 * Defines the result-table schema for pile-soil spring strain on the T_ELEM_CS 1D FLIP pile
 * element type. GetInstance hands out one shared object, created lazily. The constructor sets the
 * element type, names and result group. The frozen column set keeps the first three base columns
 * and adds a part column. The scrolling set holds step, time and the normal and shear displacement
 * differences. LangUpdate re-reads the display name after the base update.
 */
using System;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    /// <summary>
    /// Flip Soil Spring 결과 테이블 스키마
    /// </summary>
    public class FLIPStrainPileSoilSpringTableSchema : PostElemTableSchema
    {

        public const string NAME = "FLIPStrainPileSoilSpringTable";

        private static FLIPStrainPileSoilSpringTableSchema _instance;


        /// <summary>
        /// 스키마 객체 생성
        /// </summary>
        /// <returns>Flip Soil Spring 결과 테이블 스키마</returns>
        public static FLIPStrainPileSoilSpringTableSchema GetInstance()
        {
            // Created on first call; every later call returns the same object.
            if (_instance == null)
            {
                _instance = new FLIPStrainPileSoilSpringTableSchema();
            }

            return _instance;
        }

        /// <summary>
        /// 테이블 스카마 생성자
        /// </summary>
        private FLIPStrainPileSoilSpringTableSchema()
            : base()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_GPILE;
            DisplayName = TM._LS("IDS_TB_STRN_PILE_TABLE");
            Name = NAME;
            // Upper-cases the name, giving "FLIPSTRAINPILESOILSPRINGTABLE".
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_PILESOIL_SPRING;
        }

        public override object Clone()
        {
            // Builds a fresh object through the private constructor, so the clone is separate from
            // the shared instance and copies nothing from this one.
            FLIPStrainPileSoilSpringTableSchema schema = new FLIPStrainPileSoilSpringTableSchema();

            return schema;
        }

        /// <summary>
        /// 언어팩 코드 수정
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_STRN_PILE_TABLE");
        }


        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Only the first three base columns are kept, so the base array needs at least three
            // entries.
            PostColumnSchema[] psc = base.GetColumnsInFreeze();

            PostColumnSchema[] columnSchemaInFreeze = new PostColumnSchema[]
            {
                psc[0],
                psc[1],
                psc[2],
                new PostPartColumnSchema(2),
            };

            return columnSchemaInFreeze;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // The table control's GetTableData looks up a PostPartColumnSchema by name from its
            // schema; the frozen set above is where one is added.
            PostColumnSchema[] columnSchemaOutFreeze = new PostColumnSchema[]
            {
                new PostStepColumnSchema(),						
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Norm Disp Diff", typeof(double), UPFOutputComp.UPF_OUTPUT_COMP_PILE_SPRING_DISP_DIFF_NORM),
                new PostDataColumnSchema("Shear Disp Diff", typeof(double), UPFOutputComp.UPF_OUTPUT_COMP_PILE_SPRING_DISP_DIFF_TAN),
			};
            return columnSchemaOutFreeze;
        }
    }
}
