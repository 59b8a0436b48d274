using System;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Time-history result functions called by GTS2D_adp.</summary>
    public partial class CDynaAdapter
    {
        /// <summary>Keys of the result functions (T_THRD_CS) of function type <paramref name="functionType"/> (D_THRD_TYPE).</summary>
        public int GetThrdKeyListByFunctionType(int functionType, out uint[] keys)
        {
            keys = Tbl<T_THRD_CS>().Items.Where(p => Convert.ToInt32(p.Value.nFunctionType) == functionType).Select(p => p.Key).ToArray();
            return keys.Length;
        }
    }
}
