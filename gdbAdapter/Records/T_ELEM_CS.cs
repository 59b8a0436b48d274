/*
 * Stores one mesh element as a type code, its node keys and the keys of its property and material
 * records; callers branch on nType through the constants below.
 */
using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Mesh element: type (_D_ELEM_TYPE_*: 0D, 1D 10-19, 2D 20-22, FLIP 100-122, LIQCA 131-134), nodes, property and material keys.</summary>
    public class T_ELEM_CS
    {
        /// <summary>
        /// Codes are grouped in bands: 0D is 0, general 1D types 10-19 and 2D types 20-22; the FLIP
        /// (100-122) and LIQCA (131-134) codes lie outside these bands, so a 10-19 test misses 1D
        /// types such as 101.
        /// </summary>
        public const int _D_ELEM_TYPE_0D = 0;
        public const int _D_ELEM_TYPE_1D_UNDEF = 10;
        public const int _D_ELEM_TYPE_1D_TRUSS = 11;
        public const int _D_ELEM_TYPE_1D_BEAM = 12;
        public const int _D_ELEM_TYPE_1D_EM_TRUSS = 13;
        public const int _D_ELEM_TYPE_1D_GGRD = 14;
        public const int _D_ELEM_TYPE_1D_NAIL = 15;
        public const int _D_ELEM_TYPE_1D_ROCKBOLT = 16;
        public const int _D_ELEM_TYPE_1D_ANCHOR = 17;
        public const int _D_ELEM_TYPE_1D_ELINK = 18;
        public const int _D_ELEM_TYPE_1D_RLINK = 19;
        public const int _D_ELEM_TYPE_2D = 20;
        public const int _D_ELEM_TYPE_2D_INTERFACE = 21;
        public const int _D_ELEM_TYPE_2D_INTERFACE_P = 22;
        /// <summary>
        /// FLIP nodal mass is a 0D element with code 100, so a test against _D_ELEM_TYPE_0D does
        /// not find it.
        /// </summary>
        public const int _D_ELEM_TYPE_0D_FLIP_NODALMASS = 100;
        public const int _D_ELEM_TYPE_1D_FLIP_BEAM = 101;
        public const int _D_ELEM_TYPE_1D_FLIP_FSTRUCT = 102;
        public const int _D_ELEM_TYPE_1D_FLIP_GPILE = 103;
        public const int _D_ELEM_TYPE_1D_FLIP_JOINT = 104;
        public const int _D_ELEM_TYPE_1D_FLIP_LSPRING = 105;
        public const int _D_ELEM_TYPE_1D_FLIP_MPC = 106;
        public const int _D_ELEM_TYPE_1D_FLIP_NSPRING = 107;
        public const int _D_ELEM_TYPE_1D_FLIP_DAMP = 121;
        public const int _D_ELEM_TYPE_1D_FLIP_VBOUND = 122;
        public const int _D_ELEM_TYPE_1D_LIQC_BEAM = 131;
        public const int _D_ELEM_TYPE_1D_LIQC_JOINT = 132;
        public const int _D_ELEM_TYPE_1D_LIQC_JOINT_NSPR = 133;
        public const int _D_ELEM_TYPE_1D_LIQC_MPC = 134;

        public int nType;
        public List<uint> aNodeK = new List<uint>();
        /// <summary>Extra (mid-side) nodes of a high-order element; empty for a low-order one.</summary>
        public List<uint> aInfoK = new List<uint>();
        /// <summary>
        /// For dynamic boundary elements this keys a T_DBND_CS record.
        /// </summary>
        public uint SproK;
        public uint GmatK;
    }
}
