/*
 * Configures a `kendo-stockchart` element from its attributes and child tag helpers, then renders
 * it as a div with a StockChart initialization script. ProcessAsync first registers the instance
 * in the shared context items and renders the children, so they can attach their configuration
 * before the base processing runs. Serialize builds the options from the base chart settings, adds
 * the stock-specific settings, and then adds the data source. SerializeEvents turns each non-empty
 * handler attribute into an entry keyed by the camel-cased client event name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Rendering;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the tag helper for Stock Chart.
    /// </summary>
    [HtmlTargetElement("kendo-stockchart")]
    [RestrictChildren("navigator", "category-axis", "datasource", "series-defaults", "value-axis", "x-axis", "axis-defaults", "chart-area", "chart-legend", "panes", "pannable", "pdf", "plot-area", "series", "chart-title", "tooltip", "zoomable", "messages", "no-data", "pane-defaults")]
    public class StockChartTagHelper : ChartTagHelper
    {
        /// <summary>
        /// Each handler property holds a client-side handler string; a null or empty value leaves
        /// the event out of the serialized output.
        /// </summary>
        public string OnAxisLabelClick { get; set; }
        public string OnDataBound { get; set; }
        public string OnDragStart { get; set; }
        public string OnDrag { get; set; }
        public string OnDragEnd { get; set; }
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
        public string OnSeriesOver { get; set; }
        public string OnSeriesLeave { get; set; }
        public string OnZoomStart { get; set; }
        public string OnZoomEnd { get; set; }
        public string OnZoom { get; set; }

        /// <summary>
        /// Returns only the events whose attribute has a value, so a chart with no handler
        /// attributes yields an empty dictionary. Each property maps to its own distinct key, so
        /// the order of the checks does not change the result.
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

            if (OnDragStart.HasValue())
            {
                settings["dragStart"] = CreateHandler(OnDragStart);
            }

            if (OnDrag.HasValue())
            {
                settings["drag"] = CreateHandler(OnDrag);
            }

            if (OnDragEnd.HasValue())
            {
                settings["dragEnd"] = CreateHandler(OnDragEnd);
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

            if (OnZoomStart.HasValue())
            {
                settings["zoomStart"] = CreateHandler(OnZoomStart);
            }

            if (OnZoomEnd.HasValue())
            {
                settings["zoomEnd"] = CreateHandler(OnZoomEnd);
            }

            if (OnZoom.HasValue())
            {
                settings["zoom"] = CreateHandler(OnZoom);
            }

            return settings;
        }

        public StockChartTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {

        }

        /// <summary>
        /// Written as `dateField` only when it has a value.
        /// </summary>
        public string DateField { get; set; }

        /// <summary>
        /// Not bound from a markup attribute, so it stays null unless code assigns it.
        /// </summary>
        [HtmlAttributeNotBound]
        public StockChartNavigatorSettingsTagHelper Navigator { get; set; }
        /// <summary>
        /// Nullable so that leaving it unset omits the key; an explicit false is still written as
        /// false.
        /// </summary>
        public bool? PersistSeriesVisibility { get; set; }

        /// <summary>
        /// Extends the base chart settings rather than replacing them, so every base option is kept
        /// and only the stock-specific keys are added or overwritten.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (DateField.HasValue())
            {
                settings["dateField"] = DateField;
            }

            if (Navigator != null)
            {
                var navigatorSettings = Navigator.Serialize();
                // An empty navigator dictionary is skipped, so a navigator with nothing configured
                // produces no `navigator` key.
                if (navigatorSettings.Any())
                {
                    settings["navigator"] = navigatorSettings;
                }
            }

            if (PersistSeriesVisibility.HasValue)
            {
                settings["persistSeriesVisibility"] = PersistSeriesVisibility;
            }

            return settings;
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The instance is stored under the ChartTagHelper key, not its own type, so child
            // helpers that look up that key attach to this stock chart.
            context.Items[typeof(ChartTagHelper)] = this;

            // Child content must be rendered before the base processing so the children have
            // already set their properties on this instance. Otherwise their configuration would
            // be missing when the settings are serialized.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is generated first because GenerateTag reads Id to build the element.
            GenerateId(output);
            var attributes = new Dictionary<string, object>();
            // An empty attribute dictionary is passed, so the div gets only what the generator
            // derives from the id and name.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            // Uses "StockChart" as the widget name and embeds the result of Serialize as the
            // options.
            return Initializer.Initialize(Selector, "StockChart", Serialize());
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            // A data source id takes precedence over an inline data source. If both are set, only
            // `dataSourceId` is written. If neither is set, no data source key appears at all.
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
    }
}
