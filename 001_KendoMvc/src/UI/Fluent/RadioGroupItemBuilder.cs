namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
	using Extensions;

    /// <summary>
    /// Represents the fluent API for configuring <see cref="RadioGroupItem"/>.
    /// </summary>
    public class RadioGroupItemBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Every setter writes straight into this item, so the builder owns no state of its own and
        /// a later call to the same setter overwrites the earlier value.
        /// </summary>
        private readonly RadioGroupItem container;

        /// <summary>
        /// Creates new instance of the <see cref="RadioGroupItemBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public RadioGroupItemBuilder(RadioGroupItem settings)
        {
            container = settings;
        }

        /// <summary>
        /// The CSS class that will be applied to the Label element.
        /// </summary>
        public RadioGroupItemBuilder CssClass(string value)
        {
            container.CssClass = value;
            return this;
        }

        /// <summary>
        /// Specifies whether the radio button will be enabled.
        /// </summary>
        /// <value>true for enabled; otherwise false.</value>
        public RadioGroupItemBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        /// <summary>
        /// Specifies whether the value of the label will be HTML-encoded.
        /// If true, the value of the label will be HTML-encoded.
        /// </summary>
        public RadioGroupItemBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }

        /// <summary>
        /// The label of the radio button.
        /// </summary>
        public RadioGroupItemBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }

        /// <summary>
        /// The value of the radio button.
        /// </summary>
        public RadioGroupItemBuilder Value(string value)
        {
            container.Value = value;
            return this;
        }

        /// <summary>
        /// The HTML attributes that will be applied to the input element.
        /// </summary>
        public RadioGroupItemBuilder HtmlAttributes(object value)
        {
           // The anonymous object is turned into a dictionary and passed to the overload below, so
           // both forms replace the whole attribute set rather than merging into it. A null object
           // fails here before anything is stored.
           return HtmlAttributes(value.ToDictionary());
        }
        
        /// <summary>
        /// The HTML attributes that will be applied to the input element.
        /// </summary>
        public RadioGroupItemBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            // The dictionary reference is stored as given, so entries added to it after this call
            // still reach the input element.
            container.HtmlAttributes = value;
            return this;
        }
    }
}
