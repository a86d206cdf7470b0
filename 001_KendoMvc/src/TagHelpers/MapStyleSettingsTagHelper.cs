/*
 * Represents a map-style element placed under a shape, layer or bubble, grouping an optional fill
 * child and an optional stroke child. It does not look up one fixed parent type; instead it
 * attaches itself to every context item that implements IMapStyleParent. SerializeSettings nests
 * the children's settings under fill and stroke keys and skips either one when it is empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Defines the Kendo UI Map style of the tag helper API.
    /// </summary>
    [RestrictChildren("fill", "stroke")]
    [HtmlTargetElement("map-style", ParentTag = "shape", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("map-style", ParentTag = "layer", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("map-style", ParentTag = "bubble", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class MapStyleSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        public MapStyleFillSettingsTagHelper Fill { get; set; }

        public MapStyleStrokeSettingsTagHelper Stroke { get; set; }

        #endregion

        public MapStyleSettingsTagHelper() {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Each value in context.Items is tried, so if several stored parents implement
            // IMapStyleParent<MapStyleSettingsTagHelper>, all of them get this style; items of
            // other types fail the as cast in SetStyle and are left alone.
            foreach (var item in context.Items)
            {
                SetStyle(item.Value);
            }
        }

        private void SetStyle(object item)
        {
            var value = item as IMapStyleParent<MapStyleSettingsTagHelper>;

            if (value != null)
            {
                value.Style = this;
            }
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // For example, a fill with only Opacity = 0.5 and a stroke with no attributes give {
            // fill: { opacity: 0.5 } }, with no stroke key.
            if(Fill is not null)
            {
                var _fill = Fill.SerializeSettings();
                if (_fill.Any())
                {
                    settings["fill"] = _fill;
                }
            }

            if(Stroke is not null)
            {
                var _stroke = Stroke.SerializeSettings();
                if (_stroke.Any())
                {
                    settings["stroke"] = _stroke;
                }
            }

            return settings;
        }

        public Dictionary<string, object> Serialize()
        {
            
            return this.SerializeSettings();
        }
    }
}
