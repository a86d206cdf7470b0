namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="MultiSelectLabelSettings"/> class.
    /// </summary>
    public class MultiSelectLabelSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectLabelSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The label settings.</param>
        public MultiSelectLabelSettingsBuilder(MultiSelectLabelSettings container)
        {
            // The builder keeps no state of its own. Every call writes into this container, which
            // stays owned by the caller, so builders sharing one container see each other's
            // changes.
            this.Container = container;
        }
        
        protected MultiSelectLabelSettings Container
        {
            get;
            // The setter is private, so the container is fixed at construction and only its
            // members change afterwards.
            private set;
        }

        /// <summary>
        /// Sets the content of the label.
        /// </summary>
        /// <param name="value">The content</param>
        public MultiSelectLabelSettingsBuilder Content(string value)
        {
            // Content and ContentHandler exclude each other. Setting one clears the other, so
            // whichever was called last is the one kept.
            this.Container.ContentHandler = null;
            this.Container.Content = value;
            return this;
        }

        /// <summary>
        /// Sets the content handler of the label.
        /// </summary>
        /// <param name="handler">The handler to be sent the required values in a format based on the rendering type.</param>
        public MultiSelectLabelSettingsBuilder ContentHandler(string handler)
        {
            // Clears static content so only the named client handler remains.
            this.Container.Content = null;
            this.Container.ContentHandler = new ClientHandlerDescriptor
            {
                HandlerName = handler
            };
            return this;
        }

        /// <summary>
        /// Sets the content handler of the label.
        /// </summary>
        /// <param name="handler">The handler to be sent the required values in a format based on the rendering type.</param>
        public MultiSelectLabelSettingsBuilder ContentHandler(System.Func<dynamic, object> handler)
        {
            // Same exclusion as the string overload, but a server-side delegate is stored as
            // TemplateDelegate instead of a handler name.
            this.Container.Content = null;
            this.Container.ContentHandler = new ClientHandlerDescriptor
            {
                TemplateDelegate = handler
            };
            return this;
        }

        /// <summary>
        /// Specify whether the Label should float above the MultiSelect or be embeded in it.
        /// </summary>
        /// <param name="value">
        /// When true, the component's label will float above the input element when the input is focused and when it has value.
        /// When false, if the component has label it will always be displayed above the input element.
        /// </param>
        public MultiSelectLabelSettingsBuilder Floating(bool value)
        {
            this.Container.Floating = value;
            return this;
        }

        /// <summary>
        /// Specify whether the Label should float above the MultiSelect or be embeded in it.
        /// </summary>
        public MultiSelectLabelSettingsBuilder Floating()
        {
            // Shorthand for Floating(true).
            this.Container.Floating = true;
            return this;
        }
    }
}
