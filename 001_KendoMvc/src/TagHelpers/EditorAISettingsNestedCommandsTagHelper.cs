/*
 * Handles an items element inside a command and serves as that command's list of nested commands.
 * It first sets itself as the enclosing command helper's Items. While its children run, it stores
 * itself in the context's Items under its own type. Afterwards it puts back the entry that was
 * there before, so each nesting level sees its own list.
 */
using System;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the &lt;kendo-editor-aisettings-commands-items&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("items", ParentTag = "command")]
    [RestrictChildren("command")]
    [SuppressTagRendering]
    public class EditorAISettingsNestedCommandsTagHelper : EditorAISettingsCommandsTagHelper
    {
        private EditorAISettingsNestedCommandsTagHelper PreviousInstance { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            AddSelfToParent(context);

            Type parentType = this.GetType();
            if (context.Items.ContainsKey(parentType))
            {
                PreviousInstance = context.Items[parentType] as EditorAISettingsNestedCommandsTagHelper;
            }

            context.Items[parentType] = this;
            await output.GetChildContentAsync();

            if (context.Items.ContainsKey(parentType))
            {
                // PreviousInstance is null at the outermost level, so the entry is reset to null
                // there.
                context.Items[parentType] = PreviousInstance;
            }
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(EditorAISettingsCommandTagHelper);
            // There is no presence check here, so the indexer throws when no command helper is
            // registered.
            var parent = context.Items[parentType] as EditorAISettingsCommandTagHelper;
            parent.Items = this as EditorAISettingsCommandsTagHelper;
        }
    }
}
