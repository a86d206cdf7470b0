/*
 * Holds a tree list's columns, toolbar, sorting, paging, PDF export, data source and flags. It
 * writes a div with the widget's id and attributes, then a client "TreeList" start-up call for the
 * selector. Serialize builds the options, adding each part only when it was set. Paging and
 * sorting can also be sent as plain true. The data source is sent in full only when it has a read
 * URL or is custom; otherwise only its inline data is sent. The toolbar and sortable settings hold
 * a reference back to the tree list they belong to.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// A grid of hierarchical data: columns, toolbar, sorting, filtering, paging and a data source.
    /// </summary>
    public class TreeList<T> : WidgetBase where T : class
    {
        public TreeList(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            Columns = new List<TreeListColumn<T>>();
            // Toolbar and Sortable get a back-reference to this tree list, which is set before
            // either is serialized.
            Toolbar = new TreeListToolbarSettings<T> { TreeList = this };
            Sortable = new TreeListSortableSettings<T> { TreeList = this };
            Pageable = new PageableSettings();
            Pdf = new TreeListPdfSettings<T>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The prefix of element ids in selectors: "#", or escaped inside a client template.
        /// </summary>
        public string IdPrefix
        {
            // Inside a client template a bare "#" would be read by the template, so it is escaped
            // as "\#".
            get { return IsInClientTemplate ? "\\#" : "#"; }
        }

        public DataSource DataSource { get; private set; }

        public List<TreeListColumn<T>> Columns { get; private set; }

        public TreeListToolbarSettings<T> Toolbar { get; private set; }

        public TreeListSortableSettings<T> Sortable { get; private set; }

        public PageableSettings Pageable { get; private set; }

        public TreeListPdfSettings<T> Pdf { get; private set; }

        public bool? AutoBind { get; set; }

        public bool? Filterable { get; set; }

        public bool? Editable { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Reorderable { get; set; }

        public bool? Selectable { get; set; }

        public string Height { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "TreeList", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (Columns.Any())
            {
                // ToList runs each column's Serialize now rather than deferring it.
                json["columns"] = Columns.Select(column => column.Serialize()).ToList();
            }

            var toolbar = Toolbar.Serialize();
            if (toolbar.ContainsKey("items"))
            {
                // The toolbar is written only when it has "items". If "items" is its only key, the
                // bare items value is sent. For example, {items: [...]} becomes just [...], while
                // {items, name} stays a dictionary.
                json["toolbar"] = toolbar.Count == 1 ? toolbar["items"] : toolbar;
            }

            // Sorting is written when it was switched on or given settings.
            var sortable = Sortable.Serialize();
            // Non-empty sort settings are sent as a dictionary. With none, Enabled == true sends
            // plain true. A null or false Enabled sends nothing.
            if (sortable.Any())
            {
                json["sortable"] = sortable;
            }
            else if (Sortable.Enabled == true)
            {
                json["sortable"] = true;
            }

            if (Pageable.Enabled)
            {
                var pageable = Pageable.ToJson();
                // Paging that is enabled but has no settings is sent as true; otherwise its
                // dictionary is sent.
                json["pageable"] = pageable.Any() ? (object)pageable : true;
            }

            var pdf = Pdf.Serialize();
            if (pdf.Any())
            {
                json["pdf"] = pdf;
            }

            // A read URL or a Custom type sends the whole data source. A null Type counts as its
            // default here, which differs from Custom.
            if (!string.IsNullOrEmpty(DataSource.Transport.Read.Url) || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                json["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                // Without a read URL or Custom type, only inline Data is sent, wrapped as {data:
                // ...}. With neither, no "dataSource" key is written.
                json["dataSource"] = new Dictionary<string, object> { { "data", DataSource.Data } };
            }

            WriteFlag(json, "autoBind", AutoBind);
            WriteFlag(json, "filterable", Filterable);
            WriteFlag(json, "editable", Editable);
            WriteFlag(json, "navigatable", Navigatable);
            WriteFlag(json, "resizable", Resizable);
            WriteFlag(json, "reorderable", Reorderable);
            WriteFlag(json, "selectable", Selectable);

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }

        /// <summary>
        /// Writes the unwrapped bool only when the flag is set, so false is sent and null is left
        /// to the client default.
        /// </summary>
        private static void WriteFlag(IDictionary<string, object> json, string key, bool? value)
        {
            if (value.HasValue)
            {
                json[key] = value.Value;
            }
        }
    }
}
