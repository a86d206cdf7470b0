/*
 * Checks language codes against a fixed list and turns a valid one into a specific CultureInfo.
 * GetCultureInfo calls IsValidLanguageCode first, then takes the list entry that matches ignoring
 * case, so the culture is built from the list's own spelling rather than the caller's. The default
 * code returned is English, even though German comes first in the list.
 */
using System;
using System.Web;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace KendoMVCWrappers.Controllers
{
    public static class LocalizationHelper
    {
        // sorted by preference; prefered language first
        private static List<string> ValidLanguageCodes =
            new List<string>() { LanguageCodes.GERMAN, LanguageCodes.ENGLISH };

        public static string GetDefaultLanguageCode()
        {
            try
            {
                return LanguageCodes.ENGLISH;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns false for null or empty input and for any code not in the list, comparing
        /// without regard to case.
        /// </summary>
        public static bool IsValidLanguageCode(string languageCode)
        {
            try
            {
                // only string.Empty or null reference supplied
                return !((string.IsNullOrEmpty(languageCode)) ||

                // no entry matches languageCode
                (ValidLanguageCodes.Count(item => (string.Compare(item, languageCode, true) == 0)) <= 0));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static CultureInfo GetCultureInfo(string languageCode)
        {
            try
            {
                // A null, empty or unknown code never reaches culture creation; it raises
                // NotSupportedException instead.
                if (IsValidLanguageCode(languageCode))
                {
                    // choose culture code in express language code wins
                    string specificCultureName =
                        (from item in ValidLanguageCodes
                         where (string.Compare(item, languageCode, true) == 0)
                         select item).First();

                    // For example, a caller passing "DE" gets the culture for the stored "de".
                    return CultureInfo.CreateSpecificCulture(specificCultureName);
                }
                else
                {
                    throw new NotSupportedException(
                        string.Format(
                        "Language '{0}' not supported",
                        languageCode));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
