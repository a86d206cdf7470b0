using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;

namespace Kendo.Mvc.TagHelpers;

/// <summary>
/// Kendo UI ToolBarItemButtons implementation
/// </summary>
[RestrictChildren("toolbar-button")]
[HtmlTargetElement("buttons", ParentTag = "item")]
[SuppressTagRendering]
public class ToolBarItemButtonsTagHelper : TagHelperCollectionBase<ToolBarItemButtonTagHelper>
{
    /// <summary>
    /// The list starts empty and is filled by each toolbar-button child as it registers through
    /// AddSelfToParent.
    /// </summary>
    public ToolBarItemButtonsTagHelper() : base(new List<ToolBarItemButtonTagHelper>())
    {

    }

    /// <summary>
    /// Asynchronously executes the <see cref="TagHelper"/> with the given <paramref name="context"/> and
    /// <paramref name="output"/>.
    /// </summary>
    /// <param name="context">Contains information associated with the current HTML tag.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Method to be overriden if the component should be added to any of the parent collections
    /// The Context has Items collection containing all parents, which can be used to reference them accordingly
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // The collection attaches itself to the enclosing item. A second buttons tag in the same
        // item replaces the first set.
        Type parentType = typeof(ToolBarItemTagHelper);
        if (context.Items.ContainsKey(parentType))
        {
            (((ToolBarItemTagHelper)context.Items[parentType])).Buttons = this;
        }
    }

    /// <summary>
    /// This exposes the same list the base class holds, so changes made through it affect the
    /// collection directly.
    /// </summary>
    public IList<ToolBarItemButtonTagHelper> Buttons { get { return InternalRef; } }
}
