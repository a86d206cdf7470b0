/*
 * Writes the sides of a ChartSpacing into a dictionary keyed by side name.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    internal class ChartSpacingSerializer : IChartSerializer
    {
        /// <summary>
        /// Kept by reference, so sides changed after the serializer is made are still read by
        /// Serialize.
        /// </summary>
        private readonly ChartSpacing spacing;

        public ChartSpacingSerializer(ChartSpacing spacing)
        {
            this.spacing = spacing;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Only the sides that are set are written.
            if (spacing.Top.HasValue)
            {
                // Zero counts as set: Top = 0 and Left = 10 yield top 0 and left 10, with no right
                // or bottom key.
                result["top"] = spacing.Top;
            }

            if (spacing.Right.HasValue)
            {
                result["right"] = spacing.Right;
            }

            if (spacing.Bottom.HasValue)
            {
                result["bottom"] = spacing.Bottom;
            }

            if (spacing.Left.HasValue)
            {
                result["left"] = spacing.Left;
            }

            return result;
        }
    }
}
