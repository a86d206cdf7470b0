using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers;

#region GridColumnMenuColumnMenuColumnsGroupsTagHelper

/// <summary>
/// The tag helper for the settings of the columns of column menu of kendo-grid tag helper.
/// </summary>
[HtmlTargetElement("column-menu-columns-groups", ParentTag = "column-menu-columns")]
[RestrictChildren("column-menu-columns-group")]
[SuppressTagRendering]
public class GridColumnMenuColumnsGroupsTagHelper : TagHelperCollectionBase<GridColumnMenuColumnsGroupTagHelper>
{

    /// <summary>
    /// Gets the column menu groups.
    /// </summary>
    /// <value>
    /// The column menu groups.
    /// </value>
    public IList<GridColumnMenuColumnsGroupTagHelper> Groups
    {
        get
        {
            return InternalRef;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GridColumnMenuColumnsGroupsTagHelper" /> class.
    /// </summary>
    public GridColumnMenuColumnsGroupsTagHelper() : base([])
    {

    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
    {
        GetType();
        // Child group elements are processed so they can add themselves to this collection.
        await output.GetChildContentAsync();
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // Attaches only when the column menu columns element is in the context items; otherwise
        // the groups are not linked.
        Type parent = typeof(GridColumnMenuColumnsSettingsTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridColumnMenuColumnsSettingsTagHelper).Groups = this;
        }
    }
}
#endregion
