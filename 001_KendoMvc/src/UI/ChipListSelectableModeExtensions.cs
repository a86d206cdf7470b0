/*
 * Maps the chip list selection mode enum to the lowercase strings used as client option values.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChipListSelectableModeExtensions
    {
        internal static string Serialize(this ChipListSelectableMode? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChipListSelectableMode.Single: return "single";
                    case ChipListSelectableMode.Multiple: return "multiple";
                    // None maps to the string "none" and is not omitted, so an explicitly chosen
                    // None still reaches the client.
                    case ChipListSelectableMode.None: return "none";
                }
            }

            // Null returns null; a value without a case returns its enum name.
            return value?.ToString();
        }

        internal static string Serialize(this ChipListSelectableMode value)
        {
            return Serialize((ChipListSelectableMode?)value);
        }
    }
}
