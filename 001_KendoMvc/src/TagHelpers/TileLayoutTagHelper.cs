/*
 * Renders the TileLayout tag as an empty div and passes the TileLayout widget's options to its
 * initialization script. ProcessAsync runs the child tags first, which fill Gap, Reorderable and
 * Containers, and then hands over to the base class. WriteHtml builds the div,
 * GetInitializationScript names the widget, and the two Serialize overrides supply the event
 * handlers and options. Each option is written only when the tag set it, so anything left out
 * keeps the widget's own default.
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
    /// The tag helper of the TileLayout: an element and its containers.
    /// </summary>
    [HtmlTargetElement("kendo-tilelayout")]
    public class TileLayoutTagHelper : TagHelperBase
    {
        public TileLayoutTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public int? Columns { get; set; }

        public string ColumnsWidth { get; set; }

        public string RowsHeight { get; set; }

        public string Height { get; set; }

        public string Width { get; set; }

        public bool? Resizable { get; set; }

        public bool? Navigatable { get; set; }

        [HtmlAttributeNotBound]
        public TileLayoutGapSettingsTagHelper Gap { get; set; }

        [HtmlAttributeNotBound]
        public TileLayoutReorderableSettingsTagHelper Reorderable { get; set; }

        [HtmlAttributeNotBound]
        public TileLayoutContainersTagHelper Containers { get; set; }

        public string OnReorder { get; set; }

        public string OnResize { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            // This await must come after the child content, or Gap, Reorderable and Containers
            // would still be null when the options are read.
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The div gets its id and name from the generator, which works from Id, Name and an
            // empty attribute set.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The div stays empty, since the child tags only supply settings; clearing the content
            // drops the markup they produced.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TileLayout", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // A handler name becomes a key only when its attribute is set, so with neither set the
            // widget gets no event handlers.
            var events = new Dictionary<string, object>();

            if (OnReorder.HasValue())
            {
                events["reorder"] = CreateHandler(OnReorder);
            }

            if (OnResize.HasValue())
            {
                events["resize"] = CreateHandler(OnResize);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Options are added on top of the base class's settings, so any key set here replaces
            // a base key of the same name.
            var settings = base.SerializeSettings();

            if (Columns.HasValue)
            {
                settings["columns"] = Columns;
            }

            if (ColumnsWidth.HasValue())
            {
                settings["columnsWidth"] = ColumnsWidth;
            }

            if (RowsHeight.HasValue())
            {
                settings["rowsHeight"] = RowsHeight;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Gap != null)
            {
                var gapJson = Gap.Serialize();
                // A gap tag with nothing set serializes to an empty dictionary and is left out of
                // the options.
                if (gapJson.Any())
                {
                    settings["gap"] = gapJson;
                }
            }

            if (Reorderable != null)
            {
                var reorderableJson = Reorderable.Serialize();
                // Reorderable is written either as its settings object or as a plain true/false.
                // If the child tag has settings, they win. If it has none but Enabled is set, the
                // flag alone is sent. For example, Enabled false with no other settings gives
                // "reorderable": false.
                if (reorderableJson.Any())
                {
                    settings["reorderable"] = reorderableJson;
                }
                else if (Reorderable.Enabled.HasValue)
                {
                    settings["reorderable"] = Reorderable.Enabled;
                }
            }

            if (Containers != null && Containers.Any())
            {
                // Each container is serialized in the order the child tags added it. An empty
                // collection sends no key at all.
                settings["containers"] = Containers.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
