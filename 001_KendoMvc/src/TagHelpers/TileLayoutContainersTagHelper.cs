/*
 * Gathers the child container tag helpers of a TileLayout into a list, starting with an empty list
 * passed to the base collection class, and exposes them through Containers. When the enclosing
 * TileLayoutTagHelper is found in the shared context items, this collection assigns itself to that
 * parent's Containers property.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The <i>&lt;containers&gt;</i> tag helper which defines the TileLayout containers.
	/// </summary>
	[HtmlTargetElement("containers", ParentTag = "kendo-tilelayout")]
    [RestrictChildren("container")]
	[SuppressTagRendering]
	public class TileLayoutContainersTagHelper : TagHelperCollectionBase<TileLayoutContainerTagHelper>
    {
        /// <inheritdoc/>
        public TileLayoutContainersTagHelper() : base(new List<TileLayoutContainerTagHelper>())
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TileLayoutTagHelper);

            // The parent is looked up with its type as the key; if no such entry exists, the
            // collection stays unattached and no error is raised.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TileLayoutTagHelper).Containers = this;
            }
        }

        /// <summary>
        /// Collection of `container` definitions.
        /// </summary>
        public IList<TileLayoutContainerTagHelper> Containers
        {
            get { return InternalRef; }
        }
    }
}
