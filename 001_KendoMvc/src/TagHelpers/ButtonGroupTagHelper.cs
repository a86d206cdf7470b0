/*
 * Renders a ButtonGroup as an empty div and builds its options from attributes and child tags.
 * Items is not bound from an attribute and is read only after the children have run. Each item's
 * Serialize output becomes one entry of the items list, and events come from handler names through
 * CreateHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the ButtonGroup: an element and its items.
    /// </summary>
    [HtmlTargetElement("kendo-buttongroup")]
    public class ButtonGroupTagHelper : TagHelperBase
    {
        public ButtonGroupTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? Enable { get; set; }

        public int? Index { get; set; }

        public string Selection { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Stays null unless assigned, for example when no items child is present. In that case
        /// serialization omits the items key.
        /// </summary>
        [HtmlAttributeNotBound]
        public ButtonGroupItemsTagHelper Items { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The id is generated first so Id is set when the tag is built. The content is cleared so
        /// that the child tags' markup is not written inside the div.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ButtonGroup", Serialize());
        }

        /// <summary>
        /// Select is the only event mapped, and an unset OnSelect gives an empty dictionary.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            return events;
        }

        /// <summary>
        /// Starts from the base settings and adds only the values that are set. Enums go through
        /// their Serialize extension.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Index.HasValue)
            {
                settings["index"] = Index;
            }

            if (Selection.HasValue())
            {
                settings["selection"] = Selection;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            // Both checks are needed: Items may be null, and an empty collection should not
            // produce an empty list. With two items, the option is a list of two dictionaries in
            // collection order.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
