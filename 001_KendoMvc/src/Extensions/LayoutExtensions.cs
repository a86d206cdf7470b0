namespace Kendo.Mvc.Extensions
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.UI;

    /// <summary>
    /// CSS class names and deferred-style ids shared by the layout components (StackLayout, GridLayout).
    /// </summary>
    public static class LayoutExtensions
    {
        /// <summary>
        /// A data-style attribute with a new unique value; the deferred style rule selects the element by it.
        /// </summary>
        public static KeyValuePair<string, string> GenerateDataStyleUid()
        {
            return new KeyValuePair<string, string>("data-style", Guid.NewGuid().ToString("N"));
        }

        public static string GetOrientationClass(StackLayoutOrientation orientation)
        {
            return orientation == StackLayoutOrientation.Vertical ? "k-vstack" : "k-hstack";
        }

        /// <summary>
        /// In a horizontal stack the horizontal alignment justifies the content; in a vertical one it aligns the items.
        /// </summary>
        public static string GetHorizontalAlignClass(bool isHorizontal, HorizontalAlign align)
        {
            return (isHorizontal ? "k-justify-content-" : "k-align-items-") + AlignName(align);
        }

        /// <summary>
        /// In a horizontal stack the vertical alignment aligns the items; in a vertical one it justifies the content.
        /// </summary>
        public static string GetVerticalAlignClass(bool isHorizontal, VerticalAlign align)
        {
            return (isHorizontal ? "k-align-items-" : "k-justify-content-") + AlignName(align);
        }

        public static string GetGridLayoutHorizontalAlignClass(this HorizontalAlign align)
        {
            return "k-justify-items-" + AlignName(align);
        }

        private static string AlignName(HorizontalAlign align)
        {
            switch (align)
            {
                case HorizontalAlign.Left: return "start";
                case HorizontalAlign.Center: return "center";
                case HorizontalAlign.Right: return "end";
                default: return "stretch";
            }
        }

        private static string AlignName(VerticalAlign align)
        {
            switch (align)
            {
                case VerticalAlign.Top: return "start";
                case VerticalAlign.Center: return "center";
                case VerticalAlign.Bottom: return "end";
                default: return "stretch";
            }
        }
    }
}
