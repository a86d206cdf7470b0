/*
 * Holds the stroke settings of a map-style element (color, dash type, opacity and width) and
 * assigns itself as that style's Stroke. SerializeSettings writes only the values that were
 * supplied, so the parent style can leave out an empty stroke.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Defines the Kendo UI Map style stroke of the tag helper API.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("stroke", ParentTag = "map-style", TagStructure = TagStructure.WithoutEndTag)]
    public class MapStyleStrokeSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        public string Color { get; set; }

        /// <summary>
        /// Left null, no dashType key is written; when set, the key holds the enum's Serialize()
        /// result.
        /// </summary>
        public DashType? DashType { get; set; }

        public double? Opacity { get; set; }

        public double? Width { get; set; }

        #endregion

        public MapStyleStrokeSettingsTagHelper() {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapStyleSettingsTagHelper);
            // Only a MapStyleSettingsTagHelper in context.Items under its type receives the
            // stroke.
            if (context.Items.ContainsKey(key))
            {
                MapStyleSettingsTagHelper parent = context.Items[key] as MapStyleSettingsTagHelper;
                parent.Stroke = this;
            }
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                settings["color"] = this.Color;
            }

            if (DashType != null)
            {
                settings["dashType"] = DashType.HasValue ? DashType.Value.Serialize() : null;
            }

            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            // HasValue is tested rather than the number itself, so Width = 0 is still sent as
            // width 0; for example, Color "red" with Width 2 gives { color: "red", width: 2 }.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            
            return this.SerializeSettings();
        }
    }
}
