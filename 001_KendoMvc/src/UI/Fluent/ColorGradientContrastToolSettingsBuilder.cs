/*
 * Sets the background color that the color gradient's contrast tool uses, writing it into the
 * settings given to the constructor.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the contrast tool of a color gradient.
    /// </summary>
    public class ColorGradientContrastToolSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This shared instance is also the one that ColorGradientBuilder.ContrastTool has already
        /// marked as enabled.
        /// </summary>
        private readonly ColorGradientContrastToolSettings container;

        public ColorGradientContrastToolSettingsBuilder(ColorGradientContrastToolSettings settings)
        {
            container = settings;
        }

        public ColorGradientContrastToolSettingsBuilder BackgroundColor(string value)
        {
            container.BackgroundColor = value;
            return this;
        }
    }
}
