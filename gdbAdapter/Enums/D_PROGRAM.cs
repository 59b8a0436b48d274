namespace gdbAdapter
{
    /// <summary>
    /// Program modules of a model document (GdbDocument.Module); the values are the module ids that
    /// DBAdapter.OnOpenDocument gives each file extension (.stb 1, .ssb 2, ... .lfd 2048).
    /// </summary>
    public enum D_PGM_MODULE_TYPE : uint
    {
        _PGM_TYPE_LD_LD = 1,
        _PGM_TYPE_CS_LD = 2,
        _PGM_TYPE_EXCAVATION = 4,
        _PGM_TYPE_CONSTRUCTION = 8,
        _PGM_TYPE_BUILD = 16,
        /// <summary>Dynamic analysis model (.snb).</summary>
        _PGM_TYPE_DYNAMIC = 32,
        /// <summary>Nonlinear dynamic model (.ndb; sub-module 1 FLIP .lip, 3 LIQCA .slq).</summary>
        _PGM_TYPE_NONLINEAR_DYNAMIC = 64,
        _PGM_TYPE_ROCK = 128,
        _PGM_TYPE_WALL = 256,
        _PGM_TYPE_DRAFTING = 512,
        _PGM_TYPE_LFK = 1024,
        _PGM_TYPE_LFD = 2048,
        _PGM_TYPE_TEXT_DATA = 4096,
    }

    /// <summary>Nation of the program (strings, fonts, file filters).</summary>
    public enum EN_NATION_CODE : uint
    {
        _KR = 1,
        _JP = 2,
        _CH = 3,
        _US = 4,
        _TW = 5,
    }

    public enum EN_VERSION_STATUS
    {
        _LOWER = -1,
        _CURRENT = 0,
        _UPPER = 1,
    }

    /// <summary>Result codes of database operations.</summary>
    public enum EN_GDB_RESULT
    {
        GDB_F_OK = 0,
        GDB_F_FAIL = 1,
        GDB_F_NO_DOCUMENT = 2,
        GDB_F_INVALID_ARG = 3,
    }

    /// <summary>Moving type of the product: the analysis program a nonlinear dynamic model is made for (its sub-module).</summary>
    public enum D_PRODUCT_MOVING : uint
    {
        _NONE = 0,
        _FLIP = 1,
        _LIQCA = 3,
    }
}
