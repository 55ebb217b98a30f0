using System;
using System.Collections;
using System.Windows.Forms;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Sorts DataGridViewRow objects by one column, comparing runs of digits by numeric value and
    /// other runs as text, so "Item2" sorts before "Item10".
    /// </summary>
    public class NaturalRowComparer: System.Collections.IComparer
    {
		// Specifies the column to be sorted
        private int m_sortColumn;
		
        private System.Windows.Forms.SortOrder m_orderOfSort;

        public NaturalRowComparer()
        {
            // -1 means no column chosen yet; Compare would index Cells with -1, so SortColumn must
            // be set before sorting.
            m_sortColumn = -1;
            m_orderOfSort = System.Windows.Forms.SortOrder.Ascending;
        }

        public int SortColumn
        {
            set
            {
                // Setting the same column again flips the direction, and a new column keeps the
                // current direction instead of resetting to ascending.
                if (m_sortColumn == value)
                {
					// Same column as last sort; toggle the sort direction.
                    OrderOfSort = (OrderOfSort == System.Windows.Forms.SortOrder.Descending) ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
                }
                m_sortColumn = value;
            }
            get { return m_sortColumn; }
        }
		
		
        public System.Windows.Forms.SortOrder OrderOfSort
        {
            get { return m_orderOfSort; }
            private set { m_orderOfSort = value; }
        }

        public int Compare(object a, object b)
        {
            System.Windows.Forms.DataGridViewRow DataGridViewRow1 = (System.Windows.Forms.DataGridViewRow)a;
            System.Windows.Forms.DataGridViewRow DataGridViewRow2 = (System.Windows.Forms.DataGridViewRow)b;

			// Return 0 if either of the input rows are undefined.
            if (DataGridViewRow1 == null || DataGridViewRow2 == null)
                return 0;

			// Get the strings to be compared.
            string x1 = DataGridViewRow1.Cells[m_sortColumn].Value?.ToString();
            // A null cell value makes the row compare equal to anything, so empty cells keep no
            // fixed position.
            if (x1 == null)
                return 0;
            string y1 = DataGridViewRow2.Cells[m_sortColumn].Value?.ToString();
            if (y1 == null)
                return 0;

            int xLen = x1.Length;
            int yLen = y1.Length;
            int xIdx = 0;
            int yIdx = 0;

			// Walk index pointers along each string.
            while (xIdx < xLen && yIdx < yLen)
            {
                char x = x1[xIdx];
                char y = y1[yIdx];

                // Buffers are sized to the whole string because a single run can take up the
                // entire value.
                char[] xChunk = new char[xLen];
                int xChunkLength = 0;
                char[] yChunk = new char[yLen];
                int yChunkLength = 0;

				// Run a chunk of numbers or characters from x
                do
                {
                    xChunk[xChunkLength++] = x;
                    xIdx++;
                    if (xIdx >= xLen) 
						break;
                    // The run ends at the first character whose digit status differs from the
                    // run's first character; "ab12c" splits into "ab", "12", "c".
                    x = x1[xIdx];
                } while (Char.IsDigit(x) == Char.IsDigit(xChunk[0]));

				// Run a chunk of numbers or characters from y
                do
                {
                    yChunk[yChunkLength++] = y;
                    yIdx++;
                    if (yIdx >= yLen) break;
                    y = y1[yIdx];
                } while (Char.IsDigit(y) == Char.IsDigit(yChunk[0]));

				// Set the strings of numbers or characters.
                string xs = new string(xChunk);
                // The buffers keep their unused trailing null chars, so these strings always carry
                // the full original length of x1 and y1.
                string ys = new string(yChunk);

                int result;
                if (Char.IsDigit(xChunk[0]) && Char.IsDigit(yChunk[0]))
                {
                    // Digit runs compare by value without parsing, so numbers of any length sort:
                    // leading zeros are dropped, then the longer run is larger, else digit by digit.
                    string xVal = new string(xChunk, 0, xChunkLength).TrimStart('0');
                    string yVal = new string(yChunk, 0, yChunkLength).TrimStart('0');
                    result = (xVal.Length != yVal.Length) ? xVal.Length.CompareTo(yVal.Length) : string.CompareOrdinal(xVal, yVal);
                }
                else
                {
                    // A digit run against a text run, or two text runs, compares as culture-aware
                    // strings.
                    result = xs.CompareTo(ys);
                }
                if (result != 0)
                {
                    if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
                    {
                        result = -result;
                    }
                    return result;
                }
            }
            // When all compared runs are equal, the shorter string sorts first; "A1" and "A01"
            // differ only here, giving -1.
            int retVal = xLen - yLen;
            if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
            {
                retVal = -retVal;
            }
            return retVal;
        }
    }
}
