/*
 * Collects the checkbox items of a group and hands the collection to the enclosing
 * CheckBoxGroupTagHelper as its Items. The tag is accepted under both kendo-checkboxgroup and
 * checkboxgroup-editor. Both of those parents are CheckBoxGroupTagHelper, so one lookup serves
 * both.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-checkboxgroup-items&gt; of a checkbox group.
    /// </summary>
    [HtmlTargetElement("kendo-checkboxgroup-items", ParentTag = "kendo-checkboxgroup")]
    [HtmlTargetElement("kendo-checkboxgroup-items", ParentTag = "checkboxgroup-editor")]
    [RestrictChildren("kendo-checkboxgroup-item")]
    [SuppressTagRendering]
    public class CheckBoxGroupItemsTagHelper : TagHelperCollectionBase<CheckBoxGroupItemTagHelper>
    {
        public CheckBoxGroupItemsTagHelper() : base(new List<CheckBoxGroupItemTagHelper>())
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This assigns rather than appends, so the last items tag to run is the one the group
            // uses.
            if (context.Items.TryGetValue(typeof(CheckBoxGroupTagHelper), out var group))
            {
                (group as CheckBoxGroupTagHelper).Items = this;
            }
        }
    }
}
