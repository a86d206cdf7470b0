/*
 * Gathers the attributes of a markers element inside a legend item's highlight element and turns
 * them into a settings dictionary. Init registers the instance in the context items so that a
 * nested border element can find it and attach itself to Border. AddSelfToParent then gives the
 * instance to the enclosing highlight tag helper's Markers property. When that parent serializes,
 * SerializeSettings writes only the keys that were set, and a handler name wins over a plain value
 * for the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;


using Kendo.Mvc.UI;


using Kendo.Mvc.Infrastructure;



namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only a markers tag directly inside highlight, and RestrictChildren allows border as
    /// its only child element.
    /// </summary>
    [HtmlTargetElement("markers", ParentTag = "highlight", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border")]
    [SuppressTagRendering]
    public class ChartSeriesLegendItemHighlightMarkersSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// In the context items before any tag helper on the same element renders the children.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Filled by the child border tag helper rather than from markup, because
        /// HtmlAttributeNotBound keeps it out of attribute binding.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemHighlightMarkersBorderSettingsTagHelper Border
        {
            get; set;
        }
        public string Background
        {
            get; set;
        }
        public string BackgroundHandler
        {
            get; set;
        }
        public double? BorderRadius
        {
            get; set;
        }
        public bool? Visible
        {
            get; set;
        }
        public string VisibleHandler
        {
            get; set;
        }
        public string Visual
        {
            get; set;
        }
        public ChartMarkerShape? Type
        {
            get; set;
        }
        public string TypeHandler
        {
            get; set;
        }

        /// <summary>
        /// The parent is looked up by its type key. If no highlight tag helper is in the context
        /// items, this instance is not attached and its settings never reach the output.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesLegendItemHighlightSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesLegendItemHighlightSettingsTagHelper).Markers = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // A handler takes precedence. With BackgroundHandler "onBg" and Background "red", only
            // CreateHandler("onBg") is stored under "background" and "red" is dropped.
            if (BackgroundHandler?.HasValue() == true)
            {
                settings["background"] = CreateHandler(BackgroundHandler);
            } 
            else if (Background?.HasValue() == true) 
            {
                settings["background"] = Background;
            }
            // The nested border dictionary is added only when it holds at least one entry, so a
            // border element with no attributes adds no "border" key.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }
            if (BorderRadius.HasValue)
            {
                settings["borderRadius"] = BorderRadius;
            }
            // With VisibleHandler set and Visible false, only the handler is written. Without a
            // handler, an explicit false is still written because only HasValue is checked.
            if (VisibleHandler?.HasValue() == true)
            {
                settings["visible"] = CreateHandler(VisibleHandler);
            } 
            else if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            // Visual has no plain form, so any value is passed through CreateHandler.
            if (Visual?.HasValue() == true)
            {
                settings["visual"] = CreateHandler(Visual);
            }
            // The enum Type is written through its Serialize extension rather than as the raw enum
            // value, and only when no TypeHandler is given.
            if (TypeHandler?.HasValue() == true)
            {
                settings["type"] = CreateHandler(TypeHandler);
            } 
            else if (Type.HasValue)
            {
                settings["type"] = Type.Serialize();
            }
            return settings;
        }
    }
}
