/*
 * Collects the edit-pane options of a task board. The tag registers itself as the board's Editable
 * property, and its nested buttons tag fills Buttons. Serialize returns false when editing is
 * turned off. Otherwise it returns a dictionary of the buttons and header template, which the
 * board writes under "editable" as is.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The edit pane of a task board: its buttons and header template.
    /// </summary>
    [HtmlTargetElement("editable", ParentTag = "kendo-taskboard", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("buttons")]
    [SuppressTagRendering]
    public class TaskBoardEditableSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The board tag must be present in the context items; outside one, these settings are
        /// dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardTagHelper).Editable = this;
            }
        }

        public bool? Enabled { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardEditableSettingsButtonsTagHelper Buttons { get; set; }

        public string HeaderTemplate { get; set; }

        public string HeaderTemplateId { get; set; }

        public string HeaderTemplateHandler { get; set; }

        /// <summary>
        /// Disabled editing is written as false; otherwise the settings that were set.
        /// </summary>
        public object Serialize()
        {
            // Only an explicit false disables editing. Null or true fall through, and a tag with
            // nothing set then yields an empty dictionary rather than false.
            if (Enabled == false)
            {
                return false;
            }

            var settings = new Dictionary<string, object>();

            if (Buttons != null)
            {
                // Each button contributes its own dictionary; when no buttons were collected the
                // key is omitted.
                var buttons = Buttons.Select(b => b.Serialize()).ToList();

                if (buttons.Any())
                {
                    settings["buttons"] = buttons;
                }
            }

            // The first of the template id, the template and the template handler that is set.
            if (HeaderTemplateId.HasValue())
            {
                // The client reads the template from the element whose id is IdPrefix followed by
                // HeaderTemplateId; with prefix "p-" and id "hdr" the handler text is
                // jQuery('#p-hdr').html().
                settings["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}{1}').html()", IdPrefix, HeaderTemplateId) };
            }
            else if (HeaderTemplate.HasValue())
            {
                settings["headerTemplate"] = HeaderTemplate;
            }
            else if (HeaderTemplateHandler.HasValue())
            {
                settings["headerTemplate"] = CreateHandler(HeaderTemplateHandler);
            }

            return settings;
        }
    }
}
