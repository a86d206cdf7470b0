/*
 * Converts LoaderSize values, nullable or not, to lowercase names.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    internal static class LoaderSizeExtensions
    {
        internal static string Serialize(this LoaderSize? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case LoaderSize.Small:
                        return "small";
                    case LoaderSize.Medium:
                        return "medium";
                    case LoaderSize.Large:
                        return "large";
                }
            }
            // Reached for null, which gives an empty string, or for a value outside the three
            // named cases, which gives its default ToString text.
            return value.ToString();
        }

        internal static string Serialize(this LoaderSize value)
        {
            // Wraps the value as nullable so both overloads share one mapping.
            return Serialize(new LoaderSize?(value));
        }
    }
}
