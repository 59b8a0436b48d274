using System;

namespace GTS2D_adp
{
    /// <summary>
    /// Kinds of objects picked in the post view. Node and the element kinds are key selections
    /// (ElemAll is every element kind, so keys picked under one element kind are read back under
    /// ElemAll); the others are the post view's current objects reported by GetSelectInfo: the
    /// current 1D calculation soil, check position (XPoint) and cross section, and the slope picks
    /// (slip surface, centre grid, slice index, radius).
    /// </summary>
    [Flags]
    public enum PostSelectType
    {
        None = 0x0,
        Node = 0x1,
        Elem1D = 0x2,
        Elem2D = 0x4,
        Elem3D = 0x8,
        ElemAll = Elem1D | Elem2D | Elem3D,
        CURRENT_1DCSOL = 0x10,
        CURRENT_XPOINT = 0x20,
        CURRENT_CRSEC = 0x40,
        SLOPE = 0x80,
        GRID = 0x100,
        SLICE_INDEX = 0x200,
        RADIUS = 0x400,
    }

    /// <summary>
    /// How a new pick in the post view combines with the group's selection: Assign replaces it,
    /// Add adds to it.
    /// </summary>
    public enum PostSelectBoolOp
    {
        Assign = 0,
        Add = 1,
    }
}
