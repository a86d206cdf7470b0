/*
 * Converts LinkColorType values, nullable or not, into lowercase strings for serialized settings,
 * so that LinkColorType.Source becomes "source"; the non-nullable overload reuses the nullable
 * one.
 */
namespace Kendo.Mvc.UI
{
    internal static class LinkColorTypeExtensions
    {
        internal static string Serialize(this LinkColorType? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                case LinkColorType.Static: return "static";
                case LinkColorType.Source: return "source";
                case LinkColorType.Target: return "target";
                }
            }

        	// Null gives null, and any value not matched above falls back to its ToString text.
        	return value?.ToString();
		}

        internal static string Serialize(this LinkColorType value)
        {
        	return ((LinkColorType?) value).Serialize();
		}
    }
}
