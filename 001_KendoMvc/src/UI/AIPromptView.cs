/*
 * Describes one view of the AIPrompt (its button, name, type, templates, prompt commands and
 * suggestions) and serializes the parts that are set into the JSON object the client receives.
 * Icon and template options each have several sources for the same key. Serialize picks one by a
 * fixed precedence with if/else chains instead of letting them overwrite each other. Prompt
 * commands are serialized through their own Serialize, so commands and their sub-items are emitted
 * recursively.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents a view of the AIPrompt.
    /// </summary>
    public class AIPromptView : JsonObject
    {
        public AIPromptView()
        {
        }

        public string ButtonText { get; set; }

        public string ButtonIcon { get; set; }

        /// <summary>
        /// Read-only and created with the view, so the reference is never null when Serialize calls
        /// ToJson on it.
        /// </summary>
        public AIPromptViewButtonIconSettings ButtonIconSettings { get; } = new AIPromptViewButtonIconSettings();

        public string Name { get; set; }

        public ViewType? Type { get; set; }

        public string ViewTemplate { get; set; }

        public string ViewTemplateId { get; set; }

        public string ViewTemplateHandler { get; set; }

        public string FooterTemplate { get; set; }

        public string FooterTemplateId { get; set; }

        public string FooterTemplateHandler { get; set; }

        /// <summary>
        /// Starts as an empty descriptor and is written only when HasValue() reports a handler.
        /// </summary>
        public ClientHandlerDescriptor InitializeComponents { get; set; } = new ClientHandlerDescriptor();

        public List<AIPromptViewPromptCommand> PromptCommands { get; set; } = new List<AIPromptViewPromptCommand>();

        public ICollection<string> PromptSuggestions { get; set; } = new List<string>();

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (ButtonText.HasValue())
            {
                json["buttonText"] = ButtonText;
            }

            // The icon settings win over the icon name when they hold anything.
            var buttonIcon = ButtonIconSettings.ToJson();
            if (buttonIcon.Any())
            {
                json["buttonIcon"] = buttonIcon;
            }
            else if (ButtonIcon.HasValue())
            {
                json["buttonIcon"] = ButtonIcon;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Type.HasValue)
            {
                json["type"] = Type.Value.Serialize();
            }

            // The template id wins over the handler, the handler over the inline template.
            if (ViewTemplateId.HasValue())
            {
                // A template id becomes a client expression that reads the HTML of the element
                // with that id. For ViewTemplateId "tpl", the handler name is
                // jQuery('#tpl').html().
                json["viewTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", ViewTemplateId) };
            }
            else if (ViewTemplateHandler.HasValue())
            {
                json["viewTemplate"] = new ClientHandlerDescriptor { HandlerName = ViewTemplateHandler };
            }
            else if (ViewTemplate.HasValue())
            {
                json["viewTemplate"] = ViewTemplate;
            }

            if (FooterTemplateId.HasValue())
            {
                json["footerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", FooterTemplateId) };
            }
            else if (FooterTemplateHandler.HasValue())
            {
                json["footerTemplate"] = new ClientHandlerDescriptor { HandlerName = FooterTemplateHandler };
            }
            else if (FooterTemplate.HasValue())
            {
                json["footerTemplate"] = FooterTemplate;
            }

            if (InitializeComponents.HasValue())
            {
                json["initializeComponents"] = InitializeComponents;
            }

            // Commands go out as one JSON object per command, each built by that command's own
            // Serialize.
            if (PromptCommands.Any())
            {
                json["promptCommands"] = PromptCommands.ToJson();
            }

            // A null or empty suggestion list adds no key; otherwise the collection of strings is
            // passed through as it is.
            if (PromptSuggestions != null && PromptSuggestions.Any())
            {
                json["promptSuggestions"] = PromptSuggestions;
            }
        }
    }
}
