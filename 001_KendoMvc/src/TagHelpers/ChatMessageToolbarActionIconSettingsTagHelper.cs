namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// Represents the &lt;kendo-chat&gt; "messages" "toolbar" "actions" "icon" Tag Helper.
    /// Target element is HTML &lt;icon&gt;.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "message-toolbar-action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChatMessageToolbarActionIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatMessageToolbarActionIconSettingsTagHelper"/>
        /// </summary>
        public ChatMessageToolbarActionIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers in the context before base initialization, following the same pattern as
            // the other child tag helpers.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This element has no end tag, so the child content is empty; it is awaited only to
            // keep the processing order the same as the other helpers.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The lookup target is the message toolbar action that encloses this icon.
            var parentType = typeof(ChatMessageToolbarActionTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                //downstream variable
                ((ChatMessageToolbarActionTagHelper)context.Items[parentType]).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the settings into a dictionary which can be written as a JSON object.
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Sets the name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the variant that will be applied to the icon.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Writes only the values that were set. For example, a name without a variant yields a
        /// single "name" entry, and a bare icon yields an empty dictionary, which the enclosing
        /// helpers drop.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }
            // The variant is nullable, so an unset variant is omitted instead of being written as
            // its default enum value.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
