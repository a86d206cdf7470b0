/*
 * Configures an icon for a tree list toolbar. The tag renders no markup of its own. It attaches
 * itself as the IconSettings of a TreeListToolbarTagHelper found in the shared context items, and
 * later returns its name and variant as a dictionary.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the &lt;icon&gt; tag helper. Used as a child of the treelist-toolbar-button.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "treelist-toolbar-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
	public class TreeListToolbarIconSettingsTagHelper : TagHelperChildBase
	{
        public TreeListToolbarIconSettingsTagHelper() { }

        #region Properties

        /// <summary>
        /// The name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The variant of the icon.
        /// </summary>
        public string Variant { get; set; }

        #endregion

        #region Base overrides

        public override void Init(TagHelperContext context)
		{
			AddSelfToContext(context);

			base.Init(context);
		}

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
            // Awaiting the child content first lets any nested tag helpers run before the base
            // processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
		}

        protected override void AddSelfToParent(TagHelperContext context)
		{
			var parentKey = typeof(TreeListToolbarTagHelper);

			// If no toolbar tag helper is stored under its type key, the icon is silently not
			// attached.
			if (context.Items.ContainsKey(parentKey))
			{
				(context.Items[parentKey] as TreeListToolbarTagHelper).IconSettings = this;
			}
		}

        public Dictionary<string, object> Serialize()
		{
			var result = new Dictionary<string, object>();

            // Null names and names failing HasValue are omitted, so an icon with neither value set
            // serializes to an empty dictionary.
            if (Name?.HasValue() == true)
			{
				result["name"] = Name;
			}

            if (Variant?.HasValue() == true)
			{
				result["variant"] = Variant;
			}

            return result;
        }

        #endregion
    }
}
