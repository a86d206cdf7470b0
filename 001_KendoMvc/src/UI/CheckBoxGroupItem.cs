using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a single item used in the <see cref="CheckBoxGroup"/> component.
    /// </summary>

    public class CheckBoxGroupItem : JsonObject, IInputGroupItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxGroupItem"/> class.
        /// </summary>
        public CheckBoxGroupItem()
        {
        }

        /// <summary>
        /// Gets or sets additional CSS classes applied to the checkbox item.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// Indicates whether the item will be enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets whether to HTML-encode the label.
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        /// The text of the checkbox label.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the value of the checkbox item.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the HTML attributes of the checkbox item.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Only options that were set are written, so the widget falls back to its defaults for the
        /// rest.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }

            // A nullable flag lets an explicit false be sent, while null leaves the key out.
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

            // A null or empty dictionary writes nothing. The dictionary is stored by reference
            // under "attributes", not "htmlAttributes", so later edits to it show in the output.
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }
        }
    }
}
