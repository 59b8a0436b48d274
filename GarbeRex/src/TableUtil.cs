/*
 * Maps numeric result groups to post-table command names, and gives the grid code a shared way to
 * build and bind two-column value/display tables. ResultGroupToTableName casts the number to
 * gdbAdapter.UPFResultGroup and picks a name from PostTableCommandName. Like PreTableCommandName,
 * each of its fields is read once from a schema singleton's CommandName. DataTableHelper makes
 * tables with columns named "value" and "display" and binds them by those same names to a WinForms
 * ListControl or a Syncfusion grid combo-box cell. Tables built by GetValueDisplayDataTable
 * therefore match the member names the two binders set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;
using GarbeRex.Properties;

namespace GarbeRex
{
    public static class TableUtil
    {
        /// <summary>
        /// The uint is cast to the enum without a range check, so any value that matches no case
        /// below, including one outside the enum, reaches the default branch and yields
        /// string.Empty; callers must test for that before using the result as a table name. Each
        /// mapping is written out by hand because several table names do not follow the enum
        /// member's wording, so a new result group needs its own case here.
        /// </summary>
        public static string ResultGroupToTableName(uint resultGroup)
        {
            // Reading any PostTableCommandName field here runs that class's field initializers no
            // later than the first read. That calls GetInstance on every post schema listed there,
            // not just the one being returned.
            switch ((gdbAdapter.UPFResultGroup)resultGroup)
            {
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_CALCULATION:
                    return PostTableCommandName.ResultCalculationTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_REACTION:
                    return PostTableCommandName.ReactionTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_DISPLACEMENT:
                    return PostTableCommandName.DisplacementTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_SPRING_POINT_FORCE:
                    return PostTableCommandName.PointSpringForceTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_SPRING_POINT_DISPLACEMENT:
                    return PostTableCommandName.PointSpringDisplacementTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_TRUSS:
                    return PostTableCommandName.TrussTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_TRUSS:
                    return PostTableCommandName.EmbeddedTrussTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_GEOGRID:
                    return PostTableCommandName.Geogrid1DTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_GEOGRID:
                    return PostTableCommandName.EmbeddedGeogrid1DTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_BEAM_FORCE:
                    return PostTableCommandName.BeamForceTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_BEAM_STRESS:
                    return PostTableCommandName.BeamStressTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LINK_FORCE:
                    return PostTableCommandName.LinkForceTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LINK_ELONGATION:
                    return PostTableCommandName.LinkElongationTable;
                // The PLANE groups map to the PlaneStrain tables, so from here down the enum
                // wording and the field names no longer line up word for word.
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_PLANE_STRESS:
                    return PostTableCommandName.PlaneStrainStressTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_PLANE_STRAIN:
                    return PostTableCommandName.PlaneStrainStrainTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_PLANE_PLASTIC_STRAIN:
                    return PostTableCommandName.PlaneStrainPlasticStrainTable;
                // INTERNAL_FORCE maps to the plane-strain force table.
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_INTERNAL_FORCE:
                    return PostTableCommandName.PlaneStrainForceTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_SAFETY_FACTOR:
                    return PostTableCommandName.SafetyFactorTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_VISCO_PLASTICSTRAIN:
                    return PostTableCommandName.ViscoplasticStrainTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_INTERFACE:
                    return PostTableCommandName.Interface0DTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LINE_INTERFACE:
                    return PostTableCommandName.Interface1DTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_INTERFACE:
                    return PostTableCommandName.EmbeddedInterface0DTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_LINE_INTERFACE:
                    return PostTableCommandName.EmbeddedInterface1DTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_NODE_SEEP_FLUX:
                    return PostTableCommandName.NodalSeepageTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_PLANE_SEEP_FORCE:
                    return PostTableCommandName.PlaneStrainSeepageTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LINE_INTERFACE_SEEP:
                    return PostTableCommandName.Interface1DSeepageTable;
                // ELAS_CFORCE maps to the elastic link seepage table, so searching by the enum
                // wording alone will not find the field.
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_ELAS_CFORCE:
                    return PostTableCommandName.ElasticLinkSeepageTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_VELOCITY:
                    return PostTableCommandName.VelocityTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_ACCEL:
                    return PostTableCommandName.AccelerationTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_EIGENVECTOR:
                    return PostTableCommandName.EigenVectorTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_STD_PROPERTY:
                    return PostTableCommandName.PropertiesTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_SOIL_SEISMIC_SF:
                    return PostTableCommandName.SoilNodeSFTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQUEFACTION:
                    return PostTableCommandName.LiquefactionTable;
                // The FLIP groups come as a strain series and a stress series over the same seven
                // element kinds: joint, beam, linear plane, linear spring, nonlinear spring,
                // multispring and pile-soil spring. A kind added to one series pairs with one in
                // the other.
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_JOINT:
                    return PostTableCommandName.FLIPStrainJointTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_BEAM:
                    return PostTableCommandName.FLIPStrainBeamTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_LINEAR_PLANE:
                    return PostTableCommandName.FLIPStrainLinearPlaneTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_LINEAR_SPRING:
                    return PostTableCommandName.FLIPStrainLinearSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_NONLINEAR_SPRING:
                    return PostTableCommandName.FLIPStrainNonLinearSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_MULTISPRING:
                    return PostTableCommandName.FLIPStrainMultiSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_PILESOIL_SPRING:
                    return PostTableCommandName.FLIPStrainPileSoilSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_JOINT:
                    return PostTableCommandName.FLIPStressJointTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_BEAM:
                    return PostTableCommandName.FLIPStressBeamTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_LINEAR_PLANE:
                    return PostTableCommandName.FLIPStressLinearPlaneTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_LINEAR_SPRING:
                    return PostTableCommandName.FLIPStressLinearSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_NONLINEAR_SPRING:
                    return PostTableCommandName.FLIPStressNonLinearSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_MULTISPRING:
                    return PostTableCommandName.FLIPStressMultiSpringTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_PILESOIL_SPRING:
                    return PostTableCommandName.FLIPStressPileSoilSpringTable;
                // GLASSPOREWATERPRESSURE maps to the field whose name reads
                // CocktailGlassPoreWaterPressure.
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_GLASSPOREWATERPRESSURE:
                    return PostTableCommandName.FLIPCocktailGlassPoreWaterPressureTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_FLIP_HYDRODYNAMIC:
                    return PostTableCommandName.FLIPHydrodynamicPressureTable;
                // The LIQCA cases cover joint, beam and linear plane for strain and then stress,
                // with the JNSPR strain and stress pair last.
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_JOINT:
                    return PostTableCommandName.LIQCAStrainJointTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_BEAM:
                    return PostTableCommandName.LIQCAStrainBeamTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_LINEAR_PLANE:
                    return PostTableCommandName.LIQCAStrainLinearPlaneTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_JOINT:
                    return PostTableCommandName.LIQCAStressJointTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_BEAM:
                    return PostTableCommandName.LIQCAStressBeamTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_LINEAR_PLANE:
                    return PostTableCommandName.LIQCAStressLinearPlaneTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_JNSPR:
                    return PostTableCommandName.LIQCAStrainJnsprTable;
                case gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_JNSPR:
                    return PostTableCommandName.LIQCAStressJnsprTable;
                default:
                    return string.Empty;
            }
        }

        #region PreTable

        /// <summary>
        /// Each field holds the CommandName of one schema singleton. All initializers run together
        /// no later than the first read of any field, so reading one name creates every schema
        /// listed here. Each name is copied once, so a later change to a schema's CommandName would
        /// not show here.
        /// </summary>
        public static class PreTableCommandName
        {
            /// <summary>
            /// Example: NodeTableSchema sets CommandName to Name.ToUpper(), so this field holds
            /// "NODETABLE".
            /// </summary>
            public static readonly string NodeTable = GarbeRex.NodeTableSchema.GetInstance().CommandName;
            public static readonly string FElementTable = GarbeRex.FElementTableSchema.GetInstance().CommandName;
            public static readonly string LElementTable = GarbeRex.LElementTableSchema.GetInstance().CommandName;
            public static readonly string ElementTable = GarbeRex.ElementTableSchema.GetInstance().CommandName;
            public static readonly string NodalLoadTable = GarbeRex.NodalLoadTableSchema.GetInstance().CommandName;
            public static readonly string NodalMassTable = GarbeRex.NodalMassTableSchema.GetInstance().CommandName;
            public static readonly string PressureLoadTable = GarbeRex.PressureLoadTableSchema.GetInstance().CommandName;
            public static readonly string FPressureLoadTable = GarbeRex.FPressureLoadTableSchema.GetInstance().CommandName;
            public static readonly string BeamLoadTable = GarbeRex.BeamLoadTableSchema.GetInstance().CommandName;
            public static readonly string PrescribedDisplacementTable = GarbeRex.PrescribedDisplacementTableSchema.GetInstance().CommandName;
            public static readonly string PrestressTable = GarbeRex.PrestressTableSchema.GetInstance().CommandName;
            public static readonly string InitialStressTable = GarbeRex.InitialStressTableSchema.GetInstance().CommandName;
            public static readonly string NodalTemperatureTable = GarbeRex.NodalTemperatureTableSchema.GetInstance().CommandName;
            public static readonly string ElementTemperatureTable = GarbeRex.ElementTemperatureTableSchema.GetInstance().CommandName;
            public static readonly string TemperatureGradientTable = GarbeRex.TemperatureGradientTableSchema.GetInstance().CommandName;
            public static readonly string SlopeCurveLoadTable = GarbeRex.SlopeCurveLoadTableSchema.GetInstance().CommandName;
            public static readonly string ConsolidationCurveLoadTable = GarbeRex.ConsolidationCurveLoadTableSchema.GetInstance().CommandName;
            public static readonly string SupportsTable = GarbeRex.SupportsTableSchema.GetInstance().CommandName;
            public static readonly string NodalHeadTable = GarbeRex.NodalHeadTableSchema.GetInstance().CommandName;
            public static readonly string NodalFluxTable = GarbeRex.NodalFluxTableSchema.GetInstance().CommandName;
            public static readonly string SurfaceFluxTable = GarbeRex.SurfaceFluxTableSchema.GetInstance().CommandName;
            public static readonly string ReviewBoundaryTable = GarbeRex.ReviewBoundaryTableSchema.GetInstance().CommandName;
            public static readonly string DrainingTable = GarbeRex.DrainingTableSchema.GetInstance().CommandName;
            public static readonly string NonConsolidationTable = GarbeRex.NonConsolidationTableSchema.GetInstance().CommandName;
            public static readonly string ChangeAttributeTable = GarbeRex.ChangeAttributeTableSchema.GetInstance().CommandName;
            public static readonly string ChangeDrainPropertyTable = GarbeRex.ChangeDrainPropertyTableSchema.GetInstance().CommandName;
            public static readonly string TransmittingTable = GarbeRex.TransmittingTableSchema.GetInstance().CommandName;
            public static readonly string BeamEndReleaseTable = GarbeRex.BeamEndReleaseTableSchema.GetInstance().CommandName;
            public static readonly string LDrainingTable = GarbeRex.LDrainingTableSchema.GetInstance().CommandName;
            public static readonly string VBoundTable = GarbeRex.VBoundTableSchema.GetInstance().CommandName;
            public static readonly string InitStressTable = GarbeRex.InitStressTableSchema.GetInstance().CommandName;
            public static readonly string InfiniteBoundaryTable = GarbeRex.InfiniteBoundaryTableSchema.GetInstance().CommandName;
            /// <summary>
            /// SLFKLoadTableSchema also upper-cases its Name, so this holds "SLFKLOADTABLE"; the
            /// object created here becomes the one its GetInstance caches.
            /// </summary>
            public static readonly string SLFKLoadTable = GarbeRex.SLFKLoadTableSchema.GetInstance().CommandName;
            public static readonly string DynamicNodalLoadTable = GarbeRex.DynamicNodalLoadTableSchema.GetInstance().CommandName;
            public static readonly string FNodalFluxTable = GarbeRex.FNodalFluxTableSchema.GetInstance().CommandName;
            public static readonly string FSurfaceFluxTable = GarbeRex.FSurfaceFluxTableSchema.GetInstance().CommandName;
            public static readonly string ReplaceTable = GarbeRex.ReplaceTableSchema.GetInstance().CommandName;
        }

        #endregion

        #region PostTable

        /// <summary>
        /// Works like PreTableCommandName: each field is read once from its schema singleton, and
        /// the whole set is initialized together on first use, whether from ResultGroupToTableName
        /// or from any other caller.
        /// </summary>
        public static class PostTableCommandName
        {
            public static readonly string ResultCalculationTable = GarbeRex.ResultCalculationTableSchema.GetInstance().CommandName;
            public static readonly string ReactionTable = GarbeRex.ReactionTableSchema.GetInstance().CommandName;
            public static readonly string DisplacementTable = GarbeRex.DisplacementTableSchema.GetInstance().CommandName;
            public static readonly string PointSpringForceTable = GarbeRex.PointSpringForceTableSchema.GetInstance().CommandName;
            public static readonly string PointSpringDisplacementTable = GarbeRex.PointSpringDisplacementTableSchema.GetInstance().CommandName;
            public static readonly string TrussTable = GarbeRex.TrussTableSchema.GetInstance().CommandName;
            public static readonly string EmbeddedTrussTable = GarbeRex.EmbeddedTrussTableSchema.GetInstance().CommandName;
            public static readonly string Geogrid1DTable = GarbeRex.Geogrid1DTableSchema.GetInstance().CommandName;
            public static readonly string EmbeddedGeogrid1DTable = GarbeRex.EmbeddedGeogrid1DTableSchema.GetInstance().CommandName;
            public static readonly string BeamForceTable = GarbeRex.BeamForceTableSchema.GetInstance().CommandName;
            public static readonly string BeamStressTable = GarbeRex.BeamStressTableSchema.GetInstance().CommandName;
            public static readonly string LinkForceTable = GarbeRex.LinkForceTableSchema.GetInstance().CommandName;
            public static readonly string LinkElongationTable = GarbeRex.LinkElongationTableSchema.GetInstance().CommandName;
            public static readonly string PlaneStrainStressTable = GarbeRex.PlaneStrainStressTableSchema.GetInstance().CommandName;
            public static readonly string PlaneStrainStrainTable = GarbeRex.PlaneStrainStrainTableSchema.GetInstance().CommandName;
            public static readonly string PlaneStrainPlasticStrainTable = GarbeRex.PlaneStrainPlasticStrainTableSchema.GetInstance().CommandName;
            public static readonly string PlaneStrainForceTable = GarbeRex.PlaneStrainForceTableSchema.GetInstance().CommandName;
            public static readonly string SafetyFactorTable = GarbeRex.SafetyFactorTableSchema.GetInstance().CommandName;
            public static readonly string ViscoplasticStrainTable = GarbeRex.ViscoplasticStrainTableSchema.GetInstance().CommandName;
            public static readonly string Interface0DTable = GarbeRex.Interface0DTableSchema.GetInstance().CommandName;
            public static readonly string Interface1DTable = GarbeRex.Interface1DTableSchema.GetInstance().CommandName;
            public static readonly string EmbeddedInterface0DTable = GarbeRex.EmbeddedInterface0DTableSchema.GetInstance().CommandName;
            public static readonly string EmbeddedInterface1DTable = GarbeRex.EmbeddedInterface1DTableSchema.GetInstance().CommandName;
            public static readonly string NodalSeepageTable = GarbeRex.NodalSeepageTableSchema.GetInstance().CommandName;
            public static readonly string PlaneStrainSeepageTable = GarbeRex.PlaneStrainSeepageTableSchema.GetInstance().CommandName;
            public static readonly string Interface1DSeepageTable = GarbeRex.Interface1DSeepageTableSchema.GetInstance().CommandName;
            public static readonly string ElasticLinkSeepageTable = GarbeRex.ElasticLinkSeepageTableSchema.GetInstance().CommandName;
            public static readonly string VelocityTable = GarbeRex.VelocityTableSchema.GetInstance().CommandName;
            public static readonly string AccelerationTable = GarbeRex.AccelerationTableSchema.GetInstance().CommandName;
            public static readonly string EigenVectorTable = GarbeRex.EigenVectorTableSchema.GetInstance().CommandName;
            public static readonly string EigenModeTable = GarbeRex.EigenModeTableSchema.GetInstance().CommandName;
            public static readonly string PropertiesTable = GarbeRex.PropertiesTableSchema.GetInstance().CommandName;
            public static readonly string SoilNodeSFTable = GarbeRex.SoilNodeSFTableSchema.GetInstance().CommandName;
            public static readonly string LiquefactionTable = GarbeRex.LiquefactionTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainJointTable = GarbeRex.FLIPStrainJointTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainBeamTable = GarbeRex.FLIPStrainBeamTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainLinearPlaneTable = GarbeRex.FLIPStrainLinearPlaneTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainLinearSpringTable = GarbeRex.FLIPStrainLinearSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainNonLinearSpringTable = GarbeRex.FLIPStrainNonLinearSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainMultiSpringTable = GarbeRex.FLIPStrainMultiSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStrainPileSoilSpringTable = GarbeRex.FLIPStrainPileSoilSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressJointTable = GarbeRex.FLIPStressJointTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressBeamTable = GarbeRex.FLIPStressBeamTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressLinearPlaneTable = GarbeRex.FLIPStressLinearPlaneTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressLinearSpringTable = GarbeRex.FLIPStressLinearSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressNonLinearSpringTable = GarbeRex.FLIPStressNonLinearSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressMultiSpringTable = GarbeRex.FLIPStressMultiSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPStressPileSoilSpringTable = GarbeRex.FLIPStressPileSoilSpringTableSchema.GetInstance().CommandName;
            public static readonly string FLIPCocktailGlassPoreWaterPressureTable = GarbeRex.FLIPCocktailGlassPoreWaterPressureTableSchema.GetInstance().CommandName;
            public static readonly string FLIPHydrodynamicPressureTable = GarbeRex.FLIPHydrodynamicPressureTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStrainJointTable = GarbeRex.LIQCAStrainJointTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStrainBeamTable = GarbeRex.LIQCAStrainBeamTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStrainLinearPlaneTable = GarbeRex.LIQCAStrainLinearPlaneTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStressJointTable = GarbeRex.LIQCAStressJointTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStressBeamTable = GarbeRex.LIQCAStressBeamTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStressLinearPlaneTable = GarbeRex.LIQCAStressLinearPlaneTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAEtcLinearPlaneTable = GarbeRex.LIQCAEtcLinearPlaneTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStrainJnsprTable = GarbeRex.LIQCAStrainJnsprTableSchema.GetInstance().CommandName;
            public static readonly string LIQCAStressJnsprTable = GarbeRex.LIQCAStressJnsprTableSchema.GetInstance().CommandName;
            public static readonly string SOLIFLUKResultTable = GarbeRex.SOLIFLUKResultTableSchema.GetInstance().CommandName;
        }

        #endregion
    }

    /// <summary>
    /// Keeps the value and display column names in one place, so a table from
    /// GetValueDisplayDataTable binds through either binder method with no further setup.
    /// </summary>
    public static class DataTableHelper
    {
        /// <summary>
        /// Used both as the table's value column name and as the control's ValueMember, so changing
        /// it here changes both together.
        /// </summary>
        public static readonly string ValueMember = "value";
        public static readonly string DisplayMember = "display";

        /// <summary>
        /// The member names are set before DataSource, so when the table is attached the control
        /// already knows which columns hold the value and the text. dt should come from
        /// GetValueDisplayDataTable or have the same column names.
        /// </summary>
        public static void SetListControlDataTable(ListControl cmb, DataTable dt)
        {
            cmb.ValueMember = ValueMember;
            cmb.DisplayMember = DisplayMember;
            cmb.DataSource = dt;
        }

        /// <summary>
        /// Turns the grid cell style into a combo box over dt's rows: the stored cell value comes
        /// from the value column and the shown text from the display column. The drop-down button
        /// is set to Show.
        /// </summary>
        public static void SetStyleComboBoxDataTable(Syncfusion.Windows.Forms.Grid.GridStyleInfo style, DataTable dt)
        {
            style.ValueMember = ValueMember;
            style.DisplayMember = DisplayMember;
            style.DataSource = dt;
            style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            style.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
        }

        /// <summary>
        /// Covers the usual case of uint values shown as strings. The table starts empty, and the
        /// caller adds rows such as dt.Rows.Add(3u, "A").
        /// </summary>
        public static DataTable GetDefaultDataTable()
        {
            return GetValueDisplayDataTable(typeof(uint), typeof(string));
        }

        /// <summary>
        /// The value column is first and the display column second, so rows added by position take
        /// the value first. Any column type DataTable accepts can be passed for either one.
        /// </summary>
        public static DataTable GetValueDisplayDataTable(Type valueType, Type displayType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(ValueMember, valueType);
            dt.Columns.Add(DisplayMember, displayType);

            return dt;
        }
    }
}
