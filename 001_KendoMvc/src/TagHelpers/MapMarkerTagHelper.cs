/*
 * Represents one map-marker element, placed either in a markers collection or under
 * layer-defaults, carrying a location, title, shape and optional tooltip. AddSelfToParent routes
 * the marker to whichever parent is present in context.Items. Serialize turns the set values into
 * a dictionary and leaves out every value that was not supplied.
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
    /// Defines the Kendo UI Map marker of the tag helper API.
    /// </summary>
    [RestrictChildren("tooltip")]
    [SuppressTagRendering]
    [HtmlTargetElement("map-marker", ParentTag = "markers", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("map-marker", ParentTag = "layer-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MapMarkerTagHelper : TagHelperCollectionItemBase, IMapToolTipParent<MapTooltipTagHelper>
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
        /// Emitted unchanged as the location array when it holds at least one element.
        /// </summary>
        public double[] Location { get; set; }

        public string Title { get; set; }
        public MapMarkersShape? Shape { get; set; }

        #endregion

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// A MapMarkersTagHelper entry in the context items receives the marker; under
        /// layer-defaults it becomes the defaults' marker.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A markers collection takes precedence: if both it and a layer-defaults entry are
            // present, the marker is only added to the collection.
            Type key = typeof(MapMarkersTagHelper);
            if (context.Items.ContainsKey(key))
            {
                MapMarkersTagHelper parent = context.Items[key] as MapMarkersTagHelper;
                parent.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(MapLayerDefaultsSettingsTagHelper)))
            {
                (context.Items[typeof(MapLayerDefaultsSettingsTagHelper)] as MapLayerDefaultsSettingsTagHelper).Marker = this;
            }
        }

        /// <summary>
        /// Serializes the MapMarkerTagHelper.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {

            // Location and title come first from SerializeSettings; tooltip and shape are then
            // added to that same dictionary.
            var settings = this.SerializeSettings();
            if (this.Tooltip is not null)
            {
                var _tooltip = this.Tooltip.SerializeSettings();
                if (_tooltip.Any())
                {
                    settings["tooltip"] = _tooltip;
                }
            }

            // The shape key only appears when a shape was given, and its value is the enum's
            // Serialize() result.
            if (Shape != null)
            {
                settings["shape"] = Shape.HasValue ? Shape.Value.Serialize() : null;
            }
            
            return settings;
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Both null and an empty array are skipped, so Location = new double[0] gives no
            // location key, while { 10.5, 20.1 } is stored as that array.
            if(this.Location is not null && this.Location.Any())
            {
                settings["location"] = this.Location;
            }

            // A null Title is skipped by the null-conditional check; otherwise the title is
            // written only when HasValue() returns true.
            if(Title?.HasValue() == true)
            {
                settings["title"] = this.Title;
            }

            return settings;
        }
    }
}
