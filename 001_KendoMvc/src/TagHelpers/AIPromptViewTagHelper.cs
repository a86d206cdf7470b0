/*
 * Models one aiprompt-view inside the views tag of kendo-aiprompt. Razor binds the attribute
 * properties, and a nested prompt-commands tag assigns its collection to PromptCommands. The view
 * then adds itself to the enclosing AIPromptViewsTagHelper. Serialize builds the view's settings
 * dictionary, including each prompt command's own dictionary. Child content is rendered before
 * base processing, so nested tags have filled their parts first.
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
    /// Represents a view of the &lt;kendo-aiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("aiprompt-view", ParentTag = "views", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class AIPromptViewTagHelper : TagHelperCollectionItemBase
    {
        public string ButtonText { get; set; }

        public string ButtonIcon { get; set; }

        /// <summary>
        /// Not bound from an attribute. A non-empty serialized form replaces ButtonIcon under the
        /// buttonIcon key.
        /// </summary>
        [HtmlAttributeNotBound]
        public AIPromptViewButtonIconSettingsTagHelper ButtonIconSettings { get; set; }

        public string Name { get; set; }

        public ViewType? Type { get; set; }

        public string ViewTemplateHandler { get; set; }

        public string FooterTemplateHandler { get; set; }

        public string InitializeComponents { get; set; }

        /// <summary>
        /// Filled by a nested prompt-commands tag, which assigns itself here; stays null when there
        /// is none.
        /// </summary>
        [HtmlAttributeNotBound]
        public AIPromptViewPromptCommandsTagHelper PromptCommands { get; set; }

        public string[] PromptSuggestions { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Nested prompt-commands and their commands run first, so PromptCommands is complete
            // before base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptViewsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptViewsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Keys appear only for values that were set. The view template, footer template and
        /// initializeComponents handlers are written as ClientHandlerDescriptor references naming
        /// the handler, not as strings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (ButtonText.HasValue())
            {
                settings["buttonText"] = ButtonText;
            }

            if (ButtonIcon.HasValue())
            {
                settings["buttonIcon"] = ButtonIcon;
            }

            if (ButtonIconSettings != null)
            {
                var buttonIconSettings = ButtonIconSettings.Serialize();
                if (buttonIconSettings.Any())
                {
                    // For example, ButtonIcon="x" plus non-empty settings leaves buttonIcon as the
                    // settings dictionary.
                    settings["buttonIcon"] = buttonIconSettings;
                }
            }

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Type.HasValue)
            {
                settings["type"] = Type.Value.Serialize();
            }

            if (ViewTemplateHandler.HasValue())
            {
                settings["viewTemplate"] = new ClientHandlerDescriptor { HandlerName = ViewTemplateHandler };
            }

            if (FooterTemplateHandler.HasValue())
            {
                settings["footerTemplate"] = new ClientHandlerDescriptor { HandlerName = FooterTemplateHandler };
            }

            if (InitializeComponents.HasValue())
            {
                settings["initializeComponents"] = new ClientHandlerDescriptor { HandlerName = InitializeComponents };
            }

            // Each command becomes its own dictionary, in collection order. A missing or empty
            // collection omits promptCommands entirely.
            if (PromptCommands != null && PromptCommands.Any())
            {
                settings["promptCommands"] = PromptCommands.Select(item => item.Serialize()).ToList();
            }

            // Only null is checked, so an empty array is still written as promptSuggestions: [].
            if (PromptSuggestions != null)
            {
                settings["promptSuggestions"] = PromptSuggestions;
            }

            return settings;
        }
    }
}
