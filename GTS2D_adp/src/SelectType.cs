using System;

namespace GTS2D_adp
{
    /// <summary>
    /// Kinds of model objects that can be picked in the model view. A filter is the OR of the kinds;
    /// the group values _SHAPE (point, curve, surface) and _ELEMENT (1D and 2D elements) are the OR of
    /// their members, which is what EnumSelectType relies on.
    /// </summary>
    [Flags]
    public enum SelectType
    {
        _NONE = 0x0,
        _POINT = 0x1,
        _CURVE = 0x2,
        _SURFACE = 0x4,
        _SHAPE = _POINT | _CURVE | _SURFACE,
        _MESH = 0x8,
        _NODE = 0x10,
        _1D_ELEM = 0x20,
        _2D_ELEM = 0x40,
        _ELEMENT = _1D_ELEM | _2D_ELEM,
        _EDGE = 0x80,
        _SLOPE_GRID = 0x100,
        _SYMBOL = 0x200,
        _DIMENSION = 0x400,
        _LEADER = 0x800,
        _MTEXT = 0x1000,
    }
}
