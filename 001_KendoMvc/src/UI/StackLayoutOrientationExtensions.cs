/*
 * Converts StackLayoutOrientation values to the lowercase names the client reads. The plain-value
 * overload casts to nullable, so both overloads share one switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class StackLayoutOrientationExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this StackLayoutOrientation? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case StackLayoutOrientation.Horizontal: return "horizontal";
                    case StackLayoutOrientation.Vertical: return "vertical";
                }
            }

            // This line is reached for null, which gives null, or for an undefined numeric value,
            // which gives its number as text.
            return value?.ToString();
        }

        internal static string Serialize(this StackLayoutOrientation value)
        {
            return Serialize((StackLayoutOrientation?)value);
        }
    }
}
