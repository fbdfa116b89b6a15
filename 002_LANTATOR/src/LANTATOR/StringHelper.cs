/*
 * Static string helpers: capitalize each space-separated word, capitalize only the first
 * character, and copy params arguments into a List.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANTATOR
{
    class StringHelper
    {
        /// <summary>
        /// Upper-cases the first character and any lowercase character that follows a ' '. Other
        /// separators do not count, so "ab-cd ef" becomes "Ab-cd Ef". A null value throws at
        /// ToCharArray.
        /// </summary>
        public static string UppercaseWords(string value)
        {
            char[] array = value.ToCharArray();

            if (array.Length < 1) return value;

            if (char.IsLower(array[0]))
            {
                array[0] = char.ToUpper(array[0]);
            }

            for (int i = 1; i < array.Length; i++)
            {
                if (array[i - 1] != ' ')
                    continue;

                if (char.IsLower(array[i]))
                {
                    array[i] = char.ToUpper(array[i]);
                }
            }

            return new string(array);
        }
        public static List<string> GetList(params string[] list)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < list.Length; i++)
            {
                result.Add(list[i]);
            }
            return result;
        }
        public static string FirstCharToUpper(string input)
        {
            if (string.IsNullOrEmpty(input)) return input;
            // Upper-cases only the first character, using the current culture, and leaves the rest
            // unchanged.
            return input.First().ToString().ToUpper() + input.Substring(1);

        }
    }

}
