namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the SVGIcon of a SimpleColorPicker tool.
    /// </summary>
    public class ColorPickerToolIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This configures the icon of one picker tool. Each tool needs its own settings instance.
        /// </summary>
        private readonly ColorPickerToolIconSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="ColorPickerToolIconSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The SVGIcon settings instance that should be configured.</param>
        public ColorPickerToolIconSettingsBuilder(ColorPickerToolIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the icon.
        /// </summary>
        /// <param name="value">The name value to set.</param>
        /// <returns>The object itself.</returns>
        public ColorPickerToolIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the icon.
        /// </summary>
        /// <param name="value">The variant value to set.</param>
        /// <returns>The object itself.</returns>
        public ColorPickerToolIconSettingsBuilder Variant(IconVariant value)
        {
            // Variant and Name are set separately. Leaving either one unset keeps that object's
            // existing value.
            container.Variant = value;
            return this;
        }
    }
}
