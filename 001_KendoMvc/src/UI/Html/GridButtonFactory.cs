/*
 * Creates a button builder of type T and sets its type and CSS classes from the optional settings.
 * Missing settings default to medium size, solid fill and the base color.
 */
namespace Kendo.Mvc.UI.Html
{
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Creates a grid button of the given type with the size, fill and color classes of the
    /// settings.
    /// </summary>
    public class GridButtonFactory
    {
        public T CreateButton<T>(GridButtonType type, GridButtonSettings settings) where T : GridButtonBuilderBase, new()
        {
            var button = new T();

            button.Type = type;

            var size = settings?.Size ?? ComponentSize.Medium;
            var fillMode = settings?.FillMode ?? FillMode.Solid;
            // A null or empty ThemeColor also falls back to "base".
            var themeColor = settings != null && settings.ThemeColor.HasValue() ? settings.ThemeColor : "base";

            // This replaces the builder's initial k-button class. For a large size and a primary
            // color it holds k-button-lg and k-button-{fill}-primary, where {fill} is the
            // serialized fill mode.
            button.CssClass = string.Format("k-button k-button-{0} k-rounded-md k-button-{1} k-button-{1}-{2}",
                SizeClass(size), fillMode.Serialize(), themeColor);

            return button;
        }

        private static string SizeClass(ComponentSize size)
        {
            switch (size)
            {
                case ComponentSize.Small:
                    return "sm";
                case ComponentSize.Large:
                    return "lg";
                default:
                    return "md";
            }
        }
    }
}
