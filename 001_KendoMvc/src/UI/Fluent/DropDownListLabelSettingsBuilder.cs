using System;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="DropDownListLabelSettings"/>.
    /// </summary>
    public class DropDownListLabelSettingsBuilder 
    {
        /// <summary>
        /// Every call writes straight into the given settings object and returns the builder for
        /// chaining.
        /// </summary>
        public DropDownListLabelSettingsBuilder(DropDownListLabelSettings container)
        {
            Container = container;
        }

        protected DropDownListLabelSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the Label content.
        /// </summary>
        /// <param name="value">A string that represents the content.</param>
        public DropDownListLabelSettingsBuilder Content(string value)
        {
            // Content and ContentHandler are exclusive. Setting one clears the other, so the last
            // call wins.
            Container.ContentHandler = null;

            Container.Content = value;
            return this;
        }

        /// <summary>
        /// Configures the Label contentHandler function.
        /// </summary>
        /// <param name="handler">A string that represents the JavaScript function name.</param>
        public DropDownListLabelSettingsBuilder ContentHandler(string handler)
        {
            Container.Content = null;

            Container.ContentHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Configures the Label handler.
        /// </summary>
        /// <param name="handler">The delegate.</param>
        public DropDownListLabelSettingsBuilder ContentHandler(System.Func<dynamic, object> handler)
        {
             // This follows the same exclusivity rule, but it stores a template delegate instead
             // of a function name.
             Container.Content = null;

             Container.ContentHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
             return this;
        }

        /// <summary>
        /// Configures the floating option.
        /// </summary>
        /// <param name="value">Floats the label if there is a value. By default the label is floating.</param>
        public DropDownListLabelSettingsBuilder Floating(bool value)
        {
            Container.Floating = value;
            return this;
        }
      
        /// <summary>
        /// Configures the floating option.
        /// </summary>
        public DropDownListLabelSettingsBuilder Floating()
        {
            // This is shorthand for Floating(true).
            Container.Floating = true;
            return this;
        }
    }

}
