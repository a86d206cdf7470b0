/*
 * Represents one AI command tag and the commands nested under it. Each command attaches itself to
 * the closest command collection found in context.Items. Serialize turns the command into the
 * dictionary of an EditorAICommandSettings and adds any nested commands under "items" through the
 * Items collection, whose Serialize calls back into each command.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A &lt;command&gt;: one AI command with its id, text, prompt handler and icon, and the
    /// commands nested in its &lt;items&gt;.
    /// </summary>
    [HtmlTargetElement("command", ParentTag = "commands")]
    [HtmlTargetElement("command", ParentTag = "items")]
    [RestrictChildren("icon", "items")]
    [SuppressTagRendering]
    public class EditorAISettingsCommandTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public EditorAICommandSettingsIconSettingsTagHelper IconSettings { get; set; }

        [HtmlAttributeNotBound]
        public EditorAISettingsCommandsTagHelper Items { get; set; }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Prompt { get; set; }

        public string Icon { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Nested items enclose the command more closely than the prompt's commands do.
            if (context.Items.TryGetValue(typeof(EditorAISettingsNestedCommandsTagHelper), out var nested) && nested != null)
            {
                (nested as EditorAISettingsNestedCommandsTagHelper).Add(this);
            }
            else if (context.Items.TryGetValue(typeof(EditorAISettingsCommandsTagHelper), out var commands))
            {
                (commands as EditorAISettingsCommandsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var command = new EditorAICommandSettings { Id = Id, Text = Text, Prompt = Prompt, Icon = Icon };
            // Icon settings come from an <icon> child; only its name and variant are copied onto
            // the command's IconSettings.
            if (IconSettings != null)
            {
                command.IconSettings.Name = IconSettings.Name;
                command.IconSettings.Variant = IconSettings.Variant;
            }

            var settings = command.Serialize();
            // Items is written only when it holds at least one command, so an empty <items> adds
            // no key.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Serialize();
            }

            return settings;
        }
    }
}
