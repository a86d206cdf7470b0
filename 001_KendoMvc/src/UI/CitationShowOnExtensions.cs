/*
 * Converts CitationShowOn values to the lowercase strings written into the client options.
 */
namespace Kendo.Mvc.UI
{
    internal static class CitationShowOnExtensions
    {
        internal static string Serialize(this CitationShowOn? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case CitationShowOn.Hover:
                        return "hover";
                    case CitationShowOn.Click:
                        return "click";
                }
            }
            // Null gives null through the ?. operator; any value the switch does not match falls
            // back to its enum name from ToString.
            return value?.ToString();
        }

        internal static string Serialize(this CitationShowOn value)
        {
            // Casts to nullable so both overloads share one mapping.
            return ((CitationShowOn?)value).Serialize();
        }
    }
}
