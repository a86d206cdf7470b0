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
    [HtmlTargetElement("messages", ParentTag = "kendo-citation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class CitationMessagesSettingsTagHelper : TagHelperChildBase
    {
	    /// <summary class="short">
        /// Initializes a new instance of the <see cref="CitationMessagesSettingsTagHelper" /> class.
        /// </summary>
        public CitationMessagesSettingsTagHelper()
        {
        }
       
        /// <summary>
        /// Registers this instance in the context before the base initialization runs, so the base
        /// class can find it during its own setup.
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
            // Awaiting the child content first lets any nested tag helpers run and register before
            // this one finishes processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds itself to the Citation parent tag helper context.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
			var parentKey = typeof(CitationTagHelper);

			// The settings are attached only when a Citation tag helper has placed itself in the
			// context items; otherwise they are silently dropped.
			if(context.Items.ContainsKey(parentKey))
			{
				(context.Items[parentKey] as CitationTagHelper).Messages = this;
			}
        }

        /// <summary>Primes the Citation messages to serialize itself.</summary>

        /// <returns>A IDictionary<string, object> with all the Citation messages settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Returns a new dictionary on each call; an empty one means no message was set.
            return SerializeSettings();
        }


        /// <summary class="short">
        /// Sets the string that represents the tooltip when the user hovers over the previous source button.
        /// <summary class="long">
        /// Defines the string that represents the tooltip when the user hovers over the previous source button.
        /// </summary>
        public string PreviousSourceAction
        {
            get;
            set;
        }

        /// <summary class="short">
        /// Sets the string that represents the tooltip when the user hovers over the next source button.
        /// <summary class="long">
        /// Defines the string that represents the tooltip when the user hovers over the next source button.
        /// </summary>
        public string NextSourceAction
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

            // Null or valueless strings are left out, so the page script keeps its own default
            // tooltip instead of receiving an empty one.
            if (PreviousSourceAction?.HasValue() == true)
            {
                settings["previousSourceAction"] = PreviousSourceAction;
            }

            // The key name is camel-cased to match the option name the page script reads.
            if (NextSourceAction?.HasValue() == true)
            {
                settings["nextSourceAction"] = NextSourceAction;
            }

            return settings;
        }
   }
}
