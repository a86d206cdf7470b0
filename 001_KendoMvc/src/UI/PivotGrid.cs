/*
 * Configures a pivot grid and renders an empty div for it. Its data source is either the name of
 * one on the page or a PivotDataSource built in place. Serialize picks one, then adds the set
 * options and the Excel and PDF export settings, each only when it yields entries.
 * WriteInitializationScript passes the result with the widget name to the initializer for the
 * widget's selector.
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
    /// The pivot grid: the cube's rows, columns and measures from a pivot data source on the page.
    /// </summary>
    public class PivotGrid<T> : WidgetBase where T : class
    {
        public PivotGrid(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // DataSource, Excel and Pdf are created here and never replaced from outside, so
            // Serialize can read them without null checks; Pdf is also given this grid.
            DataSource = new PivotDataSource();
            Excel = new PivotGridExcelSettings<T>();
            Pdf = new PivotGridPdfSettings<T> { PivotGrid = this };
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public PivotDataSource DataSource { get; private set; }

        public string DataSourceId { get; set; }

        public string Configurator { get; set; }

        public bool? AutoBind { get; set; }

        public double? ColumnWidth { get; set; }

        public string Height { get; set; }

        public bool? Filterable { get; set; }

        public bool? Sortable { get; set; }

        public bool? Reorderable { get; set; }

        public PivotGridExcelSettings<T> Excel { get; private set; }

        public PivotGridPdfSettings<T> Pdf { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PivotGrid", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Event handlers first, then each option that is set; unset options leave their key out.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            // A data source on the page, given by name, wins over the configured one.
            if (DataSourceId.HasValue())
            {
                // With DataSourceId = "ds" and Columns filled in, only the name is written and the
                // configured columns are dropped.
                json["dataSource"] = new ClientHandlerDescriptor { HandlerName = DataSourceId };
            }
            else
            {
                var dataSource = DataSource.ToJson();
                // ToJson is checked rather than the object, so a data source whose serialization
                // is empty leaves the dataSource key out.
                if (dataSource.Any())
                {
                    json["dataSource"] = dataSource;
                }
            }

            if (Configurator.HasValue())
            {
                json["configurator"] = Configurator;
            }

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (ColumnWidth.HasValue)
            {
                json["columnWidth"] = ColumnWidth;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            if (Filterable.HasValue)
            {
                // The nullable flags write false as well as true; only null leaves their key out.
                json["filterable"] = Filterable;
            }

            if (Sortable.HasValue)
            {
                json["sortable"] = Sortable;
            }

            if (Reorderable.HasValue)
            {
                json["reorderable"] = Reorderable;
            }

            // Excel.Serialize returns only the set options, so with none set it is empty and no
            // excel key is written; likewise pdf appears only when its margin serializes to
            // something.
            var excel = Excel.Serialize();
            if (excel.Any())
            {
                json["excel"] = excel;
            }

            var pdf = Pdf.Serialize();
            if (pdf.Any())
            {
                json["pdf"] = pdf;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
