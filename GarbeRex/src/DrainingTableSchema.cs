/*
 * Builds the parent draining boundary table, which holds two inner tables, FE and geometry, each
 * receiving this schema as its parent. A single lazily created instance is shared by all callers.
 */
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using GarbeRex.Properties;
using System;

namespace GarbeRex
{
    /// <summary>
    /// Draining 조건부여 제작.
    /// [Pre-Processor]-[Boundary Conditions]-[Draining]-[Draining Table] 제목의 테이블.
    /// </summary>
    public class DrainingTableSchema : PreTableSchema
    {
        public const string NAME = "DrainingTable";
        private static DrainingTableSchema _instance;

        /// <summary>
        /// Creates the instance on the first call and returns the same object afterward; the
        /// constructor is private.
        /// </summary>
        public static DrainingTableSchema GetInstance()
        {
            if(_instance == null)
                _instance = new DrainingTableSchema();

            return _instance;
        }

        #region 테이블 ID(클래스 헤더에서만 공개.)
        /// <summary>
        /// These IDs are the positions of the inner tables in InnerTableSchema: 0 is the FE table
        /// and 1 is the geometry table, so reordering that array changes their meaning.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;
        #endregion //테이블 ID

        #region 생성자
        private DrainingTableSchema()
        {
            Name = NAME;
            // Yields "DRAININGTABLE".
            CommandName = Name.ToUpper();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_DRAINING_TABLE");

            // The order here must stay in step with ID_FE and ID_GEOM.
            InnerTableSchema = new PreTableSchema[]
            {
                new DrainingFETableSchema(this),
                new DrainingGeomTableSchema(this),
            };

            Icon = Resources.nodetable_16;
        }
        #endregion //생성자

        #region 언어 업데이트
        public override void LangUpdate()
        {
            // The title is read again after the base update so a language switch shows in
            // DisplayName.
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_DRAINING_TABLE");
        }
        #endregion //언어 업데이트
    }
}
