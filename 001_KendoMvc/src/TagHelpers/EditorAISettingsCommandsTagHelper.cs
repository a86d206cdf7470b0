/*
 * Collects the <command> tags of an inline AI prompt in a list and hands itself to the enclosing
 * InlineAIPromptTagHelper as its Commands.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;commands&gt; of an inline AI prompt: its AI commands, each a &lt;command&gt;.
    /// </summary>
    [HtmlTargetElement("commands", ParentTag = "kendo-inlineaiprompt")]
    [RestrictChildren("command")]
    [SuppressTagRendering]
    public class EditorAISettingsCommandsTagHelper : TagHelperCollectionBase<EditorAISettingsCommandTagHelper>
    {
        public EditorAISettingsCommandsTagHelper() : base(new List<EditorAISettingsCommandTagHelper>())
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(InlineAIPromptTagHelper), out var prompt))
            {
                (prompt as InlineAIPromptTagHelper).Commands = this;
            }
        }

        public IEnumerable<Dictionary<string, object>> Serialize()
        {
            // ToList runs every command's Serialize at once and returns the resulting dictionaries
            // as a list.
            return this.Select(command => command.Serialize()).ToList();
        }
    }
}
