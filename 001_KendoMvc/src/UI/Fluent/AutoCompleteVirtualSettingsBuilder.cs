using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="AutoCompleteVirtualSettings"/>.
    /// </summary>
    public class AutoCompleteVirtualSettingsBuilder 
    {
        /// <summary>
        /// Every call writes straight into the given virtual settings and returns the builder for
        /// chaining.
        /// </summary>
        public AutoCompleteVirtualSettingsBuilder(AutoCompleteVirtualSettings container)
        {
            Container = container;
        }

        protected AutoCompleteVirtualSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the ItemHeight of a virtualized item. Used to calculate the size of the virtual items.
        /// </summary>
        /// <param name="value">The height.</param>
        public AutoCompleteVirtualSettingsBuilder ItemHeight(double value)
        {
            Container.ItemHeight = value;
            return this;
        }

        /// <summary>
        /// Configures the element key which the value field binds to.
        /// </summary>
        /// <param name="value">The value.</param>
        public AutoCompleteVirtualSettingsBuilder MapValueTo(string value)
        {
            Container.MapValueTo = value;
            return this;
        }

        /// <summary>
        /// Configures the valueMapper JavaScript function handler.
        /// </summary>
        /// <param name="handler">The name of the JavaScript function.</param>
        public AutoCompleteVirtualSettingsBuilder ValueMapper(string handler)
        {
            // Both ValueMapper overloads replace the same descriptor, so the last call wins. A
            // string names a JavaScript function, and a delegate supplies a template instead.
            Container.ValueMapper = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Configures the ValueMapper handler.
        /// </summary>
        /// <param name="handler">The delegate.</param>
        public AutoCompleteVirtualSettingsBuilder ValueMapper(System.Func<dynamic, object> handler)
        {
             // This replaces any function name set by the string overload.
             Container.ValueMapper = new ClientHandlerDescriptor { TemplateDelegate = handler };
             return this;
        }
    }

}
