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
    /// The TagHelper for the promptTextArea label settings of the Kendo UI AIPrompt.
    /// </summary>
    [HtmlTargetElement("label", ParentTag = "prompt-text-area", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AIPromptPromptTextAreaLabelSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AIPromptPromptTextAreaLabelSettingsTagHelper"/> class.
        /// </summary>
        public AIPromptPromptTextAreaLabelSettingsTagHelper()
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
        /// Attaches to the enclosing prompt-text-area settings only if that parent has stored
        /// itself in context.Items. A later label tag replaces an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {

            var parentType = typeof(AIPromptPromptTextAreaSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as AIPromptPromptTextAreaSettingsTagHelper).Label = this;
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
        /// Specifies the content of the label.
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// If 'true' the label becomes floating when the user focuses the input or there is an initial value in the input.
        /// </summary>
        public bool? Floating
        {
            get;
            set;
        }

        #endregion
        #region Sub Properties

        /// <summary>
        /// Content is emitted only when set. Floating is emitted whenever it was given, so an
        /// explicit false reaches the client instead of falling back to its default.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();


            if (Content.HasValue())
            {
                settings["content"] = Content;
            }

            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }

            return settings;
        }
        #endregion
    }
}
