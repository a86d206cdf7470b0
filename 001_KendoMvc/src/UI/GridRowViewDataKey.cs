namespace Kendo.Mvc.UI
{
    using System.Data;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A grid data key of a DataRowView model, read from the row's column of that name.
    /// </summary>
    public class GridRowViewDataKey : IGridDataKey<DataRowView>
    {
        public GridRowViewDataKey(string fieldName)
        {
            RouteKey = "id";
            Name = fieldName;
        }

        public string Name { get; }

        public string RouteKey { get; set; }

        public object GetValue(object dataItem)
        {
            return ((DataRowView)dataItem)[Name];
        }

        public string HiddenFieldHtml(IHtmlHelper<DataRowView> htmlHelper)
        {
            var row = htmlHelper.ViewData.Model;
            return htmlHelper.Hidden(Name, row == null ? null : GetValue(row), new { @data_role = "modeldatakey" }).ToHtmlString();
        }
    }
}
