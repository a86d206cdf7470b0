/*
 * Renders a segmented control as a div and builds the script that initializes the client-side
 * SegmentedControl widget from the tag's settings. The items and item helpers run while the child
 * content is awaited and attach themselves to Items before base processing. Serialization then
 * merges the base settings with the enabled state, items, selected value, size, rounded and layout
 * mode, and adds each one only when it was set.
 */
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("kendo-segmentedcontrol")]
    [RestrictChildren("items")]
    public class SegmentedControlTagHelper : TagHelperBase
    {
        public SegmentedControlTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        public override IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is generated first so that the tag built next carries it. Renaming the output
            // to div replaces the kendo-segmentedcontrol element in the rendered markup.
            GenerateId(output);
            var attributes = new Dictionary<string, object>();
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The selector and the serialized settings, items included, are passed together under
            // the widget name SegmentedControl.
            return Initializer.Initialize(Selector, "SegmentedControl", Serialize());
        }

        #region Properties

        public string OnChange { get; set; }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var result = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // The OnChange string becomes a handler through CreateHandler and is keyed under
                // the client change event.
                result["change"] = CreateHandler(OnChange);
            }

            return result;
        }

        public bool? Enabled { get; set; }

        [HtmlAttributeNotBound]
        public SegmentedControlItemsTagHelper Items { get; set; }

        public string SelectedValue { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public SegmentedButtonLayoutMode? LayoutMode { get; set; }

        #endregion

        protected override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();

            if (Enabled.HasValue)
            {
                result["enabled"] = Enabled;
            }

            if (Items != null) {
                // Select is deferred, so Any runs only the first item's Serialize. The stored
                // value is a query that serializes each item again whenever it is enumerated.
                var itemsValue = Items.Select(i => i.Serialize());
                if (itemsValue.Any())
                {
                    result["items"] = itemsValue;
                }
            }

            if (SelectedValue.HasValue())
            {
                result["selectedValue"] = SelectedValue;
            }

            if (Size.HasValue)
            {
                result["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                result["rounded"] = Rounded?.Serialize();
            }

            if (LayoutMode.HasValue)
            {
                result["layoutMode"] = LayoutMode.Serialize();
            }

            return result;
        }
    }
}
