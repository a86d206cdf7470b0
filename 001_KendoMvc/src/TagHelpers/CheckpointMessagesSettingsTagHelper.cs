/*
 * Collects the message texts of a kendo-checkpoint element from a child messages tag and hands
 * them to the parent widget. While processing, it looks up the enclosing CheckpointTagHelper in
 * the shared context items and assigns itself to that helper's Messages property. The parent later
 * calls Serialize. Only properties that pass HasValue are written, so a tag with no attributes
 * yields an empty dictionary.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("messages", ParentTag = "kendo-checkpoint", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class CheckpointMessagesSettingsTagHelper : TagHelperChildBase
    {
        public CheckpointMessagesSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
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
            var parentKey = typeof(CheckpointTagHelper);

            // The parent is stored under its own type as the key. If the tag is used outside a
            // kendo-checkpoint, that key is absent and the messages are dropped without error.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as CheckpointTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string StartOver { get; set; }

        public string Restore { get; set; }

        public string Redo { get; set; }

        public string CheckpointRestoredText { get; set; }

        internal Dictionary<string, object> SerializeSettings() {
            // Keys are the client option names in camelCase. For example, with only Redo set to
            // "Again", the result is { redo: "Again" } and the other three keys are left out.
            var settings = new Dictionary<string, object>();

            if (StartOver.HasValue())
            {
                settings["startOver"] = StartOver;
            }

            if (Restore.HasValue())
            {
                settings["restore"] = Restore;
            }

            if (Redo.HasValue())
            {
                settings["redo"] = Redo;
            }

            if (CheckpointRestoredText.HasValue())
            {
                settings["checkpointRestoredText"] = CheckpointRestoredText;
            }

            return settings;
        }
    }
}
