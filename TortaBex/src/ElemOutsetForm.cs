/*
 * Edits the database's Eout entries (an element selection plus output settings) and keeps a list
 * of those entries in sync with the database. On load, InitCtrls fills the fixed combos and builds
 * the list, then Data2Dlg copies the entry for SelKey into the controls. Add, Modify and Delete
 * first pull dialog values into _data through Dlg2Data, then call stagAdapter; they never edit
 * lstOutset themselves. The list changes only when the database update buffer reaches
 * notifyUpdate, whose commands drive InsertItem, DeleteItem and ModifyItem. The single _data
 * object is a shared scratch record that dialog loads, dialog saves and list refreshes all
 * overwrite in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    public partial class ElemOutsetForm : GTS2D_adp.SFormBase, GTS2D_adp.DBUpdateConnector
    {
        #region Member Variable

        /// <summary>
        /// Key of the entry shown in the dialog. Data2Dlg reads the entry only when this is above
        /// 0, and resets _data to defaults otherwise. The list selection and Modify both overwrite
        /// it with the key looked up by the row's name.
        /// </summary>
        private uint _selKey = 0;
        /// <summary>
        /// Shared scratch record. Data2Dlg reads from it, Dlg2Data writes to it, and InitList,
        /// InsertItem and ModifyItem overwrite it with whichever entry they fetch. Its contents are
        /// only meaningful right after one of those calls.
        /// </summary>
        private T_EOUT_CS _data = new T_EOUT_CS();
        /// <summary>
        /// Set while DeleteItem clears row selections, so OnSelectedIndexChangedLstOutset ignores
        /// those changes and does not reload the dialog.
        /// </summary>
        private bool _isListChanging;
        /// <summary>
        /// Becomes true only when OnLoadForm switched the main window from post mode to the model
        /// view. OnClosedForm uses it to decide whether to switch back.
        /// </summary>
        private bool _isModeChange;
        #endregion

        #region Constructor & destructor

        /// <summary>
        /// ApplyLanguage runs after InitializeComponent so the localized strings replace the texts
        /// the designer assigned.
        /// </summary>
        public ElemOutsetForm()
        {
            this.InitializeComponent();
            this.ApplyLanguage();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Zero means there is no stored entry to load, and Data2Dlg then shows defaults.
        /// </summary>
        internal uint SelKey { get { return _selKey; } set { _selKey = value; } }

        #endregion

        #region Override Methods

        /// <summary>
        /// Overwrites the designer captions with TM._LS lookups. btnSelect and the combo items are
        /// not touched here; the combo items are filled with localized text in InitCtrls and
        /// SetResultCompItems.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblName.Text = TM._LS("IDS_NAME");
            this.grpGroup.Text = TM._LS("IDS_CMD_INITSTRS_SEL_ELEM");
            this.lblElemType.Text = TM._LS("IDS_SWX_COMM_ELEMENT_TYPE");
            this.lblSelectMethod.Text = TM._LS("IDS_SELECT_METHOD");
            this.grpYaxis.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG_Y");
            this.lblResultCompY.Text = TM._LS("IDS_CMD_RESULT_COMPO");
            this.rdoTime.Text = TM._LS("IDS_TIME");
            this.grpXaxis.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG_X");
            this.lblResultCompX.Text = TM._LS("IDS_CMD_RESULT_COMPO");
            this.rdoStrain.Text = TM._LS("IDS_ANAL_RESULT");
            this.chkTimeOut.Text = TM._LS("IDS_CMD_THISTORY_OUT");
            this.grpElemOutset.Text = TM._LS("IDS_ELEM_OUTSET");
            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.columnHeader2.Text = TM._LS("IDS_RESULT");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_ELEM_OUTSET");

            this.chkVersion.Text = TM._LS("IDS_FLIP_730_AFTER_USE");
        }

        /// <summary>
        /// Must run before Data2Dlg, which selects keys in these combos by value. The element type
        /// combo gets eight types and the selection-method combo gets three methods. InitList then
        /// appends one row per stored entry and does not clear rows already present.
        /// </summary>
        public override void InitCtrls()
        {
            this.cmbMeshSet.Initialize();
            // Preselects the mesh set with key 1, so the mesh-set selection method has a default
            // before the user picks one.
            this.cmbMeshSet.SetCurrentSelByKey(1);

            this.cmbElemType.ResetItem();
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_PLANE_TYPE, TM._LS("IDS_LPLANE_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_MSPR_TYPE, TM._LS("IDS_MSPRING_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_BEAM_TYPE, TM._LS("IDS_BEAM_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_LSPR_TYPE, TM._LS("IDS_LSPRING_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_NSPR_TYPE, TM._LS("IDS_NSPRING_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eGPILE_SPR_TYPE, TM._LS("IDS_GPILE_SPRING_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eEOUT_JOINT_TYPE, TM._LS("IDS_JOINT_ELEM"));
            this.cmbElemType.AddItem((uint)D_EOUT_ELTYP.eCTGLASS_TYPE, TM._LS("IDS_CTGLASS_ELEM"));

            this.cmbSelectMethod.ResetItem();
            this.cmbSelectMethod.AddItem((uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM, TM._LS("IDS_DIRECT_SELECT_ELEM"));
            this.cmbSelectMethod.AddItem((uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL, TM._LS("IDS_DIRECT_SELECT_MSET"));
            this.cmbSelectMethod.AddItem((uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL, TM._LS("IDS_LIST_SELECT_MSET"));

            this.InitList();
        }

        /// <summary>
        /// The X component combo is enabled only when X is not time. Its items are then rebuilt for
        /// the current element type.
        /// </summary>
        private void SetResultCompXItems()
        {
            this.cmbResultCompX.Enabled = !rdoTime.Checked;
            this.SetResultCompItems(this.cmbResultCompX);
        }

        /// <summary>
        /// The Y component list uses the same items as X; Dlg2Data always saves the Y type as
        /// eSTRAIN.
        /// </summary>
        private void SetResultCompYItems()
        {
            this.SetResultCompItems(this.cmbResultCompY);
        }

        /// <summary>
        /// Clears the combo and refills it with the result components for the element type
        /// currently selected in cmbElemType. For several types the list also depends on
        /// chkVersion, so both controls must be set before this runs. At the end the item with
        /// defaultKey is selected, which discards any earlier choice. If the element type matches
        /// no case, the combo stays empty.
        /// </summary>
        private void SetResultCompItems(MComboBoxStrNData combo)
        {
            combo.ResetItem();

            D_EOUT_ELTYP curType = (D_EOUT_ELTYP)cmbElemType.GetCurSelKey();
            // Key 1 is selected for every type except fluid, which selects its pressure key
            // instead.
            uint defaultKey = 1;
            switch (curType)
            {
                case D_EOUT_ELTYP.eEOUT_PLANE_TYPE:
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRAIN_X, TM._LS("IDS_STRAIN_EX"));
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRAIN_Z, TM._LS("IDS_STRAIN_EZ"));
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRAIN_XZ, TM._LS("IDS_STRAIN_EXZ"));
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRESS_X, TM._LS("IDS_STRESS_SX"));
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRESS_Z, TM._LS("IDS_STRESS_SZ"));
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRESS_Y, TM._LS("IDS_STRESS_SY"));
                    combo.AddItem((uint)D_EOUT_PLANERESN.eEXYZ_STRESS_XZ, TM._LS("IDS_STRESS_SXZ"));
                    // When chkVersion is checked, the tail of the list uses keys from
                    // D_EOUT_FLIP_PLANERESN; otherwise it uses D_EOUT_PLANERESN. The same labels
                    // can therefore map to different stored keys depending on the checkbox.
                    if (chkVersion.Checked)
                    {
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRINSTN_DEG, TM._LS("IDS_FLIP_STRN_DEG")); // 주변형도 각도
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRIN_STN_I, TM._LS("IDS_FLIP_STRN_EPS1")); // 주변형도 1
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRIN_STN_III, TM._LS("IDS_FLIP_STRN_EPS3")); // 주변형도 3
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRIN_STN_MAX, TM._LS("IDS_FLIP_STRN_SHEAR")); // 최대전단변형도
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRINSTS_DEG, TM._LS("IDS_FLIP_STRS_DEG")); // 주응력 각도
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRIN_STS_I, TM._LS("IDS_FLIP_STRS_P1")); // 주응력 1
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRIN_STS_III, TM._LS("IDS_FLIP_STRS_P3")); // 주응력 3
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_PRIN_STS_MAX, TM._LS("IDS_FLIP_STRS_SHEAR")); // 최대전단응력
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_TOTAL_X, TM._LS("IDS_SWX_FLIP_EOUT_EXP_13")); // 총변형률 X
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_TOTAL_Z, TM._LS("IDS_SWX_FLIP_EOUT_EXP_14")); // 총변형률 Z
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_TOTAL_Y, TM._LS("IDS_SWX_FLIP_EOUT_EXP_15")); // 총변형률 Y
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_TOTAL_XZ, TM._LS("IDS_SWX_FLIP_EOUT_EXP_16")); // 총변형률 XZ
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_EFFSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_17"));
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_CREEPSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_18"));
                        combo.AddItem((uint)D_EOUT_FLIP_PLANERESN.eNEX_ELASTSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_19"));
                    }
                    else
                    {
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_TOTAL_X, TM._LS("IDS_SWX_FLIP_EOUT_EXP_13")); // 총변형률 X
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_TOTAL_Z, TM._LS("IDS_SWX_FLIP_EOUT_EXP_14")); // 총변형률 Z
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_TOTAL_Y, TM._LS("IDS_SWX_FLIP_EOUT_EXP_15")); // 총변형률 Y
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_TOTAL_XZ, TM._LS("IDS_SWX_FLIP_EOUT_EXP_16")); // 총변형률 XZ
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_CREEPSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_17"));
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_ELASTSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_18"));
                        combo.AddItem((uint)D_EOUT_PLANERESN.eNEX_EFFSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_19"));
                    }
                    break;

                // The two element types listed here share one component list.
                case D_EOUT_ELTYP.eEOUT_MSPR_TYPE:
                case D_EOUT_ELTYP.eCTGLASS_TYPE:
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRAIN_X, TM._LS("IDS_STRAIN_EX")); // 변형률 X(%)
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRAIN_Z, TM._LS("IDS_STRAIN_EZ")); // 변형률 Z(%)
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRAIN_XZ, TM._LS("IDS_STRAIN_EXZ")); // 변형률 XZ(%)
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRESS_X, TM._LS("IDS_STRESS_SX")); // 응력 X
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRESS_Z, TM._LS("IDS_STRESS_SZ")); // 응력 Z
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRESS_Y, TM._LS("IDS_STRESS_SY")); // 응력 Y
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_STRESS_XZ, TM._LS("IDS_STRESS_SXZ")); // 응력 XZ
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_SAFETY_INVERSE, TM._LS("IDS_SAFETY_INVERSE")); // 안전율의 역수
                    combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_PEX_1, TM._LS("IDS_PEX1")); // PEX1
                    // Same version split as the plane case, using D_EOUT_FLIP_MSPRING_RESN when
                    // checked and D_EOUT_MSPRING_RESN otherwise.
                    if (chkVersion.Checked)
                    {
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRINSTN_DEG, TM._LS("IDS_FLIP_STRN_DEG")); // 주변형도 각도
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRIN_STN_I, TM._LS("IDS_FLIP_STRN_EPS1")); // 주변형도 1
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRIN_STN_III, TM._LS("IDS_FLIP_STRN_EPS3")); // 주변형도 3
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRIN_STN_MAX, TM._LS("IDS_FLIP_STRN_SHEAR")); // 최대전단변형도
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRINSTS_DEG, TM._LS("IDS_FLIP_STRS_DEG")); // 주응력 각도
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRIN_STS_I, TM._LS("IDS_FLIP_STRS_P1")); // 주응력 1
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRIN_STS_III, TM._LS("IDS_FLIP_STRS_P3")); // 주응력 3
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_PRIN_STS_MAX, TM._LS("IDS_FLIP_STRS_SHEAR")); // 최대전단응력
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_TOTAL_X, TM._LS("IDS_SWX_FLIP_EOUT_EXP_13")); // 총변형률 X
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_TOTAL_Z, TM._LS("IDS_SWX_FLIP_EOUT_EXP_14")); // 총변형률 Z
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_TOTAL_Y, TM._LS("IDS_SWX_FLIP_EOUT_EXP_15")); // 총변형률 Y
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_TOTAL_XZ, TM._LS("IDS_SWX_FLIP_EOUT_EXP_16")); // 총변형률 XZ
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_EFFSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_17"));
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_CREEPSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_18"));
                        combo.AddItem((uint)D_EOUT_FLIP_MSPRING_RESN.eMSPR_ELASTSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_19"));
                    }
                    else
                    {
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_TOTAL_X, TM._LS("IDS_SWX_FLIP_EOUT_EXP_13")); // 총변형률 X
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_TOTAL_Z, TM._LS("IDS_SWX_FLIP_EOUT_EXP_14")); // 총변형률 Z
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_TOTAL_Y, TM._LS("IDS_SWX_FLIP_EOUT_EXP_15")); // 총변형률 Y
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_TOTAL_XZ, TM._LS("IDS_SWX_FLIP_EOUT_EXP_16")); // 총변형률 XZ
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_CREEPSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_17"));
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_ELASTSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_18"));
                        combo.AddItem((uint)D_EOUT_MSPRING_RESN.eMSPR_EFFSTN, TM._LS("IDS_SWX_FLIP_EOUT_EXP_19"));
                    }
                    break;
                case D_EOUT_ELTYP.eEOUT_FLUID_TYPE:
                    combo.AddItem((uint)D_EOUT_FLUIDRESN.eFLUID_PRESS, TM._LS("IDS_CMD_UNSATFUNC_PRESSURE")); // 수압
                    defaultKey = (uint)D_EOUT_FLUIDRESN.eFLUID_PRESS;
                    break;
                case D_EOUT_ELTYP.eEOUT_BEAM_TYPE:
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_D, TM._LS("IDS_STRAIN_E")); // Normal strain
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_V, TM._LS("IDS_SHEAR_ANGLE")); // Shear Angle
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_K, TM._LS("IDS_CURVATURE")); // Curvature
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_N, TM._LS("IDS_AXIAL_N")); // Normal Stress
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_S, TM._LS("IDS_SHEAR_S")); // Shear Stress
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_MZ, TM._LS("IDS_MOMENT_M1")); // Moment XZ (M2)
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_MY, TM._LS("IDS_MOMENT_M2")); // Moment Z (M3)
                    combo.AddItem((uint)D_EOUT_BEAMRESN.eBEAM_DUMMY_Q, TM._LS("IDS_MOMENT_M0")); // Moment Y (M1)
                    break;

                case D_EOUT_ELTYP.eEOUT_LSPR_TYPE:
                    combo.AddItem((uint)D_EOUT_LSPRINGRESN.eLSPR_BND_DUMMY_X, TM._LS("IDS_DISP_EX")); // 전단변형 FX
                    combo.AddItem((uint)D_EOUT_LSPRINGRESN.eLSPR_BND_DUMMY_Z, TM._LS("IDS_DISP_EZ")); // 전단변형 FZ
                    combo.AddItem((uint)D_EOUT_LSPRINGRESN.eLSPR_BND_DUMMY_T, TM._LS("IDS_ROTATION_T")); // 회전저항
                    combo.AddItem((uint)D_EOUT_LSPRINGRESN.eLSPR_BND_DUMMY_FX, TM._LS("IDS_SPRING_FX")); // Spring 축력
                    combo.AddItem((uint)D_EOUT_LSPRINGRESN.eLSPR_BND_DUMMY_FZ, TM._LS("IDS_SPRING_FZ")); // Spring 전단력
                    combo.AddItem((uint)D_EOUT_LSPRINGRESN.eLSPR_BND_DUMMY_MR, TM._LS("IDS_SPRING_MR"));
                    break;

                case D_EOUT_ELTYP.eEOUT_NSPR_TYPE:
                    combo.AddItem((uint)D_EOUT_NSPRINGRESN.eNSPR_BND_DUMMY_N, TM._LS("IDS_DISP_EN")); // 인장변형 Normal direction
                    combo.AddItem((uint)D_EOUT_NSPRINGRESN.eNSPR_BND_DUMMY_S, TM._LS("IDS_DISP_ES")); // 전단변형 Shear direction
                    combo.AddItem((uint)D_EOUT_NSPRINGRESN.eNSPR_BND_DUMMY_T, TM._LS("IDS_ROTATION_T")); // 회전변형 Rotational direction
                    combo.AddItem((uint)D_EOUT_NSPRINGRESN.eNSPR_BND_DUMMY_FN, TM._LS("IDS_AXIAL_N")); // Spring Normal 력 Normal direction
                    combo.AddItem((uint)D_EOUT_NSPRINGRESN.eNSPR_BND_DUMMY_FS, TM._LS("IDS_SHEAR_S")); // Spring Shear  력 Rotation  direction
                    combo.AddItem((uint)D_EOUT_NSPRINGRESN.eNSPR_BND_DUMMY_MR, TM._LS("IDS_SPRING_MR"));
                    break;
                case D_EOUT_ELTYP.eGPILE_SPR_TYPE:
                    combo.AddItem((uint)D_EOUT_GPILE_RESN.eGPILE_SPR_DUMMY_STRN_DUO, TM._LS("IDS_FLIP_STRN_GPILE_DUO")); // 유연한 형상의 변형률
                    combo.AddItem((uint)D_EOUT_GPILE_RESN.eGPILE_SPR_DUMMY_STRN_DUP, TM._LS("IDS_FLIP_STRN_GPILE_DUP")); // 원형 형상의 변형률
                    // Only the axial force entries change enum with the version checkbox. The two
                    // strain entries above are the same in both branches.
                    if (chkVersion.Checked)
                    {
                        combo.AddItem((uint)D_EOUT_FLIP_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_X, TM._LS("IDS_AXIAL_FX")); // 축력 x
                        combo.AddItem((uint)D_EOUT_FLIP_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_X2, TM._LS("IDS_AXIAL_FX2"));// 축력 x_x
                        combo.AddItem((uint)D_EOUT_FLIP_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_Z, TM._LS("IDS_AXIAL_FZ")); // 축력 Z
                        combo.AddItem((uint)D_EOUT_FLIP_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_Z2, TM._LS("IDS_AXIAL_FZ2")); // 축력 Z_Z
                    }
                    else
                    {
                        combo.AddItem((uint)D_EOUT_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_X, TM._LS("IDS_AXIAL_FX")); // 축력 x
                        combo.AddItem((uint)D_EOUT_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_X2, TM._LS("IDS_AXIAL_FX2"));// 축력 x_x
                        combo.AddItem((uint)D_EOUT_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_Z, TM._LS("IDS_AXIAL_FZ")); // 축력 Z
                        combo.AddItem((uint)D_EOUT_GPILE_RESN.eGPILE_SPR_DUMMY_DIS_Z2, TM._LS("IDS_AXIAL_FZ2")); // 축력 Z_Z
                    }
                    break;

                case D_EOUT_ELTYP.eEOUT_JOINT_TYPE:
                    combo.AddItem((uint)D_EOUT_JOINTRESN.eJOINT_DUMMY_E, TM._LS("IDS_DISP_E")); // 연결부 요소력
                    combo.AddItem((uint)D_EOUT_JOINTRESN.eJOINT_DUMMY_S, TM._LS("IDS_DISP_S")); // 연결부 요소력 XZ
                    // When checked, the version adds four extra joint components and takes the
                    // stress keys from D_EOUT_FLIP_JOINTRESN. Unchecked, only the two stress
                    // entries from D_EOUT_JOINTRESN follow.
                    if (chkVersion.Checked)
                    {
                        combo.AddItem((uint)D_EOUT_FLIP_JOINTRESN.eJOINT_NRESN_DUMMY_N34, TM._LS("IDS_FLIP_STRN_JOINT_N34")); // 법선 변형 N34
                        combo.AddItem((uint)D_EOUT_FLIP_JOINTRESN.eJOINT_NRESN_DUMMY_S34, TM._LS("IDS_FLIP_STRN_JOINT_S34")); // 전단 변형 S34
                        combo.AddItem((uint)D_EOUT_FLIP_JOINTRESN.eJOINT_DUMMY_DIS_S, TM._LS("IDS_STRESS_S")); // 법선 응력 S
                        combo.AddItem((uint)D_EOUT_FLIP_JOINTRESN.eJOINT_DUMMY_DIS_T, TM._LS("IDS_STRESS_T")); // 전단 응력 T
                        combo.AddItem((uint)D_EOUT_FLIP_JOINTRESN.eJOINT_DUMMY_DIS_S34, TM._LS("IDS_FLIP_STRS_JOINT_S34")); // 법선 방향 상대변위 S34
                        combo.AddItem((uint)D_EOUT_FLIP_JOINTRESN.eJOINT_DUMMY_DIS_T34, TM._LS("IDS_FLIP_STRS_JOINT_T34")); // 전단 방향 상대변위 T34
                    }
                    else
                    {
                        combo.AddItem((uint)D_EOUT_JOINTRESN.eJOINT_DUMMY_DIS_S, TM._LS("IDS_STRESS_S")); // 법선 응력 S
                        combo.AddItem((uint)D_EOUT_JOINTRESN.eJOINT_DUMMY_DIS_T, TM._LS("IDS_STRESS_T")); // 전단 응력 T
                    }
                    break;
            }

            combo.SetCurrentSelByKey(defaultKey);
        }

        /// <summary>
        /// Loads the entry for SelKey into the controls, or defaults when SelKey is 0. The order
        /// matters: chkVersion and the element type are set before the component lists are rebuilt,
        /// because SetResultCompItems reads both. The lists are filled before their saved keys are
        /// selected.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            adp.isConnectDB();

            if (this.SelKey > 0) { adp.stagAdapter.GetEout(this.SelKey, this._data); }
            if (this.SelKey < 1) { this._data.Initialize(); }

            this.txtName.Text = this._data.strName;
            // Assigning Checked in code does not raise the Click event, so OnClickedChkVersion
            // does not run here. The lists are rebuilt explicitly below instead.
            this.chkVersion.Checked = this._data.b730;

            this.cmbElemType.SetCurrentSelByKey(this._data.nElemType);

            this.SetResultCompXItems();
            this.SetResultCompYItems();

            // The selection method always restarts at direct element selection. SetSelectMethod
            // then forces the mesh-set method for the types that allow only that.
            this.cmbSelectMethod.SetCurrentSelByKey((uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM);
            this.SetSelectMethod();

            // Shows the stored element keys as the current selection on btnSelect.
            this.btnSelect.SetSelectedKeyList(this._data.aElemK);

            // Axis settings and the version checkbox are enabled only while output is turned on,
            // the same rule as OnClickedChkTimeOut.
            this.chkTimeOut.Checked = this._data.bOutResult;
            this.grpXaxis.Enabled = this.chkTimeOut.Checked;
            this.grpYaxis.Enabled = this.chkTimeOut.Checked;
            this.chkVersion.Enabled = this.chkTimeOut.Checked;

            // If nXResultType is neither eTIME nor eSTRAIN, both radio buttons end up unchecked
            // and the X component combo is disabled.
            this.rdoTime.Checked = (this._data.nXResultType == (uint)D_EOUT_TYPE.eTIME);
            this.rdoStrain.Checked = (this._data.nXResultType == (uint)D_EOUT_TYPE.eSTRAIN);
            this.cmbResultCompX.Enabled = this.rdoStrain.Checked;
            this.cmbResultCompX.SetCurrentSelByKey(this._data.nXResultComponent);
            this.cmbResultCompY.SetCurrentSelByKey(this._data.nZResultComponent);
        }

        /// <summary>
        /// Copies the name, element type, output flag, axis settings and version flag into _data,
        /// and always returns true. Element keys (aElemK) are not set here; the Add and Modify
        /// handlers set them according to the selection method.
        /// </summary>
        public override bool Dlg2Data()
        {
            this._data.strName = this.txtName.Text;
            this._data.nElemType = this.cmbElemType.GetCurSelKey();
            this._data.bOutResult = this.chkTimeOut.Checked;

            // Any state other than rdoTime checked, including both radios unchecked, is saved as
            // eSTRAIN.
            this._data.nXResultType = (uint)(this.rdoTime.Checked ? D_EOUT_TYPE.eTIME : D_EOUT_TYPE.eSTRAIN);
            this._data.nXResultComponent = this.cmbResultCompX.GetCurSelKey();

            // The Y axis type is fixed; only its component comes from the dialog.
            this._data.nZResultType = (uint)D_EOUT_TYPE.eSTRAIN;
            this._data.nZResultComponent = this.cmbResultCompY.GetCurSelKey();

            this._data.b730 = this.chkVersion.Checked;

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the selection-method combo, btnSelect and cmbMeshSet to match the current element
        /// type. 2D types pick 2D elements and 1D types pick 1D elements. The two remaining listed
        /// types are locked to the mesh-set dropdown with the method combo disabled. For any other
        /// key, sType stays _ELEMENT and the combo's enabled state is left unchanged.
        /// </summary>
        protected void SetSelectMethod()
        {
            D_EOUT_ELTYP curType = (D_EOUT_ELTYP)cmbElemType.GetCurSelKey();
            SelectType sType = SelectType._ELEMENT;
            switch (curType)
            {
                case D_EOUT_ELTYP.eEOUT_PLANE_TYPE:
                case D_EOUT_ELTYP.eEOUT_MSPR_TYPE:
                case D_EOUT_ELTYP.eEOUT_FLUID_TYPE:
                case D_EOUT_ELTYP.eCTGLASS_TYPE:
                    sType = SelectType._2D_ELEM;
                    this.cmbSelectMethod.Enabled = true;
                    break;
                case D_EOUT_ELTYP.eEOUT_BEAM_TYPE:
                case D_EOUT_ELTYP.eEOUT_LSPR_TYPE:
                case D_EOUT_ELTYP.eEOUT_NSPR_TYPE:
                    sType = SelectType._1D_ELEM;
                    this.cmbSelectMethod.Enabled = true;
                    break;
                case D_EOUT_ELTYP.eGPILE_SPR_TYPE:
                case D_EOUT_ELTYP.eEOUT_JOINT_TYPE:
                    this.cmbSelectMethod.SetCurrentSelByKey((uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL);
                    this.cmbSelectMethod.Enabled = false;
                    break;
            }

            // Read after the type switch, because that switch may have just forced the method to
            // eEOUT_MESH_SEL.
            uint method = this.cmbSelectMethod.GetCurSelKey();
            switch (method)
            {
                case (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM:
                    this.btnSelect.Show();
                    this.cmbMeshSet.Hide();
                    this.btnSelect.SelectType = sType;
                    break;
                // Uses btnSelect to pick meshes rather than elements; Add and Modify then send
                // those mesh keys to the ...ByMesh calls.
                case (uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL:
                    this.btnSelect.Show();
                    this.cmbMeshSet.Hide();
                    this.btnSelect.SelectType = SelectType._MESH;
                    break;
                // The dropdown replaces the button, and the button's type is still set to _MESH.
                case (uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL:
                    this.btnSelect.Hide();
                    this.cmbMeshSet.Show();
                    this.btnSelect.SelectType = SelectType._MESH;
                    break;
            }
        }
        #endregion

        #region DB update notification

        /// <summary>
        /// Called through NotifyCtrl while the window handle exists. Only the _BUFFER_AFTER hint is
        /// handled; every other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) { return; }

            this.UpdateBuffer();
        }

        /// <summary>
        /// Replays the database update buffer in order to keep lstOutset in step. EOUT_ADD inserts
        /// a row and EOUT_DEL removes rows. A modification arrives as an EOUT_MFD entry carrying
        /// the old key, followed by an EOUT_MFS entry carrying the new key. For example, buffer
        /// entries (EOUT_MFD, 7) then (EOUT_MFS, 9) store 7 in oldKey, then call ModifyItem(7, 9)
        /// and reset oldKey to 0.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (dbAdp == null) { return; }
            // An empty or negative buffer size returns before any work.
            if (dbAdp.NCurrentBufferSize < 1) { return; }

            uint newKey = 0;
            uint oldKey = 0;

            for (int i = 0; i < dbAdp.NCurrentBufferSize; i++)
            {
                int curCmd = dbAdp.UpdateCommand[i];
                newKey = (uint)dbAdp.UpdateKey[i];

                if (curCmd == D_CMD.EOUT_ADD) { this.InsertItem(newKey); }
                else if (curCmd == D_CMD.EOUT_DEL) { this.DeleteItem(newKey); }
                else if (curCmd == D_CMD.EOUT_MFS) { this.ModifyItem(oldKey, newKey); oldKey = 0; }
                else if (curCmd == D_CMD.EOUT_MFD) { oldKey = newKey; }
            }
        }

        /// <summary>
        /// Fetches every stored key and appends one row per entry: name, result label, and the key
        /// as a third subitem. The list view has only two columns, so the key is not displayed, but
        /// DeleteItem and ModifyItem find rows by it. Each fetch overwrites _data.
        /// </summary>
        private void InitList()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();

            uint[] key = null;
            int nKey = dbAdp.stagAdapter.GetEoutKeyList(out key);
            if (nKey > 0)
            {
                ListViewItem item = new ListViewItem();
                foreach (uint k in key)
                {
                    // _data is reset before each read, so fields the read leaves unset do not
                    // carry over from the previous entry.
                    this._data.Initialize();
                    dbAdp.stagAdapter.GetEout(k, this._data);

                    item = new ListViewItem();
                    item.Text = this._data.strName;
                    item.SubItems.Add(this.GetCurResultName());
                    item.SubItems.Add(k.ToString());
                    this.lstOutset.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Builds the "result" column text from _data, so it must be called right after _data is
        /// filled for the row being built. Shows "-" when output is off or the X type is unknown.
        /// </summary>
        private string GetCurResultName()
        {
            if (!this._data.bOutResult) { return "-"; }

            switch ((D_EOUT_TYPE)this._data.nXResultType)
            {
                case D_EOUT_TYPE.eTIME: return TM._LS("IDS_TIME");
                case D_EOUT_TYPE.eSTRAIN: return TM._LS("IDS_ANAL_RESULT");
                default: return "-";
            }
        }

        /// <summary>
        /// Appends a row for a newly added entry and scrolls to it. Nothing happens if the database
        /// is not connected or the entry cannot be read into _data.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) { return; }

            if (!dbAdp.stagAdapter.GetEout(key, this._data)) { return; }

            ListViewItem item = new ListViewItem();
            item.Text = this._data.strName;
            item.SubItems.Add(this.GetCurResultName());
            item.SubItems.Add(key.ToString());
            this.lstOutset.Items.Add(item);

            this.lstOutset.EnsureVisible(this.lstOutset.Items[this.lstOutset.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes every row whose hidden key equals key, then moves the selection to a nearby row.
        /// Rows whose key text does not parse are skipped.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int selList = this.lstOutset.Items.Count;
            if (selList < 1) { return; }

            List<int> selIndex = new List<int>();
            uint curKey = 0;
            for (int i = 0; i < this.lstOutset.Items.Count; i++)
            {
                if (uint.TryParse(this.lstOutset.Items[i].SubItems[2].Text, out curKey))
                {
                    if (key == curKey) { selIndex.Add(i); }
                }
            }
            selIndex.Sort();

            // Rows are removed from the highest index down, so the indices still waiting in
            // selIndex stay valid.
            for (int i = selIndex.Count - 1; i >= 0; i--) { this.lstOutset.Items.RemoveAt(selIndex[i]); }
            this.lstOutset.Update();

            // Clearing the selection triggers selection-change events; the flag stops those from
            // reloading the dialog.
            this._isListChanging = true;
            foreach (ListViewItem item in this.lstOutset.Items) { item.Selected = false; }
            this._isListChanging = false;

            int curIndex = -1;
            if (selIndex.Count > 0 && this.lstOutset.Items.Count > 0)
            {
                // Selects the row that now sits where the first removed row was, or the last row
                // if that position is past the end. For example, with 5 rows and row 1 removed, 4
                // rows remain and 1 < 3, so row 1 is selected. With row 4 removed, 4 < 3 is false,
                // so row 3 is selected.
                if (selIndex[0] < this.lstOutset.Items.Count - 1) { curIndex = selIndex[0]; }
                else { curIndex = this.lstOutset.Items.Count - 1; }
            }
            if (curIndex >= 0)
            {
                // This selection is made outside the _isListChanging guard, so
                // OnSelectedIndexChangedLstOutset is not suppressed for it.
                this.lstOutset.Items[curIndex].Selected = true;
                this.lstOutset.EnsureVisible(curIndex);
            }
        }

        /// <summary>
        /// Finds each row whose hidden key equals oldKey and refreshes it from the entry stored
        /// under newKey: name, result label and key. If newKey cannot be read, the row keeps its
        /// old values and old key.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) { return; }

            uint curKey = 0;
            for (int i = 0; i < this.lstOutset.Items.Count; i++)
            {
                if (uint.TryParse(this.lstOutset.Items[i].SubItems[2].Text, out curKey))
                {
                    if (oldKey == curKey)
                    {
                        if (dbAdp.stagAdapter.GetEout(newKey, this._data))
                        {
                            this.lstOutset.Items[i].Text = this._data.strName;
                            this.lstOutset.Items[i].SubItems[1].Text = this.GetCurResultName();
                            this.lstOutset.Items[i].SubItems[2].Text = newKey.ToString();
                            this.lstOutset.EnsureVisible(i);
                        }
                    }
                }
            }
            this.lstOutset.Update();
        }
        #endregion

        #region Event handler

        /// <summary>
        /// Registers with NotifyCtrl only once a window handle exists and unregisters when the
        /// handle is destroyed. notifyUpdate is therefore tied to the handle's lifetime.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// If the application is in post mode, switches the main window to the model view and
        /// records that in _isModeChange so closing the form switches back. Then InitCtrls fills
        /// the combos and list before Data2Dlg selects values in them. When the database is not
        /// connected, the method returns early and the controls stay empty.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) { return; }

            if (dbAdp.mainAdapter.IsPostMode())
            {
                FormMainBase main = dbAdp.CtrlManager.FormMain;
                if (main != null)
                {
                    main.ActiveModelView(true);
                    this._isModeChange = true;
                }
            }

            this.InitCtrls();
            this.Data2Dlg();
        }

        private void OnSelectedIndexChangedCmbSelectMethod(object sender, EventArgs e)
        {
            this.SetSelectMethod();
        }

        /// <summary>
        /// Enables or disables both axis groups and the version checkbox together with the output
        /// checkbox, the same rule Data2Dlg applies on load.
        /// </summary>
        private void OnClickedChkTimeOut(object sender, EventArgs e)
        {
            this.grpXaxis.Enabled = this.chkTimeOut.Checked;
            this.grpYaxis.Enabled = this.chkTimeOut.Checked;
            this.chkVersion.Enabled = this.chkTimeOut.Checked;
        }

        /// <summary>
        /// Rebuilds both component lists because the version flag changes their keys. Both
        /// selections fall back to the default key, and the X combo's enabled state is left as it
        /// was.
        /// </summary>
        private void OnClickedChkVersion(object sender, EventArgs e)
        {
            this.SetResultCompItems(this.cmbResultCompX);
            this.SetResultCompItems(this.cmbResultCompY);
        }

        /// <summary>
        /// The selection method is updated first. The component lists are then rebuilt for the new
        /// type, which also re-applies the X combo's enabled state from rdoTime.
        /// </summary>
        private void OnSelectedIndexChangedCmbElemType(object sender, EventArgs e)
        {
            this.SetSelectMethod();
            this.SetResultCompXItems();
            this.SetResultCompYItems();
        }

        private void OnSelectedIndexChangedCmbMeshSet(object sender, EventArgs e)
        {
            uint selMethod = this.cmbSelectMethod.GetCurSelKey();
        }

        /// <summary>
        /// Both radio buttons share this handler; the X component is editable only while X is an
        /// analysis result.
        /// </summary>
        private void OnClickedRdoResultTypeX(object sender, EventArgs e)
        {
            this.cmbResultCompX.Enabled = this.rdoStrain.Checked;
        }

        /// <summary>
        /// Creates a new entry from the dialog values and the current selection. Direct element
        /// selection stores the picked element keys in _data and calls AddEout. The two mesh
        /// methods pass mesh keys to AddEoutByMesh, either picked with btnSelect or taken from the
        /// single dropdown value. lstOutset is not touched here; rows are added only by InsertItem
        /// when UpdateBuffer sees EOUT_ADD.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (!this.Dlg2Data()) { return; }
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();

            bool isAdd = false;
            uint selMethod = this.cmbSelectMethod.GetCurSelKey();
            switch (selMethod)
            {
                case (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM:
                    this._data.aElemK = this.btnSelect.GetSelectedKeyList();
                    if (!this.CheckKeyList(selMethod, this._data.aElemK)) { return; }
                    isAdd = dbAdp.stagAdapter.AddEout(this._data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL:
                    List<uint> meshKey = this.btnSelect.GetSelectedKeyList();
                    if (!this.CheckKeyList(selMethod, meshKey)) { return; }
                    isAdd = dbAdp.stagAdapter.AddEoutByMesh(meshKey.ToArray(), this._data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL:
                    List<uint> curMeshKey = new List<uint>();
                    curMeshKey.Add(this.cmbMeshSet.GetCurSelKey());
                    if (!this.CheckKeyList(selMethod, curMeshKey)) { return; }
                    isAdd = dbAdp.stagAdapter.AddEoutByMesh(curMeshKey.ToArray(), this._data);
                    break;
            }

            // Clears the picked keys only when the add reported success, so a failed add keeps the
            // selection for another try.
            if (isAdd) { this.btnSelect.DeselectSelectedKeys(); }
        }

        /// <summary>
        /// Rejects an empty key list with a message whose text depends on the method: elements for
        /// direct selection, mesh sets for the others. The dropdown path always passes one key, so
        /// this check never rejects it.
        /// </summary>
        private bool CheckKeyList(uint method, List<uint> aKey)
        {
            if (aKey.Count < 1)
            {
                if (method == (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM)
                {
                    MessageBox.Show(TM._LS("IDS_NOT_EXIST_SELECTED_ELEM"), DBAdapter.GetProductName());
                }
                else
                {
                    MessageBox.Show(TM._LS("IDS_NOT_EXIST_SELECTED_MESHSET"), DBAdapter.GetProductName());
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rewrites the first selected row's entry with the dialog values, using the same three
        /// selection paths as Add. SelKey is replaced by the key found under that row's name. The
        /// row text itself is refreshed later through UpdateBuffer, not here.
        /// </summary>
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (this.lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            // Reads the dialog into _data before the key lookup, so the saved values are what the
            // user edited, not the stored entry.
            if (!this.Dlg2Data()) { return; }

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();

            this.SelKey = dbAdp.stagAdapter.GetEoutKey(this.lstOutset.SelectedItems[0].Text);

            bool isChanged = false;
            uint selMethod = this.cmbSelectMethod.GetCurSelKey();
            switch (selMethod)
            {
                case (uint)D_EOUT_SELMTHD.eEOUT_SEL_ELEM:
                    this._data.aElemK = this.btnSelect.GetSelectedKeyList();
                    if (!this.CheckKeyList(selMethod, this._data.aElemK)) { return; }
                    isChanged = dbAdp.stagAdapter.ModifyEout(this.SelKey, this._data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_LIST_SEL:
                    List<uint> meshKey = this.btnSelect.GetSelectedKeyList();
                    if (!this.CheckKeyList(selMethod, meshKey)) { return; }
                    isChanged = dbAdp.stagAdapter.ModifyEoutByMesh(this.SelKey, meshKey.ToArray(), this._data);
                    break;
                case (uint)D_EOUT_SELMTHD.eEOUT_MESH_SEL:
                    List<uint> curMeshKey = new List<uint>();
                    curMeshKey.Add(this.cmbMeshSet.GetCurSelKey());
                    if (!this.CheckKeyList(selMethod, curMeshKey)) { return; }
                    isChanged = dbAdp.stagAdapter.ModifyEoutByMesh(this.SelKey, curMeshKey.ToArray(), this._data);
                    break;
            }

            if (isChanged) { this.btnSelect.DeselectSelectedKeys(); }
        }

        /// <summary>
        /// Deletes every selected row's entry in one DelEout call. Keys are looked up by the row
        /// name, and lookups that give a key below 1 are dropped. The rows are removed only when
        /// UpdateBuffer later processes EOUT_DEL.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (this.lstOutset.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();

            List<uint> keyList = new List<uint>();
            uint key = 0;
            foreach (ListViewItem item in this.lstOutset.SelectedItems)
            {
                key = dbAdp.stagAdapter.GetEoutKey(item.Text);
                if (key >= 1) { keyList.Add(key); }
            }

            if (dbAdp.stagAdapter.DelEout(keyList.ToArray())) { this.btnSelect.DeselectSelectedKeys(); }
        }

        /// <summary>
        /// Loads the entry behind the first selected row into the dialog, unless DeleteItem is
        /// clearing selections or nothing is selected. The key is found by the row's name, not by
        /// its hidden key column.
        /// </summary>
        private void OnSelectedIndexChangedLstOutset(object sender, EventArgs e)
        {
            if (this._isListChanging) { return; }
            if (this.lstOutset.SelectedItems.Count == 0) { return; }

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            dbAdp.isConnectDB();

            this.SelKey = dbAdp.stagAdapter.GetEoutKey(this.lstOutset.SelectedItems[0].Text);
            this.Data2Dlg();
        }

        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Restores the post view only if OnLoadForm left it, the database is connected, and post
        /// mode is currently available.
        /// </summary>
        private void OnClosedForm(object sender, FormClosedEventArgs e)
        {
            if (this._isModeChange)
            {
                DBAdapter dbAdp = DBAdapter.GetDocPoint();
                if (!dbAdp.isConnectDB()) { return; }
                if (dbAdp.mainAdapter.IsPostEnable())
                {
                    FormMainBase main = dbAdp.CtrlManager.FormMain;
                    if (main != null) { main.ActivePostView(true); }
                }
            }
        }

        #endregion
    }
}
