/*
 * Holds the column settings of a task board and turns them into the dictionary the board
 * serializes. Init attaches the tag to the board's ColumnSettings, and its buttons child attaches
 * itself to Buttons.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The settings of the task board's columns: width, header template and the buttons child.
    /// </summary>
    [HtmlTargetElement("column-settings", ParentTag = "kendo-taskboard", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("buttons")]
    [SuppressTagRendering]
    public class TaskBoardColumnSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Runs from Init; outside a task board nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardTagHelper).ColumnSettings = this;
            }
        }

        public double? Width { get; set; }

        public string Template { get; set; }

        [HtmlAttributeNotBound]
        public TaskBoardColumnSettingsSettingsButtonsTagHelper Buttons { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // An absent or empty buttons tag writes no buttons key; otherwise each button becomes
            // one dictionary, in markup order.
            if (Buttons != null && Buttons.Any())
            {
                settings["buttons"] = Buttons.Select(b => b.Serialize()).ToList();
            }

            // Width and template appear only when they are set, so a column-settings tag with
            // neither one and no buttons serializes to an empty dictionary.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            return settings;
        }
    }
}
