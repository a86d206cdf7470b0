namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the name and variant on the action's icon settings object; each call replaces any
    /// earlier value for that field.
    /// </summary>
    public class PopoverActionIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PopoverActionIconSettings container;

        public PopoverActionIconSettingsBuilder(PopoverActionIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The name of the icon to render.
        /// </summary>
        public PopoverActionIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Defines how the icon will be rendered.
        /// </summary>
        public PopoverActionIconSettingsBuilder Variant(IconVariant value)
        {
            // The rendering mode comes from the IconVariant enum, so only the values that enum
            // defines can be chosen.
            container.Variant = value;

            return this;
        }
    }
}
