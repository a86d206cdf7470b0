/*
 * These tests drive chart, gauge, sparkline and chart wizard tag helpers through a small imitation
 * of Razor's pipeline and check the HTML and startup script each tag writes. A Tag tree describes
 * the markup. Run initializes every helper on an element against one TagHelperContext, then
 * processes them in order on one TagHelperOutput. Child tags run only when a helper asks that
 * output for its child content. Each child gets a fresh copy of its parent's items dictionary, so
 * entries a child adds never reach its siblings or its parent. Render starts the root with empty
 * items, and Script builds the expected script tail for comparison with the rendered string.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the chart and gauge tags the way Razor does: each tag is initialized, then processed
    /// with its children running inside its child content, each level with a copy of the items.
    /// </summary>
    public class ChartTagHelperTests
    {
        /// <summary>
        /// One element of the tree: its tag name, the helper that runs first on it, and its child
        /// elements in document order.
        /// </summary>
        private class Tag
        {
            public Tag(string name, TagHelper helper, params Tag[] children)
            {
                Name = name;
                Helper = helper;
                Children = children;
            }

            public string Name { get; }

            public TagHelper Helper { get; }

            public Tag[] Children { get; }

            /// <summary>
            /// Further tag helpers Razor runs on the same element after <see cref="Helper"/>.
            /// </summary>
            public TagHelper[] Others { get; set; } = new TagHelper[0];
        }

        /// <summary>
        /// All helpers on the element are initialized before any is processed, as Razor does, so a
        /// helper's Init can leave entries in items for its children. The same items dictionary is
        /// passed into the context, so what Init or ProcessAsync adds there is what RunChildren
        /// copies for the children.
        /// </summary>
        private static async Task<TagHelperOutput> Run(Tag tag, IDictionary<object, object> items)
        {
            var context = new TagHelperContext(tag.Name, new TagHelperAttributeList(), items, tag.Name);
            tag.Helper.Init(context);
            foreach (var other in tag.Others)
            {
                other.Init(context);
            }

            // Razor runs the child content once and hands the cached result to later calls.
            Task<TagHelperContent> childContent = null;

            // The children are not run until a helper requests child content. If no helper
            // requests it, the child tags and their helpers never run. A request with useCached
            // false runs the whole subtree again, each child getting new copies of items.
            var output = new TagHelperOutput(tag.Name, new TagHelperAttributeList(), (useCached, encoder) =>
            {
                if (childContent == null || !useCached)
                {
                    childContent = RunChildren(tag, items);
                }

                return childContent;
            });

            // The main helper is processed first and the others after it, on the same context and
            // output. Later helpers therefore see whatever the earlier ones wrote into the output
            // or items.
            await tag.Helper.ProcessAsync(context, output);
            foreach (var other in tag.Others)
            {
                await other.ProcessAsync(context, output);
            }

            return output;
        }

        /// <summary>
        /// Children are awaited one after another, so they finish in document order, which is the
        /// order the series and axis items appear in the expected JSON.
        /// </summary>
        private static async Task<TagHelperContent> RunChildren(Tag tag, IDictionary<object, object> items)
        {
            foreach (var child in tag.Children)
            {
                // Every child gets its own shallow copy of this level's items. New keys stay with
                // that child, but objects already stored are shared, so a child can still reach
                // its parent's state through them.
                await Run(child, new Dictionary<object, object>(items));
            }

            // The children's rendered output is thrown away and empty content is returned.
            // Children affect the result only through the objects they reach via items.
            return new DefaultTagHelperContent();
        }

        private static async Task<string> Render(Tag tag)
        {
            // The root starts with an empty items dictionary, so nothing is inherited from outside
            // the tree.
            var output = await Run(tag, new Dictionary<object, object>());

            using var writer = new StringWriter();
            // The output, including its pre- and post-content, is written with the default HTML
            // encoder and compared as one string.
            output.WriteTo(writer, HtmlEncoder.Default);
            return writer.ToString();
        }

        private static string Script(string id, string widget, string options)
        {
            // Builds the expected end of the rendered HTML: the widget initializer for the element
            // id, closed by the script end tag. The options are inserted verbatim, so the expected
            // JSON must match the written text exactly, key order included.
            return "kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public async Task Chart_tag_with_two_series_axes_legend_and_tooltip_renders_its_element_and_script()
        {
            // The series click handler is written as a bare identifier, not a quoted string. The
            // category axis title is written inside its axis item, and the keys follow the order
            // seen in the expected script: handler, series, categoryAxis, valueAxis, legend,
            // tooltip.
            var chart = new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "sales", OnSeriesClick = "onSeriesClick" },
                new Tag("series", new ChartSeriesTagHelperCollection(),
                    new Tag("series-item", new ChartSeriesTagHelper { Type = "column", Name = "Amount", Data = new object[] { 10, 20 } }),
                    new Tag("series-item", new ChartSeriesTagHelper { Type = "line", Name = "Target", Data = new object[] { 12, 15 }, Style = ChartSeriesStyle.Smooth })),
                new Tag("category-axis", new ChartCategoryAxisTagHelperCollection(),
                    new Tag("category-axis-item", new ChartCategoryAxisTagHelper { Categories = new object[] { "Jan", "Feb" } },
                        new Tag("chart-category-axis-item-title", new ChartCategoryAxisTitleSettingsTagHelper { Text = "Month" }))),
                new Tag("value-axis", new ChartValueAxisTagHelperCollection(),
                    new Tag("value-axis-item", new ChartValueAxisTagHelper { Min = 0 })),
                new Tag("chart-legend", new ChartLegendSettingsTagHelper { Position = ChartLegendPosition.Bottom }),
                new Tag("tooltip", new ChartTooltipSettingsTagHelper { Visible = true, Format = "{0}" }));

            var html = await Render(chart);

            // The chart element is a div whose id and name both carry the Name.
            Assert.StartsWith("<div id=\"sales\" name=\"sales\"></div><script>", html);
            Assert.EndsWith(Script("sales", "Chart",
                "{\"seriesClick\":onSeriesClick," +
                "\"series\":[{\"type\":\"column\",\"name\":\"Amount\",\"data\":[10,20]},{\"type\":\"line\",\"name\":\"Target\",\"data\":[12,15],\"style\":\"smooth\"}]," +
                "\"categoryAxis\":[{\"categories\":[\"Jan\",\"Feb\"],\"title\":{\"text\":\"Month\"}}]," +
                "\"valueAxis\":[{\"min\":0}]," +
                "\"legend\":{\"position\":\"bottom\"}," +
                "\"tooltip\":{\"visible\":true,\"format\":\"{0}\"}}"), html);
        }

        [Fact]
        public async Task Chart_tag_with_no_children_writes_no_options()
        {
            // A chart with no child tags still writes an options object, but an empty one.
            var html = await Render(new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "empty" }));

            Assert.EndsWith(Script("empty", "Chart", "{}"), html);
        }

        [Fact]
        public async Task Chart_no_data_tag_writes_enabled_and_prefers_the_template_id()
        {
            // Template and TemplateId are both set. The expected script reads the template from
            // the element with that id via jQuery and ignores the inline "none". enabled false is
            // written after the template.
            var html = await Render(new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "quiet" },
                new Tag("no-data", new ChartNoDataSettingsTagHelper { Enabled = false, Template = "none", TemplateId = "empty" })));

            Assert.EndsWith(Script("quiet", "Chart", "{\"noData\":{\"template\":jQuery('#empty').html(),\"enabled\":false}}"), html);
        }

        [Fact]
        public async Task Stock_chart_tag_renders_its_navigator_and_date_field()
        {
            // The series under navigator-series end up inside "navigator" as its "series",
            // separate from the chart's own series. dateField is written between the two.
            var stock = new Tag("kendo-stockchart", new StockChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "stock", DateField = "Date" },
                new Tag("series", new ChartSeriesTagHelperCollection(),
                    new Tag("series-item", new ChartSeriesTagHelper { Type = "candlestick", Field = "Close" })),
                new Tag("navigator", new StockChartNavigatorSettingsTagHelper { Position = ChartNavigatorPosition.Bottom },
                    new Tag("navigator-series", new ChartSeriesTagHelperCollection(),
                        new Tag("series-item", new ChartSeriesTagHelper { Type = "area", Field = "Close" }))));

            var html = await Render(stock);

            Assert.EndsWith(Script("stock", "StockChart",
                "{\"series\":[{\"type\":\"candlestick\",\"field\":\"Close\"}]," +
                "\"dateField\":\"Date\"," +
                "\"navigator\":{\"series\":[{\"type\":\"area\",\"field\":\"Close\"}],\"position\":\"bottom\"}}"), html);
        }

        [Fact]
        public async Task Gauge_tags_render_their_scales_and_pointers()
        {
            // The labels child is written inside "scale", ahead of the scale's own max.
            var arc = await Render(new Tag("kendo-arcgauge", new ArcGaugeTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "arc", Value = 40 },
                new Tag("scale", new ArcGaugeScaleSettingsTagHelper { Max = 80 },
                    new Tag("labels", new ArcGaugeScaleLabelsSettingsTagHelper { Visible = false }))));

            // The pointer items are collected under the singular key "pointer" as an array, in
            // document order.
            var radial = await Render(new Tag("kendo-radialgauge", new RadialGaugeTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "radial" },
                new Tag("pointers", new RadialGaugePointersTagHelper(),
                    new Tag("pointer", new RadialGaugePointerTagHelper { Value = 10 }),
                    new Tag("pointer", new RadialGaugePointerTagHelper { Value = 20, Color = "red" })),
                new Tag("scale", new RadialGaugeScaleSettingsTagHelper { StartAngle = 0, EndAngle = 180 })));

            var linear = await Render(new Tag("kendo-lineargauge", new LinearGaugeTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "linear" },
                new Tag("pointers", new LinearGaugePointersTagHelper(),
                    new Tag("pointer", new LinearGaugePointerTagHelper { Value = 5, Shape = "arrow" })),
                new Tag("scale", new LinearGaugeScaleSettingsTagHelper { Vertical = false })));

            // CenterTemplateId becomes a centerTemplate read from the element with that id via
            // jQuery, written before the value.
            var circular = await Render(new Tag("kendo-circulargauge", new CircularGaugeTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "circle", Value = 30, CenterTemplateId = "center" }));

            // Unlike the chart test above, the gauge element carries a data-role attribute named
            // after the widget.
            Assert.StartsWith("<div data-role=\"arcgauge\" id=\"arc\" name=\"arc\"></div>", arc);
            Assert.EndsWith(Script("arc", "ArcGauge", "{\"value\":40,\"scale\":{\"labels\":{\"visible\":false},\"max\":80}}"), arc);
            Assert.EndsWith(Script("radial", "RadialGauge", "{\"pointer\":[{\"value\":10},{\"value\":20,\"color\":\"red\"}],\"scale\":{\"startAngle\":0,\"endAngle\":180}}"), radial);
            Assert.EndsWith(Script("linear", "LinearGauge", "{\"pointer\":[{\"value\":5,\"shape\":\"arrow\"}],\"scale\":{\"vertical\":false}}"), linear);
            Assert.EndsWith(Script("circle", "CircularGauge", "{\"centerTemplate\":jQuery('#center').html(),\"value\":30}"), circular);
        }

        [Fact]
        public async Task Sparkline_tag_renders_a_span_with_its_type_and_values()
        {
            var html = await Render(new Tag("kendo-sparkline", new SparklineTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "spark", Type = "bar", Data = new object[] { 1, 2 } },
                new Tag("tooltip", new ChartTooltipSettingsTagHelper { Visible = false })));

            // The sparkline renders as a span with the k-sparkline class. Its tooltip child is
            // written before the type and data set on the tag.
            Assert.StartsWith("<span class=\"k-sparkline\" id=\"spark\" name=\"spark\"></span>", html);
            Assert.EndsWith(Script("spark", "Sparkline", "{\"tooltip\":{\"visible\":false},\"type\":\"bar\",\"data\":[1,2]}"), html);
        }

        [Fact]
        public async Task Chart_wizard_and_breadcrumb_tags_render_their_element_and_script()
        {
            // OnClose is written as a bare handler, while DatasourceId is written as the quoted
            // string "dataSource". In the state, categoryField comes out before seriesType.
            var wizard = await Render(new Tag("kendo-chartwizard", new ChartWizardTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "wizard", DatasourceId = "sales", OnClose = "onClose" },
                new Tag("messages", new ChartWizardMessagesSettingsTagHelper { Export = "Save" }),
                new Tag("state", new ChartWizardStateSettingsTagHelper { SeriesType = "bar", CategoryField = "Month" })));

            var crumbs = await Render(new Tag("kendo-chartbreadcrumb", new ChartBreadcrumbTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "crumbs", Chart = "sales" }));

            Assert.EndsWith(Script("wizard", "ChartWizard",
                "{\"close\":onClose,\"dataSource\":\"sales\",\"messages\":{\"export\":\"Save\"},\"state\":{\"categoryField\":\"Month\",\"seriesType\":\"bar\"}}"), wizard);
            Assert.StartsWith("<div data-role=\"chartbreadcrumb\" id=\"crumbs\" name=\"crumbs\"></div>", crumbs);
            Assert.EndsWith(Script("crumbs", "ChartBreadcrumb", "{\"chart\":\"sales\"}"), crumbs);
        }

        [Fact]
        public async Task Chart_zoomable_tag_writes_its_enabled_flag()
        {
            // With Enabled false, zoomable collapses to a plain false and the mousewheel child's
            // Lock does not appear. With Enabled true and no children, it is just true.
            var off = await Render(new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "off" },
                new Tag("zoomable", new ChartZoomableSettingsTagHelper { Enabled = false },
                    new Tag("mousewheel", new ChartZoomableMousewheelSettingsTagHelper { Lock = ChartAxisLock.Y }))));
            var on = await Render(new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "on" },
                new Tag("zoomable", new ChartZoomableSettingsTagHelper { Enabled = true })));

            Assert.EndsWith(Script("off", "Chart", "{\"zoomable\":false}"), off);
            Assert.EndsWith(Script("on", "Chart", "{\"zoomable\":true}"), on);
        }

        [Fact]
        public async Task Child_tags_reach_their_parent_when_another_tag_helper_on_the_parent_element_runs_first()
        {
            // Several elements carry a second helper in Others that runs after the first. On the
            // highlight markers element, the first helper is a series-defaults one, but the red
            // background set on the series-level helper in Others still lands in the series'
            // legendItem. The pane element's first helper is the splitter pane helper, and the
            // border width 2 set below it still reaches the chart's panes.
            var chart = new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "shared" },
                new Tag("series", new ChartSeriesTagHelperCollection(),
                    new Tag("series-item", new ChartSeriesTagHelper { Type = "line" },
                        new Tag("legend-item", new ChartSeriesLegendItemSettingsTagHelper(),
                            new Tag("highlight", new ChartSeriesDefaultsLegendItemHighlightSettingsTagHelper(),
                                new Tag("markers", new ChartSeriesDefaultsLegendItemHighlightMarkersSettingsTagHelper())
                                { Others = new TagHelper[] { new ChartSeriesLegendItemHighlightMarkersSettingsTagHelper { Background = "red" } } })
                            { Others = new TagHelper[] { new ChartSeriesLegendItemHighlightSettingsTagHelper() } },
                            new Tag("markers", new ChartSeriesDefaultsLegendItemMarkersSettingsTagHelper(),
                                new Tag("border", new ChartSeriesLegendItemMarkersBorderSettingsTagHelper { Color = "blue" }))
                            { Others = new TagHelper[] { new ChartSeriesLegendItemMarkersSettingsTagHelper() } }),
                        new Tag("trendline", new ChartSeriesTrendlineSettingsTagHelper { OrderValue = 3 }))),
                new Tag("panes", new ChartPanesTagHelper(),
                    new Tag("pane", new SplitterPaneTagHelper(),
                        new Tag("border", new ChartPaneBorderSettingsTagHelper { Width = 2 }))
                    { Others = new TagHelper[] { new ChartPaneTagHelper() } }));

            var html = await Render(chart);

            Assert.EndsWith(Script("shared", "Chart",
                "{\"series\":[{\"type\":\"line\",\"legendItem\":{\"highlight\":{\"markers\":{\"background\":\"red\"}},\"markers\":{\"border\":{\"color\":\"blue\"}}},\"trendline\":{\"order\":3}}]," +
                "\"panes\":[{\"border\":{\"width\":2}}]}"), html);
        }

        [Fact]
        public async Task Chart_template_child_tags_reach_the_script()
        {
            // Each Templates entry is keyed by a child template tag name and holds script text
            // that is written unquoted as "template". Here that text is itself a quoted literal,
            // so "T", "L" and "N" appear as JSON strings.
            var chart = new Tag("kendo-chart", new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "tpl" },
                new Tag("series-defaults", new ChartSeriesDefaultsSettingsTagHelper(),
                    new Tag("tooltip", new ChartSeriesDefaultsTooltipSettingsTagHelper { Templates = { ["tooltip-template"] = "\"T\"" } })),
                new Tag("x-axis", new ChartXAxisTagHelperCollection(),
                    new Tag("x-axis-item", new ChartXAxisTagHelper(),
                        new Tag("labels", new ChartXAxisLabelsSettingsTagHelper { Templates = { ["labels-template"] = "\"L\"" } }))),
                new Tag("no-data", new ChartNoDataSettingsTagHelper { Templates = { ["no-data-template"] = "\"N\"" } }));

            var html = await Render(chart);

            // The expected order is xAxis, then seriesDefaults, then noData, not the order the
            // tags appear in.
            Assert.EndsWith(Script("tpl", "Chart",
                "{\"xAxis\":[{\"labels\":{\"template\":\"L\"}}],\"seriesDefaults\":{\"tooltip\":{\"template\":\"T\"}},\"noData\":{\"template\":\"N\"}}"), html);
        }

        [Fact]
        public void Chart_child_tags_are_among_the_children_their_parent_tags_allow()
        {
            // These checks read attributes by reflection, without rendering. Each asserts that a
            // child tag, or a template child name, is in its parent helper's RestrictChildren
            // list, so Razor accepts it inside that parent.
            Assert.Contains(TagName<ChartSeriesDefaultsTooltipBorderSettingsTagHelper>(), Allowed<ChartSeriesDefaultsTooltipSettingsTagHelper>());
            Assert.Contains(TagName<ChartSeriesDefaultsTooltipPaddingSettingsTagHelper>(), Allowed<ChartSeriesDefaultsTooltipSettingsTagHelper>());
            Assert.Contains(TagName<ChartPaneDefaultsSettingsTagHelper>(), Allowed<StockChartTagHelper>());
            Assert.Contains("tooltip-template", Allowed<ChartSeriesDefaultsTooltipSettingsTagHelper>());
            Assert.Contains("tooltip-template", Allowed<ChartSeriesTooltipSettingsTagHelper>());
            Assert.Contains("to-template", Allowed<ChartSeriesDefaultsLabelsToSettingsTagHelper>());
            Assert.Contains("labels-template", Allowed<ChartXAxisLabelsSettingsTagHelper>());
            Assert.Contains("label-template", Allowed<ChartSeriesDefaultsNotesLabelSettingsTagHelper>());
            Assert.Contains("label-template", Allowed<ChartXAxisNotesLabelSettingsTagHelper>());
            Assert.Contains("label-template", Allowed<ChartYAxisNotesLabelSettingsTagHelper>());
        }

        private static string TagName<T>()
        {
            // Takes the first HtmlTargetElement attribute's tag name; First throws if the type has
            // none.
            return typeof(T).GetCustomAttributes<HtmlTargetElementAttribute>().First().Tag;
        }

        private static IEnumerable<string> Allowed<T>()
        {
            // GetCustomAttribute gives null when the type has no RestrictChildren attribute, and
            // reading ChildTags then fails the test with a null reference.
            return typeof(T).GetCustomAttribute<RestrictChildrenAttribute>().ChildTags;
        }
    }
}
