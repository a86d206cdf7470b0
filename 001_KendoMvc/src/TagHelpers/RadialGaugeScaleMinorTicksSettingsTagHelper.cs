using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the minor ticks of the Gauge.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("radialgauge-scale-minor-ticks", ParentTag = "scale", TagStructure = TagStructure.WithoutEndTag)]
    public class RadialGaugeScaleMinorTicksSettingsTagHelper : TagHelperChildBase
    {
        public RadialGaugeScaleMinorTicksSettingsTagHelper() : base()
        {
           
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Assigns itself to the scale's MinorTicks property. Repeating the tag under one scale
        /// keeps only the last one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(RadialGaugeScaleSettingsTagHelper);
            if (context.Items.ContainsKey(type))
            {
                ((RadialGaugeScaleSettingsTagHelper)context.Items[type]).MinorTicks = this;
            }
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the color of the minor ticks.
        /// </summary>
        public string Color { get; set; }


        /// <summary>
        /// Gets or sets the size of the minor ticks in pixels.
        /// </summary>
        public double? Size { get; set; }


        /// <summary>
        /// If set to "false" the axis minor ticks will not be rendered.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Gets or sets the width of the minor ticks in pixels.
        /// </summary>
        public double? Width { get; set; }


        /// <summary>
        /// Values are tested against null rather than truthiness, so false and 0 are still sent.
        /// For example, Width = 0.5 and Visible = false give {"visible": false, "width": 0.5}.
        /// Unset values are omitted and fall back to client defaults.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            if (Size != null)
            {
                settings["size"] = Size;
            }


            if (Visible != null)
            {
                settings["visible"] = Visible;
            }

            if (Width != null)
            {
                settings["width"] = Width;
            }

            return settings;
        }

    }
}
