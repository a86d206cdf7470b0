/*
 * Converts SmartBoxActiveMode values into the camel-case names sent to the client. The plain-value
 * overload casts to nullable, so both overloads share one mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class SmartBoxActiveModeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this SmartBoxActiveMode? value)
        {
            switch (value)
            {
                case SmartBoxActiveMode.Search: return "search";
                case SmartBoxActiveMode.SemanticSearch: return "semanticSearch";
                case SmartBoxActiveMode.AIAssistant: return "aiAssistant";
            }

            // This line is reached for null, which gives null. It is also reached for a number
            // outside the three named values, which gives that number as text.
            return value?.ToString();
        }

        internal static string Serialize(this SmartBoxActiveMode value)
        {
            return Serialize((SmartBoxActiveMode?)value);
        }
    }
}
