using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One item of a radio group. Only the options that are set are serialized, so the client
    /// defaults apply to the rest.
    /// </summary>
    public class RadioGroupItem : JsonObject, IInputGroupItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioGroupItem" /> class
        /// </summary>
        public RadioGroupItem()
        {
        }

        /// <summary>
        /// Gets or sets the item CSS class.
        /// </summary>
        public string CssClass
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is enabled.
        /// </summary>
        public bool? Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the contents of the Label are encoded.
        /// </summary>
        public bool? Encoded
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the RadioButton label.
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the RadioButton value.
        /// </summary>
        public string Value
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets the HTML attributes of the widget.
        /// <example>
        /// <code lang="CS">
        /// items.Add().Value("a").HtmlAttributes(new { data_text = "First", data_value = "FirstValue", data_type = "customType" });
        /// </code>
        /// </example>
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Enabled and Encoded are written whenever set, including false. String options are
        /// skipped when HasValue reports them as unset, so an empty Label or Value is not sent.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }
            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }
            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }
            if (Label.HasValue())
            {
                json["label"] = Label;
            }
            if (Value.HasValue())
            {
                json["value"] = Value;
            }
            // A null or empty dictionary is omitted. Otherwise it goes to the client as
            // "attributes", keys as given.
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }
        }
    }
}
