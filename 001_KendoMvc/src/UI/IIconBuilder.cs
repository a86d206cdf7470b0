using Telerik.SvgIcons;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Creates font or SVG icons, as the options select, for the tag helpers that are given one.
    /// </summary>
    public interface IIconBuilder
    {
        /// <summary>
        /// Creates the icon: a <see cref="Telerik.FontIcons.FontIcon"/>, an <see cref="ISvgIcon"/> or
        /// an icon name, with the overrides for the given component applied.
        /// </summary>
        IHtmlNode CreateIcon(object icon, IconVariant? variant, string componentName);
    }
}
