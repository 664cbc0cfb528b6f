using System;

namespace SellaVan.Model.ViewModels.References.Helpers
{
    /// <summary>
    /// The StringLogicalComparer compares 2 strings intelligently
    /// meaning that numbers within the strings are compared by their
    /// numeric value.
    /// It also ignore case when sorting, making for better sorts when 
    /// objects have mixed case. White space and special characters are
    /// not ignored so the strings are sorted *after* special characters
    /// </summary>
    public class StringLogicalComparer
    {
        // public methods

        /// <summary>
        /// Compares 2 strings logically. 
        /// </summary>
        /// <param name="s1">first string to compare</param>
        /// <param name="s2">second string to compare</param>
        /// <returns>-1 if s1 less than s2, 0 if equal and 1 if s1 greater than s2</returns>
        public static int Compare(string s1, string s2)
        {
            // handle null
            if (s1 == null && s2 == null)
                return 0;
            if (s1 == null)
                return -1;
            if (s2 == null)
                return 1;

            //handle empty strings
            if (s1.Equals(String.Empty) && s2.Equals(String.Empty))
                    return 0;
            if(s1.Equals(String.Empty))
                return -1;
            if(s2.Equals(String.Empty))
                return 1;

            //handle non-alphanumeric
            bool aa = Char.IsLetterOrDigit(s1, 0);
            bool bb = Char.IsLetterOrDigit(s2, 0);
            if (aa && !bb)
                return 1;
            else if (!aa)
                if (bb)
                    return -1;
                
            int i1 = 0;
            int i2 = 0;
            int res = 0;
            do
            {
                bool digit1 = Char.IsDigit(s1, i1);
                bool digit2 = Char.IsDigit(s2, i2);

                if (!digit1 && !digit2)
                {
                    //compare the characters themselves
                    bool alpha1 = Char.IsLetter(s1, i1);
                    bool alpha2 = Char.IsLetter(s2, i2);
                    if ((alpha1 && alpha2) || (!alpha1 && !alpha2))
                    {
                        if (alpha1 && alpha2)
                        {
                            char ch = Char.ToLower(s1[i1]);
                            res = ch.CompareTo(Char.ToLower(s2[i2]));
                            if (res != 0)
                                return res;
                        }
                        else
                        {
                            res = s1[i1].CompareTo(s2[i2]);
                            if (res != 0)
                                return res;
                        }
                        
                    }
                    
                    //special symbols
                    else
                    {
                        if(!alpha1)
                            if(alpha2)
                                return -1;
                        if (alpha1 && !alpha2)
                            return 1;
                    }
                }
                else if (digit1 && digit2) // if both are numbers, compare them numerically
                {
                    res = CompareNum(s1, ref i1, s2, ref i2);
                    if (res != 0)
                        return res;
                }
                else
                {
                    if (digit1) //number is less
                        return -1;
                    if (digit2) //number is less
                        return 1;
                }
                i1++;
                i2++;

                //handle all characters considered and all equal
                if (i1 >= s1.Length && i2 >= s2.Length)
                    return 0;

                if (i1 >= s1.Length) //s1 is shorter
                    return -1;
            

            } while (i2 < s2.Length);
            return 1; //s2 is shorter
            
        }

        // private methods

        /// <summary>
        /// Compares two segments in each string that are numeric
        /// </summary>
        /// <param name="s1">string 1</param>
        /// <param name="i1">index in string 1, on return its at the end of scanning number</param>
        /// <param name="s2">string 2</param>
        /// <param name="i2">index in string 2, on return its at the end of scanning number</param>
        /// <returns>-1 if s1 less than s2, 0 if equal and 1 if s1 greater than s2</returns>
        private static int CompareNum(string s1, ref int i1, string s2, ref int i2)
        {
            //indexes to mark non-zero starting point
            int nzStart1 = i1, nzStart2 = i2;

            //indexes to marks the end of the strings
            int end1 = i1, end2 = i2;

            ScanNumEnd(s1, i1, ref end1, ref nzStart1);
            ScanNumEnd(s2, i2, ref end2, ref nzStart2);

            int start1 = i1;
            i1 = end1 - 1;

            int start2 = i2;
            i2 = end2 - 1;

            int nzLength1 = end1 - nzStart1;
            int nzLength2 = end2 - nzStart2;

            if (nzLength1 < nzLength2)
                return -1;
            else if (nzLength1 > nzLength2)
                return 1;

            //compare digits while from start
            int nzI1 = nzStart1;
            int nzI2 = nzStart2;
            int res = 0;
            while (nzI1 <= i1)
            {
                res = s1[nzI1].CompareTo(s2[nzI2]);
                if (res != 0)
                    return res;
                nzI1++;
                nzI2++;
            }
            
            //If we are here, non-zero numbers are equal, compare length including zeros
            int length1 = end1 - start1;
            int length2 = end2 - start2;
            if (length1 == length2)
                return 0;
            
            if (length1 > length2)
                return -1;
            
            //if we are here, length2 > length1
            return 1;
        }

        /// <summary>
        /// Scan in string for ending point of run of digits
        /// </summary>
        /// <param name="s">string being scanned</param>
        /// <param name="start">start pos</param>
        /// <param name="end">end pos, on return index of first non-numeric char</param>
        /// <param name="nzStart">nzStart of first non-zero number - we initially put the same as start, it will increase if we detect 0s</param>
        private static void ScanNumEnd(string s, int start, ref int end, ref int nzStart)
        {
            nzStart = start;
            end = start;

            bool countZeros = true;

            while (Char.IsDigit(s, end))
            {
                //counter for zeros
                if (countZeros)
                {
                    if (s[end].Equals('0'))
                        nzStart++;
                    else //at first non-zero, turn off counting by setting countZeros to false
                        countZeros = false;
                }
                end++;
                if (end >= s.Length)
                    return;
            }
            return;
        }
    }
}
