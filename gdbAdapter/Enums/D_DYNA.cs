namespace gdbAdapter
{
    /// <summary>Design spectrum databases (codes) that GetDesignSpectrumList offers.</summary>
    public enum D_SPDB
    {
        KOR_1992A = 1, KOR_2000A, KOR_BRDG, KBC_2005, KBC_2009, KDS_2018, KDS_2019, EC8_1996D, EC8_1996E,
        EC8_2004, UBC_1997, UBC_8894, IBC_2000, NBC_1995, JPN_2000, JPN_2002B, TWN_1989BH, TWN_1989BV,
        TWN_2006, CHN_GBJ11, CHN_GB50011, CHN_GB_2006, CHN_DGJ08, CHN_JTJ0489, CHN_JTG_2008,
    }

    /// <summary>Direction of a response spectrum load case.</summary>
    public enum D_SPFC_DIR { _XDIR = 0, _ZDIR = 1 }

    /// <summary>Interpolation of spectral data in a response spectrum load case.</summary>
    public enum D_RSLOADSET_INTERPOLATE { _LINEAR_INTER = 0, _LOG_INTER = 1 }

    /// <summary>Damping method of the damping record.</summary>
    public enum D_DAMPING { _MODAL = 0, _MASS_STIFF = 1 }

    /// <summary>Data type of a time-history function (T_THFC_CS.nThlcDataType).</summary>
    public enum D_THLCSELECT { _THf_Normalize = 0, _THf_Accel = 1, _THf_Force = 2, _THf_Moment = 3 }

    /// <summary>Function type of a time-history result function (T_THRD_CS.nFunctionType); TRUSS..HIGH_GND are element results.</summary>
    public enum D_THRD_TYPE { DISP = 0, TRUSS = 1, BEAM = 2, GND = 3, HIGH_GND = 4, RS = 5, FOURIER = 6 }

    /// <summary>Stage type.</summary>
    public enum D_STAG_PTYP { NORMAL = 0 }

    /// <summary>Node output set: result type (T_NOUT_CS.nResultType).</summary>
    public enum D_NOUT_TYPE { _NODE_RELA_DISP = 0, _NODE_RELA_VEL = 1, _NODE_ABSO_ACCE = 2, _NODE_PORE_PRES = 3, _NODE_FLIP_FLUX = 4 }

    /// <summary>Node output set: result component.</summary>
    public enum D_NOUT_RES_COMP { _X = 0, _Z = 1 }

    /// <summary>Element output set: element type.</summary>
    public enum D_EOUT_ELTYP
    {
        eEOUT_PLANE_TYPE = 0, eEOUT_MSPR_TYPE, eEOUT_BEAM_TYPE, eEOUT_LSPR_TYPE, eEOUT_NSPR_TYPE, eGPILE_SPR_TYPE,
        eEOUT_JOINT_TYPE, eCTGLASS_TYPE, eEOUT_FLUID_TYPE,
    }

    /// <summary>Element output set: how elements are picked (elements, meshes, a mesh set from the list).</summary>
    public enum D_EOUT_SELMTHD { eEOUT_SEL_ELEM = 0, eEOUT_LIST_SEL = 1, eEOUT_MESH_SEL = 2 }

    /// <summary>Element output set: X axis (time or a result).</summary>
    public enum D_EOUT_TYPE { eTIME = 1, eSTRAIN = 2 }

    public enum D_EOUT_PLANERESN
    {
        eEXYZ_STRAIN_X = 0, eEXYZ_STRAIN_Z, eEXYZ_STRAIN_XZ, eEXYZ_STRESS_X, eEXYZ_STRESS_Z, eEXYZ_STRESS_Y, eEXYZ_STRESS_XZ,
        eNEX_TOTAL_X, eNEX_TOTAL_Z, eNEX_TOTAL_Y, eNEX_TOTAL_XZ, eNEX_CREEPSTN, eNEX_ELASTSTN, eNEX_EFFSTN,
    }

    public enum D_EOUT_FLIP_PLANERESN
    {
        eNEX_PRINSTN_DEG = 0, eNEX_PRIN_STN_I, eNEX_PRIN_STN_III, eNEX_PRIN_STN_MAX, eNEX_PRINSTS_DEG, eNEX_PRIN_STS_I,
        eNEX_PRIN_STS_III, eNEX_PRIN_STS_MAX, eNEX_TOTAL_X, eNEX_TOTAL_Z, eNEX_TOTAL_Y, eNEX_TOTAL_XZ, eNEX_EFFSTN,
        eNEX_CREEPSTN, eNEX_ELASTSTN,
    }

    public enum D_EOUT_MSPRING_RESN
    {
        eMSPR_STRAIN_X = 0, eMSPR_STRAIN_Z, eMSPR_STRAIN_XZ, eMSPR_STRESS_X, eMSPR_STRESS_Z, eMSPR_STRESS_Y, eMSPR_STRESS_XZ,
        eMSPR_SAFETY_INVERSE, eMSPR_PEX_1, eMSPR_TOTAL_X, eMSPR_TOTAL_Z, eMSPR_TOTAL_Y, eMSPR_TOTAL_XZ, eMSPR_CREEPSTN,
        eMSPR_ELASTSTN, eMSPR_EFFSTN,
    }

    public enum D_EOUT_FLIP_MSPRING_RESN
    {
        eMSPR_PRINSTN_DEG = 0, eMSPR_PRIN_STN_I, eMSPR_PRIN_STN_III, eMSPR_PRIN_STN_MAX, eMSPR_PRINSTS_DEG, eMSPR_PRIN_STS_I,
        eMSPR_PRIN_STS_III, eMSPR_PRIN_STS_MAX, eMSPR_TOTAL_X, eMSPR_TOTAL_Z, eMSPR_TOTAL_Y, eMSPR_TOTAL_XZ, eMSPR_EFFSTN,
        eMSPR_CREEPSTN, eMSPR_ELASTSTN,
    }

    public enum D_EOUT_BEAMRESN
    {
        eBEAM_DUMMY_D = 0, eBEAM_DUMMY_V, eBEAM_DUMMY_K, eBEAM_DUMMY_N, eBEAM_DUMMY_S, eBEAM_DUMMY_MZ, eBEAM_DUMMY_MY, eBEAM_DUMMY_Q,
    }

    public enum D_EOUT_LSPRINGRESN
    {
        eLSPR_BND_DUMMY_X = 0, eLSPR_BND_DUMMY_Z, eLSPR_BND_DUMMY_T, eLSPR_BND_DUMMY_FX, eLSPR_BND_DUMMY_FZ, eLSPR_BND_DUMMY_MR,
    }

    public enum D_EOUT_NSPRINGRESN
    {
        eNSPR_BND_DUMMY_N = 0, eNSPR_BND_DUMMY_S, eNSPR_BND_DUMMY_T, eNSPR_BND_DUMMY_FN, eNSPR_BND_DUMMY_FS, eNSPR_BND_DUMMY_MR,
    }

    public enum D_EOUT_GPILE_RESN
    {
        eGPILE_SPR_DUMMY_STRN_DUO = 0, eGPILE_SPR_DUMMY_STRN_DUP, eGPILE_SPR_DUMMY_DIS_X, eGPILE_SPR_DUMMY_DIS_X2,
        eGPILE_SPR_DUMMY_DIS_Z, eGPILE_SPR_DUMMY_DIS_Z2,
    }

    public enum D_EOUT_FLIP_GPILE_RESN
    {
        eGPILE_SPR_DUMMY_DIS_X = 0, eGPILE_SPR_DUMMY_DIS_X2, eGPILE_SPR_DUMMY_DIS_Z, eGPILE_SPR_DUMMY_DIS_Z2,
    }

    public enum D_EOUT_JOINTRESN { eJOINT_DUMMY_E = 0, eJOINT_DUMMY_S, eJOINT_DUMMY_DIS_S, eJOINT_DUMMY_DIS_T }

    public enum D_EOUT_FLIP_JOINTRESN
    {
        eJOINT_NRESN_DUMMY_N34 = 0, eJOINT_NRESN_DUMMY_S34, eJOINT_DUMMY_DIS_S, eJOINT_DUMMY_DIS_T, eJOINT_DUMMY_DIS_S34,
        eJOINT_DUMMY_DIS_T34,
    }

    public enum D_EOUT_FLUIDRESN { eFLUID_PRESS = 0 }

    /// <summary>Function filter of the time-history function combo (ThfcComboBox.ChangeType): GTF_HIST_FUNC lists the load (force, moment) functions.</summary>
    public enum GTF_TABLE_THt { GTF_HIST_FUNC = 1 }
}
