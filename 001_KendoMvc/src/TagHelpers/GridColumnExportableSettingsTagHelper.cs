/*
 * Captures a grid column's exportable settings from an exportable tag inside a column tag and
 * attaches itself to that column. Its Excel and PDF flags can later be read as a dictionary.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers;
#region GridColumnExportableSettingsTagHelper

/// <summary>
/// The tag helper for the exportable of the column of a kendo-grid tag helper.
/// </summary>
[HtmlTargetElement("exportable", ParentTag = "column", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class GridColumnExportableSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GridColumnExportableSettingsTagHelper"/> class.
    /// </summary>
    
    public GridColumnExportableSettingsTagHelper()
    {

    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <inheritdoc />
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // Attaches only when the enclosing column has registered itself in context.Items under its
        // type; otherwise the reference is never set.
        Type parent = typeof(GridColumnTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridColumnTagHelper).Exportable = this;
        }
    }
    public bool? Enabled { get; set; }
    public bool? Excel { get; set; }
    public bool? Pdf { get; set; }
    internal Dictionary<string, object> SerializeSettings()
    {
        var options = new Dictionary<string, object>();

        // Null flags are left out. With neither Excel nor Pdf set the result is empty, and setting
        // only Pdf to false yields a single pdf entry holding false.
        if (Excel.HasValue)
        {
            options["excel"] = Excel;
        }
        if (Pdf.HasValue)
        {
            options["pdf"] = Pdf;
        }

        return options;
    }
    
}

#endregion
