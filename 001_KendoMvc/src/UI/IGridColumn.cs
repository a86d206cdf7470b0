namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A column of the grid, as its builders configure it.
    /// </summary>
    public interface IGridColumn
    {
        string Title { get; set; }

        string Width { get; set; }

        bool Hidden { get; set; }

        bool Locked { get; set; }

        string ClientTemplate { get; set; }

        string ClientTemplateHandler { get; set; }

        string ClientHeaderTemplate { get; set; }

        IDictionary<string, object> HtmlAttributes { get; }

        IDictionary<string, object> HeaderHtmlAttributes { get; }
    }
}
