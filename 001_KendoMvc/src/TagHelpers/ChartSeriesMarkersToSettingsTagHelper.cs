/*
 * Collects the attributes of a `to` element inside markers into a settings dictionary and links
 * itself into the surrounding marker helper. AddSelfToParent sets the To property of a
 * ChartSeriesMarkersSettingsTagHelper found in context.Items. A nested
 * chart-series-markers-to-border child assigns itself to Border in the same way. Serialize builds
 * the dictionary through SerializeSettings, which nests the border's own output, and then adds the
 * visual handler. Most settings accept either a literal or a handler name, and the handler takes
 * precedence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("to", ParentTag = "markers", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chart-series-markers-to-border")]
    [SuppressTagRendering]
    public class ChartSeriesMarkersToSettingsTagHelper : TagHelperChildBase
    {
        public string Visual { get; set; }

        public ChartSeriesMarkersToSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        
        /// <summary>
        /// The helper is linked only when a ChartSeriesMarkersSettingsTagHelper is stored under
        /// that type key; otherwise it is attached to nothing.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(ChartSeriesMarkersSettingsTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                ((ChartSeriesMarkersSettingsTagHelper)context.Items[parentHelperType]).To = this;
            }
        }
        
        /// <summary>
        /// Visual is added here rather than in SerializeSettings, so a caller of SerializeSettings
        /// alone gets no visual key. Visual always goes through CreateHandler and is never emitted
        /// as a literal.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            Dictionary<string, object> settings = this.SerializeSettings();
            if (this.Visual?.HasValue() == true)
            {
                settings["visual"] = this.CreateHandler(this.Visual);
            }
            return settings;
        }
        
        public string Background { get; set; }

        public string BackgroundHandler { get; set; }

        /// <summary>
        /// Not bound from an attribute. The child border helper's AddSelfToParent fills it, and it
        /// stays null when no border element is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesMarkersToBorderSettingsTagHelper Border { get; set; }

        public double? Size { get; set; }

        public string SizeHandler { get; set; }

        public bool? Visible { get; set; }

        public string VisibleHandler { get; set; }

        public double? Rotation { get; set; }

        public string RotationHandler { get; set; }

        public ChartMarkerShape? Type { get; set; }

        public string TypeHandler { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            if (this.BackgroundHandler?.HasValue() == true)
            {
                settings["background"] = this.CreateHandler(this.BackgroundHandler);
            }
            else if (this.Background?.HasValue() == true)
            {
                settings["background"] = this.Background;
            }

            // A border element with no attributes serializes to an empty dictionary, and the Any
            // check keeps that empty object out of the output.
            if (this.Border != null)
            {
                Dictionary<string, object> borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }

            if (this.SizeHandler?.HasValue() == true)
            {
                settings["size"] = this.CreateHandler(this.SizeHandler);
            }
            else if (this.Size.HasValue)
            {
                settings["size"] = this.Size;
            }

            if (this.VisibleHandler?.HasValue() == true)
            {
                settings["visible"] = this.CreateHandler(this.VisibleHandler);
            }
            else if (this.Visible.HasValue)
            {
                settings["visible"] = this.Visible;
            }

            if (this.RotationHandler?.HasValue() == true)
            {
                settings["rotation"] = this.CreateHandler(this.RotationHandler);
            }
            else if (this.Rotation.HasValue)
            {
                settings["rotation"] = this.Rotation;
            }

            // The enum Type is stored through its Serialize extension rather than raw, unlike the
            // numeric and boolean settings, which go in as their nullable values.
            if (this.TypeHandler?.HasValue() == true)
            {
                settings["type"] = this.CreateHandler(this.TypeHandler);
            }
            else if (this.Type.HasValue)
            {
                settings["type"] = this.Type.Serialize();
            }

            return settings;
        }
    }
}
