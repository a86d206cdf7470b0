/*
 * Holds the title, pixels and percents message strings for an image editor's resize pane and turns
 * them into a settings dictionary. It binds these as attributes of a resize element that has no
 * end tag and sits inside panes. It attaches itself as the panes helper's Resize, and Serialize
 * simply returns SerializeSettings.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("resize", ParentTag = "panes", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ImageEditorMessagesPanesResizeSettingsTagHelper : TagHelperChildBase
    {
        public ImageEditorMessagesPanesResizeSettingsTagHelper() : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(ImageEditorMessagesPanesSettingsTagHelper);

            // If no panes tag helper is registered in the context, the instance is attached
            // nowhere.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as ImageEditorMessagesPanesSettingsTagHelper).Resize = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Title
        {
            get;
            set;
        }
        public string Pixels
        {
            get;
            set;
        }
        public string Percents
        {
            get;
            set;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            // Each value is added only when it is non-null and HasValue reports true, so unset
            // strings are left out. For example, Title "Resize" with Pixels and Percents unset
            // gives {"title": "Resize"}.
            if (Title?.HasValue() ?? false)
            {
                settings["title"] = Title;
            }

            if (Pixels?.HasValue() ?? false)
            {
                settings["pixels"] = Pixels;
            }

            // Pixels and Percents are strings and are passed through unchanged, with no numeric
            // parsing.
            if (Percents?.HasValue() ?? false)
            {
                settings["percents"] = Percents;
            }

            return settings;
        }
    }
}
