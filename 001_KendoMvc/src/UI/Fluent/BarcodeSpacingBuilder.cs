/*
 * Fluent builder that writes top, bottom, left and right values into the ChartSpacing it wraps.
 * Each call sets one side and returns the builder, so a side never set keeps whatever value
 * ChartSpacing already held.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BarcodeSpacingBuilder : IHideObjectMembers
    {
        private ChartSpacing padding;

        public BarcodeSpacingBuilder(ChartSpacing spacing)
        {
            padding = spacing;
        }

        /// <summary>
        /// No validation happens in any side setter; for example Top(0) followed by Top(5) leaves
        /// Top at 5, because the last call wins.
        /// </summary>
        public BarcodeSpacingBuilder Top(int top)
        {
            padding.Top = top;
            return this;
        }

        public BarcodeSpacingBuilder Bottom(int bottom)
        {
            padding.Bottom = bottom;
            return this;
        }

        public BarcodeSpacingBuilder Left(int left)
        {
            padding.Left = left;
            return this;
        }

        public BarcodeSpacingBuilder Right(int right)
        {
            padding.Right = right;
            return this;
        }
    }
}
