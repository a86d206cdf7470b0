using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represent extension methods for <see cref="Orientation"/>.
    /// </summary>
    internal static class OrientationExtensions
    {
        /// <summary>
        /// Serialize <see cref="Orientation"/> value.
        /// </summary>
        /// <param name="value">The Orientation value.</param>
        /// <returns>The serialized Orientation value.</returns>
        internal static string Serialize(this Orientation? value)
        {
            // Known orientations map to lowercase client names, so Vertical becomes "vertical".
            // Other values fall through to ToString, and null returns null.
            if (value.HasValue)
            {
                switch (value)
                {
                    case Orientation.Vertical:
                        return "vertical";
                    case Orientation.Horizontal:
                        return "horizontal";
                }
            }

            return value?.ToString();
        }

        /// <summary>
        /// Serialize <see cref="Orientation"/> value.
        /// </summary>
        /// <param name="value">The Orientation value.</param>
        /// <returns>The serialized Orientation value.</returns>
        internal static string Serialize(this Orientation value)
        {
            // Boxed into the nullable overload so both share one mapping.
            return Serialize(value as Orientation?);
        }
    }
}
