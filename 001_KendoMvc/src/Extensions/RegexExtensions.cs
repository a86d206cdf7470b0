namespace Kendo.Mvc.Extensions
{
    using System.Text.RegularExpressions;

    public static class RegexExtensions
    {
        /// <summary>
        /// Matches the characters that have a meaning in a jQuery selector; replaced with
        /// "\\$1" they are escaped, so an id such as "Order.Id" selects as "#Order\\.Id".
        /// </summary>
        public static readonly Regex EscapeRegex = new Regex(@"([;&,\.\+\*~'\:""\!\^\$\[\]\(\)\|\/])", RegexOptions.Compiled);
    }
}
