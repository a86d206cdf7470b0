/*
 * Gathers the grid layout of a skeleton container: its own column and row counts plus the gap and
 * items child helpers, which set Gap and Items on this object when they are processed. It
 * registers itself as the Grid of the enclosing skeleton container helper, and SerializeSettings
 * merges everything into one dictionary keyed by the client option names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("grid", ParentTag="kendo-skeletoncontainer", TagStructure=TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("gap", "items")]
    [SuppressTagRendering]
    public class SkeletonContainerGridSettingsTagHelper : TagHelperChildBase
    {
        public SkeletonContainerGridSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SkeletonContainerTagHelper);
            // Attaches only when a skeleton container helper is stored under its type key;
            // otherwise this grid's settings are dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SkeletonContainerTagHelper).Grid = this;
            }
        }

        /// <summary>
        /// Sets the size (number of columns) of the skeleton container.
        /// </summary>
        public double? Columns { get; set; }
        /// <summary>
        /// A reference to the `Gap` of the skeleton container.
        /// </summary>
        [HtmlAttributeNotBound]
        public SkeletonContainerGridGapSettingsTagHelper Gap { get; set; }
        /// <summary>
        /// A reference to the `Items` of the skeleton container.
        /// </summary>
        [HtmlAttributeNotBound]
        public SkeletonContainerGridSettingsItemsTagHelper Items { get; set; }
        /// <summary>
        /// Sets the size (number of rows) of the skeleton container.
        /// </summary>
        public double? Rows { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Columns.HasValue)
            {
                result["columns"] = Columns;
            }
            if (Gap != null)
            {
                var gapResult = Gap.Serialize();
                // An empty gap dictionary, for example from a gap tag with no columns or rows, is
                // left out rather than written as an empty object.
                if (gapResult.Any())
                {
                    result["gap"] = gapResult;
                }
            }
            if (Items != null)
            {
                // Select is deferred, so Any below runs Serialize on the first item only, and each
                // item is serialized again whenever the stored sequence is enumerated.
                var itemsResult = Items.Select(i => i.Serialize());
                // An items tag with no item children yields no items key.
                if (itemsResult.Any())
                {
                    result["items"] = itemsResult;
                }
            }
            if (Rows.HasValue)
            {
                result["rows"] = Rows;
            }

            return result;
        }
    }
}
