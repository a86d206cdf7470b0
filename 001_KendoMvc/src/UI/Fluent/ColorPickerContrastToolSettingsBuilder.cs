namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the contrast tool of the SimpleColorPicker component.
    /// </summary>
    public class ColorPickerContrastToolSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This sets contrast-tool options on a shared settings object. The background color acts
        /// as the reference for the contrast shown.
        /// </summary>
        private readonly ColorPickerContrastToolSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="ColorPickerContrastToolSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The contrast tool settings instance that should be configured.</param>
        public ColorPickerContrastToolSettingsBuilder(ColorPickerContrastToolSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the background color of the contrast tool.
        /// </summary>
        /// <param name="value">The background color value to set.</param>
        /// <returns>The object itself.</returns>
        public ColorPickerContrastToolSettingsBuilder BackgroundColor(string value)
        {
            // The color string is stored without parsing, so the format is not checked here.
            container.BackgroundColor = value;
            return this;
        }
    }
}
