using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PhotoDateTime_ToFilename.ProcessFile_2
{
    /// <summary>
    /// Compares strings in natural order: runs of digits compare by their number, so "IMG2" comes
    /// before "IMG10", and the rest compares as text.
    /// </summary>
    public class NaturalSortComparer<T> : IComparer<string>
    {
        private bool _Is_Ascending;

        public NaturalSortComparer(bool is_ascending)
        {
            _Is_Ascending = is_ascending;
        }

        public int Compare(string x, string y)
        {
            // Splitting on a captured group keeps the digit runs, always at the odd indexes.
            string[] x_Parts = Regex.Split(x, "([0-9]+)");
            string[] y_Parts = Regex.Split(y, "([0-9]+)");
            int result = 0;

            for (int i = 0; i < x_Parts.Length && i < y_Parts.Length && result == 0; i++)
            {
                if (i % 2 == 1)
                {
                    // The longer number without leading zeros is the larger one.
                    string x_Num = x_Parts[i].TrimStart('0');
                    string y_Num = y_Parts[i].TrimStart('0');
                    result = x_Num.Length != y_Num.Length ? x_Num.Length.CompareTo(y_Num.Length) : string.CompareOrdinal(x_Num, y_Num);
                }
                else
                {
                    result = string.Compare(x_Parts[i], y_Parts[i], StringComparison.OrdinalIgnoreCase);
                }
            }

            // Equal parts: the shorter string first, then a plain comparison so the order is total.
            if (result == 0)
            {
                result = x_Parts.Length != y_Parts.Length ? x_Parts.Length.CompareTo(y_Parts.Length) : string.CompareOrdinal(x, y);
            }

            return _Is_Ascending ? result : -result;
        }
    }   // public class NaturalSortComparer
}
