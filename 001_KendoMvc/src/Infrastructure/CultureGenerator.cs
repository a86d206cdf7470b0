/*
 * Builds a JavaScript statement that registers a .NET culture's number, percent, currency and
 * calendar settings with the client and then selects it. Generate reads the culture's
 * NumberFormatInfo and DateTimeFormatInfo into nested dictionaries and serializes the whole with
 * Json.NET. The .NET pattern numbers are turned into pattern strings through the five static
 * tables. The culture name is written as a JSON string literal in both halves of the statement, so
 * registration and selection use the same quoted name.
 */
namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes a .NET culture's number and date settings as a client culture and makes it the
    /// current one: kendo.cultures["de-DE"]={...};kendo.culture("de-DE");
    /// </summary>
    public static class CultureGenerator
    {
        /// <summary>
        /// Each table is indexed by the matching NumberFormatInfo pattern number, so an entry's
        /// position must not change; e.g. NumberNegativePattern 1 picks "-n". In the strings, n is
        /// the number, $ the currency symbol and % the percent symbol.
        /// </summary>
        private static readonly string[] NumberNegative = { "(n)", "-n", "- n", "n-", "n -" };
        private static readonly string[] PercentPositive = { "n %", "n%", "%n", "% n" };
        private static readonly string[] PercentNegative = { "-n %", "-n%", "-%n", "%-n", "%n-", "n-%", "n%-", "-% n", "n %-", "% n-", "% -n", "n- %" };
        private static readonly string[] CurrencyPositive = { "$n", "n$", "$ n", "n $" };
        private static readonly string[] CurrencyNegative = { "($n)", "-$n", "$-n", "$n-", "(n$)", "-n$", "n-$", "n$-", "-n $", "-$ n", "n $-", "$ n-", "$ -n", "n- $", "($ n)", "(n $)" };

        /// <summary>
        /// A null or empty name takes the culture of the current thread.
        /// </summary>
        public static string Generate(string name)
        {
            // CultureInfo.GetCultureInfo throws CultureNotFoundException for a name it does not
            // know.
            var culture = string.IsNullOrEmpty(name) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo(name);
            var numbers = culture.NumberFormat;
            var dates = culture.DateTimeFormat;
            // RegionInfo needs a specific culture, so neutral cultures such as "de" and the
            // invariant culture get no region. Their currency name and abbreviation are then
            // written as null.
            var region = culture.IsNeutralCulture || culture.Name.Length == 0 ? null : new RegionInfo(culture.Name);

            var settings = new Dictionary<string, object>
            {
                ["name"] = culture.Name,
                ["numberFormat"] = new Dictionary<string, object>
                {
                    ["pattern"] = new[] { NumberNegative[numbers.NumberNegativePattern] },
                    ["decimals"] = numbers.NumberDecimalDigits,
                    [","] = numbers.NumberGroupSeparator,
                    ["."] = numbers.NumberDecimalSeparator,
                    ["groupSize"] = numbers.NumberGroupSizes,
                    ["percent"] = new Dictionary<string, object>
                    {
                        ["pattern"] = new[] { PercentNegative[numbers.PercentNegativePattern], PercentPositive[numbers.PercentPositivePattern] },
                        ["decimals"] = numbers.PercentDecimalDigits,
                        [","] = numbers.PercentGroupSeparator,
                        ["."] = numbers.PercentDecimalSeparator,
                        ["groupSize"] = numbers.PercentGroupSizes,
                        ["symbol"] = numbers.PercentSymbol
                    },
                    ["currency"] = new Dictionary<string, object>
                    {
                        ["name"] = region?.CurrencyEnglishName,
                        ["abbr"] = region?.ISOCurrencySymbol,
                        ["pattern"] = new[] { CurrencyNegative[numbers.CurrencyNegativePattern], CurrencyPositive[numbers.CurrencyPositivePattern] },
                        ["decimals"] = numbers.CurrencyDecimalDigits,
                        [","] = numbers.CurrencyGroupSeparator,
                        ["."] = numbers.CurrencyDecimalSeparator,
                        ["groupSize"] = numbers.CurrencyGroupSizes,
                        ["symbol"] = numbers.CurrencySymbol
                    }
                },
                ["calendars"] = new Dictionary<string, object>
                {
                    ["standard"] = new Dictionary<string, object>
                    {
                        ["days"] = new Dictionary<string, object>
                        {
                            ["names"] = dates.DayNames,
                            ["namesAbbr"] = dates.AbbreviatedDayNames,
                            ["namesShort"] = dates.ShortestDayNames
                        },
                        ["months"] = new Dictionary<string, object>
                        {
                            ["names"] = dates.MonthNames.Take(12).ToArray(),
                            ["namesAbbr"] = dates.AbbreviatedMonthNames.Take(12).ToArray()
                        },
                        ["AM"] = new[] { dates.AMDesignator, dates.AMDesignator.ToLowerInvariant(), dates.AMDesignator.ToUpperInvariant() },
                        ["PM"] = new[] { dates.PMDesignator, dates.PMDesignator.ToLowerInvariant(), dates.PMDesignator.ToUpperInvariant() },
                        ["patterns"] = new Dictionary<string, object>
                        {
                            ["d"] = dates.ShortDatePattern,
                            ["D"] = dates.LongDatePattern,
                            ["F"] = dates.FullDateTimePattern,
                            ["g"] = dates.ShortDatePattern + " " + dates.ShortTimePattern,
                            ["G"] = dates.ShortDatePattern + " " + dates.LongTimePattern,
                            ["m"] = dates.MonthDayPattern,
                            ["M"] = dates.MonthDayPattern,
                            ["s"] = dates.SortableDateTimePattern,
                            ["t"] = dates.ShortTimePattern,
                            ["T"] = dates.LongTimePattern,
                            ["u"] = dates.UniversalSortableDateTimePattern,
                            ["y"] = dates.YearMonthPattern,
                            ["Y"] = dates.YearMonthPattern
                        },
                        ["/"] = dates.DateSeparator,
                        [":"] = dates.TimeSeparator,
                        ["firstDay"] = (int)dates.FirstDayOfWeek
                    }
                }
            };

            // JsonConvert.ToString returns the name as an escaped string literal with its quotes
            // included, so it is pasted into the statement as is.
            var quotedName = JsonConvert.ToString(culture.Name);

            // Registration comes before selection in the same string, so the selection names a
            // culture that has just been defined.
            return "kendo.cultures[" + quotedName + "]=" + JsonConvert.SerializeObject(settings) + ";kendo.culture(" + quotedName + ");";
        }
    }
}
