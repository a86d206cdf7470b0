/*
 * Renders a kendo-chart tag as a div plus a client script that builds the chart from a nested
 * dictionary of options. Child tags attach themselves to the chart through the context Items entry
 * that Init stores. GetInitializationScript calls Serialize. Serialize starts from
 * SerializeSettings, which holds the base options and then the chart's own scalars, collections
 * and single settings. Serialize then adds the data source. Each option is written only when it
 * was set or, for nested settings, when it serializes to at least one entry, so anything left
 * unset is simply absent from the options.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The kendo-chart tag: renders the chart's element and its initialization script. The child
    /// tags hand themselves to it under the ChartTagHelper key; each is written only when it
    /// carries any option.
    /// </summary>
    [HtmlTargetElement("kendo-chart")]
    [RestrictChildren("datasource", "category-axis", "value-axis", "x-axis", "y-axis", "series", "series-defaults", "panes", "pane-defaults", "chart-area", "chart-legend", "chart-title", "chart-subtitle", "tooltip", "zoomable", "no-data", "messages")]
    public class ChartTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        /// <summary>
        /// The generator is handed to the base and read back as Generator in WriteHtml to build the
        /// div.
        /// </summary>
        public ChartTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// Nullable so that only an explicit true or false is written; null leaves autoBind out of
        /// the options entirely.
        /// </summary>
        public bool? AutoBind { get; set; }

        /// <summary>
        /// The data source given as a child datasource tag.
        /// </summary>
        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// The id of a data source declared elsewhere on the page; it wins over a child datasource.
        /// </summary>
        public string DatasourceId { get; set; }

        /// <summary>
        /// Passed through unchanged as renderAs when HasValue() reports it set; no check of the
        /// value is made here.
        /// </summary>
        public string RenderAs { get; set; }

        public string Theme { get; set; }

        /// <summary>
        /// Like AutoBind, written only when set, so an explicit false still reaches the options.
        /// </summary>
        public bool? Transitions { get; set; }

        /// <summary>
        /// Filled by a child tag, not by an attribute; SerializeSettings writes its items as a
        /// list, as it does for the axis collections below.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesTagHelperCollection Series { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisTagHelperCollection CategoryAxis { get; set; }

        [HtmlAttributeNotBound]
        public ChartValueAxisTagHelperCollection ValueAxis { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisTagHelperCollection XAxis { get; set; }

        [HtmlAttributeNotBound]
        public ChartYAxisTagHelperCollection YAxis { get; set; }

        /// <summary>
        /// Panes is a tag with its own Panes list and is written like the axis collections, item by
        /// item.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartPanesTagHelper Panes { get; set; }

        /// <summary>
        /// The single settings below are each set by their own child tag and written as one object
        /// only when their Serialize result has entries.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartPaneDefaultsSettingsTagHelper PaneDefaults { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsSettingsTagHelper SeriesDefaults { get; set; }

        [HtmlAttributeNotBound]
        public ChartChartAreaSettingsTagHelper ChartArea { get; set; }

        [HtmlAttributeNotBound]
        public ChartLegendSettingsTagHelper Legend { get; set; }

        [HtmlAttributeNotBound]
        public ChartTitleSettingsTagHelper Title { get; set; }

        [HtmlAttributeNotBound]
        public ChartSubtitleSettingsTagHelper Subtitle { get; set; }

        [HtmlAttributeNotBound]
        public ChartTooltipSettingsTagHelper Tooltip { get; set; }

        /// <summary>
        /// Zoomable is the one setting that may be written as a bare boolean instead of an object;
        /// see SerializeSettings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartZoomableSettingsTagHelper Zoomable { get; set; }

        [HtmlAttributeNotBound]
        public ChartNoDataSettingsTagHelper NoData { get; set; }

        [HtmlAttributeNotBound]
        public ChartMessagesSettingsTagHelper Messages { get; set; }

        /// <summary>
        /// Each On... property holds text that SerializeEvents turns into a handler through
        /// CreateHandler, under the matching client event name.
        /// </summary>
        public string OnAxisLabelClick { get; set; }

        public string OnDataBound { get; set; }

        public string OnDrag { get; set; }

        public string OnDragEnd { get; set; }

        public string OnDragStart { get; set; }

        public string OnLegendItemClick { get; set; }

        public string OnLegendItemHover { get; set; }

        public string OnLegendItemLeave { get; set; }

        public string OnNoteClick { get; set; }

        public string OnNoteHover { get; set; }

        public string OnNoteLeave { get; set; }

        public string OnPaneRender { get; set; }

        public string OnPlotAreaClick { get; set; }

        public string OnPlotAreaHover { get; set; }

        public string OnPlotAreaLeave { get; set; }

        public string OnRender { get; set; }

        public string OnSelect { get; set; }

        public string OnSelectEnd { get; set; }

        public string OnSelectStart { get; set; }

        public string OnSeriesClick { get; set; }

        public string OnSeriesHover { get; set; }

        /// <summary>
        /// OnSeriesOver is separate from OnSeriesHover and goes to its own seriesOver key.
        /// </summary>
        public string OnSeriesOver { get; set; }

        public string OnSeriesLeave { get; set; }

        public string OnZoom { get; set; }

        public string OnZoomEnd { get; set; }

        public string OnZoomStart { get; set; }

        public override void Init(TagHelperContext context)
        {
            // Base initialization runs before the chart publishes itself to its children.
            base.Init(context);

            // Children look the chart up under this key, whatever the concrete tag.
            context.Items[typeof(ChartTagHelper)] = this;
        }

        /// <summary>
        /// Builds the events part of the options. Each handler property that has a value becomes
        /// one entry, keyed by the event name with a lower-case first letter, and its value comes
        /// from CreateHandler. With no handlers set the dictionary comes back empty. For example,
        /// OnZoom set alone yields a single entry under zoom.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var settings = new Dictionary<string, object>();

            if (OnAxisLabelClick.HasValue())
            {
                settings["axisLabelClick"] = CreateHandler(OnAxisLabelClick);
            }

            if (OnDataBound.HasValue())
            {
                settings["dataBound"] = CreateHandler(OnDataBound);
            }

            if (OnDrag.HasValue())
            {
                settings["drag"] = CreateHandler(OnDrag);
            }

            if (OnDragEnd.HasValue())
            {
                settings["dragEnd"] = CreateHandler(OnDragEnd);
            }

            if (OnDragStart.HasValue())
            {
                settings["dragStart"] = CreateHandler(OnDragStart);
            }

            if (OnLegendItemClick.HasValue())
            {
                settings["legendItemClick"] = CreateHandler(OnLegendItemClick);
            }

            if (OnLegendItemHover.HasValue())
            {
                settings["legendItemHover"] = CreateHandler(OnLegendItemHover);
            }

            if (OnLegendItemLeave.HasValue())
            {
                settings["legendItemLeave"] = CreateHandler(OnLegendItemLeave);
            }

            if (OnNoteClick.HasValue())
            {
                settings["noteClick"] = CreateHandler(OnNoteClick);
            }

            if (OnNoteHover.HasValue())
            {
                settings["noteHover"] = CreateHandler(OnNoteHover);
            }

            if (OnNoteLeave.HasValue())
            {
                settings["noteLeave"] = CreateHandler(OnNoteLeave);
            }

            if (OnPaneRender.HasValue())
            {
                settings["paneRender"] = CreateHandler(OnPaneRender);
            }

            if (OnPlotAreaClick.HasValue())
            {
                settings["plotAreaClick"] = CreateHandler(OnPlotAreaClick);
            }

            if (OnPlotAreaHover.HasValue())
            {
                settings["plotAreaHover"] = CreateHandler(OnPlotAreaHover);
            }

            if (OnPlotAreaLeave.HasValue())
            {
                settings["plotAreaLeave"] = CreateHandler(OnPlotAreaLeave);
            }

            if (OnRender.HasValue())
            {
                settings["render"] = CreateHandler(OnRender);
            }

            if (OnSelect.HasValue())
            {
                settings["select"] = CreateHandler(OnSelect);
            }

            if (OnSelectEnd.HasValue())
            {
                settings["selectEnd"] = CreateHandler(OnSelectEnd);
            }

            if (OnSelectStart.HasValue())
            {
                settings["selectStart"] = CreateHandler(OnSelectStart);
            }

            if (OnSeriesClick.HasValue())
            {
                settings["seriesClick"] = CreateHandler(OnSeriesClick);
            }

            if (OnSeriesHover.HasValue())
            {
                settings["seriesHover"] = CreateHandler(OnSeriesHover);
            }

            if (OnSeriesOver.HasValue())
            {
                settings["seriesOver"] = CreateHandler(OnSeriesOver);
            }

            if (OnSeriesLeave.HasValue())
            {
                settings["seriesLeave"] = CreateHandler(OnSeriesLeave);
            }

            if (OnZoom.HasValue())
            {
                settings["zoom"] = CreateHandler(OnZoom);
            }

            if (OnZoomEnd.HasValue())
            {
                settings["zoomEnd"] = CreateHandler(OnZoomEnd);
            }

            if (OnZoomStart.HasValue())
            {
                settings["zoomStart"] = CreateHandler(OnZoomStart);
            }

            return settings;
        }

        /// <summary>
        /// Collects the chart's own options on top of what the base serializes. The data source is
        /// added later by Serialize, so this result alone carries none.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }

            if (RenderAs.HasValue())
            {
                settings["renderAs"] = RenderAs;
            }

            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }

            if (Transitions.HasValue)
            {
                settings["transitions"] = Transitions;
            }

            // A collection is written only when it holds at least one item, and then every item is
            // serialized in tag order, empty or not. For example, two value-axis-item tags, the
            // first with min 0 and the second with nothing set, give valueAxis = [{min: 0}, {}].
            if (Series != null && Series.Series.Any())
            {
                settings["series"] = Series.Series.Select(item => item.Serialize()).ToList();
            }

            if (CategoryAxis != null && CategoryAxis.CategoryAxis.Any())
            {
                settings["categoryAxis"] = CategoryAxis.CategoryAxis.Select(item => item.Serialize()).ToList();
            }

            if (ValueAxis != null && ValueAxis.ValueAxis.Any())
            {
                settings["valueAxis"] = ValueAxis.ValueAxis.Select(item => item.Serialize()).ToList();
            }

            if (XAxis != null && XAxis.XAxis.Any())
            {
                settings["xAxis"] = XAxis.XAxis.Select(item => item.Serialize()).ToList();
            }

            if (YAxis != null && YAxis.YAxis.Any())
            {
                settings["yAxis"] = YAxis.YAxis.Select(item => item.Serialize()).ToList();
            }

            if (Panes != null && Panes.Panes.Any())
            {
                settings["panes"] = Panes.Panes.Select(item => item.Serialize()).ToList();
            }

            // Single settings are serialized once and written only when the result has entries, so
            // a child tag with no attributes adds no key.
            if (PaneDefaults != null)
            {
                var paneDefaultsSettings = PaneDefaults.Serialize();

                if (paneDefaultsSettings.Any())
                {
                    settings["paneDefaults"] = paneDefaultsSettings;
                }
            }

            if (SeriesDefaults != null)
            {
                var seriesDefaultsSettings = SeriesDefaults.Serialize();

                if (seriesDefaultsSettings.Any())
                {
                    settings["seriesDefaults"] = seriesDefaultsSettings;
                }
            }

            if (ChartArea != null)
            {
                var chartAreaSettings = ChartArea.Serialize();

                if (chartAreaSettings.Any())
                {
                    settings["chartArea"] = chartAreaSettings;
                }
            }

            if (Legend != null)
            {
                var legendSettings = Legend.Serialize();

                if (legendSettings.Any())
                {
                    settings["legend"] = legendSettings;
                }
            }

            if (Title != null)
            {
                var titleSettings = Title.Serialize();

                if (titleSettings.Any())
                {
                    settings["title"] = titleSettings;
                }
            }

            if (Subtitle != null)
            {
                var subtitleSettings = Subtitle.Serialize();

                if (subtitleSettings.Any())
                {
                    settings["subtitle"] = subtitleSettings;
                }
            }

            if (Tooltip != null)
            {
                var tooltipSettings = Tooltip.Serialize();

                if (tooltipSettings.Any())
                {
                    settings["tooltip"] = tooltipSettings;
                }
            }

            // There are three outcomes. A non-empty Serialize result with Enabled null or true
            // writes the object. Otherwise a set Enabled writes the bare boolean, so Enabled false
            // always gives zoomable = false even when other options were given. With Enabled null
            // and an empty result, no key is written.
            if (Zoomable != null)
            {
                var zoomableSettings = Zoomable.Serialize();

                if (zoomableSettings.Any() && Zoomable.Enabled != false)
                {
                    settings["zoomable"] = zoomableSettings;
                }
                else if (Zoomable.Enabled.HasValue)
                {
                    settings["zoomable"] = Zoomable.Enabled;
                }
            }

            if (NoData != null)
            {
                var noDataSettings = NoData.Serialize();

                if (noDataSettings.Any())
                {
                    settings["noData"] = noDataSettings;
                }
            }

            if (Messages != null)
            {
                var messagesSettings = Messages.Serialize();

                if (messagesSettings.Any())
                {
                    settings["messages"] = messagesSettings;
                }
            }

            return settings;
        }

        /// <summary>
        /// Returns the full options passed to the client: SerializeSettings plus either
        /// dataSourceId or the child data source's own serialized form. It never writes both, and
        /// it writes neither when both are absent.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            if (DatasourceId.HasValue())
            {
                settings["dataSourceId"] = DatasourceId;
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            return settings;
        }

        /// <summary>
        /// Turns the kendo-chart element into a div. GenerateId is called before Id is read for
        /// GenerateTag, and the attributes the generator put on the builder are merged onto the
        /// output.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.MergeAttributes(tagBuilder);
        }

        /// <summary>
        /// Selector identifies the element written by WriteHtml, and the options come from
        /// Serialize, so they include only the children attached by the time this is called.
        /// </summary>
        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Chart", Serialize());
        }
    }
}
