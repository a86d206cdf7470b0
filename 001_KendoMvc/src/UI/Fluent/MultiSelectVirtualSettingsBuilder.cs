namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="MultiSelectVirtualSettings"/> class.
    /// </summary>
    public class MultiSelectVirtualSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectVirtualSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The virtual settings.</param>
        public MultiSelectVirtualSettingsBuilder(MultiSelectVirtualSettings container)
        {
            // Every setter writes into this virtual settings object.
            this.Container = container;
        }
        
        protected MultiSelectVirtualSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the height of the items.
        /// </summary>
        /// <param name="value">The height.</param>
        public MultiSelectVirtualSettingsBuilder ItemHeight(double value)
        {
            // The height is stored as given, with no range check.
            this.Container.ItemHeight = value;
            return this;
        }

        /// <summary>
        /// Configures the name of the value field in the data source.
        /// </summary>
        /// <param name="value">The field name.</param>
        public MultiSelectVirtualSettingsBuilder MapValueTo(string value)
        {
            this.Container.MapValueTo = value;
            return this;
        }

        /// <summary>
        /// Sets the value mapper of the MultiSelect.
        /// </summary>
        /// <param name="handler">The handler to be sent the required value in a format based on the rendering type.</param>
        public MultiSelectVirtualSettingsBuilder ValueMapper(string handler)
        {
            // Each call replaces the whole descriptor, so a handler name and a delegate never
            // coexist. The last ValueMapper call wins.
            this.Container.ValueMapper = new ClientHandlerDescriptor
            {
                HandlerName = handler
            };

            return this;
        }

        /// <summary>
        /// Sets the value mapper of the MultiSelect.
        /// </summary>
        /// <param name="handler">The handler to be sent the required value in a format based on the rendering type.</param>
        public MultiSelectVirtualSettingsBuilder ValueMapper(System.Func<dynamic, object> handler)
        {
            // Delegate form: stored in TemplateDelegate instead of HandlerName.
            this.Container.ValueMapper = new ClientHandlerDescriptor
            {
                TemplateDelegate = handler
            };

            return this;
        }
    }
}
