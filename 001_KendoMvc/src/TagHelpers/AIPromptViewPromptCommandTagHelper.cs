/*
 * Models one prompt-command tag inside prompt-commands of an AIPrompt view. Its attributes are
 * bound by Razor, and it adds itself to the enclosing AIPromptViewPromptCommandsTagHelper via
 * context.Items. Serialize turns the values that were set into the dictionary the view later emits
 * as one entry of its promptCommands list. Child content is rendered before base processing, so
 * nested tags have finished first.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents a prompt command of an AIPrompt view.
    /// </summary>
    [HtmlTargetElement("prompt-command", ParentTag = "prompt-commands", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class AIPromptViewPromptCommandTagHelper : TagHelperCollectionItemBase
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute. A non-empty serialized value replaces the Icon string under
        /// the same key.
        /// </summary>
        [HtmlAttributeNotBound]
        public AIPromptViewPromptCommandIconSettingsTagHelper IconSettings { get; set; }

        public override void Init(TagHelperContext context)
        {
            // Registered before base initialization so that nested tags can find this command in
            // context.Items.
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptViewPromptCommandsTagHelper);

            // With no enclosing prompt-commands tag in the context, the command is dropped without
            // error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptViewPromptCommandsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Id, Text and Icon are written only when set. With Text="Summarize" and nothing else, the
        /// result is { text: "Summarize" }.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any())
                {
                    // Replaces any string icon written above; an empty settings dictionary leaves
                    // the string in place.
                    settings["icon"] = iconSettings;
                }
            }

            return settings;
        }
    }
}
