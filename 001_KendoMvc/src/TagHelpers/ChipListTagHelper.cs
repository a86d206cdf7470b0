/*
 * Renders a kendo-chiplist as an empty div plus the script that creates the ChipList widget on it.
 * Child tags run first: the chiplist-items tag sets Items and each item tag fills it, so the chips
 * are known before settings are serialized. The script gets the options set here, with the nested
 * chips under "items". The select and remove handlers go under their client event names.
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
    /// The tag helper of the ChipList: an element and its chips.
    /// </summary>
    [HtmlTargetElement("kendo-chiplist")]
    public class ChipListTagHelper : TagHelperBase
    {
        public ComponentSize? ItemSize { get; set; }

        public ChipListTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public ChipListSelectableMode? Selectable { get; set; }

        public bool? Removable { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ChipFillMode? FillMode { get; set; }

        [HtmlAttributeNotBound]
        public ChipListItemsTagHelper Items { get; set; }

        public string OnSelect { get; set; }

        public string OnRemove { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Runs before GenerateTag so the id passed to it is already set.
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Drops whatever the child tags produced, so the div stays empty and the chips reach
            // the widget only through the serialized settings.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ChipList", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each handler string goes through CreateHandler. An unset or empty attribute adds no
            // event.
            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnRemove.HasValue())
            {
                events["remove"] = CreateHandler(OnRemove);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings, then adds only the options that have a value.
            var settings = base.SerializeSettings();

            if (Selectable.HasValue)
            {
                settings["selectable"] = Selectable.Serialize();
            }

            if (Removable.HasValue)
            {
                settings["removable"] = Removable;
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

            // An items tag with no chips adds no "items" key. Otherwise each chip becomes its own
            // dictionary in tag order, so two item tags give a list of two dictionaries.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (ItemSize.HasValue)
            {
                settings["itemSize"] = ItemSize.Serialize();
            }

            return settings;
        }
    }
}
