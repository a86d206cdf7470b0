namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="NumericTextBoxLabelSettings"/> class.
    /// </summary>
    public class NumericTextBoxLabelSettingsBuilder<T> where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxLabelSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The label settings.</param>
        public NumericTextBoxLabelSettingsBuilder(NumericTextBoxLabelSettings<T> container)
        {
            // The builder keeps no state of its own. Every call writes into the caller's label
            // settings.
            this.Container = container;
        }
        
        protected NumericTextBoxLabelSettings<T> Container
        {
            get;
            // The setter is private, so the container is fixed once the builder is constructed.
            private set;
        }

        /// <summary>
        /// Sets the content of the label.
        /// </summary>
        /// <param name="value">The content</param>
        public NumericTextBoxLabelSettingsBuilder<T> Content(string value)
        {
            // Content and ContentHandler exclude each other. Setting one clears the other, so only
            // the last call takes effect.
            this.Container.ContentHandler = null;
            this.Container.Content = value;
            return this;
        }

        /// <summary>
        /// Sets the content handler of the label.
        /// </summary>
        /// <param name="handler">The handler to be sent the required values in a format based on the rendering type.</param>
        public NumericTextBoxLabelSettingsBuilder<T> ContentHandler(string handler)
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
        public NumericTextBoxLabelSettingsBuilder<T> ContentHandler(System.Func<dynamic, object> handler)
        {
            // Same exclusion as above, with the server-side delegate kept as TemplateDelegate
            // rather than a handler name.
            this.Container.Content = null;
            this.Container.ContentHandler = new ClientHandlerDescriptor
            {
                TemplateDelegate = handler
            };
            return this;
        }

        /// <summary>
        /// Specify whether the Label should float above the NumericTextBox or be embeded in it.
        /// </summary>
        /// <param name="value">
        /// When true, the component's label will float above the input element when the input is focused and when it has value.
        /// When false, if the component has label it will always be displayed above the input element.
        /// </param>
        public NumericTextBoxLabelSettingsBuilder<T> Floating(bool value)
        {
            this.Container.Floating = value;
            return this;
        }

        /// <summary>
        /// Specify whether the Label should float above the NumericTextBox or be embeded in it.
        /// </summary>
        public NumericTextBoxLabelSettingsBuilder<T> Floating()
        {
            // Shorthand for Floating(true).
            this.Container.Floating = true;
            return this;
        }
    }
}
