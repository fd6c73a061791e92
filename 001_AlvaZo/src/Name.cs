using System;
using System.Collections.Generic;
using System.Linq;

namespace AlvaZo
{
    /// <summary>
    /// A patient's name as the Manager keeps it in .pat files and the master ID list: the given names (first, then
    /// middle names) and the family names. Saved as arrays, like PatFile's list of names.
    /// </summary>
    [Serializable]
    internal class Name
    {
        [NonSerialized]
        internal List<string> givenNames = new List<string>();

        [NonSerialized]
        internal List<string> familyNames = new List<string>();

        private string[] givenNameArray;
        private string[] familyNameArray;

        internal Name(string firstName, string middleName, string lastName)
        {
            givenNames.Add(firstName);
            givenNames.AddRange(middleName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            familyNames.Add(lastName);
        }

        internal string CreateMiddleNameString()
        {
            return string.Join(" ", givenNames.Skip(1));
        }

        internal void PrepareForSave()
        {
            givenNameArray = givenNames.ToArray();
            familyNameArray = familyNames.ToArray();
        }

        internal void ReturnFromSave()
        {
            givenNames = new List<string>(givenNameArray ?? new string[0]);
            familyNames = new List<string>(familyNameArray ?? new string[0]);
        }

        internal static bool AreNamesEqual(Name first, Name second)
        {
            return first.givenNames.SequenceEqual(second.givenNames) && first.familyNames.SequenceEqual(second.familyNames);
        }

        public override string ToString()
        {
            return string.Join(" ", givenNames.Concat(familyNames));
        }
    }
}
