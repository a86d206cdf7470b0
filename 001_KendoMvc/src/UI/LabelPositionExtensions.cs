/*
 * Converts LabelPosition values, nullable or not, into the lowercase strings used in serialized
 * widget settings; the non-nullable overload reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class LabelPositionExtensions
    {
        internal static string Serialize(this LabelPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                case LabelPosition.Inside: return "inside";
                case LabelPosition.Before: return "before";
                case LabelPosition.After: return "after";
                }
            }

        	// Null gives null, and any value not matched above falls back to its ToString text.
        	return value?.ToString();
		}

        internal static string Serialize(this LabelPosition value)
        {
        	return ((LabelPosition?) value).Serialize();
		}
    }
}
