/*
 * Represents one radio of a kendo-radiogroup. The tag adds itself to the enclosing items
 * collection, and Serialize returns a dictionary of only the attributes that were given.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A &lt;kendo-radiogroup-item&gt;: one radio of the group, written as the HTML helper's
    /// RadioGroupItem writes it.
    /// </summary>
    [HtmlTargetElement("kendo-radiogroup-item", ParentTag = "kendo-radiogroup-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class RadioGroupItemTagHelper : TagHelperCollectionItemBase
    {
        public string CssClass { get; set; }

        public bool? Enabled { get; set; }

        public bool? Encoded { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Items are added in the order their tags run; outside an items tag, the item is
            // dropped.
            if (context.Items.TryGetValue(typeof(RadioGroupItemsTagHelper), out var items))
            {
                (items as RadioGroupItemsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (CssClass.HasValue())
            {
                settings["cssClass"] = CssClass;
            }

            // Booleans are written whenever given, so enabled="false" is sent as false rather than
            // omitted.
            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            // E.g. label="Yes" value="1" gives { label: "Yes", value: "1" }; the value stays a
            // string.
            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            return settings;
        }
    }
}
