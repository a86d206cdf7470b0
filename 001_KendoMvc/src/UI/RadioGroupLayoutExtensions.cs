/*
 * Maps RadioGroupLayout to lowercase option strings: Vertical gives "vertical" and Horizontal
 * gives "horizontal". Null returns null, and any other value falls back to ToString.
 */
namespace Kendo.Mvc.UI
{
    internal static class RadioGroupLayoutExtensions
    {
        internal static string Serialize(this RadioGroupLayout? value)
        {
            if (value.HasValue)
            {
                switch (value)
                {
                    case RadioGroupLayout.Vertical: return "vertical";
                    case RadioGroupLayout.Horizontal: return "horizontal";
                }
            }

            return value?.ToString();
        }

        /// <summary>
        /// The plain enum overload converts to the nullable form so that both overloads share one
        /// mapping.
        /// </summary>
        internal static string Serialize(this RadioGroupLayout value) => Serialize((RadioGroupLayout?)value);
    }
}
