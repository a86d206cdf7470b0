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
    /// Represents the &lt;kendo-chat&gt; "speech-to-text" "icon" Tag Helper.
    /// Target element is HTML &lt;icon&gt;.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "speech-to-text", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChatSpeechToTextIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatSpeechToTextIconSettingsTagHelper"/>
        /// </summary>
        public ChatSpeechToTextIconSettingsTagHelper()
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
            // keep the processing order uniform with the other helpers.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches to the enclosing speech-to-text element, whose icon attribute, if set, wins
            // over this element.
            var parentType = typeof(ChatSpeechToTextSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                //downstream variable
                ((ChatSpeechToTextSettingsTagHelper)context.Items[parentType]).IconSettings = this;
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
        /// Writes only what was set. An icon element with neither a name nor a variant yields an
        /// empty dictionary, which the parent then omits.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
