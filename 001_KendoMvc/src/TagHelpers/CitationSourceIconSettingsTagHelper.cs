using System;
using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the strongly typed TagHelper that serves as a wrapper for a specific HTML element of the Citation.
    /// </summary>
    [HtmlTargetElement("source-icon", ParentTag = "kendo-citation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class CitationSourceIconSettingsTagHelper : TagHelperChildBase
    {
	    /// <summary class="short">
        /// Initializes a new instance of the <see cref="CitationSourceIconSettingsTagHelper" /> class.
        /// </summary>
        public CitationSourceIconSettingsTagHelper()
        {
        }
       
        /// <summary>
        /// Self-registration comes before the base initialization, matching the order used by the
        /// messages child.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
			AddSelfToContext(context);
            base.Init(context);
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited so nested content is processed before the base class runs.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds itself to the Citation parent tag helper context.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
			var parentKey = typeof(CitationTagHelper);

			// Without an enclosing Citation in the context items, these icon settings are never
			// attached to anything.
			if(context.Items.ContainsKey(parentKey))
			{
				(context.Items[parentKey] as CitationTagHelper).SourceIconSettings = this;
			}
        }

        /// <summary>Primes the Citation source icon to serialize itself.</summary>

        /// <returns>A IDictionary<string, object> with all the Citation source icon settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }


        /// <summary class="short">
        /// Defines the name of the Font Icon. </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary class="short">
        /// Defines the visual styling of the icon.
        /// </summary>
        public IconVariant? Variant
        {
            get;
            set;
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // An unset or valueless name is omitted, so the script falls back to its default icon.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // A null variant is skipped, while any set enum value is written through its Serialize
            // extension under the "variant" key.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
   }
}
