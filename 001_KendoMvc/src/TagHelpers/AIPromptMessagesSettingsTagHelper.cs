using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Razor.Runtime;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper for the Messages Settings of the Kendo UI AIPrompt.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-aiprompt", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "ai-assistant", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AIPromptMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AIPromptMessagesSettingsTagHelper"/> class.
        /// </summary>
        public AIPromptMessagesSettingsTagHelper()
        {
        }

        /// <summary>
        /// Render the TagHelper's output to the context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the parent stored in context.Items under the AIPromptTagHelper type. The
        /// same key is used under both the kendo-aiprompt and ai-assistant parents. The entry must
        /// be an AIPromptTagHelper. If the key is absent, nothing is registered and these messages
        /// are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(AIPromptTagHelper);

            // This is plain assignment, so a second messages tag under the same parent replaces
            // the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptTagHelper).Messages = this;
            }
        }

        /// <summary>
        /// Returns a <see cref="Dictionary{TKey,TValue}" /> that represents the current object.
        /// </summary>
        /// <returns>A <see cref="Dictionary{TKey,TValue}" /> that represents the current object.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point used by the parent. It returns a new dictionary on each call.
            return SerializeSettings();
        }
        #region Properties

        /// <summary>
        /// Sets the title of the predefined options' list menu.
        /// </summary>
        public string CommandsView
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the title of the copy action button which copies the current Conversation message.
        /// </summary>
        public string CopyOutput
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the title of the custom buttons.
        /// </summary>
        public string CustomView
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the title of the generate action button.
        /// </summary>
        public string GenerateOutput
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tooltip content of the retry prompt button of the generated output which defines the new output by sending the Conversation items.
        /// </summary>
        public string OutputRetryTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tooltip content of the copy button of the generated output.
        /// </summary>
        public string OutputTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the title of the toggle view options action button.
        /// </summary>
        public string OutputView
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the text of the input placeholder.
        /// </summary>
        public string PromptPlaceholder
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the title of the predefined suggestions list menu.
        /// </summary>
        public string PromptSuggestions
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the title of suggestions action button.
        /// </summary>
        public string PromptView
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the notification content when the generation process is retrying.
        /// </summary>
        public string RetryGeneration
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tooltip content of the positive rating button for the output.
        /// </summary>
        public string RatePositive
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the tooltip content of the negative rating button for the output.
        /// </summary>
        public string RateNegative
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the notification content when the generation process is stopped.
        /// </summary>
        public string StopGeneration
        {
            get;
            set;
        }

        #endregion
        #region Sub Properties

        /// <summary>
        /// Only messages that are set are emitted, so the client keeps its defaults for the rest.
        /// An empty result is still a valid, empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Each key is the camelCase form of its property name and must match the client option
            // name exactly. Renaming a key silently turns that message into an unknown option.
            if (CommandsView.HasValue())
            {
                settings["commandsView"] = CommandsView;
            }

            if (CopyOutput.HasValue())
            {
                settings["copyOutput"] = CopyOutput;
            }

            if (CustomView.HasValue())
            {
                settings["customView"] = CustomView;
            }

            if (GenerateOutput.HasValue())
            {
                settings["generateOutput"] = GenerateOutput;
            }

            if (OutputRetryTitle.HasValue())
            {
                settings["outputRetryTitle"] = OutputRetryTitle;
            }

            if (OutputTitle.HasValue())
            {
                settings["outputTitle"] = OutputTitle;
            }

            if (OutputView.HasValue())
            {
                settings["outputView"] = OutputView;
            }

            if (PromptPlaceholder.HasValue())
            {
                settings["promptPlaceholder"] = PromptPlaceholder;
            }

            if (PromptSuggestions.HasValue())
            {
                settings["promptSuggestions"] = PromptSuggestions;
            }

            if (PromptView.HasValue())
            {
                settings["promptView"] = PromptView;
            }

            if (RetryGeneration.HasValue())
            {
                settings["retryGeneration"] = RetryGeneration;
            }

            if (RatePositive.HasValue())
            {
                settings["ratePositive"] = RatePositive;
            }

            if (RateNegative.HasValue())
            {
                settings["rateNegative"] = RateNegative;
            }

            // stopGeneration and retryGeneration are independent; setting one does not imply the
            // other.
            if (StopGeneration.HasValue())
            {
                settings["stopGeneration"] = StopGeneration;
            }

            return settings;
        }
        #endregion
    }
}
