/*
 * Gathers the map-marker tag helpers nested in a markers element into a list and assigns that
 * collection to the enclosing MapTagHelper's Markers property.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Defines the Kendo UI Map markers of the tag helper API.
    /// </summary>
    [RestrictChildren("map-marker")]
    [SuppressTagRendering]
    [HtmlTargetElement("markers", ParentTag = "kendo-map")]
    public class MapMarkersTagHelper : TagHelperCollectionBase<MapMarkerTagHelper>
    {
        /// <summary>
        /// The collection begins as a new, empty list handed to the base class; each marker adds
        /// itself to it through Add.
        /// </summary>
        public MapMarkersTagHelper() : base(new List<MapMarkerTagHelper>())
        {
        }

        #region Properties

        /// <summary>
        /// Gets the internal list of MapMarkerTagHelpers.
        /// </summary>
        public IList<MapMarkerTagHelper> Markers => this.InternalRef;

        #endregion

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapTagHelper);
            // Without a MapTagHelper entry in context.Items under its type, the markers are not
            // attached to any map.
            if (context.Items.ContainsKey(key))
            {
                MapTagHelper parent = context.Items[key] as MapTagHelper;
                parent.Markers = this;
            }
        }
    }
}
