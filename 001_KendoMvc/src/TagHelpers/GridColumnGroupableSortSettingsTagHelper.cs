using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

#region GridColumnGroupableSortSettingsTagHelper

/// <summary>
/// The tag helper for the column groupable sort of a kendo-grid-column tag helper.
/// </summary>
[HtmlTargetElement("grid-column-groupable-sort", ParentTag = "groupable", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class GridColumnGroupableSortSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GridColumnGroupableSortSettingsTagHelper" /> class.
    /// </summary>
    public GridColumnGroupableSortSettingsTagHelper()
    {
    }

    /// <summary>
    /// Gets or sets the compare.
    /// </summary>
    /// <value>
    /// The compare.
    /// </value>
    public string Compare { get; set; }

    /// <summary>
    /// Gets or sets the initial direction.
    /// </summary>
    /// <value>
    /// The initial direction.
    /// </value>
    public ListSortDirection Dir { get; set; }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parent = typeof(GridColumnGroupableSettingsTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridColumnGroupableSettingsTagHelper).Sort = this;
        }
    }

    /// <summary>
    /// Serializes the column IGroupable sort to dictionary.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, object> Serialize()
    {
        var options = SerializeSettings();

        // Only Ascending maps to "asc"; every other value, including one not named here, maps to
        // "desc". An unset Dir takes the enum's default value.
        var sort = Dir switch
        {
            ListSortDirection.Ascending => "asc",
            ListSortDirection.Descending => "desc",
            _ => "desc"
        };
        
        // The dir key is always written, even when no compare handler is given.
        options["dir"] = sort;

        return options;
    }

    internal Dictionary<string, object> SerializeSettings()
    {
        var options = new Dictionary<string, object>();
        
        if (Compare.HasValue())
        {
            // The compare value becomes a client handler, not a literal string.
            options["compare"] = CreateHandler(Compare);
        }

        return options;
    }
}
#endregion
