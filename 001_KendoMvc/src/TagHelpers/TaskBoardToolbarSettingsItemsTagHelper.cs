/*
 * Collects the item tags nested in a taskboard toolbar's items element and, while processing,
 * hands the whole collection to the enclosing toolbar tag helper as its Items, where each item is
 * later serialized.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

[HtmlTargetElement("items", ParentTag = "toolbar")]
[RestrictChildren("item")]
[SuppressTagRendering]
public class TaskBoardToolbarSettingsItemsTagHelper : TagHelperCollectionBase<TaskBoardToolbarSettingsItemTagHelper> {
    /// <summary>
    /// Each instance starts with its own empty list. The base collection holds that list, and Items
    /// exposes it.
    /// </summary>
    public TaskBoardToolbarSettingsItemsTagHelper() : base(new List<TaskBoardToolbarSettingsItemTagHelper>()) {
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Looks up the toolbar tag helper under its type key in context.Items. If it is absent, the
    /// collection is attached to nothing.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context) {
        var parentType = typeof(TaskBoardToolbarSettingsTagHelper);

        if (context.Items.ContainsKey(parentType)) {
            ((TaskBoardToolbarSettingsTagHelper)context.Items[parentType]).Items = this;
        }
    }

    public IList<TaskBoardToolbarSettingsItemTagHelper> Items => InternalRef;
}
