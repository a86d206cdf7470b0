using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The TagHelper for the prompt outputs of the prompt.
    /// </summary>
    [HtmlTargetElement("prompt-output", ParentTag = "prompt-outputs", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class AIPromptPromptOutputTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AIPromptPromptOutputTagHelper"/> class.
        /// </summary>
        public AIPromptPromptOutputTagHelper()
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
        /// Appends in markup order. Ids are not checked here, so duplicate or missing Ids pass
        /// through unchanged.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {

            var parentType = typeof(AIPromptPromptOutputsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptPromptOutputsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Returns a <see cref="Dictionary{TKey,TValue}" /> that represents the current object.
        /// </summary>
        /// <returns>A <see cref="Dictionary{TKey,TValue}" /> that represents the current object.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        #region Properties

        /// <summary>
        /// Sets the unique AI Prompt Output identifier.
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the assistant message of the output which represents the prompt response from an artificial intelligence point of view.
        /// </summary>
        public string Output
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the user message of the prompt output which represents the user turn from a conversation.
        /// </summary>
        public string Prompt
        {
            get;
            set;
        }

        #endregion
        #region Sub Properties

        /// <summary>
        /// All three fields are optional. An output with none set still occupies a place in the
        /// list as an empty object.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The Id is sent as given, with no uniqueness or format check.
            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Output.HasValue())
            {
                settings["output"] = Output;
            }

            if (Prompt.HasValue())
            {
                settings["prompt"] = Prompt;
            }

            return settings;
        }
        #endregion
    }
}
