namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;ai-assistant&gt; tag: the options of an AI prompt nested in a widget's &lt;ai&gt;
    /// settings. It renders nothing; its options (and those of its messages, prompt-outputs and
    /// output-actions tags) go to the enclosing <see cref="IAiPromptSettingsContainer"/>.
    /// </summary>
    [HtmlTargetElement("ai-assistant", ParentTag = "ai")]
    [RestrictChildren("messages", "prompt-outputs", "output-actions")]
    public class AIPromptAssistantTagHelper : AIPromptTagHelper
    {
        public AIPromptAssistantTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
            IsSettingsContainer = true;
        }

        public override void Init(TagHelperContext context)
        {
            base.Init(context);

            // The child tags look their parent up under the AI prompt's type.
            context.Items[typeof(AIPromptTagHelper)] = this;
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);

            foreach (var container in context.Items.Values.OfType<IAiPromptSettingsContainer>())
            {
                container.AIPromptSettings = new Dictionary<string, object>(Serialize());
            }

            output.SuppressOutput();
        }
    }
}
