/*
 * Converts LabelAlign values, nullable or not, into the lowercase strings used in serialized
 * widget settings; the non-nullable overload reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class LabelAlignExtensions
    {
        internal static string Serialize(this LabelAlign? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                case LabelAlign.Center: return "center";
                case LabelAlign.Left: return "left";
                case LabelAlign.Right: return "right";
                }
            }

        	// Null gives null, and any value not matched above falls back to its ToString text.
        	return value?.ToString();
		}

        internal static string Serialize(this LabelAlign value)
        {
        	return ((LabelAlign?) value).Serialize();
		}
    }
}
