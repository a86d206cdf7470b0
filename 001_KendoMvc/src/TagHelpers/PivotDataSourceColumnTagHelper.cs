/*
 * Column tag helper for a pivot data source's columns section: when its parent collection is
 * registered in context.Items it adds itself there, and Serialize later turns its Name and Expand
 * into option entries.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("pivot-datasource-column", ParentTag = "columns", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class PivotDataSourceColumnTagHelper : TagHelperCollectionItemBase
    {
        public PivotDataSourceColumnTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the collection under its exact type key, which the columns collection stores
        /// before rendering its children; outside that collection nothing is added.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(PivotDataSourceColumnsTagHelperCollection);
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as PivotDataSourceColumnsTagHelperCollection).Add(this);
            }
        }

        public string Name { get; set; }

        public bool? Expand { get; set; }

        internal Dictionary<string, object> Serialize()
        {
            var config = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                config["name"] = Name;
            }
            // Checks for a value rather than for true, so Expand="false" still writes "expand":
            // false; only null leaves the key out.
            if (Expand.HasValue)
            {
                config["expand"] = Expand;
            }

            return config;
        }
    }
}
