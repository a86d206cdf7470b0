/*
 * Maps the label position enum to the lowercase strings used as client option values.
 */
namespace Kendo.Mvc.UI
{
    internal static class CheckBoxGroupLabelPositionExtensions
    {
        internal static string Serialize(this CheckBoxGroupLabelPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case CheckBoxGroupLabelPosition.After: return "after";
                    case CheckBoxGroupLabelPosition.Before: return "before";
                }
            }

            // Reached only for null, which yields null, or for a value with no case above, which
            // yields its enum name. For example, After gives "after".
            return value?.ToString();
        }

        internal static string Serialize(this CheckBoxGroupLabelPosition value)
        {
            return Serialize((CheckBoxGroupLabelPosition?)value);
        }
    }
}
