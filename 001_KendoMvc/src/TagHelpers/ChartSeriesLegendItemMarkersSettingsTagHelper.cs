/*
 * Gathers the attributes of a markers element directly inside a legend item and produces its
 * settings dictionary. Init puts the instance in the context items so that a nested border element
 * can attach itself to Border. AddSelfToParent assigns the instance to the legend item's Markers
 * property. SerializeSettings writes only the set values, with a handler preferred over the plain
 * value for background, visible and type.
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
    /// Matches markers whose parent is legend-item, and border is the only allowed child element.
    /// </summary>
    [HtmlTargetElement("markers", ParentTag = "legend-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border")]
    [SuppressTagRendering]
    public class ChartSeriesLegendItemMarkersSettingsTagHelper : TagHelperChildBase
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
        /// Set by the child border tag helper, not bound from an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemMarkersBorderSettingsTagHelper Border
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
        /// If no legend item tag helper is stored in the context items, the assignment is skipped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesLegendItemSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesLegendItemSettingsTagHelper).Markers = this;
            }
        }

        public Dictionary<string, Object> Serialize() => SerializeSettings();

        internal Dictionary<string, Object> SerializeSettings()
        {
            var settings = new Dictionary<string, Object>();
            // A handler name wins. With BackgroundHandler "bg" and Background "red", only the
            // handler result is stored under "background".
            if (BackgroundHandler?.HasValue() == true)
            {
                settings["background"] = CreateHandler(BackgroundHandler);
            } 
            else if (Background?.HasValue() == true) 
            {
                settings["background"] = Background;
            }
            // The border is included only when its dictionary is non-empty, so a border element
            // with no attributes contributes nothing.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }
            // Any supplied radius is written, including 0, because only HasValue is checked.
            if (BorderRadius.HasValue)
            {
                settings["borderRadius"] = BorderRadius;
            }
            // VisibleHandler "isShown" with Visible false yields only the handler. Without a
            // handler, false is written as-is.
            if (VisibleHandler?.HasValue() == true)
            {
                settings["visible"] = CreateHandler(VisibleHandler);
            } 
            else if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            // Visual is always emitted through CreateHandler when present.
            if (Visual?.HasValue() == true)
            {
                settings["visual"] = CreateHandler(Visual);
            }
            // Without TypeHandler, the enum shape is converted by its Serialize extension.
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
