/*
 * Gathers the radio group item tag helpers nested in this tag into one list, then, when a
 * RadioGroupTagHelper is stored in the shared context items under its type, hands this collection
 * to it as its Items.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers;

using Microsoft.AspNetCore.Razor.TagHelpers;

[HtmlTargetElement("kendo-radiogroup-items", ParentTag = "kendo-radiogroup")]
[HtmlTargetElement("kendo-radiogroup-items", ParentTag = "radiogroup-editor")]
[RestrictChildren("kendo-radiogroup-item")]
[SuppressTagRendering]
public class RadioGroupItemsTagHelper : TagHelperCollectionBase<RadioGroupItemTagHelper>
{
    public RadioGroupItemsTagHelper() : base(new List<RadioGroupItemTagHelper>()) { }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// The parent is found by its type key in context.Items. If no entry has that key, the
    /// collection is not attached anywhere and nothing is reported.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextType = typeof(RadioGroupTagHelper);

        if (context.Items.ContainsKey(parentContextType))
        {
            (context.Items[parentContextType] as RadioGroupTagHelper).Items = this;
        }
    }

    public IList<RadioGroupItemTagHelper> Items
    {
        get
        {
            return this.InternalRef;
        }
    }
}
