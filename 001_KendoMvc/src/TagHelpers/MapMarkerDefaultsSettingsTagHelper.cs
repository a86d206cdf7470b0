/*
 * Holds the marker-defaults settings of a kendo-map, namely an optional shape and an optional
 * nested tooltip, and attaches itself to the enclosing MapTagHelper as its MarkerDefaults.
 * Serialize builds the dictionary for these defaults. SerializeSettings adds no keys here, so the
 * result holds at most a tooltip entry and a shape entry.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Defines the Kendo UI Map markerDefaults of the tag helper API.
    /// </summary>
    [RestrictChildren("tooltip")]
    [SuppressTagRendering]
    [HtmlTargetElement("marker-defaults", ParentTag = "kendo-map", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapMarkerDefaultsSettingsTagHelper : TagHelperChildBase, IMapToolTipParent<MapTooltipTagHelper>
    {
        #region Interface implementation members

        /// <summary>
        /// Sets the child MapTooltipTagHelper.
        /// Implements the IMapToolTipParent interface.
        /// </summary>
        public MapTooltipTagHelper Tooltip { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Left null, no shape key is written.
        /// </summary>
        public MapMarkersShape? Shape { get; set; }

        #endregion

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapTagHelper);
            // Only a MapTagHelper stored in context.Items under its own type receives these
            // defaults; otherwise nothing is attached.
            if (context.Items.ContainsKey(key))
            {
                MapTagHelper parent = context.Items[key] as MapTagHelper;
                parent.MarkerDefaults = this;
            }
        }

        /// <summary>
        /// Serializes the MapMarkerDefaultsSettingsTagHelper.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {

            var settings = this.SerializeSettings();
            // The tooltip is written only if its own settings are non-empty, so a tooltip tag with
            // no attributes adds no key.
            if (this.Tooltip is not null)
            {
                var _tooltip = this.Tooltip.SerializeSettings();
                if (_tooltip.Any())
                {
                    settings["tooltip"] = _tooltip;
                }
            }

            if (Shape != null)
            {
                // The enum value is stored in its Serialize() form; with Shape unset and no
                // tooltip, for example, the method returns an empty dictionary.
                settings["shape"] = Shape.HasValue ? Shape.Value.Serialize() : null;
            }
            
            return settings;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            return settings;
        }
    }
}
