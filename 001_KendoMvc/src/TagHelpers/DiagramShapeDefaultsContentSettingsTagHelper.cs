/*
 * Builds the default content settings for the diagram's shapes from a content element under
 * shape-defaults. The helper attaches itself as Content on the shape-defaults helper, which later
 * calls Serialize. Text and font options come from attributes. Padding and relative padding come
 * from the Padding and RelativePadding properties, each added as a nested dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The default content of the diagram's shapes (&lt;content&gt; in &lt;shape-defaults&gt;),
    /// with its padding children.
    /// </summary>
    [HtmlTargetElement("content", ParentTag = "shape-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("padding", "relative-padding")]
    [SuppressTagRendering]
    public class DiagramShapeDefaultsContentSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public DiagramShapeContentPaddingSettingsTagHelper Padding { get; set; }

        [HtmlAttributeNotBound]
        public DiagramShapeContentRelativePaddingSettingsTagHelper RelativePadding { get; set; }

        public string Text { get; set; }

        public string Align { get; set; }

        public string Color { get; set; }

        public string FontFamily { get; set; }

        public double? FontSize { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by type; with no registered shape-defaults ancestor this
            // content is not attached.
            Type key = typeof(DiagramShapeDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramShapeDefaultsSettingsTagHelper).Content = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (Align.HasValue())
            {
                settings["align"] = Align;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (FontFamily.HasValue())
            {
                settings["fontFamily"] = FontFamily;
            }
            // FontSize is stored as the boxed double, e.g. font-size="14" gives "fontSize": 14.
            if (FontSize.HasValue)
            {
                settings["fontSize"] = FontSize;
            }
            // Each padding child is serialized only if present, and a child whose dictionary comes
            // back empty adds no key.
            var padding = Padding?.Serialize();
            if (padding != null && padding.Any())
            {
                settings["padding"] = padding;
            }
            var relativePadding = RelativePadding?.Serialize();
            if (relativePadding != null && relativePadding.Any())
            {
                settings["relativePadding"] = relativePadding;
            }
            return settings;
        }
    }
}
