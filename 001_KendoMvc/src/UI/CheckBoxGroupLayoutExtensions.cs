/*
 * Maps the layout enum to the lowercase strings used as client option values.
 */
namespace Kendo.Mvc.UI
{
    internal static class CheckBoxGroupLayoutExtensions
    {
        internal static string Serialize(this CheckBoxGroupLayout? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case CheckBoxGroupLayout.Vertical: return "vertical";
                    case CheckBoxGroupLayout.Horizontal: return "horizontal";
                }
            }

            // Null yields null, and a value without a case falls back to its enum name. For
            // example, Horizontal gives "horizontal".
            return value?.ToString();
        }

        internal static string Serialize(this CheckBoxGroupLayout value)
        {
            return Serialize((CheckBoxGroupLayout?)value);
        }
    }
}
