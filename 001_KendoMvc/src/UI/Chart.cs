/*
 * Builds a chart for model type T. WriteHtml emits the element from CreateElement with the widget
 * id and attributes. WriteInitializationScript calls the initializer with WidgetName and the
 * dictionary that Serialize returns. Serialize starts from the events and adds the local data
 * under dataSource.data. It turns each series, axis and pane list into a list of dictionaries and
 * nests each settings group, leaving out empty lists and empty groups. The constructor and the
 * property initializers create every list and settings object, so Serialize can read them without
 * null checks. Subclasses change the client widget and the element through the two virtual
 * members.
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
    /// The Chart widget: series of the model's values drawn against category and value axes,
    /// bound to local data. Serialize writes only the options that are set.
    /// </summary>
    public class Chart<T> : WidgetBase, IChart where T : class
    {
        public Chart(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Series = new List<ChartSeries<T>>();
            CategoryAxis = new List<ChartCategoryAxis<T>>();
            ValueAxis = new List<ChartValueAxis<T>>();
            Panes = new List<ChartPane>();
            // The legend gets a reference back to this chart.
            Legend = new ChartLegendSettings<T> { Chart = this };
            ChartArea = new ChartArea();
            Title = new ChartTitle();
            Tooltip = new ChartTooltip();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Prefix of the element ids that template ids name; the client reads the template with
        /// jQuery(IdPrefix + id).html().
        /// </summary>
        public string IdPrefix
        {
            get
            {
                // A template id "tip" is therefore looked up as "#tip".
                return "#";
            }
        }

        /// <summary>
        /// The local data the chart is bound to.
        /// </summary>
        public IEnumerable<T> Data { get; set; }

        public bool? AutoBind { get; set; }

        public IList<ChartSeries<T>> Series { get; private set; }

        public IList<ChartCategoryAxis<T>> CategoryAxis { get; private set; }

        public IList<ChartValueAxis<T>> ValueAxis { get; private set; }

        public IList<ChartXAxis<T>> XAxis { get; } = new List<ChartXAxis<T>>();

        public IList<ChartYAxis<T>> YAxis { get; } = new List<ChartYAxis<T>>();

        public IList<ChartPane> Panes { get; private set; }

        public ChartLegendSettings<T> Legend { get; private set; }

        public ChartPaneDefaults PaneDefaults { get; } = new ChartPaneDefaults();

        public ChartAxisDefaultsSettings<T> AxisDefaults { get; } = new ChartAxisDefaultsSettings<T>();

        public ChartArea ChartArea { get; private set; }

        public ChartTitle Title { get; private set; }

        public ChartTooltip Tooltip { get; private set; }

        public ChartNoDataSettings NoData { get; } = new ChartNoDataSettings();

        public ChartMessagesSettings Messages { get; } = new ChartMessagesSettings();

        public string Theme { get; set; }

        public bool? Transitions { get; set; }

        /// <summary>
        /// The client widget the chart initializes; StockChart and Sparkline name their own.
        /// </summary>
        protected virtual string WidgetName
        {
            get
            {
                return "Chart";
            }
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The script uses WidgetName, so a subclass that overrides it initializes a different
            // client widget with the same options.
            writer.Write(Initializer.Initialize(Selector, WidgetName, Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            CreateElement()
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }

        protected virtual IHtmlNode CreateElement()
        {
            // Subclasses may return another element; WriteHtml still adds the id and attributes to
            // whatever is returned.
            return new HtmlElement("div");
        }

        public override IDictionary<string, object> Serialize()
        {
            // Events are copied first; any option key set below with the same name replaces an
            // event entry.
            var result = new Dictionary<string, object>(Events);

            if (Data != null)
            {
                // The data is wrapped as { data: Data }, and the dictionary holds the same
                // enumerable reference rather than a copy.
                result["dataSource"] = new Dictionary<string, object> { { "data", Data } };
            }

            if (AutoBind.HasValue)
            {
                result["autoBind"] = AutoBind;
            }

            // Each list is serialized item by item; a chart with one series and no axes writes
            // series: [ {...} ] and no axis keys at all.
            SerializeItems("series", Series.Select(series => series.Serialize()), result);
            SerializeItems("categoryAxis", CategoryAxis.Select(axis => axis.Serialize()), result);
            SerializeItems("valueAxis", ValueAxis.Select(axis => axis.Serialize()), result);
            SerializeItems("xAxis", XAxis.Select(axis => axis.Serialize()), result);
            SerializeItems("yAxis", YAxis.Select(axis => axis.Serialize()), result);
            SerializeItems("panes", Panes.Select(pane => pane.Serialize()), result);

            // SerializeData drops groups whose dictionary is empty, so an untouched legend or
            // title adds nothing.
            SerializeData("paneDefaults", PaneDefaults.SerializeSettings(), result);
            SerializeData("axisDefaults", AxisDefaults.Serialize(), result);
            SerializeData("legend", Legend.Serialize(), result);
            SerializeData("chartArea", ChartArea.Serialize(), result);
            // Title and tooltip are written through their serializer objects rather than a
            // Serialize method of their own.
            SerializeData("title", Title.CreateSerializer().Serialize(), result);
            SerializeData("tooltip", Tooltip.CreateSerializer().Serialize(), result);
            SerializeData("noData", NoData.Serialize(), result);
            SerializeData("messages", Messages.Serialize(), result);

            if (Theme.HasValue())
            {
                result["theme"] = Theme;
            }

            if (Transitions.HasValue)
            {
                result["transitions"] = Transitions;
            }

            return result;
        }

        /// <summary>
        /// Adds the options under the key only when there are any.
        /// </summary>
        protected void SerializeData(string key, IDictionary<string, object> data, IDictionary<string, object> result)
        {
            // data must not be null, because Count is read without a check; only a non-empty
            // dictionary is stored under key.
            if (data.Count > 0)
            {
                result[key] = data;
            }
        }

        private static void SerializeItems(string key, IEnumerable<IDictionary<string, object>> items, IDictionary<string, object> result)
        {
            // ToList runs the lazy Select once, so each item's Serialize is called a single time
            // before the count is checked.
            var list = items.ToList();

            if (list.Count > 0)
            {
                result[key] = list;
            }
        }
    }
}
