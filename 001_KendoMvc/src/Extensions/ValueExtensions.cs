namespace Kendo.Mvc.Extensions
{
    using System;
    using System.Globalization;

    public static class ValueExtensions
    {
        /// <summary>
        /// The value as a nullable of its type.
        /// </summary>
        public static T? AsNullable<T>(this T value) where T : struct
        {
            return value;
        }

        /// <summary>
        /// A date as a string that JavaScript's Date parses ("yyyy/MM/dd HH:mm:ss"); null gives null.
        /// </summary>
        public static string ToJavaScriptString(this DateTime? value)
        {
            return value?.ToString("yyyy'/'MM'/'dd HH':'mm':'ss", CultureInfo.InvariantCulture);
        }
    }
}
