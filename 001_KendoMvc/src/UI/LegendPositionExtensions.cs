using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represent extension methods for <see cref="LegendPosition"/>.
    /// </summary>
    internal static class LegendPositionExtensions
    {
        /// <summary>
        /// Serialize <see cref="LegendPosition"/> value.
        /// </summary>
        /// <param name="value">The LegendPosition value.</param>
        /// <returns>The serialized LegendPosition value.</returns>
        internal static string Serialize(this LegendPosition? value)
        {
            // Known positions map to their lowercase client names, so Top becomes "top". Any other
            // value falls through to ToString, and null returns null.
            if (value.HasValue)
            {
                switch (value)
                {
                    case LegendPosition.Top:
                        return "top";
                    case LegendPosition.Bottom:
                        return "bottom";
                    case LegendPosition.Left:
                        return "left";
                    case LegendPosition.Right:
                        return "right";
                    case LegendPosition.Custom:
                        return "custom";
                }
            }

            return value?.ToString();
        }

        /// <summary>
        /// Serialize <see cref="LegendPosition"/> value.
        /// </summary>
        /// <param name="value">The LegendPosition value.</param>
        /// <returns>The serialized LegendPosition value.</returns>
        internal static string Serialize(this LegendPosition value)
        {
            // Boxed into the nullable overload so both share one mapping.
            return Serialize(value as LegendPosition?);
        }
    }
}
