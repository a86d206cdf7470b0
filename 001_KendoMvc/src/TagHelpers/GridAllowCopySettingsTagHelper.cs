using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers;

#region GridAllowCopySettingsTagHelper
/// <summary>
/// The tag helper for the allow copy of a kendo grid.
/// </summary>
[HtmlTargetElement("allow-copy", ParentTag = "kendo-grid", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class GridAllowCopySettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GridAllowCopySettingsTagHelper"/> class.
    /// </summary>
   
    public GridAllowCopySettingsTagHelper()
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
        // Registers only when a kendo-grid is in the context items; otherwise nothing is attached.
        Type parent = typeof(GridTagHelper);
        if (context.Items.ContainsKey(parent))
        {
            (context.Items[parent] as GridTagHelper).AllowCopy = this;
        }
    }

    /// <summary>
    /// Serializes the options collection.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, object> Serialize()
    {
        // The result holds only the delimeter key, and it is empty when no delimeter is given.
        var options = SerializeSettings();

        return options;
    }

    public bool? Enabled { get; set; }
    public string Delimeter { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        var options = new Dictionary<string, object>();

        // The delimeter is added only when it has a value.
        if (Delimeter.HasValue())
        {
            options["delimeter"] = Delimeter;
        }

        return options;
    }
}
#endregion
