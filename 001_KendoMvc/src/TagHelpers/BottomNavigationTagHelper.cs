/*
 * Renders the BottomNavigation widget as an empty nav element and builds its BottomNavigation
 * initialization script. ProcessAsync processes the child content first, so the items collection
 * attaches itself to Items before serialization. SerializeSettings then writes the set options and
 * the items, and SerializeEvents writes the select handler.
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
    /// The tag helper of the BottomNavigation: a nav element and its items.
    /// </summary>
    [HtmlTargetElement("kendo-bottomnavigation")]
    public class BottomNavigationTagHelper : TagHelperBase
    {
        public BottomNavigationTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? Border { get; set; }

        public bool? Shadow { get; set; }

        public FillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Not bound from attributes; the bottomnavigation-items child tag assigns itself here.
        /// </summary>
        [HtmlAttributeNotBound]
        public BottomNavigationItemsTagHelper Items { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("nav", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "nav";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Content is cleared so that child tag output is not emitted inside the nav.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "BottomNavigation", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Only select is supported; an unset OnSelect leaves the events dictionary empty.
            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Border.HasValue)
            {
                settings["border"] = Border;
            }

            if (Shadow.HasValue)
            {
                settings["shadow"] = Shadow;
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            // Items are serialized in their collection order, each through its own Serialize. With
            // no items tag, or an empty one, no "items" key is written.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
