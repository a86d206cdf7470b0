/*
 * Maps RadioGroupLabelPosition to the lowercase strings used in serialized options: After gives
 * "after" and Before gives "before". Null returns null, and any other value falls back to its enum
 * name through ToString.
 */
namespace Kendo.Mvc.UI
{
    internal static class RadioGroupLabelPositionExtensions
    {
        internal static string Serialize(this RadioGroupLabelPosition? value)
        {
            if (value.HasValue)
            {
                switch (value)
                {
                    case RadioGroupLabelPosition.After : return "after";
                    case RadioGroupLabelPosition.Before : return "before";
                }
            }

            return value?.ToString();
        }

        /// <summary>
        /// The plain enum overload converts to the nullable form so that both overloads share one
        /// mapping.
        /// </summary>
        internal static string Serialize(this RadioGroupLabelPosition value) => Serialize((RadioGroupLabelPosition?)value);
    }
}
