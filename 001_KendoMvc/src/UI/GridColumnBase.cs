namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// Base of the grid's columns: title, width, templates and attributes, each written for the
    /// client only when set.
    /// </summary>
    public abstract class GridColumnBase<T> : JsonObject, IGridColumn where T : class
    {
        protected GridColumnBase(Grid<T> grid)
        {
            Grid = grid;
            HtmlAttributes = new Dictionary<string, object>();
            HeaderHtmlAttributes = new Dictionary<string, object>();
        }

        public Grid<T> Grid { get; private set; }

        public string Title { get; set; }

        public string Width { get; set; }

        public bool Hidden { get; set; }

        public bool Locked { get; set; }

        public string ClientTemplate { get; set; }

        public string ClientTemplateHandler { get; set; }

        public string ClientHeaderTemplate { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; private set; }

        public IDictionary<string, object> HeaderHtmlAttributes { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Width.HasValue())
            {
                json["width"] = Width;
            }

            if (Hidden)
            {
                json["hidden"] = true;
            }

            if (Locked)
            {
                json["locked"] = true;
            }

            // A template handler names a client function and wins over a template string.
            if (ClientTemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = ClientTemplateHandler };
            }
            else if (ClientTemplate.HasValue())
            {
                json["template"] = ClientTemplate;
            }

            if (ClientHeaderTemplate.HasValue())
            {
                json["headerTemplate"] = ClientHeaderTemplate;
            }

            if (HtmlAttributes.Count > 0)
            {
                json["attributes"] = HtmlAttributes;
            }

            if (HeaderHtmlAttributes.Count > 0)
            {
                json["headerAttributes"] = HeaderHtmlAttributes;
            }
        }

        /// <summary>
        /// The builders of the column's cells when rows are rendered on the server: display cells
        /// hold the column's attributes; edit and insert cells are display cells unless a column
        /// has editors of its own.
        /// </summary>
        protected virtual IGridDataCellBuilder CreateDisplayBuilderCore(IGridHtmlHelper htmlHelper)
        {
            var builder = new GridDataCellBuilderBase();
            builder.HtmlAttributes.Merge(HtmlAttributes);
            return builder;
        }

        protected virtual IGridDataCellBuilder CreateEditBuilderCore(IGridHtmlHelper htmlHelper)
        {
            return CreateDisplayBuilderCore(htmlHelper);
        }

        protected virtual IGridDataCellBuilder CreateInsertBuilderCore(IGridHtmlHelper htmlHelper)
        {
            return CreateDisplayBuilderCore(htmlHelper);
        }
    }
}
