/*
 * Collects the item tags of a task board's card menu into a list and hands the collection itself
 * to the board's CardMenu. The base class registers this collection in the context before its
 * items are set up, so each item finds it and adds itself. The tag renders no markup of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The card menu of the task board, one item child each.
    /// </summary>
    [HtmlTargetElement("card-menu", ParentTag = "kendo-taskboard")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class TaskBoardCardMenuItemsTagHelper : TagHelperCollectionBase<TaskBoardCardMenuTagHelper>
    {
        public TaskBoardCardMenuItemsTagHelper()
            : base(new List<TaskBoardCardMenuTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// With no task board in the context, the menu is attached nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardTagHelper).CardMenu = this;
            }
        }
    }
}
