/*
 * Supplies the width and height of the color picker's tiles as an optional setting. Nested as a
 * `tile-size` element inside `kendo-colorpicker` or `colorpicker-editor`, it attaches itself to
 * the parent's `TileSize` property. `Serialize` then turns whichever dimensions were set into a
 * small dictionary.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;

    [HtmlTargetElement("tile-size", ParentTag = "kendo-colorpicker", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("tile-size", ParentTag = "colorpicker-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ColorPickerTileSizeSettingsTagHelper : TagHelperChildBase
    {
        public double? Width { get; set; }

        public double? Height { get; set; }

        public ColorPickerTileSizeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the parent under the `ColorPickerTagHelper` type key in `context.Items`. When
        /// no such entry exists, the settings are not attached anywhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ColorPickerTagHelper);

            if (context.Items.ContainsKey(key))
            {
                var component = context.Items[key] as ColorPickerTagHelper;
                component.TileSize = this;
            }
        }

        public Dictionary<string,object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only dimensions that were given are added. For example, Width = 20 with Height unset
            // yields {"width": 20}, and with neither set the dictionary is empty.
            var result = new Dictionary<string, object>();

            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            if (Height.HasValue)
            {
                result["height"] = Height;
            }
            return result;
        }
    }
}
