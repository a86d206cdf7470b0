using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

#region GridColumnCommandsTagHelper

/// <summary>
/// The tag helper for the commands of a kendo-grid-column tag helper.
/// </summary>
[HtmlTargetElement("commands", ParentTag = "column")]
[RestrictChildren("column-command")]
[SuppressTagRendering]
public class GridColumnCommandsTagHelper : TagHelperCollectionBase<GridColumnCommandTagHelper>
{
    /// <summary>
    /// Gets the column commands.
    /// </summary>
    /// <value>
    /// The column commands.
    /// </value>
    public IList<GridColumnCommandTagHelper> Commands
    {
        get
        {
            return InternalRef;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GridColumnCommandsTagHelper" /> class.
    /// </summary>
    public GridColumnCommandsTagHelper() : base([])
    {

    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child column-command elements are processed first so they can add themselves to this
        // collection before base processing runs.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // Attaches only when a column is in the context items; otherwise the collection is not
        // linked to any column.
        Type parent = typeof(GridColumnTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridColumnTagHelper).Commands = this;
        }
    }
}
#endregion
