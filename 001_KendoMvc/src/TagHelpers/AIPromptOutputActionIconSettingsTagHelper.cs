using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using System;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper for setting the Icon setting option of the KendoOutputActionAIPrompt component.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "aiprompt-output-action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AIPromptOutputActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptOutputActionIconSettingsTagHelper"/> class.
        /// </summary>
        public AIPromptOutputActionIconSettingsTagHelper()
        {
        }

        /// <summary>
        /// A name of bootstrap icon if the Name is a valid icon name.
        /// If the Name is not a valid bootstrap icon name the Name will be used as an icon class, and depending on your settings it might require loading an icon library stylesheet.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Set the variant of the icon. Supported values are: `"fill"`.
        /// </summary>
        public string Variant { get; set; }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registering in the context first lets tag helpers nested inside this one find it.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Evaluating the child content runs nested tag helpers before this one's own
            // processing continues; the content itself is not kept, since the tag renders nothing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets this instance as the Control Icon option.
        /// </summary>
        /// <param name="context">The parent <see cref="TagHelperContext"/>.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent action registers itself in context.Items under its type; when the icon
            // tag has no such parent there, nothing is set and the settings are silently dropped.
            Type parentHelperType = typeof(AIPromptOutputActionTagHelper);
            if (context.Items.ContainsKey(parentHelperType))
            {
                (context.Items[parentHelperType] as AIPromptOutputActionTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the component to a dictionary containing all the options.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // With neither Name nor Variant set, an empty dictionary is returned rather than null.
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Null, empty or unset values are left out so the client-side widget keeps its own
            // defaults instead of receiving empty strings.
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
    }
}
