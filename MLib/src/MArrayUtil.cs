using System.Collections.Generic;

namespace MLib
{
    /// <summary>
    /// Set operations on uint ID lists. Results come out ascending and without duplicates. A list
    /// flagged as sorted must be ascending; it is then used as it is instead of a sorted copy.
    /// </summary>
    public class MArrayUtil
    {
        /// <summary>
        /// Replaces the list with an ascending copy that holds each value once. With bSort false
        /// the list must already be ascending, and only neighbouring duplicates are dropped. The
        /// caller's original list is left as it was.
        /// </summary>
        public void RemoveDup(ref List<uint> lst, bool bSort)
        {
            List<uint> src = Ascending(lst, !bSort);
            List<uint> result = new List<uint>(src.Count);
            foreach (uint n in src)
            {
                if (result.Count == 0 || result[result.Count - 1] != n)
                {
                    result.Add(n);
                }
            }
            lst = result;
        }

        /// <summary>
        /// Puts into lstResult (cleared first) the values found in both lists. A null lstA
        /// stands for "every ID", so the result is then lstB itself, ascending and without
        /// duplicates.
        /// </summary>
        public void IntersectUINT(List<uint> lstA, bool isASorted, List<uint> lstB, bool isBSorted, List<uint> lstResult)
        {
            lstResult.Clear();
            List<uint> b = Ascending(lstB, isBSorted);
            if (lstA == null)
            {
                foreach (uint n in b)
                {
                    AddDistinct(n, lstResult);
                }
                return;
            }
            List<uint> a = Ascending(lstA, isASorted);
            int i = 0, j = 0;
            while (i < a.Count && j < b.Count)
            {
                if (a[i] < b[j])
                {
                    i++;
                }
                else if (a[i] > b[j])
                {
                    j++;
                }
                else
                {
                    AddDistinct(a[i], lstResult);
                    i++;
                    j++;
                }
            }
        }

        /// <summary>
        /// Puts into lstResult (cleared first) the values of lstA that are not in lstB.
        /// </summary>
        public void SubtractUINT(List<uint> lstA, bool isASorted, List<uint> lstB, bool isBSorted, List<uint> lstResult)
        {
            lstResult.Clear();
            if (lstA == null)
            {
                return;
            }
            List<uint> a = Ascending(lstA, isASorted);
            List<uint> b = Ascending(lstB, isBSorted);
            int j = 0;
            foreach (uint n in a)
            {
                while (j < b.Count && b[j] < n)
                {
                    j++;
                }
                if (j < b.Count && b[j] == n)
                {
                    continue;
                }
                AddDistinct(n, lstResult);
            }
        }

        private static List<uint> Ascending(List<uint> lst, bool isSorted)
        {
            if (lst == null)
            {
                return new List<uint>();
            }
            if (isSorted)
            {
                return lst;
            }
            List<uint> copy = new List<uint>(lst);
            copy.Sort();
            return copy;
        }

        private static void AddDistinct(uint n, List<uint> dst)
        {
            if (dst.Count == 0 || dst[dst.Count - 1] != n)
            {
                dst.Add(n);
            }
        }
    }
}
