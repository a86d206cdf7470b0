namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// Provides serialization helpers for <see cref="SegmentedButtonLayoutMode"/> values.
    /// </summary>
    internal static class SegmentedButtonLayoutModeExtensions
    {
        /// <summary>
        /// Converts the layout mode to the wire-format string expected by the client widget.
        /// Enum members whose name does not map 1:1 to the wire value are translated explicitly.
        /// </summary>
        /// <param name="value">The value to serialize; <c>null</c> is permitted</param>
        /// <returns>The wire-format string, or <c>null</c> when <paramref name="value" /> is <c>null</c>.</returns>
        internal static string Serialize(this SegmentedButtonLayoutMode? value)
        {
            if (value.HasValue)
            {
                // Explicit cases keep the sent text lowercase, so "Compact" becomes "compact",
                // matching what the client widget reads.
                switch (value.Value)
                {
                    case SegmentedButtonLayoutMode.Compact: return "compact";
                    case SegmentedButtonLayoutMode.Stretch: return "stretch";
                }
            }

            // Members not listed in the switch fall back to their enum name, and null input yields
            // null.
            return value?.ToString();
        }

        /// <summary>
        /// Converts a non-nullable layout mode to the wire-format string.
        /// </summary>
        /// <param name="value">The value to serialize</param>
        /// <returns>The wire-format string</returns>
        internal static string Serialize(this SegmentedButtonLayoutMode value)
        {
            // Goes through the nullable overload so both forms share one mapping.
            return ((SegmentedButtonLayoutMode?)value).Serialize();
        }
    }
}
