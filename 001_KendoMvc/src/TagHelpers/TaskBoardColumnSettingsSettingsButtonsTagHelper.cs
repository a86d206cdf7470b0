/*
 * Gathers the button tags nested in column-settings into a list and passes the collection itself
 * to the column settings' Buttons, where each button is serialized in order. The base class
 * registers the collection before its children are set up, so each button can add itself. No
 * markup is rendered.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The header buttons of the task board columns, one button child each.
    /// </summary>
    [HtmlTargetElement("buttons", ParentTag = "column-settings")]
    [RestrictChildren("button")]
    [SuppressTagRendering]
    public class TaskBoardColumnSettingsSettingsButtonsTagHelper : TagHelperCollectionBase<TaskBoardColumnSettingsSettingsButtonTagHelper>
    {
        public TaskBoardColumnSettingsSettingsButtonsTagHelper()
            : base(new List<TaskBoardColumnSettingsSettingsButtonTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Outside a column-settings tag, the buttons are attached nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardColumnSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardColumnSettingsTagHelper).Buttons = this;
            }
        }
    }
}
