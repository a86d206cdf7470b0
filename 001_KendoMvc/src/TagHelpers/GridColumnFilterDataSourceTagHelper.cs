/*
 * Supplies a data source nested under a filterable tag by reusing the general data source tag
 * helper and binding itself to an enclosing widget that accepts this type.
 */
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;

namespace Kendo.Mvc.TagHelpers;

/// <summary>
/// The tag helper for the dataSource of a kendo-grid filterable tag helper.
/// </summary>
[HtmlTargetElement("datasource", ParentTag = "filterable")]
[RestrictChildren("schema", "filters", "transport", "sorts")]
public class GridColumnFilterDataSourceTagHelper : DataSourceTagHelper
{
    public GridColumnFilterDataSourceTagHelper(IKendoHtmlGenerator generator) : base(generator)
    {
    }

    protected override void SetDataSource(object item)
    {
        // Only items implementing the matching IDataBoundWidget receive this data source, and
        // IsNested is set only in that case.
        if (item is IDataBoundWidget<GridColumnFilterDataSourceTagHelper>)
        {
            (item as IDataBoundWidget<GridColumnFilterDataSourceTagHelper>).Datasource = this;
            IsNested = true;
        }
    }

    /// <inheritdoc />
    public override IDictionary<string, object> Serialize()
    {
        return base.Serialize();
    }
}
