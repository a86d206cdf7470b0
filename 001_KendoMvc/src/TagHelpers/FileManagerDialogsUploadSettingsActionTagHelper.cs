/*
 * Describes one button of the upload dialog. Each action tag adds itself to the enclosing actions
 * collection when processed. Serialize writes its text, its action as a handler and its primary
 * flag, each only when set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A button of the file manager's upload dialog: its text, the handler it runs and whether it
    /// is the primary one.
    /// </summary>
    [HtmlTargetElement("action", ParentTag = "actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FileManagerDialogsUploadSettingsActionTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerDialogsUploadSettingsActionsTagHelper);

            // With no actions collection stored under that type in context.Items, the button is
            // not added.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerDialogsUploadSettingsActionsTagHelper).Add(this);
            }
        }

        public string Text { get; set; }

        public string Action { get; set; }

        public bool? Primary { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Action.HasValue())
            {
                // The action is passed through CreateHandler rather than written as the plain
                // attribute string.
                settings["action"] = CreateHandler(Action);
            }

            // Primary is nullable so that primary="false" is still written, while leaving the
            // attribute out writes no key.
            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }

            return settings;
        }
    }
}
