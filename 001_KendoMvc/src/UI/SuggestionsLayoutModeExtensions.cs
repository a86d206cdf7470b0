/*
 * Maps the suggestions layout enum to the lowercase strings written into JSON, with overloads for
 * nullable and plain values.
 */
namespace Kendo.Mvc.UI
{
    internal static class SuggestionsLayoutModeExtensions
    {
        internal static string Serialize(this SuggestionsLayoutMode? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case SuggestionsLayoutMode.Scroll:
                        return "scroll";
                    case SuggestionsLayoutMode.Wrap:
                        return "wrap";
                    case SuggestionsLayoutMode.Scrollbuttons:
                        return "scrollbuttons";
                }
            }

            // Reached for null, which returns null, or for a value outside the three cases, which
            // returns its enum name as-is.
            return value?.ToString();
        }

        internal static string Serialize(this SuggestionsLayoutMode value)
        {
            // Delegates to the nullable overload, so both overloads share a single mapping.
            return Serialize((SuggestionsLayoutMode?)value);
        }
    }
}
