/*
 * Decides from fixed string lists whether a command name is accepted on each of twenty analysis
 * screens (ten Pre, ten Post) and in three special cases, and runs four display toggles on the
 * DBAdapter document. Each Is…Command method is a single switch on the exact command text: any
 * listed label returns true, and everything else falls through to false. The only shared state is
 * the static CreatedViewPropDlg flag, which callers set and IsNotExecuteCommandWithViewProp reads.
 * The two label toggles and the axis and background toggles each fetch the document with
 * DBAdapter.GetDocPoint, read the current setting, invert it and write it back.
 */
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Command再実行可能性判定
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// View Properties生成中であるか
        /// </summary>
        private static bool _CreatedViewPropDlg = false;
        /// <summary>
        /// Process-wide flag with no instance behind it. Nothing in this class sets it.
        /// IsNotExecuteCommandWithViewProp reads it, and its starting value is false, so that
        /// method returns false for every command until some caller sets this to true.
        /// </summary>
        public static bool CreatedViewPropDlg
        {
            get { return CommandManager._CreatedViewPropDlg; }
            // Stores the value directly with no notification or side effect, so the next
            // IsNotExecuteCommandWithViewProp call sees the new value at once. Setting it back to
            // false is the only way to let the three blocked commands through again.
            set { CommandManager._CreatedViewPropDlg = value; }
        }

        /// <summary>
        /// トンネルPRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>トンネルPRE画面</returns>
        public static bool IsPreTunnelCommand(string strCommand)
        {
            // A C# switch on a string compares ordinally and is case-sensitive, so "NEW" matches
            // but "New" or " NEW" does not. A null argument matches no case and reaches the final
            // return false without throwing. The order of case labels has no effect on the result.
            // Adding a label that is already present in the same switch is a compile error, so
            // each name can appear only once per list.
            switch (strCommand)
            {
                // NEW, OPEN, SAVE and SAVEAS, together with INITIALPARAMETER, PROJECTINFORMATION,
                // CLOSEPROJECT and EXITSOILWORKS, appear in every one of the twenty screen lists.
                // A project-level command therefore returns true whichever screen method the
                // caller picks.
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTNEUTRALTEXT":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "EXPORTNEUTRALTEXT":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                // UNDO and REDO appear in every Pre list and in none of the Post lists. On any
                // Post screen method they return false.
                case "UNDO":
                case "REDO":
                // The run of labels from LINE through REVERSELINE, 28 labels long, appears
                // unchanged in every Pre list except IsPreFoundationCommand. A new drawing command
                // meant for all modeling screens has to be added to each of those nine switches
                // separately.
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                case "STRUCTURALSTIFFNESS":
                case "MESHSET":
                case "SMARTMESH":
                // PATTERNMESH sits directly after SMARTMESH here but after PROTRUDEMESH in the
                // other Pre lists. Because label order is irrelevant in a switch, both placements
                // give the same answer.
                case "PATTERNMESH":
                case "AUTOMESH":
                case "EDGESEED":
                case "RENAME":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "CREATEELEMENT":
                case "INTERFACEELEMENT":
                case "PILEELEMENT":
                case "LINKELEMENT":
                case "SPRINGELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                case "SURFACESPRING":
                case "LOADSET":
                case "NODALLOAD":
                case "SELFWEIGHT":
                case "PRESSURELOAD":
                case "INITIALSTRESS":
                case "PRESTRESSLOAD":
                case "PRESCRIBEDDISPLACEMENT":
                case "NODALTEMPERATURE":
                case "ELEMENTTEMPERATURE":
                case "TEMPERATUREGRADIENT":
                case "COMBINEDLOADSET":
                case "DEFINESTAGE":
                case "STAGEMODEL":
                case "SIMULATIONSTAGE":
                case "BEAMLOAD":
                case "RESULTFROMOTHERCASE":
                case "AUTOSUPPORT":
                case "SUPPORT":
                case "WATERLEVEL":
                case "CHANGEATTRIBUTE":
                case "FUNCTION":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                // K0ANALYSIS is listed only in this method among all twenty screen lists. Every
                // other screen method returns false for it.
                case "K0ANALYSIS":
                case "NODETABLE":
                case "ELEMENTTABLE":
                case "NODALLOADTABLE":
                case "PRESSURELOADTABLE":
                case "BEAMLOADTABLE":
                case "PRESCRIBEDDISPLACEMENTTABLE":
                case "PRESTRESSTABLE":
                case "INITIALSTRESSTABLE":
                case "NODALTEMPERATURETABLE":
                case "ELEMENTTEMPERATURETABLE":
                case "TEMPERATUREGRADIENTTABLE":
                case "SUPPORTSTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "DESIGNOPTION":
                // DESIGNGROUP, TUNNELMEMBER and ADJACENTSTRUCTUREMEMBER are accepted here and in
                // IsPostTunnelCommand, and in no other list.
                case "DESIGNGROUP":
                case "TUNNELMEMBER":
                case "ADJACENTSTRUCTUREMEMBER":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                case "SHEARSTIFFNESSFUNCTION":
                case "TIPSPRINGSTIFFNESSFUNCTION":
                case "CHANGELOCALAXIS":
                // RUN, PREMODE and POSTMODE all return true on this screen. Most other Pre lists
                // repeat them, but IsPreSoliDgnCommand lists none of the three, and
                // IsPreSoliFlukCommand has none of them either.
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "ZOOM":
                case "VIEWPROPERTIES":
                case "SEEELEMENTDETAIL":
                case "ANALYSISOPTION":
                case "BEAMENDRELEASE":
                case "BEAMENDRELEASETABLE":
                case "FREENODEDELETE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "NODECONNECTION":
                case "VIEWSHRINK":
                // EXPORTALID and IMPORTALID occur only in this list and in IsPostTunnelCommand.
                case "EXPORTALID":
                case "IMPORTALID":
                // PARTIALFACTOR is shared with IsPreSlopeCommand only. As the last stacked label
                // it falls into the single return below, as every label above does.
                case "PARTIALFACTOR":
                    // In C#, consecutive empty case labels share the next statement. Every label
                    // from NEW to PARTIALFACTOR therefore ends here with true, and no label needs
                    // its own body.
                    return true;
            }

            // Reached for any string not listed above, including null, the empty string, other
            // casing, and names padded with spaces.
            return false;
        }

        /// <summary>
        /// のりPRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>のりPRE画面</returns>
        public static bool IsPreSlopeCommand(string strCommand)
        {
            // Same switch pattern as IsPreTunnelCommand, with a different set of labels. This list
            // adds slope-specific names such as the surface-search group and the LEM functions. It
            // omits K0ANALYSIS, DESIGNGROUP, TUNNELMEMBER, ADJACENTSTRUCTUREMEMBER, EXPORTALID and
            // IMPORTALID, so those return false here even though the tunnel Pre screen accepts
            // them.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                // IMPORTRPNFILE appears in no other screen list.
                case "IMPORTRPNFILE":
                case "IMPORTNEUTRALTEXT":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "EXPORTNEUTRALTEXT":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                case "STRUCTURALSTIFFNESS":
                case "MESHSET":
                case "SMARTMESH":                
                case "AUTOMESH":
                case "EDGESEED":
                case "RENAME":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "PATTERNMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "CREATEELEMENT":
                case "INTERFACEELEMENT":
                case "PILEELEMENT":
                case "LINKELEMENT":
                case "SPRINGELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                case "SURFACESPRING":
                case "LOADSET":
                case "NODALLOAD":
                case "SELFWEIGHT":
                case "PRESSURELOAD":
                case "INITIALSTRESS":
                case "PRESTRESSLOAD":
                // LINELOAD is accepted only here and in IsPreConsolidationCommand.
                // STATICSEISMICLOAD, three lines below, is accepted only here.
                case "LINELOAD":
                case "PRESCRIBEDDISPLACEMENT":
                case "NODALTEMPERATURE":
                case "ELEMENTTEMPERATURE":
                case "TEMPERATUREGRADIENT":
                case "STATICSEISMICLOAD":
                case "COMBINEDLOADSET":
                case "DEFINESTAGE":
                case "STAGEMODEL":
                case "SIMULATIONSTAGE":
                case "BEAMLOAD":
                case "RESULTFROMOTHERCASE":
                case "AUTOSUPPORT":
                case "SUPPORT":
                // AUTOSEARCHSURFACE, CIRCULARSURFACE, POLYGONALSURFACE, COMPOSITEBLOCK and
                // TENSIONCRACK are unique to this list. LIMITCIRCULARSURFACE, further down, is
                // unique to it as well.
                case "AUTOSEARCHSURFACE":
                case "CIRCULARSURFACE":
                case "POLYGONALSURFACE":
                case "COMPOSITEBLOCK":
                case "TENSIONCRACK":
                case "WATERLEVEL":
                case "CHANGEATTRIBUTE":
                case "FUNCTION":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                case "NODETABLE":
                case "ELEMENTTABLE":
                case "NODALLOADTABLE":
                case "PRESSURELOADTABLE":
                case "BEAMLOADTABLE":
                case "PRESCRIBEDDISPLACEMENTTABLE":
                case "PRESTRESSTABLE":
                case "INITIALSTRESSTABLE":
                case "NODALTEMPERATURETABLE":
                case "ELEMENTTEMPERATURETABLE":
                case "TEMPERATUREGRADIENTTABLE":
                case "SUPPORTSTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "DESIGNOPTION":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                // ANISOTROPYFUNCTION and NONLINEARFUNCTION appear only in this list. Other screens
                // accept only the shared SHEARSTIFFNESSFUNCTION and TIPSPRINGSTIFFNESSFUNCTION
                // that follow.
                case "ANISOTROPYFUNCTION":
                case "NONLINEARFUNCTION":
                case "SHEARSTIFFNESSFUNCTION":
                case "TIPSPRINGSTIFFNESSFUNCTION":
                case "CHANGELOCALAXIS":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "ZOOM":
                case "VIEWPROPERTIES":
                case "LIMITCIRCULARSURFACE":
				case "SEEELEMENTDETAIL":
                case "ANALYSISOPTION":
				case "BEAMENDRELEASE":
                case "BEAMENDRELEASETABLE":
				case "FREENODEDELETE":
                // This label is also the only one IsNotUsedAcademicCommand returns true for. This
                // list still returns true for it, so for this string both methods answer true.
                case "IMPORTTALREN":          /* Talrenから取り込むメニュー */
                case "USERDEFINEDLEMFUNCTION":
                case "MAXEMBANK":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "NODECONNECTION":
                // EARTHQUAKEJAPANFUNCTION and SEISMICJAPANLOAD are listed only on this screen.
                case "EARTHQUAKEJAPANFUNCTION":
                case "SEISMICJAPANLOAD":
                case "VIEWSHRINK":
                case "PARTIALFACTOR":
                    return true;
            }

            // Any name not matched above returns false, with the same null and casing behavior as
            // the other screen lists.
            return false;
        }

        /// <summary>
        /// 圧密PRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>圧密PRE画面</returns>
        public static bool IsPreConsolidationCommand(string strCommand)
        {
            // Consolidation Pre list. It keeps the common file, geometry and mesh blocks and adds
            // drain, strength-zone and report commands. It also takes LINELOAD like the slope
            // list, and RUNREPORT like the foundation list.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTNEUTRALTEXT":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "EXPORTNEUTRALTEXT":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                case "STRUCTURALSTIFFNESS":
                // DRAINPROPERTY is accepted only on this screen.
                case "DRAINPROPERTY":
                case "MESHSET":
                case "SMARTMESH":
                case "AUTOMESH":
                case "EDGESEED":
                case "RENAME":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "PATTERNMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "CREATEELEMENT":
                case "INTERFACEELEMENT":
                case "PILEELEMENT":
                case "LINKELEMENT":
                case "SPRINGELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                case "SURFACESPRING":
                case "LOADSET":
                case "NODALLOAD":
                case "SELFWEIGHT":
                case "PRESSURELOAD":
                case "INITIALSTRESS":
                case "PRESTRESSLOAD":
                case "LINELOAD":
                case "PRESCRIBEDDISPLACEMENT":
                case "NODALTEMPERATURE":
                case "ELEMENTTEMPERATURE":
                case "TEMPERATUREGRADIENT":
                case "COMBINEDLOADSET":
                case "DEFINESTAGE":
                case "STAGEMODEL":
                case "SIMULATIONSTAGE":
                case "BEAMLOAD":
                case "RESULTFROMOTHERCASE":
                case "AUTOSUPPORT":
                case "SUPPORT":
                case "WATERLEVEL":
                case "CHANGEATTRIBUTE":
                // DRAININGCONDITION is shared with IsPreLIQCACommand. The three labels after it,
                // DEFINESTRENGTHZONE, DEFINECALCULATIONPOSITIONS and CHANGEDRAINPROPERTY1D, occur
                // in no other list.
                case "DRAININGCONDITION":
                case "DEFINESTRENGTHZONE":
                case "DEFINECALCULATIONPOSITIONS":
                case "CHANGEDRAINPROPERTY1D":
                case "FUNCTION":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                // RUNREPORT is in this Pre list and in IsPreFoundationCommand, but not in the
                // tunnel or slope Pre lists. Most Post lists carry it.
                case "RUNREPORT":
                case "DEFINEDRAINCTC":
                case "PREANALYSIS":
                case "PRELOADING":
                // PREANALYSIS and CONVERTTOLEM also return true in IsPostConsolidationCommand.
                // DEFINEDRAINCTC and PRELOADING are listed only here.
                case "CONVERTTOLEM":
                case "NODETABLE":
                case "ELEMENTTABLE":
                case "NODALLOADTABLE":
                case "PRESSURELOADTABLE":
                case "BEAMLOADTABLE":
                case "PRESCRIBEDDISPLACEMENTTABLE":
                case "PRESTRESSTABLE":
                case "INITIALSTRESSTABLE":
                case "NODALTEMPERATURETABLE":
                case "ELEMENTTEMPERATURETABLE":
                case "TEMPERATUREGRADIENTTABLE":
                case "SUPPORTSTABLE":
                case "DRAININGTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "CHANGEDRAINPROPERTYTABLE":
                case "DESIGNOPTION":
                case "CONSOLIDATIONREPORT":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                // ELOGPFUNCTION, MVLOGPFUNCTION and CVLOGPFUNCTION are unique to this list.
                case "ELOGPFUNCTION":
                case "MVLOGPFUNCTION":
                case "CVLOGPFUNCTION":
                case "SHEARSTIFFNESSFUNCTION":
                case "TIPSPRINGSTIFFNESSFUNCTION":
                case "CHANGELOCALAXIS":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "ZOOM":
                case "VIEWPROPERTIES":
                // SOFTSOIL and NONCONSOLIDATIONELEMENT are repeated in IsPostConsolidationCommand,
                // so they are accepted on both consolidation screens.
                case "SOFTSOIL":
                case "NONCONSOLIDATIONELEMENT":
				case "SEEELEMENTDETAIL":
                case "ANALYSISOPTION":
				case "BEAMENDRELEASE":
                case "BEAMENDRELEASETABLE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "NODECONNECTION":
                // REPLACE appears in no other switch in this class.
                case "REPLACE":
                case "VIEWSHRINK":
                    return true;
            }

            // Unlisted names, null and wrongly cased strings all end here with false.
            return false;
        }

        /// <summary>
        /// 基礎PRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>基礎PRE画面</returns>
        public static bool IsPreFoundationCommand(string strCommand)
        {
            // The shortest Pre list. It has no import other than IMPORTDB and no drawing, mesh,
            // node or load commands, so a geometry command such as LINE returns false here. In
            // their place it lists foundation input and check commands.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTDB":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                case "WATERLEVEL":
                // FOUNDATIONINFO, FOUNDATIONLOAD, DEFINESOILLAYERINFO and USERDEFINEDPYCURVE are
                // unique to this list. BEARINGPOWERCHECK and STRUCTURECHECK are also accepted by
                // IsPostFoundationCommand.
                case "FOUNDATIONINFO":
                case "FOUNDATIONLOAD":
                case "DEFINESOILLAYERINFO":
                case "USERDEFINEDPYCURVE":
                case "BEARINGPOWERCHECK":
                case "STRUCTURECHECK":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "DESIGNOPTION":
                case "BACKGROUNDMODE":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "STARTPAGE":
                case "LANGUAGE":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
				// SEEELEMENTDETAIL and NODECONNECTION return true here even though no mesh or node
				// creation command is listed for this screen.
				case "SEEELEMENTDETAIL":
                case "NODECONNECTION":
                    return true;
            }

            // Returns false for everything not listed, including all geometry and mesh names.
            return false;
        }

        /// <summary>
        /// 浸透PRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>浸透PRE画面</returns>
        public static bool IsPreSeepageCommand(string strCommand)
        {
            // Seepage Pre list. It has the shared file, geometry and mesh blocks but none of the
            // LOADSET, NODALLOAD or SUPPORT family. Head, flux and boundary commands replace them.
            // WATERLEVEL, DESIGNTREE and RUNANALYSISREPORT are not listed, so they return false on
            // this screen.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTNEUTRALTEXT":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "EXPORTNEUTRALTEXT":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                case "STRUCTURALSTIFFNESS":
                case "MESHSET":
                case "SMARTMESH":
                case "AUTOMESH":
                case "EDGESEED":
                case "RENAME":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "PATTERNMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "CREATEELEMENT":
                case "INTERFACEELEMENT":
                case "PILEELEMENT":
                case "LINKELEMENT":
                case "SPRINGELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                case "SURFACESPRING":
                case "DEFINESTAGE":
                case "STAGEMODEL":
                case "SIMULATIONSTAGE":
                // NODALHEAD, REVIEWBOUNDARY and WATERBOUNDARY are unique to this list. NODALFLUX
                // and SURFACEFLUX, with their tables below, also return true in IsPreFLIPCommand.
                case "NODALHEAD":
                case "NODALFLUX":
                case "SURFACEFLUX":
                case "REVIEWBOUNDARY":
                case "WATERBOUNDARY":
                // SEEPAGEFUNCTION, SEEPAGERATEFUNCTION and UNSATURATEDPROPFUNC are seepage-only.
                // UNSATURATEDPROPFUNC is a different string from UNSATURATEDPROPERTY in the LIQ.CA
                // list, and each matches only its own list.
                case "SEEPAGEFUNCTION":
                case "SEEPAGERATEFUNCTION":
                case "CHANGEATTRIBUTE":
                case "UNSATURATEDPROPFUNC":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSIS":
                case "NODETABLE":
                case "ELEMENTTABLE":
                case "NODALHEADTABLE":
                case "NODALFLUXTABLE":
                case "SURFACEFLUXTABLE":
                case "REVIEWBOUNDARYTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                case "SHEARSTIFFNESSFUNCTION":
                case "TIPSPRINGSTIFFNESSFUNCTION":
                case "CHANGELOCALAXIS":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "ZOOM":
                case "VIEWPROPERTIES":
				case "SEEELEMENTDETAIL":
                case "FREENODEDELETE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "NODECONNECTION":
                // INFINITEBOUNDARY and INFINITEBOUNDARYTABLE are accepted nowhere else.
                case "INFINITEBOUNDARY":
                case "INFINITEBOUNDARYTABLE":
                case "VIEWSHRINK":
                    return true;
            }

            // Unmatched names fall to false.
            return false;
        }

        /// <summary>
        /// 地震応答PRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>地震応答PRE画面</returns>
        public static bool IsPreDynamicCommand(string strCommand)
        {
            // Dynamic-response Pre list. PILEELEMENT is absent from its element block, and of the
            // static load family it keeps only LOADSET. Response-spectrum, time-history, mass and
            // boundary-element commands are added instead.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTNEUTRALTEXT":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "EXPORTNEUTRALTEXT":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                case "STRUCTURALSTIFFNESS":
                case "MESHSET":
                case "SMARTMESH":
                case "AUTOMESH":
                case "EDGESEED":
                case "RENAME":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "PATTERNMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "CREATEELEMENT":
                case "INTERFACEELEMENT":
                case "LINKELEMENT":
                case "SPRINGELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                case "SURFACESPRING":
                case "LOADSET":
                case "AUTOSUPPORT":
                case "SUPPORT":
                case "CHANGEATTRIBUTE":
                // RSFUNCTION, RSLOADSET, DYNAMICNODALLOAD, NODALMASS, BOUNDARYELEMENT and
                // BOUNDARYELEMENT2DLN are unique to this list, along with the NODALMASS and
                // DYNAMICNODALLOAD tables below. THFUNCTION, THLOADSET, GROUNDACCELERATIONLOAD and
                // STRAINCOMPFUNCTION are shared with the FLIP and LIQ.CA Pre lists.
                case "RSFUNCTION":
                case "RSLOADSET":
                case "THFUNCTION":
                case "THLOADSET":
                case "GROUNDACCELERATIONLOAD":
                case "DYNAMICNODALLOAD":
                case "THRESULTFUNCTION":
                case "NODALMASS":
                case "STRAINCOMPFUNCTION":
                case "BOUNDARYELEMENT":
                case "BOUNDARYELEMENT2DLN":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSIS":
                case "NODETABLE":
                case "ELEMENTTABLE":
                case "NODALMASSTABLE":
                case "SUPPORTSTABLE":
                case "DYNAMICNODALLOADTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                // GROUNDRESPONSEANALYSIS and LIQUANDGROUND return true in this list, in the FLIP
                // and LIQ.CA Pre and Post lists, and in IsPostDynamicCommand. SEISMICDATAGENERATOR
                // is shared only with IsPostDynamicCommand. ARTIFICIALEARTHQUAKE is listed only
                // here.
                case "GROUNDRESPONSEANALYSIS":
                case "LIQUANDGROUND":
                case "SEISMICDATAGENERATOR":
                case "ARTIFICIALEARTHQUAKE":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                // ZOOM sits among the display settings here rather than near VIEWPROPERTIES.
                // Position inside the switch does not change the result.
                case "ZOOM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                case "CHANGELOCALAXIS":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "VIEWPROPERTIES":
                case "SEEELEMENTDETAIL":
                // TRANSMITTINGTABLE appears in no other list.
                case "TRANSMITTINGTABLE":
                case "FREENODEDELETE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "BEAMENDRELEASE":
                case "NODECONNECTION":
                case "VIEWSHRINK":
                // DYNAMICLOADDATAGENERATOR is one of the few labels accepted on both the Pre and
                // the Post dynamic screens.
                case "DYNAMICLOADDATAGENERATOR":
                case "BEAMENDRELEASETABLE":
                    return true;
            }

            // Anything else returns false.
            return false;
        }

        /// <summary>
        /// FLIP PRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>FLIP PRE画面</returns>
        public static bool IsPreFLIPCommand(string strCommand)
        {
            // FLIP Pre list. Its file commands use EXPORTDFILE and IMPORTDFILE in place of
            // IMPORTNEUTRALTEXT, IMPORTDB and EXPORTNEUTRALTEXT. Analysis is started through
            // RUNANALYSISFLIP, and a plain RUNANALYSIS is not listed, so it returns false on this
            // screen.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTGNP":
                // EXPORTDFILE is also accepted by the LIQ.CA, SoliDgn and SoliFluk Pre lists.
                // IMPORTDFILE is also accepted by the SoliDgn and SoliFluk Pre lists only.
                case "EXPORTDFILE":
                case "EXPORTCADFILE":
                case "IMPORTDFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                case "STRUCTURALPROPERTY":
                // The mesh block here leaves out SMARTMESH and RENAME, and STRUCTURALSTIFFNESS is
                // missing above it. All three return false on this screen, although most other
                // modeling screens accept them.
                case "MESHSET":
                case "AUTOMESH":
                case "EDGESEED":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "PATTERNMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "FREENODEDELETE":
                case "CREATEELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                // JOINTELEMENT, MPC, NODALMASSELEMENT and VISCOUSBOUNDARYELEMENT are shared with
                // IsPreLIQCACommand. SPRINGDAMPERELEMENT and PILEGROUNDSPRING are accepted only on
                // this screen.
                case "JOINTELEMENT":
                case "SPRINGDAMPERELEMENT":
                case "PILEGROUNDSPRING":
                case "VISCOUSBOUNDARYELEMENT":
                case "MPC":
                case "NODALMASSELEMENT":
                case "WATERLEVEL":
                case "AUTOSUPPORT":
                case "SUPPORT":
                case "CHANGEATTRIBUTE":
                case "GROUNDACCELERATIONLOAD":
                case "SELFWEIGHT":
                case "NODALLOAD":
                case "PRESSURELOAD":
                case "PRESCRIBEDDISPLACEMENT":
                case "SEISMICFUNCTION":
                case "STRAINCOMPFUNCTION":
                case "OUTPUTNODESET":
                case "OUTPUTELEMENTSET":
                case "SIMULATIONSTAGE":
                case "ANALYSISCASE":
                // RUNANALYSISFLIP is the analysis command for this list only. The LIQ.CA Pre list
                // uses its own RUNANALYSISLIQCA.
                case "RUNANALYSISFLIP":
                case "NODETABLE":
                case "ELEMENTTABLE":
                // FELEMENTTABLE and FPRESSURELOADTABLE are unique to this list. The LIQ.CA list
                // has its own LELEMENTTABLE instead.
                case "FELEMENTTABLE":
                case "SUPPORTSTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "NODALLOADTABLE":
                case "FPRESSURELOADTABLE":
                case "PRESCRIBEDDISPLACEMENTTABLE":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "GROUNDRESPONSEANALYSIS":
                case "LIQUANDGROUND":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "ZOOM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                case "CHANGELOCALAXIS":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "VIEWPROPERTIES":
                // The ten labels from NODEOUTSET through ROTATIONSPRINGFUNCTION appear, in the
                // same order, in IsPreLIQCACommand. Changing one list without the other makes the
                // two screens disagree.
                case "NODEOUTSET":
                case "ELEMENTOUTSET":
                case "LOADSET":
                case "THFUNCTION":
                case "THLOADSET":
                case "DEFINESTAGE":
                case "ANALYSISCASEDETAIL":
                case "AXIALSPRINGFUNCTION":
                case "SHEARSPRINGFUNCTION":
                case "ROTATIONSPRINGFUNCTION":
                // ABOUTSOILWORKSFLIP is accepted here and in IsPostFLIPCommand. The Post list also
                // keeps the generic ABOUTSOILWORKS, which this Pre list does not.
                case "ABOUTSOILWORKSFLIP":
                case "SEEELEMENTDETAIL":
                case "PROPERTYTABLE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                // These four flux labels repeat entries from IsPreSeepageCommand. They return true
                // on exactly those two Pre screens.
                case "NODALFLUX":
                case "SURFACEFLUX":
                case "NODALFLUXTABLE":
                case "SURFACEFLUXTABLE":
                case "NODECONNECTION":
                case "VIEWSHRINK":
                    return true;
            }

            // Unlisted names return false.
            return false;
        }

        /// <summary>
        /// LIQ.CA PRE画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>LIQ.CA PRE画面</returns>
        public static bool IsPreLIQCACommand(string strCommand)
        {
            // LIQ.CA Pre list. It reads and writes DAT files and imports SWX files, but it has
            // neither IMPORTGNP nor IMPORTDFILE. Its analysis runs through RUNANALYSISLIQCA.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                // IMPORTDATFILE, IMPORTSWXFILE and EXPORTDATFILE exist only in this switch.
                case "IMPORTDATFILE":
                case "IMPORTSWXFILE":
                case "EXPORTDFILE":
                case "EXPORTCADFILE":
                case "EXPORTDATFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                case "QUERY":
                case "GROUNDMATERIAL":
                // GMATTEST is accepted only on this screen.
                case "GMATTEST":
                case "STRUCTURALPROPERTY":
                case "MESHSET":
                case "AUTOMESH":
                case "EDGESEED":
                case "EDGESEEDTABLE":
                case "MATCHSEED":
                case "MAPMESH":
                case "GRIDMESH":
                case "PROTRUDEMESH":
                case "PATTERNMESH":
                case "CREATENODE":
                case "MERGENODE":
                case "MODIFYNODE":
                case "NODERENUMBERING":
                case "FREENODEDELETE":
                case "CREATEELEMENT":
                case "ELEMENTRENUMBERING":
                case "CHANGENODELOCALAXIS":
                case "JOINTELEMENT":
                case "MPC":
                case "NODALMASSELEMENT":
                // BEAMENDRELEASE appears here among the element commands, and its table appears
                // further down. Both are accepted, as they are in the tunnel, slope, consolidation
                // and dynamic Pre lists.
                case "BEAMENDRELEASE":
                case "VISCOUSBOUNDARYELEMENT":
                case "WATERLEVEL":
                case "AUTOSUPPORT":
                case "SUPPORT":
                case "CHANGEATTRIBUTE":
                case "DRAININGCONDITION":
                case "GROUNDACCELERATIONLOAD":
                case "SELFWEIGHT":
                case "PRESCRIBEDDISPLACEMENT":
                case "SEISMICFUNCTION":
                case "STRAINCOMPFUNCTION":
                case "OUTPUTNODESET":
                case "OUTPUTELEMENTSET":
                case "ANALYSISCASE":
                // RUNANALYSISLIQCA is unique to this list. As on the FLIP screen, a plain
                // RUNANALYSIS returns false here.
                case "RUNANALYSISLIQCA":
                case "NODETABLE":
                case "ELEMENTTABLE":
                // LELEMENTTABLE, VBOUNDTABLE and LDRAININGTABLE are found nowhere else.
                case "LELEMENTTABLE":
                case "SUPPORTSTABLE":
                case "CHANGEATTRIBUTETABLE":
                case "NODALLOADTABLE":
                case "NODALMASSTABLE":
                case "BEAMENDRELEASETABLE":
                case "VBOUNDTABLE":
                case "LDRAININGTABLE":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "GROUNDRESPONSEANALYSIS":
                case "LIQUANDGROUND":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "ZOOM":
                case "DISPLAYSETTING":
                case "REGEN":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "REDRAW":
                case "INITIALVIEW":
                case "STARTPAGE":
                case "TECHNICALREVIEW":
                case "LANGUAGE":
                case "BOUNDARYSET":
                case "CHANGELOCALAXIS":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "VIEWPROPERTIES":
                case "NODEOUTSET":
                case "ELEMENTOUTSET":
                case "LOADSET":
                case "THFUNCTION":
                case "THLOADSET":
                case "DEFINESTAGE":
                case "ANALYSISCASEDETAIL":
                case "AXIALSPRINGFUNCTION":
                case "SHEARSPRINGFUNCTION":
                case "ROTATIONSPRINGFUNCTION":
                case "ABOUTSOILWORKSLIQCA":
                case "SEEELEMENTDETAIL":
                // INITSTRESSTABLE is a different string from INITIALSTRESSTABLE used in other Pre
                // lists, and each returns true only where it is listed. REPEATBOUNDARY,
                // EDITREPEATBOUNDARY and UNSATURATEDPROPERTY are also unique to this list.
                case "INITSTRESSTABLE":
                case "INITIALSTRESS":
                case "REPEATBOUNDARY":
                case "EDITREPEATBOUNDARY":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "NODECONNECTION":
                case "VIEWSHRINK":
                case "UNSATURATEDPROPERTY":
                    return true;
            }

            // All other strings give false.
            return false;
        }

        /// <summary>
        /// 土-DEM画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>土-DEM画面</returns>
        public static bool IsPreSoliDgnCommand(string strCommand)
        {
            // SoliDgn Pre list. It has the shared file and geometry blocks but no HELP, RUN,
            // PREMODE, POSTMODE, QUERY or mesh commands, so all of these return false here. In
            // their place it adds its own material, measure, load and design commands.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTGNP":
                case "EXPORTDFILE":
                case "EXPORTCADFILE":
                case "IMPORTDFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                // COUNTERMEASURE, SOLILOAD and MATERIALTABLE are unique to this list.
                // SOLIFLUKMATERIAL, MEASURESET, SOLIANALYSISCASE, MODELAREA and SOLIANALYSISREPORT
                // are shared with IsPreSoliFlukCommand.
                case "SOLIFLUKMATERIAL":
                case "COUNTERMEASURE":
                case "MEASURESET":
                case "SOLIANALYSISCASE":
                case "LOADSET":
                case "COMBINEDLOADSET":
                case "BOUNDARYSET":
                case "MATERIALTABLE":
                case "PROPERTYTABLE":
                case "RUNANALYSIS":
                case "RUNANALYSISREPORT":
                // ABOUTSOLIFLUKFE is the about entry for both Soli screens in Pre and Post. These
                // lists do not include the generic ABOUTSOILWORKS.
                case "ABOUTSOLIFLUKFE":
                case "REDRAW":
                case "INITIALVIEW":
                case "WORKSTREE":
                case "MESSAGEBAR":
                case "MODELAREA":
                case "SOLILOAD":
                case "SOLIANALYSISREPORT":
                // RUNSOLIDESIGN also returns true in IsPostSoliDgnCommand. GEOMINFO and COMPATSWX
                // are shared only with IsPreSoliFlukCommand.
                case "RUNSOLIDESIGN":
                case "GEOMINFO":
                case "COMPATSWX":
                    return true;
            }

            // Unmatched names give false.
            return false;
        }

        /// <summary>
        /// 土-浮力画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>土-浮力画面</returns>
        public static bool IsPreSoliFlukCommand(string strCommand)
        {
            // SoliFluk Pre list. It has the same file and geometry blocks as IsPreSoliDgnCommand,
            // followed by its own analysis-boundary and overburden commands. Analysis runs through
            // RUNSOLIFLUK and RUNANALYSIS.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTFPNFILE":
                case "EXPORTFPNFILE":
                case "IMPORTGNP":
                case "EXPORTDFILE":
                case "EXPORTCADFILE":
                case "IMPORTDFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "UNDO":
                case "REDO":
                case "LINE":
                case "ARC":
                case "CIRCLE":
                case "SURFACE":
                case "RECTANGLE":
                case "POINT":
                case "COPY":
                case "MOVE":
                case "SCALE":
                case "ROTATE":
                case "MIRROR":
                case "DELETE":
                case "INTERSECT":
                case "EXTEND":
                case "ARRAY":
                case "TRIM":
                case "OFFSET":
                case "CHAMFER":
                case "FILLET":
                case "REMOVEFREECURVE":
                case "SMARTSURFACE":
                case "DIMENSION":
                case "DISTANCE":
                case "ANGLE":
                case "LEADER":
                case "MTEXT":
                case "LAYER":
                case "REVERSELINE":
                // PRODUCT, EDUCATION and TECHNICALSUPPORT are listed but COMMUNICATION is not, so
                // COMMUNICATION returns false here. The SoliDgn Pre list has none of the four.
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "SOLIFLUKMATERIAL":
                case "MODELAREA":
                // BORDERLINE, ANALBNDR and OVERBURDENLOAD occur only here. RUNSOLIFLUK is also
                // accepted by IsPostSoliFlukCommand.
                case "BORDERLINE":
                case "MEASURESET":
                case "SOLIANALYSISCASE":
                case "RUNSOLIFLUK":
                case "ANALBNDR":
                case "OVERBURDENLOAD":
                case "LOADSET":
                case "COMBINEDLOADSET":
                case "BOUNDARYSET":
                case "PROPERTYTABLE":
                case "RUNANALYSIS":
                case "ABOUTSOLIFLUKFE":
                case "REDRAW":
                case "INITIALVIEW":
                case "WORKSTREE":
                case "MESSAGEBAR":
                // RESULTFILEMANAGER appears in this Pre list and in no other Pre list. In the Post
                // lists it is common.
                case "RESULTFILEMANAGER":
                case "SOLIANALYSISREPORT":
                case "GEOMINFO":
                case "COMPATSWX":
                    return true;
            }

            // Everything else returns false.
            return false;
        }

        /// <summary>
        /// トンネルPOST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>トンネルPOST画面</returns>
        public static bool IsPostTunnelCommand(string strCommand)
        {
            // Tunnel Post list. It drops UNDO, REDO and every drawing, mesh and load command. It
            // keeps file, analysis-case and display commands, and adds result tables, 3D views and
            // result extraction.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "DESIGNOPTION":
                case "DESIGNGROUP":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                // PROPERTY is a separate string from STRUCTURALPROPERTY and PROPERTYTABLE. It
                // appears in every Post list except IsPostFoundationCommand.
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                // These ten result tables, BEAMFORCETABLE through TRUSSTABLE, are repeated in the
                // slope and consolidation Post lists. The dynamic, FLIP and LIQ.CA Post lists drop
                // the two PILETIP tables and add EIGENMODETABLE.
                case "BEAMFORCETABLE":
                case "BEAMSTRESSTABLE":
                case "INTERFACEDISPLACEMENTTABLE":
                case "INTERFACEFORCETABLE":
                case "INTERFACEPLASTICSLIDINGTABLE":
                case "LINKFORCETABLE":
                case "PILETIPRELATIVEDISPLACEMENTTABLE":
                case "PILETIPTRACTIONTABLE":
                case "DISPLACEMENTTABLE":
                case "TRUSSTABLE":
                // Both 3DVIEWCONTROL and THRDVIEWCONTROL are listed, so either spelling returns
                // true. The three view labels also appear in every Post list except foundation,
                // SoliDgn and SoliFluk.
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                // EXTRACTRESULT, PROBERESULT, ONCURVEDIAGRAM and RESULTCALCULATION are shared by
                // most Post lists. The Soli Post lists keep only EXTRACTRESULT, and SoliFluk also
                // keeps PROBERESULT.
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "TUNNELMEMBER":
                case "ADJACENTSTRUCTUREMEMBER":
                case "RESULTFILEMANAGER":
                case "VIEWPROPERTIES":
                case "ANALYSISOPTION":
                case "SAVERESULTIMAGE":
                // DGNUNITMEMB is accepted only here.
                case "DGNUNITMEMB":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                // MULTISTEPISOSURFACE returns true in the tunnel, slope, consolidation, seepage
                // and dynamic Post lists. It returns false in the foundation, FLIP, LIQ.CA and
                // Soli Post lists.
                case "MULTISTEPISOSURFACE":
                case "EXPORTALID":
                case "IMPORTALID":
                    return true;
            }

            // Unlisted names, including UNDO and REDO, return false on this screen.
            return false;
        }

        /// <summary>
        /// のりPOST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>のりPOST画面</returns>
        public static bool IsPostSlopeCommand(string strCommand)
        {
            // Slope Post list. It shares the tunnel Post structure without DESIGNGROUP, the member
            // commands, DGNUNITMEMB and the ALID import and export. It adds sensitivity,
            // probability and Newmark result commands.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "DESIGNOPTION":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "BEAMFORCETABLE":
                case "BEAMSTRESSTABLE":
                case "INTERFACEDISPLACEMENTTABLE":
                case "INTERFACEFORCETABLE":
                case "INTERFACEPLASTICSLIDINGTABLE":
                case "LINKFORCETABLE":
                case "PILETIPRELATIVEDISPLACEMENTTABLE":
                case "PILETIPTRACTIONTABLE":
                case "DISPLACEMENTTABLE":
                case "TRUSSTABLE":
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "RESULTFILEMANAGER":
                // STATICRESULTSENSMANAGER and STATICRESULTPROBMANAGER appear only in this list.
                case "STATICRESULTSENSMANAGER":
                case "STATICRESULTPROBMANAGER":
                case "VIEWPROPERTIES":
                case "ANALYSISOPTION":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "MULTISTEPISOSURFACE":
                // The four NEWMARK labels are unique to this screen.
                case "NEWMARKRESULTTABLE":
                case "NEWMARKTABLE":
                case "NEWMARKGRAPH":
                case "NEWMARKACCEL":
                    return true;
            }

            // Other names give false.
            return false;
        }

        /// <summary>
        /// 圧密POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>圧密POST画面</returns>
        public static bool IsPostConsolidationCommand(string strCommand)
        {
            // Consolidation Post list. It follows the tunnel Post pattern and adds the
            // consolidation-specific names that also appear in IsPreConsolidationCommand.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                case "RUNREPORT":
                // CONVERTTOLEM and CONSOLIDATIONREPORT are accepted on both consolidation screens
                // and on no other.
                case "CONVERTTOLEM":
                case "DESIGNOPTION":
                case "CONSOLIDATIONREPORT":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "BEAMFORCETABLE":
                case "BEAMSTRESSTABLE":
                case "INTERFACEDISPLACEMENTTABLE":
                case "INTERFACEFORCETABLE":
                case "INTERFACEPLASTICSLIDINGTABLE":
                case "LINKFORCETABLE":
                case "PILETIPRELATIVEDISPLACEMENTTABLE":
                case "PILETIPTRACTIONTABLE":
                case "DISPLACEMENTTABLE":
                case "TRUSSTABLE":
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                // PREANALYSIS, SOFTSOIL and NONCONSOLIDATIONELEMENT repeat Pre-screen labels, so
                // these commands stay accepted after switching to Post.
                case "PREANALYSIS":  
                case "RESULTFILEMANAGER":
                case "VIEWPROPERTIES":
                case "SOFTSOIL":
                case "NONCONSOLIDATIONELEMENT":
                case "ANALYSISOPTION":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "MULTISTEPISOSURFACE":
                    return true;
            }

            // Any other string, null included, returns false.
            return false;
        }

        /// <summary>
        /// 基礎POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>基礎POST画面</returns>
        public static bool IsPostFoundationCommand(string strCommand)
        {
            // Foundation Post list, the shortest Post list. It has no PROPERTY, no result tables,
            // no 3D views and no IMPORTGNP. Besides the common commands, only the two check
            // commands shared with IsPreFoundationCommand are specific to it.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                // BEARINGPOWERCHECK and STRUCTURECHECK return true on both foundation screens.
                case "BEARINGPOWERCHECK":
                case "STRUCTURECHECK":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSISREPORT":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "DESIGNOPTION":
                case "BACKGROUNDMODE":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "DESIGNTREE":
                case "MESSAGEBAR":
                case "STARTPAGE":
                case "LANGUAGE":
                case "RUN":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "RESULTFILEMANAGER":
                case "VIEWPROPERTIES":
                    return true;
            }

            // Unmatched names return false.
            return false;
        }

        /// <summary>
        /// 浸透POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>浸透POST画面</returns>
        public static bool IsPostSeepageCommand(string strCommand)
        {
            // Seepage Post list. It has no structural result tables, no RUNREPORT, no
            // RUNANALYSISREPORT, and neither DESIGNOPTION nor DESIGNTREE. It keeps the 3D views
            // and result tools and adds the flow commands.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSIS":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "RESULTFILEMANAGER":
                case "VIEWPROPERTIES":
                // FLOWPATH and FLOWQUANTITY are unique to this list.
                case "FLOWPATH":
                case "FLOWQUANTITY":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "MULTISTEPISOSURFACE":
                    return true;
            }

            // Falls to false for anything else.
            return false;
        }

        /// <summary>
        /// 地震応答POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>地震応答POST画面</returns>
        public static bool IsPostDynamicCommand(string strCommand)
        {
            // Dynamic Post list. It adds time-history result commands, EIGENMODETABLE and the two
            // toolbar import and export names. It does not list VIEWPROPERTIES or the two PILETIP
            // tables.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                // TOOLBARBUTTONEXPORT and TOOLBARBUTTONIMPORT occur in no other switch.
                case "TOOLBARBUTTONEXPORT":
                case "TOOLBARBUTTONIMPORT":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                // THRESULTFUNCTION is accepted here, in the dynamic Pre list, and in the FLIP and
                // LIQ.CA Post lists.
                case "THRESULTFUNCTION":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "GROUNDRESPONSEANALYSIS":
                case "LIQUANDGROUND":
                case "SEISMICDATAGENERATOR":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                // THRESULTGRAPH and THRESULTPLOT are listed in the dynamic, FLIP and LIQ.CA Post
                // lists only.
                case "THRESULTGRAPH":
                case "BEAMFORCETABLE":
                case "BEAMSTRESSTABLE":
                case "INTERFACEDISPLACEMENTTABLE":
                case "INTERFACEFORCETABLE":
                case "INTERFACEPLASTICSLIDINGTABLE":
                case "LINKFORCETABLE":
                case "DISPLACEMENTTABLE":
                case "TRUSSTABLE":
                case "EIGENMODETABLE":
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "RESULTFILEMANAGER":
                case "THRESULTPLOT":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "MULTISTEPISOSURFACE":
                // Shared with IsPreDynamicCommand, so this command is accepted on both dynamic
                // screens.
                case "DYNAMICLOADDATAGENERATOR":
                    return true;
            }

            // Unlisted names return false.
            return false;
        }

        /// <summary>
        /// FLIP POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>FLIP POST画面</returns>
        public static bool IsPostFLIPCommand(string strCommand)
        {
            // FLIP Post list. It equals the dynamic Post list minus TOOLBARBUTTONEXPORT,
            // TOOLBARBUTTONIMPORT, SEISMICDATAGENERATOR, MULTISTEPISOSURFACE and
            // DYNAMICLOADDATAGENERATOR, plus ABOUTSOILWORKSFLIP. That gives 74 − 5 + 1 = 70
            // labels.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "THRESULTFUNCTION":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "GROUNDRESPONSEANALYSIS":
                case "LIQUANDGROUND":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                // Both the generic and the FLIP about entries return true on this screen.
                case "ABOUTSOILWORKSFLIP":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "THRESULTGRAPH":
                case "BEAMFORCETABLE":
                case "BEAMSTRESSTABLE":
                case "INTERFACEDISPLACEMENTTABLE":
                case "INTERFACEFORCETABLE":
                case "INTERFACEPLASTICSLIDINGTABLE":
                case "LINKFORCETABLE":
                case "DISPLACEMENTTABLE":
                case "TRUSSTABLE":
                case "EIGENMODETABLE":
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "RESULTFILEMANAGER":
                case "THRESULTPLOT":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                    return true;
            }

            // Other strings return false.
            return false;
        }

        /// <summary>
        /// LIQ.CA POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>LIQ.CA POST画面</returns>
        public static bool IsPostLIQCACommand(string strCommand)
        {
            // LIQ.CA Post list. It has the same 70 labels as IsPostFLIPCommand, except that
            // ABOUTSOILWORKSLIQCA replaces ABOUTSOILWORKSFLIP. A change meant for both Post
            // screens must be made in both switches.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "THRESULTFUNCTION":
                case "ANALYSISCASE":
                case "ANALYSISCASEDETAIL":
                case "RUNANALYSIS":
                case "RUNREPORT":
                case "NODEDISPLAY":
                case "NODEID":
                case "ELEMENTID":
                case "ELEMENTLOCAL":
                case "GCS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "GROUNDRESPONSEANALYSIS":
                case "LIQUANDGROUND":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "ABOUTSOILWORKS":
                case "ABOUTSOILWORKSLIQCA":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "THRESULTGRAPH":
                case "BEAMFORCETABLE":
                case "BEAMSTRESSTABLE":
                case "INTERFACEDISPLACEMENTTABLE":
                case "INTERFACEFORCETABLE":
                case "INTERFACEPLASTICSLIDINGTABLE":
                case "LINKFORCETABLE":
                case "DISPLACEMENTTABLE":
                case "TRUSSTABLE":
                case "EIGENMODETABLE":
                case "THRDVIEW":
                case "3DVIEWCONTROL":
                case "THRDVIEWCONTROL":
                case "RUN":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ONCURVEDIAGRAM":
                case "RESULTCALCULATION":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "RESULTFILEMANAGER":
                case "THRESULTPLOT":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                    return true;
            }

            // Unmatched names return false.
            return false;
        }

        /// <summary>
        /// 土-DEM POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>土-DEM POST画面</returns>
        public static bool IsPostSoliDgnCommand(string strCommand)
        {
            // SoliDgn Post list. It has no TECHNICALSUPPORT, ANALYSISCASE or 3D views. Besides
            // common file and display commands, it lists the Soli run and report commands and
            // EXTRACTRESULT.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                // RUNANALYSIS, RUNANALYSISREPORT, SOLIANALYSISREPORT and RUNSOLIDESIGN mirror the
                // SoliDgn Pre list. RUNSOLIREPORT is found only here.
                case "RUNANALYSIS":
                case "RUNANALYSISREPORT":
                case "COMMUNICATION":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "RESULTFILEMANAGER":
                case "EXTRACTRESULT":
                case "ABOUTSOLIFLUKFE":
                case "REDRAW":
                case "INITIALVIEW":
                case "SOLIANALYSISREPORT":
                case "RUNSOLIDESIGN":
                case "RUNSOLIREPORT":
                    return true;
            }

            // Everything not listed returns false.
            return false;
        }

        /// <summary>
        /// 土-浮力 POST画面
        /// </summary>
        /// <param name="strCommand">カレントコマンド</param>
        /// <returns>土-浮力 POST画面</returns>
        public static bool IsPostSoliFlukCommand(string strCommand)
        {
            // SoliFluk Post list. Like the SoliDgn Post list it omits TECHNICALSUPPORT, and it
            // runs analysis through RUNSOLIFLUK or RUNANALYSIS. It keeps EXTRACTRESULT and
            // PROBERESULT for results.
            switch (strCommand)
            {
                case "NEW":
                case "OPEN":
                case "SAVE":
                case "SAVEAS":
                case "IMPORTCADFILE":
                case "IMPORTDB":
                case "IMPORTGNP":
                case "EXPORTCADFILE":
                case "INITIALPARAMETER":
                case "PROJECTINFORMATION":
                case "CLOSEPROJECT":
                case "EXITSOILWORKS":
                case "BACKGROUNDMODE":
                case "NODELOCAL":
                case "HELP":
                case "OPENGCA":
                case "REGISTER":
                case "PREFERENCE":
                case "UNITSYSTEM":
                case "DISPLAYSETTING":
                case "WORKSTREE":
                case "POSTTREE":
                case "MESSAGEBAR":
                case "PROPERTY":
                case "STARTPAGE":
                case "LANGUAGE":
                case "PREMODE":
                case "POSTMODE":
                case "PRODUCT":
                case "EDUCATION":
                case "COMMUNICATION":
                case "SAVERESULTIMAGE":
                case "SAVEIMAGEFILE":
                case "SAVECLIPBOARDALL":
                case "SAVECLIPBOARDWINDOW":
                case "RESULTFILEMANAGER":
                case "RUNSOLIFLUK":
                case "RUNANALYSIS":
                case "EXTRACTRESULT":
                case "PROBERESULT":
                case "ABOUTSOLIFLUKFE":
                case "REDRAW":
                case "INITIALVIEW":
                    return true;
            }

            // Unmatched names, null included, return false.
            return false;
        }

        /// <summary>
        /// 未使用コマンドか
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>未使用コマンドか</returns>
        public static bool IsNotUsedAcademicCommand(string command)
        {
            // A single-label switch: only the exact string IMPORTTALREN returns true. Any other
            // value, null included, returns false.
            switch (command)
            {
                case "IMPORTTALREN":        /* Talrenから取り込むメニュー */
                    return true;
            }

            // Every string except IMPORTTALREN ends here.
            return false;
        }

        /// <summary>
        /// データベースなしで実行可能なコマンドか
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>データベースなしで実行可能なコマンドか</returns>
        public static bool IsExecuteCommandWithoutDB(string command)
        {
            // Twelve labels return true: NEW, OPEN, REGISTER, ABOUTSOILWORKS, EXITSOILWORKS,
            // STARTPAGE, PRODUCT, EDUCATION, TECHNICALSUPPORT, COMMUNICATION, HELP and LANGUAGE.
            // SAVE, CLOSEPROJECT and all modeling commands are absent, so they return false here.
            switch (command)
            {
                case "NEW":
                case "OPEN":
                case "REGISTER":
                case "ABOUTSOILWORKS":
                case "EXITSOILWORKS":
                case "STARTPAGE":
                case "PRODUCT":
                case "EDUCATION":
                case "TECHNICALSUPPORT":
                case "COMMUNICATION":
                case "HELP":
                case "LANGUAGE":
                    return true;
            }

            // Any other command, including null or lowercase text, is reported as not runnable
            // without a database.
            return false;
        }

        /// <summary>
        /// View Propertiesモードレスダイアログ存在チェック（no実行）
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>View Propertiesダイアログ存在中なら"true",そうでなければfalse</returns>
        public static bool IsNotExecuteCommandWithViewProp(string command)
        {
            // View Properties生成中でない
            if (CreatedViewPropDlg == false)
                return false;

            // Reached only when CreatedViewPropDlg is true, because the check above returns false
            // first. Example: with the flag true, "GCS" gives true and "ZOOM" gives false. With
            // the flag false, even "GCS" gives false.
            switch (command)
            {
                case "DISPLAYSETTING":
                case "BACKGROUNDMODE":
                case "GCS":
                    return true;
            }

            // Commands other than DISPLAYSETTING, BACKGROUNDMODE and GCS are never blocked by this
            // check, whatever the flag says.
            return false;
        }

        /// <summary>
        /// 節点ラベル表示/非表示
        /// </summary>
        public static void ShowHideNodeLabel(uint nLabelKind)
        {
            // Every later step reads and writes label state through this document's mainAdapter
            // and meshAdapter. The method keeps nothing between calls.
            DBAdapter docAdp = DBAdapter.GetDocPoint();

            // With no database connected the method returns before querying labels or redrawing,
            // so the call then does nothing.
            if (docAdp.isConnectDB() == false)
                return;

            bool bDraw = false;

            uint[] nMeshKey = null;
            // The mesh keys come through an out parameter. If the array is empty, neither loop
            // runs, bDraw stays false, and only the final Redraw happens.
            docAdp.meshAdapter.GetMeshKeyList(out nMeshKey);

            // Decision pass: asks, mesh by mesh, whether the node label of kind nLabelKind is on.
            // Example: with three meshes where only the second answers true, the loop stops at the
            // second and bDraw becomes true.
            foreach (uint nKey in nMeshKey)
            {
                if (docAdp.mainAdapter.GetLabelInfo(
                        (uint)gdbAdapter.D_LABELINFO._MESH,
                        nKey,
                        gdbAdapter.D_CMD.NODE_CMD,
                        nLabelKind
                        ) == true)
                {
                    // One mesh with the label on is enough, so the remaining meshes are not
                    // queried.
                    bDraw = true;
                    break;
                }
            }

            uint nType = 0;
            // Maps the label kind to the D_LABEL type passed on: _IMG to _NODE, _LCX to _CORD and
            // _TXT to _NODE_ID. For any other kind, nType keeps its initial 0.
            switch (nLabelKind)
            {
                case (uint)D_LABELKIND._IMG: nType = D_LABEL._NODE; break;
                case (uint)D_LABELKIND._LCX: nType = D_LABEL._CORD; break;
                case (uint)D_LABELKIND._TXT: nType = D_LABEL._NODE_ID; break;
            }

            // A single T_LABELINFO_CS is created for the whole loop. Its nType is set here, and
            // Set receives the same nType again on each pass.
            T_LABELINFO_CS ci = new T_LABELINFO_CS();
            ci.nType = nType;

            foreach (uint nKey in nMeshKey)
            {
                // Writes the inverse of bDraw to every mesh, so all meshes end in the same state.
                // Continuing the example, bDraw true sends false to all three meshes, including
                // the two already off; a second call then finds none on and sends true to all.
                ci.Set(nType, D_CMD.NODE_CMD, nKey, !bDraw, false);
                docAdp.mainAdapter.UpdateLabel(ci);
            }

            // One redraw after every mesh has been updated, rather than one per mesh.
            docAdp.mainAdapter.Redraw();
        }
        /// <summary>
        /// 要素ラベル表示/非表示
        /// </summary>
        public static void ShowHideElemLabel(uint nLabelKind)
        {
            // Same flow as ShowHideNodeLabel, but it queries and updates labels under
            // D_CMD.ELEM_CMD instead of NODE_CMD.
            DBAdapter docAdp = DBAdapter.GetDocPoint();

            // Without a database connection nothing is queried, changed or redrawn.
            if (docAdp.isConnectDB() == false)
                return;

            bool bDraw = false;

            uint[] nMeshKey = null;
            // An empty key array skips both loops and leaves only the Redraw call.
            docAdp.meshAdapter.GetMeshKeyList(out nMeshKey);

            // Stops at the first mesh whose element label of this kind GetLabelInfo reports as on.
            // That single hit decides the direction for all meshes.
            foreach (uint nKey in nMeshKey)
            {
                if (docAdp.mainAdapter.GetLabelInfo(
                        (uint)gdbAdapter.D_LABELINFO._MESH,
                        nKey,
                        gdbAdapter.D_CMD.ELEM_CMD,
                        nLabelKind
                        ) == true)
                {
                    bDraw = true;
                    break;
                }
            }

            uint nType = 0;
            // Only _LCX, mapped to _ECRD, and _TXT, mapped to _ELEM_ID, are handled here. Any
            // other kind, _IMG included, leaves nType at 0.
            switch (nLabelKind)
            {
                case (uint)D_LABELKIND._LCX: nType = D_LABEL._ECRD; break;
                case (uint)D_LABELKIND._TXT: nType = D_LABEL._ELEM_ID; break;
            }

            T_LABELINFO_CS ci = new T_LABELINFO_CS();
            ci.nType = nType;

            foreach (uint nKey in nMeshKey)
            {
                // Every mesh receives !bDraw. A mix of on and off meshes is therefore switched
                // entirely off first, and entirely on by the next call.
                ci.Set(nType, D_CMD.ELEM_CMD, nKey, !bDraw, false);
                docAdp.mainAdapter.UpdateLabel(ci);
            }

            // Redraws once after all element label updates.
            docAdp.mainAdapter.Redraw();
        }

        /// <summary>
        /// グローバル座標のON/OFF切替（Utility領域の地図上座標とは別）
        /// </summary>
        public static void GlobalCooldinateSystemToggle()
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();

            T_DISP_OPT_CS dispOpt = new T_DISP_OPT_CS();

            // The options are read before the flip so the toggle inverts the current setting, not
            // the default of a newly built object.
            docAdp.mainAdapter.GetDisplayOption(dispOpt);
            // Only the global-axis flag changes. Every other display option is written back as it
            // was read.
            dispOpt.ViewDisplay.bDispalyGlobalAxis = !dispOpt.ViewDisplay.bDispalyGlobalAxis;
            // Writes the whole option object back in one call. Each call switches the axis display
            // between on and off.
            docAdp.mainAdapter.SetDisplayOption(dispOpt, true);
        }

        /// <summary>
        /// 背景色の切替
        /// </summary>
        public static void BackGroundToggle()
        {
            DBAdapter docAdp = DBAdapter.GetDocPoint();

            gdbAdapter.T_DISP_OPT_CS dispOpt = new gdbAdapter.T_DISP_OPT_CS();
            // The main form is fetched first because each branch below also pushes the new color
            // to it.
            FormMainBase formPt = docAdp.CtrlManager.FormMain;

            // With no main form the method returns before reading or writing display options, so
            // neither the view nor the form changes.
            if (formPt == null)
                return;

            docAdp.mainAdapter.GetDisplayOption(dispOpt);

            // ▼PRE⇔POST（グラデ効果ON）
            if (dispOpt.ViewDisplay.bBackgroundGradation == false)
            {
                // Modes 0 and 2 both switch to mode 1 with White, and any other mode switches to 0
                // with Black. Examples: 2 becomes 1 (White), 1 becomes 0 (Black), and 3 becomes 0
                // (Black).
                if (dispOpt.ViewDisplay.nBackgroundColorMode == 0
                    || dispOpt.ViewDisplay.nBackgroundColorMode == 2
                )
                {
                    dispOpt.ViewDisplay.nBackgroundColorMode = 1;
                    formPt.UpdateFdnPre_BackgroundColor(System.Drawing.Color.White);
                }
                else
                {
                    dispOpt.ViewDisplay.nBackgroundColorMode = 0;
                    formPt.UpdateFdnPre_BackgroundColor(System.Drawing.Color.Black);
                }
            }
            else
            {   // グラデ効果をOFFにして、背景色のみを切替え
                // Gradation is cleared first, then the same mode switch as the other branch runs.
                // After any call that gets past the null check, bBackgroundGradation is therefore
                // false.
                dispOpt.ViewDisplay.bBackgroundGradation = false;

                if (dispOpt.ViewDisplay.nBackgroundColorMode == 0
                    || dispOpt.ViewDisplay.nBackgroundColorMode == 2
                )
                {
                    dispOpt.ViewDisplay.nBackgroundColorMode = 1;
                    formPt.UpdateFdnPre_BackgroundColor(System.Drawing.Color.White);
                }
                else
                {
                    dispOpt.ViewDisplay.nBackgroundColorMode = 0;
                    formPt.UpdateFdnPre_BackgroundColor(System.Drawing.Color.Black);
                }
            }
            // Both branches reach this single write, which stores the new mode and the cleared
            // gradation flag together. The form's color was already updated in the branch, before
            // this write.
            docAdp.mainAdapter.SetDisplayOption(dispOpt, true);
        }
    }
}
