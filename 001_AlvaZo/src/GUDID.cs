/*
 * Builds an identifier from a fixed prefix and the application's version setting, appends a check
 * character, and wraps the result in asterisks. Each character maps to a number through a 43-entry
 * table of digits, uppercase letters and seven symbols. The mapped values are summed, and the sum
 * modulo 43 is mapped back to a character through the same table.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace AlvaZo
{
    static class GUDID
    {
        const string gudid = "+B3943900008000/$$7";

        internal static string createGudid()
        {
            // The version setting is appended before summing, so the check character covers both
            // the prefix and the version.
            string id = gudid + Properties.Settings.Default.VersionString;
            int total = findSumOfCharacters(id);
            // The table values run from 0 to 42 and the sum is never negative, so the remainder
            // always has a matching character. For example, a sum of 55 gives 12, which maps to
            // 'C'.
            string checkDigit = intToChar(total % 43);
            if (checkDigit != null) id=   id + checkDigit;
            // The asterisks are added after the check character is computed, so they never enter
            // the sum.
            id = "*" + id + "*";
            return id;
        }


        /// <summary>
        /// Adds up the table value of every character. For "A1" the sum is 10 + 1 = 11, and an
        /// empty string gives 0.
        /// </summary>
        internal static int findSumOfCharacters(string stringIn)
        {
            int total = 0;
            for (int i = 0; i < stringIn.Length; i++)
            {
                total = total + charToInt(stringIn[i]);
            }
            return total;
        }

        /// <summary>
        /// Looks the character up as given, then in uppercase, so 'a' counts as 10 like 'A'.
        /// Characters not in the table count as 0 and leave the sum unchanged.
        /// </summary>
        internal static int charToInt(char characterIn)
        {
            Dictionary<char, int> conversionTable = getConversionTable();
            if (conversionTable.ContainsKey(characterIn))
            {
                return conversionTable[characterIn];
            }

            else
            {
                char newChar = char.ToUpper(characterIn);
                if (conversionTable.ContainsKey(newChar))
                {
                    return conversionTable[newChar];
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reverse lookup: the table values are unique, so at most one key matches. Numbers outside
        /// 0 to 42 give null.
        /// </summary>
        internal static string intToChar(int integerIn)
        {
            Dictionary<char, int> conversionTable = getConversionTable();
            if (conversionTable.ContainsValue(integerIn))
            {
                return conversionTable.First(x => x.Value == integerIn).Key.ToString();
            }
            else return null;
        }

        internal static Dictionary<char, int> getConversionTable()
        {
            Dictionary<char, int> conversionTable = new Dictionary<char, int>();

                conversionTable.Add('0', 0);
                conversionTable.Add('1', 1);
                conversionTable.Add('2', 2);
                conversionTable.Add('3', 3);
                conversionTable.Add('4', 4);
                conversionTable.Add('5', 5);
                conversionTable.Add('6', 6);
                conversionTable.Add('7', 7);
                conversionTable.Add('8', 8);
                conversionTable.Add('9', 9);
                conversionTable.Add('A', 10);
                conversionTable.Add('B', 11);
                conversionTable.Add('C', 12);
                conversionTable.Add('D', 13);
                conversionTable.Add('E', 14);
                conversionTable.Add('F', 15);
                conversionTable.Add('G', 16);
                conversionTable.Add('H', 17);
                conversionTable.Add('I', 18);
                conversionTable.Add('J', 19);
                conversionTable.Add('K', 20);
                conversionTable.Add('L', 21);
                conversionTable.Add('M', 22);
                conversionTable.Add('N', 23);
                conversionTable.Add('O', 24);
                conversionTable.Add('P', 25);
                conversionTable.Add('Q', 26);
                conversionTable.Add('R', 27);
                conversionTable.Add('S', 28);
                conversionTable.Add('T', 29);
                conversionTable.Add('U', 30);
                conversionTable.Add('V', 31);
                conversionTable.Add('W', 32);
                conversionTable.Add('X', 33);
                conversionTable.Add('Y', 34);
                conversionTable.Add('Z', 35);
                conversionTable.Add('-', 36);
                conversionTable.Add('.', 37);
                conversionTable.Add(' ', 38);
                conversionTable.Add('$', 39);
                conversionTable.Add('/', 40);
                conversionTable.Add('+', 41);
                conversionTable.Add('%', 42);
            return conversionTable;
        }
        }
}
