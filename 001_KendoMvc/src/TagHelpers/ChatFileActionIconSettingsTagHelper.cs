using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents a TagHelper that describes an action icon of the file attachment in the <see cref="ChatTagHelper"/>.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "file-action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChatFileActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatFileActionIconSettingsTagHelper" /> class.
        /// </summary>
        public ChatFileActionIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registering in the context before the base Init runs lets nested tags look this
            // helper up by its type.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered before the base processing, so nested tags have run before
            // this helper hands itself to its parent.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type type = typeof(ChatFileActionTagHelper);

            // An icon tag under file-action attaches only when a ChatFileActionTagHelper is in the
            // context; otherwise it is ignored without an error.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as ChatFileActionTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Returns a dictionary of all tag helper settings and their values.
        /// Returns an empty dictionary if there are no settings.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// A property that maps to the name attribute of the element.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;file-action&gt;
        ///    &lt;icon name="Execute Download" /&gt;
        /// &lt;/file-action&gt;
        /// </code>
        /// </example>
        public string Name { get; set; }

        /// <summary>
        /// A property that maps to the variant attribute of the element.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;file-action&gt;
        ///    &lt;icon name="Execute Download" variant="icon-name-variant" /&gt;
        /// &lt;/file-action&gt;
        /// </code>
        /// </example>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A name that is null or has no value is left out, so the widget keeps its own
            // default.
            if (this.Name?.HasValue() == true)
            {
                settings["name"] = this.Name;
            }

            // Only a variant that was set is written; an unset one adds no key.
            if (this.Variant != null)
            {
                settings["variant"] = this.Variant.Serialize();
            }

            // With no attributes set, this returns an empty dictionary.
            return settings;
        }
    }
}
