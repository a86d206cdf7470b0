namespace Kendo.Mvc.Extensions
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class StringExtensions
    {
        private static readonly Regex WordStart = new Regex("(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", RegexOptions.Compiled);

        /// <summary>
        /// True when the string is neither null nor empty.
        /// </summary>
        public static bool HasValue(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// "ArrowLeft" gives "arrow-left"; a string already in kebab case is returned unchanged.
        /// </summary>
        public static string PascalCaseToKebabCase(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return WordStart.Replace(value, "-").ToLowerInvariant();
        }

        /// <summary>
        /// "arrow-left" gives "ArrowLeft".
        /// </summary>
        public static string KebabCaseToPascalCase(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return string.Concat(value.Split('-')
                .Where(part => part.Length > 0)
                .Select(part => char.ToUpperInvariant(part[0]) + part.Substring(1)));
        }

        /// <summary>
        /// Lower-cases the first letter: "Sum" gives "sum".
        /// </summary>
        public static string ToCamelCase(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return char.ToLowerInvariant(value[0]) + value.Substring(1);
        }

        /// <summary>
        /// A field name as a title: "Product.UnitPrice" gives "Unit Price".
        /// </summary>
        public static string AsTitle(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var lastDot = value.LastIndexOf(".", StringComparison.Ordinal);

            if (lastDot > -1)
            {
                value = value.Substring(lastDot + 1);
            }

            return WordStart.Replace(value, " ");
        }

        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// Encodes the path part of a URL (spaces and non-ASCII characters); the query string is
        /// left as it is.
        /// </summary>
        public static string EncodeUrl(this string url)
        {
            return System.Web.HttpUtility.UrlPathEncode(url);
        }

        /// <summary>
        /// Removes every white-space character.
        /// </summary>
        public static string RemoveWhiteSpace(this string value)
        {
            return new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }
    }
}
