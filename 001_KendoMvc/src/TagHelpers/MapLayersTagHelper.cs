/*
 * Collects the layer tag helpers nested inside a kendo-map element into one list and hands that
 * whole collection to the enclosing MapTagHelper as its Layers.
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
    /// Defines the Kendo UI Map layers of the tag helper API.
    /// </summary>
    [RestrictChildren("layer")]
    [SuppressTagRendering]
    [HtmlTargetElement("layers", ParentTag = "kendo-map")]
    public class MapLayersTagHelper : TagHelperCollectionBase<MapLayerTagHelper>
    {
        /// <summary>
        /// Starts the collection from a new, empty list passed to the base class.
        /// </summary>
        public MapLayersTagHelper() : base(new List<MapLayerTagHelper>())
        {
        }

        #region Properties

        /// <summary>
        /// Gets the internal list of MapLayerTagHelpers.
        /// </summary>
        public IList<MapLayerTagHelper> Layers => this.InternalRef;

        #endregion

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(MapTagHelper);
            // The parent map is looked up in context.Items by its type; when no MapTagHelper entry
            // exists, the collection is not attached to any map.
            if (context.Items.ContainsKey(key))
            {
                MapTagHelper parent = context.Items[key] as MapTagHelper;
                parent.Layers = this;
            }
        }
    }
}
