/*
 * Collects a grid column's groupable settings from a groupable tag placed inside either a column
 * or a foreign-key-column tag, and registers itself with whichever of those parents is present. A
 * nested grid-column-groupable-sort child fills Sort, and serialization turns it into a nested
 * sort entry.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers;
#region GridColumnGroupableSettingsTagHelper

/// <summary>
/// The tag helper for the groupable of the column of a kendo-grid tag helper.
/// </summary>
[HtmlTargetElement("groupable", ParentTag = "column", TagStructure = TagStructure.NormalOrSelfClosing)]
[HtmlTargetElement("groupable", ParentTag = "foreign-key-column", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("grid-column-groupable-sort")]
[SuppressTagRendering]
public class GridColumnGroupableSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Set by the child sort tag helper when it attaches itself; stays null if no sort child is
    /// declared.
    /// </summary>
    [HtmlAttributeNotBound]
    public GridColumnGroupableSortSettingsTagHelper Sort { get; set; }
    public GridColumnGroupableSettingsTagHelper()
    {
        
    }

    public bool? Enabled { get; set; }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parent = typeof(GridColumnTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridColumnTagHelper).GroupableSettings = this;
        }
        else
        {
            // The plain column parent is checked first, so the foreign-key column receives these
            // settings only when no column is registered in context.Items.
            parent = typeof(GridForeignKeyColumnSettingsTagHelper);
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as GridForeignKeyColumnSettingsTagHelper).GroupableSettings = this;
            }
        }
    }

    /// <summary>
    /// Serializes the options collection.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, object> Serialize()
    {
        return SerializeSettings();
    }

    internal Dictionary<string, object> SerializeSettings()
    {
        var options = new Dictionary<string, object>();
        
        if (Sort != null)
        {
            var sort = Sort.Serialize();
            // The sort's Serialize always adds a dir entry, so this check passes whenever Sort is
            // set. Without Sort the returned dictionary is empty.
            if (sort.Any())
            {
                options["sort"] = sort;
            }
        }
        
        return options;
    }
}
#endregion
