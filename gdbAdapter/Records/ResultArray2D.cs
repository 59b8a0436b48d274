using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>
    /// Values of a result record by position (end, node, part) and component: aValue[position, component].
    /// Stored row by row in aData (nCols values a row); a value outside the stored ones reads as 0.
    /// </summary>
    public class ResultArray2D
    {
        public int nRows;
        public int nCols;
        public List<double> aData = new List<double>();

        public ResultArray2D()
        {
        }

        public ResultArray2D(int rows, int cols)
        {
            nRows = rows;
            nCols = cols;
            for (int i = 0; i < rows * cols; i++)
                aData.Add(0);
        }

        public double this[int row, int col]
        {
            get
            {
                int i = row * nCols + col;
                return row >= 0 && col >= 0 && col < nCols && i < aData.Count ? aData[i] : 0;
            }
            set
            {
                if (col >= nCols || row < 0 || col < 0)
                    return;
                int i = row * nCols + col;
                while (aData.Count <= i)
                    aData.Add(0);
                nRows = System.Math.Max(nRows, row + 1);
                aData[i] = value;
            }
        }
    }
}
