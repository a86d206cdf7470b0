/*
 * Tests the chart family's HTML helpers, the tag helpers and the serializer behind them, by
 * comparing what each produces with expected output. Each test builds a widget through a fresh
 * factory from Kendo(). It then either renders it with ToHtmlString and compares the markup, or
 * calls Component.Serialize and walks the returned dictionaries. Whole-string comparisons pin the
 * exact key order and quoting, while Contains checks pin only one fragment. Script supplies the
 * expected initialization script. Options and Tag serve the last tests, which render the same axes
 * through the fluent builders and through nested tag helpers and compare the two JSON trees.
 */
using System;
using System.Threading.Tasks;
using Kendo.Mvc.TagHelpers;
using Newtonsoft.Json.Linq;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The HTML helpers of the chart family: each renders its element and the initialization
    /// script with the options its builders set, and nothing else.
    /// </summary>
    public class ChartTests
    {
        /// <summary>
        /// Row type bound to the generic charts; its three properties become the field names that
        /// the series, category axis and data source serialization refer to.
        /// </summary>
        public class Sale
        {
            public string Month { get; set; }

            /// <summary>
            /// A double, so the serialized rows in the first test show 10 as 10.0; in the wizard
            /// schema the property is typed as a number.
            /// </summary>
            public double Amount { get; set; }

            public double Target { get; set; }
        }

        /// <summary>
        /// Two rows shared read-only by the tests that bind local data; the wizard test looks for
        /// the second row's month to prove the data was inlined.
        /// </summary>
        private static readonly Sale[] Sales =
        {
            new Sale { Month = "Jan", Amount = 10, Target = 12 },
            new Sale { Month = "Feb", Amount = 20, Target = 15 }
        };

        /// <summary>
        /// Each call builds a new factory from the HTML helper that ProgramFactory.HtmlHelper
        /// returns, so builders from different tests share no state.
        /// </summary>
        private static WidgetFactory Kendo()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo();
        }

        /// <summary>
        /// Builds the exact script tag expected after a widget's element; for example Script("a",
        /// "Chart", "{}") gives a script that calls kendoChart({}) on the element with id "a"
        /// inside kendo.syncReady. The id and options are inserted as-is, without escaping.
        /// </summary>
        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public void Chart_with_two_series_axes_legend_and_tooltip_renders_its_element_and_script()
        {
            // Sets every top-level group the whole-string comparison below covers, so the expected
            // text also fixes the order in which the groups are written.
            var html = Kendo().Chart<Sale>()
                .Name("sales")
                .Data(Sales)
                .Series(series =>
                {
                    // A column series from a member expression; the expected JSON writes type,
                    // then name, then the field taken from the expression, then color.
                    series.Column(s => s.Amount).Name("Amount").Color("#f00");
                    // The enum value ChartSeriesStyle.Smooth is expected as the lower-case string
                    // "smooth".
                    series.Line(s => s.Target).Name("Target").Style(ChartSeriesStyle.Smooth);
                })
                .CategoryAxis(axis => axis.Field("Month").Title("Month"))
                .ValueAxis(axis => axis.Min(0).LabelsFormat("{0:N0}"))
                .Legend(legend => legend.Position(ChartLegendPosition.Bottom))
                .Tooltip(tooltip => tooltip.Visible(true).Format("{0}"))
                .ToHtmlString();

            // The data source comes first, then series, then both axes as one-element arrays, then
            // legend and tooltip. Inside tooltip, format precedes visible even though Visible was
            // called first, so the order comes from the serializer, not from the order of the
            // calls.
            Assert.Equal(
                "<div id=\"sales\"></div>" + Script("sales", "Chart",
                "{\"dataSource\":{\"data\":[{\"Month\":\"Jan\",\"Amount\":10.0,\"Target\":12.0},{\"Month\":\"Feb\",\"Amount\":20.0,\"Target\":15.0}]}," +
                "\"series\":[{\"type\":\"column\",\"name\":\"Amount\",\"field\":\"Amount\",\"color\":\"#f00\"},{\"type\":\"line\",\"name\":\"Target\",\"field\":\"Target\",\"style\":\"smooth\"}]," +
                "\"categoryAxis\":[{\"field\":\"Month\",\"title\":{\"text\":\"Month\"}}]," +
                "\"valueAxis\":[{\"min\":0,\"labels\":{\"format\":\"{0:N0}\"}}]," +
                "\"legend\":{\"position\":\"bottom\"}," +
                "\"tooltip\":{\"format\":\"{0}\",\"visible\":true}}"),
                html);
        }

        /// <summary>
        /// A chart with only a name must produce an empty options object, so no group writes a key
        /// unless it was set.
        /// </summary>
        [Fact]
        public void Chart_with_nothing_set_writes_no_options()
        {
            var html = Kendo().Chart<Sale>()
                .Name("empty")
                .ToHtmlString();

            // The element is a plain div carrying only the id, followed by the script with "{}".
            Assert.Equal("<div id=\"empty\"></div>" + Script("empty", "Chart", "{}"), html);
        }

        /// <summary>
        /// Checks the three ways a series is bound: two member expressions, a field name string, or
        /// its own inline data.
        /// </summary>
        [Fact]
        public void Chart_series_take_member_paths_field_names_or_their_own_data()
        {
            var chart = Kendo().Chart<Sale>();

            chart.Series(series =>
            {
                // With two expressions, the first becomes "field" and the second becomes
                // "categoryField", both named after the Sale properties.
                series.Pie(s => s.Amount, s => s.Month);
                // A single string sets only "field"; the assertion below confirms no categoryField
                // key is added.
                series.Bar("Target");
                // An inline array is written under "data" rather than "field".
                series.Area(new[] { 1, 2 });
            });

            // Serialize returns the options as a dictionary before rendering. The series entry is
            // a List of dictionaries, which is why the cast below must match that exact type.
            var json = chart.Component.Serialize();
            var items = (System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)json["series"];
            Assert.Equal("pie", items[0]["type"]);
            Assert.Equal("Amount", items[0]["field"]);
            Assert.Equal("Month", items[0]["categoryField"]);
            Assert.Equal("Target", items[1]["field"]);
            Assert.False(items[1].ContainsKey("categoryField"));
            Assert.Equal(new[] { 1, 2 }, items[2]["data"]);
        }

        /// <summary>
        /// Uses Contains because these groups sit among other keys; each fragment also pins the
        /// order of the keys written inside it.
        /// </summary>
        [Fact]
        public void Chart_events_panes_pane_defaults_and_title_are_written_under_their_keys()
        {
            // Title, panes, pane defaults, chart area and events are all set in one chain, and
            // each is then looked up under its own key in the output.
            var html = Kendo().Chart<Sale>()
                .Name("events")
                .Title(title => title.Text("Sales").Position(ChartTitlePosition.Bottom))
                .Panes(panes => panes.Add("top").Height(100))
                .PaneDefaults(defaults => defaults.Background("#fff").Clip(false))
                .ChartArea(area => area.Background("#eee").Margin(5))
                .Events(events => events.SeriesClick("onSeriesClick"))
                .ToHtmlString();

            // The event handler is written as a bare name without quotes, so it reaches the page
            // as a function reference. The leading brace shows events open the options object.
            Assert.Contains("{\"seriesClick\":onSeriesClick,", html);
            Assert.Contains("\"panes\":[{\"name\":\"top\",\"height\":100}],\"paneDefaults\":{\"background\":\"#fff\",\"clip\":false}", html);
            // A single Margin(5) expands into an object with all four sides set to 5, in top,
            // right, bottom, left order.
            Assert.Contains("\"chartArea\":{\"background\":\"#eee\",\"margin\":{\"top\":5,\"right\":5,\"bottom\":5,\"left\":5}}", html);
            Assert.Contains("\"title\":{\"text\":\"Sales\",\"position\":\"bottom\"}", html);
        }

        /// <summary>
        /// The stock chart renders the same div-plus-script shape as a chart but calls
        /// kendoStockChart. The expected text puts series first, then navigator, with dateField
        /// written last even though it was set first.
        /// </summary>
        [Fact]
        public void Stock_chart_renders_its_navigator_and_date_field()
        {
            var html = Kendo().StockChart<Sale>()
                .Name("stock")
                .DateField("Date")
                .Series(series => series.Line("Amount"))
                .Navigator(navigator => navigator
                    .Series(series => series.Area("Amount"))
                    .Position(ChartNavigatorPosition.Top))
                .ToHtmlString();

            // Navigator series are written inside the navigator object, separate from the
            // top-level series array.
            Assert.Equal(
                "<div id=\"stock\"></div>" + Script("stock", "StockChart",
                "{\"series\":[{\"type\":\"line\",\"field\":\"Amount\"}]," +
                "\"navigator\":{\"series\":[{\"type\":\"area\",\"field\":\"Amount\"}],\"position\":\"top\"}," +
                "\"dateField\":\"Date\"}"),
                html);
        }

        /// <summary>
        /// The stock chart needs a date field and a navigator key only when they are set; a bare
        /// stock chart serializes neither.
        /// </summary>
        [Fact]
        public void Stock_chart_leaves_out_an_unset_date_field()
        {
            var chart = Kendo().StockChart<Sale>();

            var json = chart.Component.Serialize();

            Assert.False(json.ContainsKey("dateField"));
            Assert.False(json.ContainsKey("navigator"));
        }

        /// <summary>
        /// Sparklines render a span with the k-sparkline class instead of a div, with the type and
        /// inline data as the only options.
        /// </summary>
        [Fact]
        public void Sparkline_renders_a_span_with_its_type_and_values()
        {
            var html = Kendo().Sparkline<object>()
                .Name("spark")
                .Type("column")
                .Data(new[] { 1, 3, 2 })
                .ToHtmlString();

            Assert.Equal(
                "<span class=\"k-sparkline\" id=\"spark\"></span>" + Script("spark", "Sparkline", "{\"type\":\"column\",\"data\":[1,3,2]}"),
                html);
        }

        /// <summary>
        /// The breadcrumb's element is a div with a data-role attribute. Its options hold the chart
        /// it follows, named by id, and the root item's text.
        /// </summary>
        [Fact]
        public void Chart_breadcrumb_names_its_chart_and_root_item()
        {
            var html = Kendo().ChartBreadcrumb()
                .Name("crumbs")
                .Chart("sales")
                .RootItem(item => item.Text("All"))
                .ToHtmlString();

            Assert.Equal(
                "<div data-role=\"chartbreadcrumb\" id=\"crumbs\"></div>" + Script("crumbs", "ChartBreadcrumb", "{\"chart\":\"sales\",\"rootItem\":{\"text\":\"All\"}}"),
                html);
        }

        /// <summary>
        /// Both a template and a template id are set on the no-data overlay, Template first and
        /// TemplateId second.
        /// </summary>
        [Fact]
        public void Chart_no_data_template_id_wins_over_the_inline_template()
        {
            var chart = Kendo().Chart<Sale>();

            chart.NoData(noData => noData.Template("<b>none</b>").TemplateId("empty-template"))
                .Messages(messages => messages.NoData("Nothing yet"));

            var json = chart.Component.Serialize();
            // The serialized template is a ClientHandlerDescriptor rather than a string, so it is
            // written unquoted, as code that reads the referenced element's HTML on the page.
            var template = (ClientHandlerDescriptor)((System.Collections.Generic.IDictionary<string, object>)json["noData"])["template"];
            Assert.Equal("jQuery('#empty-template').html()", template.HandlerName);
            // The no-data message lives in its own messages group, apart from the noData group.
            Assert.Equal("Nothing yet", ((System.Collections.Generic.IDictionary<string, object>)json["messages"])["noData"]);
        }

        /// <summary>
        /// Navigator selection, mouse-wheel and hint settings end up in nested dictionaries under
        /// "navigator".
        /// </summary>
        [Fact]
        public void Stock_chart_navigator_writes_its_range_hint_and_a_disabled_mousewheel()
        {
            var chart = Kendo().StockChart<Sale>();

            // Select takes two DateTime values. SelectMousewheel(false) is stored inside the same
            // select object, and Hint(true, format) fills a separate hint object.
            chart.Navigator(navigator => navigator
                .Select(new DateTime(2024, 1, 1), new DateTime(2024, 3, 1, 12, 0, 0))
                .SelectMousewheel(false)
                .Hint(true, "{0:d}"));

            var navigatorJson = (System.Collections.Generic.IDictionary<string, object>)chart.Component.Serialize()["navigator"];
            var select = (System.Collections.Generic.IDictionary<string, object>)navigatorJson["select"];
            // Dates are written as strings with slashes and a 24-hour time. A date with no time
            // gives 00:00:00, and the second value's noon gives 12:00:00.
            Assert.Equal("2024/01/01 00:00:00", select["from"]);
            Assert.Equal("2024/03/01 12:00:00", select["to"]);
            Assert.Equal(false, select["mousewheel"]);
            var hint = (System.Collections.Generic.IDictionary<string, object>)navigatorJson["hint"];
            Assert.Equal(true, hint["visible"]);
            Assert.Equal("{0:d}", hint["format"]);
        }

        /// <summary>
        /// Checks deep nesting under the navigator's category axis and a top-level axisDefaults
        /// group set on the same chart.
        /// </summary>
        [Fact]
        public void Stock_chart_navigator_writes_its_category_axis()
        {
            var html = Kendo().StockChart<Sale>()
                .Name("stock")
                .Navigator(navigator => navigator.CategoryAxis(axis => axis
                    .Labels(labels => labels.DateFormats(formats => formats.Days("M/d")).Padding(padding => padding.Top(4)))
                    .MajorGridLines(lines => lines.Visible(false))
                    .Notes(notes => notes.Position("bottom").Label(label => label.TemplateId("note").Border(border => border.Width(2))))))
                .AxisDefaults(axes => axes.Line(line => line.Color("red")))
                .ToHtmlString();

            // The navigator category axis is a single object, not an array like the chart's own
            // axes. The note label writes border before template, and the template id becomes an
            // unquoted jQuery expression.
            Assert.Contains("\"navigator\":{\"categoryAxis\":{\"labels\":{\"dateFormats\":{\"days\":\"M/d\"},\"padding\":{\"top\":4}}," +
                "\"majorGridLines\":{\"visible\":false}," +
                "\"notes\":{\"position\":\"bottom\",\"label\":{\"border\":{\"width\":2},\"template\":jQuery('#note').html()}}}}", html);
            Assert.Contains("\"axisDefaults\":{\"line\":{\"color\":\"red\"}}", html);
        }

        /// <summary>
        /// The auto base unit steps hold only the units that were given values.
        /// </summary>
        [Fact]
        public void Category_axis_writes_only_the_base_unit_steps_that_are_set()
        {
            var chart = Kendo().Chart<Sale>();

            chart.CategoryAxis(axis => axis
                .Type("date")
                .AutoBaseUnitSteps(steps => steps.Days(1, 3).Months(1)));

            var axisJson = ((System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["categoryAxis"])[0];
            var steps = (System.Collections.Generic.IDictionary<string, object>)axisJson["autoBaseUnitSteps"];
            // Comparing Keys as a sequence asserts both the exact set of units and that days comes
            // before months.
            Assert.Equal(new[] { "days", "months" }, steps.Keys);
            // Several step values are written as an int array.
            Assert.Equal(new[] { 1, 3 }, steps["days"]);
        }

        /// <summary>
        /// Covers the category axis's crosshair, range labels, highlight and select groups in one
        /// whole-fragment match.
        /// </summary>
        [Fact]
        public void Category_axis_writes_its_crosshair_range_labels_highlight_and_select()
        {
            var html = Kendo().Chart<Sale>()
                .Name("chart")
                .CategoryAxis(axis => axis
                    .Field("Month")
                    .Crosshair(crosshair => crosshair.Visible(true).Tooltip(tooltip => tooltip.TemplateId("tip").Padding(padding => padding.Left(2))))
                    .RangeLabels(labels => labels.Rotation("auto").Margin(margin => margin.Top(3)))
                    .Highlight(highlight => highlight.Color("red").Border(border => border.Width(1)))
                    .Select(select => select.From("Jan").Mousewheel(wheel => wheel.Enabled(false))))
                .ToHtmlString();

            // Inside each group, nested objects precede plain values: the crosshair's tooltip
            // padding precedes its template and visible comes last, and the highlight border
            // precedes its color. Select's mousewheel(false) collapses to a plain boolean.
            Assert.Contains("\"categoryAxis\":[{\"field\":\"Month\"," +
                "\"crosshair\":{\"tooltip\":{\"padding\":{\"left\":2},\"template\":jQuery('#tip').html()},\"visible\":true}," +
                "\"rangeLabels\":{\"margin\":{\"top\":3},\"rotation\":\"auto\"}," +
                "\"highlight\":{\"border\":{\"width\":1},\"color\":\"red\"}," +
                "\"select\":{\"from\":\"Jan\",\"mousewheel\":false}}]", html);
        }

        /// <summary>
        /// LabelsFormat and LabelsBorder are separate builder calls, but both must write into one
        /// "labels" object rather than replacing it.
        /// </summary>
        [Fact]
        public void Category_axis_labels_format_and_border_share_the_labels_object()
        {
            var chart = Kendo().Chart<Sale>();

            chart.CategoryAxis(axis => axis.LabelsFormat("{0:d}").LabelsBorder(border => border.Color("blue")));

            var axisJson = ((System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["categoryAxis"])[0];
            var labels = (System.Collections.Generic.IDictionary<string, object>)axisJson["labels"];
            Assert.Equal("{0:d}", labels["format"]);
            Assert.Equal("blue", ((System.Collections.Generic.IDictionary<string, object>)labels["border"])["color"]);
        }

        /// <summary>
        /// Two PlotBand calls append two bands to the one axis, written in call order.
        /// </summary>
        [Fact]
        public void Value_axis_plot_bands_are_written_in_order_with_their_labels()
        {
            var chart = Kendo().Chart<Sale>();

            chart.ValueAxis(axis => axis
                .PlotBand(band => band.From(0).To(10).Color("red").Label(label => label.Text("low").Margin(margin => margin.Top(2))))
                .PlotBand(band => band.From(10).To(20).Opacity(0.5)));

            var html = chart.Name("bands").ToHtmlString();

            // In the first band, the label's margin is written before its text. The second band
            // carries opacity instead of color and has no label.
            Assert.Contains("\"valueAxis\":[{\"plotBands\":[{\"from\":0,\"to\":10,\"color\":\"red\",\"label\":{\"margin\":{\"top\":2},\"text\":\"low\"}},{\"from\":10,\"to\":20,\"opacity\":0.5}]}]", html);
        }

        /// <summary>
        /// Color is set as a string first and then as a function. The function's handler descriptor
        /// is what ends up under "color", while the width stays.
        /// </summary>
        [Fact]
        public void Pie_connectors_prefer_the_color_function_over_the_color()
        {
            var chart = Kendo().Chart<Sale>();

            chart.Series(series => series
                .Pie("Amount", "Month")
                .Connectors(connectors => connectors.Width(2).Color("#000").Color(item => "pick")));

            var pie = ((System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["series"])[0];
            var connectorsJson = (System.Collections.Generic.IDictionary<string, object>)pie["connectors"];
            Assert.Equal(2, connectorsJson["width"]);
            // Only the type is checked: the function is turned into a ClientHandlerDescriptor, not
            // into the value it would return.
            Assert.IsType<ClientHandlerDescriptor>(connectorsJson["color"]);
        }

        /// <summary>
        /// Highlight options appear only on the series that set them.
        /// </summary>
        [Fact]
        public void Series_highlight_writes_its_border_and_line_only_when_set()
        {
            var chart = Kendo().Chart<Sale>();

            chart.Series(series =>
            {
                // Border(1, "#fff") fills a border object whose color the test reads; only opacity
                // and border are set, so no line key should appear.
                series.Pie("Amount").Highlight(highlight => highlight.Opacity(0.5).Border(1, "#fff"));
                // HighlightLine on a line series writes into the same "highlight" key, with the
                // step style as a lower-case string.
                series.Line("Target").HighlightLine(highlight => highlight.Line(line => line.Style(ChartAreaStyle.Step)));
                // A column series with no highlight call must serialize without a highlight key.
                series.Column("Amount");
            });

            var items = (System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["series"];
            var pie = (System.Collections.Generic.IDictionary<string, object>)items[0]["highlight"];
            Assert.Equal(0.5, pie["opacity"]);
            Assert.Equal("#fff", ((System.Collections.Generic.IDictionary<string, object>)pie["border"])["color"]);
            Assert.False(pie.ContainsKey("line"));
            var line = (System.Collections.Generic.IDictionary<string, object>)((System.Collections.Generic.IDictionary<string, object>)items[1]["highlight"])["line"];
            Assert.Equal("step", line["style"]);
            Assert.False(items[2].ContainsKey("highlight"));
        }

        /// <summary>
        /// Error bars write their value as a plain string, end caps as a boolean and the line as a
        /// nested object.
        /// </summary>
        [Fact]
        public void Series_error_bars_write_their_value_and_line()
        {
            var chart = Kendo().Chart<Sale>();

            chart.Series(series => series
                .Column("Amount")
                .ErrorBars(bars => bars.Value("stddev").EndCaps(false).Line(line => line.Width(2))));

            var column = ((System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["series"])[0];
            var bars = (System.Collections.Generic.IDictionary<string, object>)column["errorBars"];
            Assert.Equal("stddev", bars["value"]);
            Assert.Equal(false, bars["endCaps"]);
            Assert.Equal(2, ((System.Collections.Generic.IDictionary<string, object>)bars["line"])["width"]);
        }

        /// <summary>
        /// Line, legend item, mean, whiskers, focus highlight and trendline settings must each
        /// appear only on the series that set them.
        /// </summary>
        [Fact]
        public void Series_write_their_legend_item_line_box_plot_focus_and_trendline_settings_only_when_set()
        {
            var chart = Kendo().Chart<Sale>();

            chart.Series(series =>
            {
                // Type("line") and a markers group are set on the legend item. The markers set a
                // shape and then TypeHandler, so the marker type ends up as a handler.
                series.Line("Amount")
                    .Line(line => line.Style(ChartSeriesLineStyle.Step))
                    .LegendItem(item => item.Type("line").Markers(markers => markers.Type(ChartMarkerShape.Circle).TypeHandler("pickShape").Border(border => border.Color("#000"))));
                // Mean, whiskers, focus highlight and trendline are set on a column series; the
                // assertions below read each back from the second series only.
                series.Column("Target")
                    .Mean(mean => mean.Width(2))
                    .Whiskers(whiskers => whiskers.DashType(ChartDashType.Dot))
                    .FocusHighlight(focus => focus.Border(border => border.Opacity(0.5)))
                    .Trendline(trendline => trendline.Period(3).Forecast(forecast => forecast.After(2)));
            });

            var items = (System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["series"];
            // These nested values are cast to the concrete Dictionary type, so the serializer must
            // build them as Dictionary instances.
            Assert.Equal("step", ((System.Collections.Generic.Dictionary<string, object>)items[0]["line"])["style"]);
            var legendItem = (System.Collections.Generic.Dictionary<string, object>)items[0]["legendItem"];
            // The legend item writes markers before type, which is a different order from the
            // calls.
            Assert.Equal(new[] { "markers", "type" }, legendItem.Keys);
            var markers = (System.Collections.Generic.Dictionary<string, object>)legendItem["markers"];
            // TypeHandler, called after Type, replaces the enum shape with a
            // ClientHandlerDescriptor named after the handler.
            Assert.Equal("pickShape", ((ClientHandlerDescriptor)markers["type"]).HandlerName);
            Assert.Equal("#000", ((System.Collections.Generic.Dictionary<string, object>)markers["border"])["color"]);
            Assert.False(items[0].ContainsKey("mean"));
            // Mean width is read back as 2.0, so the width is stored as a double even though an
            // integer was passed.
            Assert.Equal(2.0, ((System.Collections.Generic.Dictionary<string, object>)items[1]["mean"])["width"]);
            Assert.Equal("dot", ((System.Collections.Generic.Dictionary<string, object>)items[1]["whiskers"])["dashType"]);
            Assert.Equal(0.5, ((System.Collections.Generic.Dictionary<string, object>)((System.Collections.Generic.Dictionary<string, object>)items[1]["focusHighlight"])["border"])["opacity"]);
            var trendline = (System.Collections.Generic.IDictionary<string, object>)items[1]["trendline"];
            // The trendline writes forecast before period. Forecast.After(2) is stored as the
            // double 2.0.
            Assert.Equal(new[] { "forecast", "period" }, trendline.Keys);
            Assert.Equal(2.0, ((System.Collections.Generic.IDictionary<string, object>)trendline["forecast"])["after"]);
            Assert.False(items[1].ContainsKey("legendItem"));
        }

        /// <summary>
        /// Only the nested parts that were actually set are written, so an empty nested builder
        /// adds nothing.
        /// </summary>
        [Fact]
        public void Series_markers_labels_and_notes_write_only_the_nested_parts_that_are_set()
        {
            var chart = Kendo().Chart<Sale>();

            chart.Series(series =>
            {
                // The first series sets a marker border, the "to" end's border with a color
                // handler, the labels' "to" margin and the notes icon border.
                series.Area("Amount")
                    .Markers(markers => markers.Border(border => border.Width(2)).To(to => to.Border(border => border.Color("#f00").ColorHandler("pickColor"))))
                    .Labels(labels => labels.To(to => to.Margin(margin => margin.Top(3))))
                    .Notes(notes => notes.Icon(icon => icon.Border(border => border.Color("#00f"))));
                // An empty lambda for the "from" end leaves the whole markers group empty, so the
                // second series must have no markers key.
                series.Area("Target").Markers(markers => markers.From(from => { }));
            });

            var items = (System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>)chart.Component.Serialize()["series"];
            var markers = (System.Collections.Generic.Dictionary<string, object>)items[0]["markers"];
            // The markers group holds exactly border and to, and no "from" entry from the unused
            // part.
            Assert.Equal(new[] { "border", "to" }, markers.Keys);
            var toBorder = (System.Collections.Generic.Dictionary<string, object>)((System.Collections.Generic.Dictionary<string, object>)markers["to"])["border"];
            // ColorHandler, called after Color, is what the "to" border keeps under "color", as a
            // handler descriptor.
            Assert.Equal("pickColor", ((ClientHandlerDescriptor)toBorder["color"]).HandlerName);
            var labelsTo = (System.Collections.Generic.Dictionary<string, object>)((System.Collections.Generic.Dictionary<string, object>)items[0]["labels"])["to"];
            Assert.Equal(3.0, ((System.Collections.Generic.Dictionary<string, object>)labelsTo["margin"])["top"]);
            var notesIcon = (System.Collections.Generic.Dictionary<string, object>)((System.Collections.Generic.Dictionary<string, object>)items[0]["notes"])["icon"];
            Assert.Equal("#00f", ((System.Collections.Generic.Dictionary<string, object>)notesIcon["border"])["color"]);
            Assert.False(items[1].ContainsKey("markers"));
        }

        /// <summary>
        /// Template ids on the legend labels and inactive labels become jQuery expressions that
        /// read the template element's HTML when the script runs.
        /// </summary>
        [Fact]
        public void Legend_writes_its_labels_spacing_title_item_and_inactive_items_with_template_ids_read_from_the_page()
        {
            var html = Kendo().Chart<Sale>()
                .Name("legend")
                .Legend(legend => legend
                    .Padding(padding => padding.Top(4).Right(4).Bottom(4).Left(4))
                    .Margin(margin => margin.Left(2))
                    .Title(title => title.Padding(padding => padding.Top(3)))
                    .Labels(labels => labels.Color("#000").TemplateId("label-template").Margin(margin => margin.Top(1)))
                    .Item(item => item.Cursor("pointer").Line(line => line.DashType(ChartDashType.Dash)))
                    .InactiveItems(items => items.Labels(labels => labels.Color("#999").TemplateId("off-template"))))
                .ToHtmlString();

            // Within the legend, keys are written in alphabetical order (inactiveItems, item,
            // labels, margin, padding, title) rather than in call order. The padding sides follow
            // the same order: bottom, left, right, top.
            Assert.Contains("\"legend\":{\"inactiveItems\":{\"labels\":{\"color\":\"#999\",\"template\":jQuery('#off-template').html()}},\"item\":{\"cursor\":\"pointer\",\"line\":{\"dashType\":\"dash\"}}," +
                "\"labels\":{\"color\":\"#000\",\"margin\":{\"top\":1},\"template\":jQuery('#label-template').html()}," +
                "\"margin\":{\"left\":2},\"padding\":{\"bottom\":4,\"left\":4,\"right\":4,\"top\":4},\"title\":{\"padding\":{\"top\":3}}}", html);
        }

        /// <summary>
        /// Scalar box options are interleaved with object ones, so a whole fragment fixes where
        /// each lands.
        /// </summary>
        [Fact]
        public void Legend_writes_its_box_options_with_the_background_and_border_as_objects_and_the_align_in_lower_case()
        {
            var html = Kendo().Chart<Sale>()
                .Name("box")
                .Legend(legend => legend
                    .Visible(true).Reverse().Align(ChartLegendAlign.End).Orientation(ChartLegendOrientation.Vertical)
                    .Background("#eee").Border(border => border.Color("#000").Width(1).DashType(ChartDashType.Dot)).OffsetX(0).Height(40).Width(100).Spacing(5).Position(ChartLegendPosition.Right))
                .ToHtmlString();

            // Background given as a string becomes an object with a color, and the enums align,
            // orientation and position become lower-case strings. Reverse() with no argument
            // writes true, and OffsetX(0) is still written.
            Assert.Contains("\"legend\":{\"align\":\"end\",\"background\":{\"color\":\"#eee\"},\"border\":{\"color\":\"#000\",\"dashType\":\"dot\",\"width\":1},\"offsetX\":0,\"position\":\"right\"," +
                "\"height\":40,\"orientation\":\"vertical\",\"reverse\":true,\"spacing\":5,\"visible\":true,\"width\":100}", html);
        }

        /// <summary>
        /// The wizard renders column definitions, initial chart state, nested messages, the bound
        /// rows and a window configuration.
        /// </summary>
        [Fact]
        public void Chart_wizard_renders_its_data_columns_state_messages_local_data_and_modal_window()
        {
            var html = Kendo().ChartWizard<Sale>()
                .Name("wizard")
                .BindTo(Sales)
                .DataColumns(columns =>
                {
                    // A column with a title writes both field and title; the next column writes
                    // only its field.
                    columns.Add().Field("Month").Title("Month");
                    columns.Add().Field("Amount");
                })
                .State(state => state
                    .Title("Sales")
                    .Series(series => series.Add().Field(s => s.Amount).Stack("total"))
                    .Area(area => area.Margin(4))
                    .Legend(legend => legend.Position(ChartLegendPosition.Top))
                    .Stack(true)
                    .CategoryField("Month"))
                .Messages(messages => messages
                    .Window(window => window.Title("Build a chart"))
                    .Format(format => format.ValueAxis(axis => axis.Labels(labels => labels.Rotation(rotation => rotation.Auto("Free"))))))
                .ToHtmlString();

            // Data columns keep the order in which they were added.
            Assert.Contains("\"dataColumns\":[{\"field\":\"Month\",\"title\":\"Month\"},{\"field\":\"Amount\"}]", html);
            // In the state object, series is written before title even though Title was set first.
            Assert.Contains("\"state\":{\"series\":[{\"field\":\"Amount\",\"stack\":\"total\"}],\"title\":\"Sales\",\"area\":{\"margin\":4},\"legend\":{\"position\":\"top\"},\"stack\":true,\"categoryField\":\"Month\"}", html);
            Assert.Contains("\"messages\":{\"window\":{\"title\":\"Build a chart\"},\"format\":{\"valueAxis\":{\"labels\":{\"rotation\":{\"auto\":\"Free\"}}}}}", html);
            // The second Sales row's month appears in the output, so BindTo inlines the local
            // rows.
            Assert.Contains("\"Month\":\"Feb\"", html);
            Assert.Contains("\"window\":{", html);
            // The window is modal without the test setting it.
            Assert.Contains("\"modal\":true", html);
        }

        /// <summary>
        /// Binding the wizard to an Ajax read produces a remote data source instead of inlined
        /// rows.
        /// </summary>
        [Fact]
        public void Chart_wizard_reads_its_data_from_its_ajax_data_source()
        {
            var html = Kendo().ChartWizard<Sale>().Name("remote").DataSource(source => source.Ajax().Read(read => read.Url("/Home/Sales_Read"))).ToHtmlString();

            // The transport read URL is written as given. The expected fragment also shows the
            // data source type and server paging turned on by default.
            Assert.Contains("\"dataSource\":{\"type\":\"aspnetmvc-ajax\",\"transport\":{\"read\":{\"url\":\"/Home/Sales_Read\"}},\"serverPaging\":true,", html);
            // The schema model fields are built from Sale's properties, with a string property
            // typed "string" and a double typed "number".
            Assert.Contains("\"schema\":{\"model\":{\"fields\":{\"Month\":{\"type\":\"string\"},\"Amount\":{\"type\":\"number\"}", html);
        }
    

        /// <summary>
        /// A heat map series takes its x, y and value fields in that order. The pattern enum writes
        /// its value in camel case.
        /// </summary>
        [Fact]
        public void Chart_holds_a_heat_map_series_with_its_pattern()
        {
            var html = Kendo().Chart<Sale>()
                .Name("heat")
                .Series(series => series.HeatMap("Month", "Target", "Amount").Name("Heat")
                    .Pattern(pattern => pattern.Type(ChartSeriesPattern.DiagonalStripes).Color("#fff").Gap(2)))
                .ToHtmlString();

            // Name precedes type here because Name is a separate setting on the returned series.
            // Inside the pattern, color and gap precede type.
            Assert.Contains("\"series\":[{\"name\":\"Heat\",\"type\":\"heatmap\",\"xField\":\"Month\",\"yField\":\"Target\",\"field\":\"Amount\",\"pattern\":{\"color\":\"#fff\",\"gap\":2,\"type\":\"diagonalStripes\"}}]", html);
        }

        /// <summary>
        /// Funnel and pyramid series sit in the same array as an ordinary column series and keep
        /// the order in which they were added.
        /// </summary>
        [Fact]
        public void Chart_holds_funnel_and_pyramid_series_beside_the_other_series()
        {
            var html = Kendo().Chart<Sale>()
                .Name("funnel")
                .Series(series =>
                {
                    series.Column(s => s.Amount);
                    // Field name strings give field and categoryField, as with a pie. The center
                    // label position is written in lower case.
                    series.Funnel("Amount", "Month").DynamicHeight(false).Labels(labels => labels.Position(ChartPyramidLabelsPosition.Center));
                    // Inline data for the pyramid is written as "data", between segmentSpacing and
                    // pattern.
                    series.Pyramid(new[] { 3, 2, 1 }).SegmentSpacing(4).Pattern(pattern => pattern.Type(ChartSeriesPattern.Dots));
                })
                .ToHtmlString();

            Assert.Contains("\"series\":[{\"type\":\"column\",\"field\":\"Amount\"}," +
                "{\"type\":\"funnel\",\"dynamicHeight\":false,\"field\":\"Amount\",\"categoryField\":\"Month\",\"labels\":{\"position\":\"center\"}}," +
                "{\"type\":\"pyramid\",\"segmentSpacing\":4,\"data\":[3,2,1],\"pattern\":{\"type\":\"dots\"}}]", html);
        }

        /// <summary>
        /// Several calls here set plain properties on the returned series objects instead of
        /// chaining builder methods. The expected output shows such values are serialized just like
        /// builder settings.
        /// </summary>
        [Fact]
        public void Chart_holds_waterfall_trendline_range_area_polar_and_radar_area_series()
        {
            var html = Kendo().Chart<Sale>()
                .Name("kinds")
                .Series(series =>
                {
                    // Two expressions give field and categoryField, as with a pie; the name set
                    // here is the one the trendline below refers to.
                    series.Waterfall(s => s.Amount, s => s.Month).Name = "Cash";
                    // A trendline series names the series it follows through "for". The enum value
                    // becomes its type string.
                    series.Trendline(ChartTrendline.LinearTrendline, "Cash").Width = 2;
                    // Range areas take from, to and category field names. A boolean passed to an
                    // end of labels or markers becomes an object with only "visible".
                    series.RangeArea("Target", "Amount", "Month").Labels(labels => labels.From(true)).Markers(markers => markers.To(false));
                    // Polar area data is an array of pairs written as nested arrays. The line
                    // property returns an object whose width can be set directly.
                    series.PolarArea(new[] { new[] { 0, 1 }, new[] { 90, 2 } }).Line.Width = 3;
                    // A color set as a property is written before the type.
                    series.RadarArea("Amount").Color = "red";
                })
                .ToHtmlString();

            Assert.Contains("\"series\":[{\"name\":\"Cash\",\"type\":\"waterfall\",\"field\":\"Amount\",\"categoryField\":\"Month\"}," +
                "{\"type\":\"linearTrendline\",\"for\":\"Cash\",\"width\":2}," +
                "{\"type\":\"rangeArea\",\"fromField\":\"Target\",\"toField\":\"Amount\",\"categoryField\":\"Month\",\"labels\":{\"from\":{\"visible\":true}},\"markers\":{\"to\":{\"visible\":false}}}," +
                "{\"type\":\"polarArea\",\"data\":[[0,1],[90,2]],\"line\":{\"width\":3}}," +
                "{\"color\":\"red\",\"type\":\"radarArea\",\"field\":\"Amount\"}]", html);
        }

        /// <summary>
        /// Empty pattern and labels lambdas must add no keys, and an empty data array is still
        /// written as "data":[].
        /// </summary>
        [Fact]
        public void Per_type_series_leave_out_an_empty_pattern_and_unset_options()
        {
            var html = Kendo().Chart<Sale>()
                .Name("plain")
                .Series(series =>
                {
                    series.HeatMap(new object[0]).Pattern(pattern => { });
                    series.Pyramid("Amount").Pattern(pattern => { }).Labels(labels => { });
                })
                .ToHtmlString();

            Assert.Contains("\"series\":[{\"type\":\"heatmap\",\"data\":[]},{\"type\":\"pyramid\",\"field\":\"Amount\"}]", html);
        }

        /// <summary>
        /// The axis defaults write their nested groups in alphabetical key order: crosshair,
        /// labels, line, plotBands, title. The whole-string comparison also shows no other
        /// top-level options appear.
        /// </summary>
        [Fact]
        public void Axis_defaults_write_their_nested_line_title_crosshair_labels_and_plot_bands()
        {
            var html = Kendo().Chart<Sale>()
                .Name("defaults")
                .AxisDefaults(axes => axes
                    .Line(line => line.Color("#888").Width(2))
                    .Title(title => title.Text("Units").Border(border => border.Color("#000").DashType(ChartDashType.Dash)))
                    .Crosshair(crosshair => crosshair.Visible(true).Tooltip(tooltip => tooltip.TemplateId("tip").Padding(padding => padding.Top(2).Left(3))))
                    .Labels(labels => labels.Rotation(rotation => rotation.Angle(45).Align(ChartAxisLabelRotationAlignment.Center)))
                    .PlotBands(bands =>
                    {
                        // Bands added through the collection builder are written in add order.
                        // Inside each band the keys are alphabetical, for example color, from, to.
                        bands.Add().From(0).To(5).Color("#eee");
                        bands.Add().From(10).To(12).Opacity(0.5);
                    }))
                .ToHtmlString();

            Assert.Equal("<div id=\"defaults\"></div>" + Script("defaults", "Chart",
                "{\"axisDefaults\":{\"crosshair\":{\"tooltip\":{\"padding\":{\"left\":3,\"top\":2},\"template\":jQuery('#tip').html()},\"visible\":true}," +
                "\"labels\":{\"rotation\":{\"angle\":45,\"align\":\"center\"}},\"line\":{\"color\":\"#888\",\"width\":2}," +
                "\"plotBands\":[{\"color\":\"#eee\",\"from\":0,\"to\":5},{\"from\":10,\"opacity\":0.5,\"to\":12}]," +
                "\"title\":{\"border\":{\"color\":\"#000\",\"dashType\":\"dash\"},\"text\":\"Units\"}}}"), html);
        }

        /// <summary>
        /// Line, labels margin and plot bands are all touched but left empty; the whole
        /// axisDefaults key must then be dropped, not written as an empty object.
        /// </summary>
        [Fact]
        public void Axis_defaults_with_only_empty_groups_leave_the_key_out()
        {
            var chart = Kendo().Chart<Sale>()
                .AxisDefaults(axes => axes.Line(line => { }).Labels(labels => labels.Margin(margin => { })).PlotBands(bands => { }));

            Assert.False(chart.Component.Serialize().ContainsKey("axisDefaults"));
        }

        /// <summary>
        /// Pulls the options object out of rendered chart HTML: it starts just after the first
        /// ".kendoChart(" and stops at the last ");});", which closes the script Script builds. It
        /// only works for the Chart widget's script name.
        /// </summary>
        private static JObject Options(string html)
        {
            var start = html.IndexOf(".kendoChart(") + ".kendoChart(".Length;
            return JObject.Parse(html.Substring(start, html.LastIndexOf(");});") - start));
        }

        /// <summary>
        /// Wraps a tag helper, its tag name and its child runners into one TagHelperRunner node, so
        /// the test below can describe a nested tag tree in a single expression.
        /// </summary>
        private static TagHelperRunner Tag(Microsoft.AspNetCore.Razor.TagHelpers.TagHelper helper, string tag, params TagHelperRunner[] children)
        {
            return new TagHelperRunner { Helper = helper, Tag = tag, Children = children };
        }

        /// <summary>
        /// Renders the same x and y axes twice, through the fluent builders and through tag
        /// helpers, and compares the resulting options.
        /// </summary>
        [Fact]
        public async Task Chart_x_and_y_axes_write_their_nested_settings_like_the_chart_tag()
        {
            // The builder side also sets an x axis title, a crosshair tooltip and label date
            // formats. These are checked and removed before the comparison.
            var html = Kendo().Chart<Sale>().Name("xy")
                .XAxis(x => x.Name("x").Min(0)
                    .Title(title => title.Text("Amount").Border(border => border.Color("#000").Width(1)))
                    .Line(line => line.Width(2))
                    .Notes(notes => notes.Line(line => line.Length(10).Color("red")))
                    .PlotBand(band => band.From(0).To(5).Label(label => label.Text("low").Border(border => border.Width(2)))))
                .YAxis(y => y.Name("y")
                    .Crosshair(crosshair => crosshair.Color("blue").Visible(true).Tooltip(tooltip => tooltip.Visible(true).Border(border => border.Width(1))))
                    .Labels(labels => labels.Format("{0:N0}").DateFormats(formats => formats.Days("dd"))))
                .ToHtmlString();

            // The tree mirrors the fluent calls: chart, axis collection, axis item, then settings
            // such as line, notes, plot bands with label and border. Run renders it asynchronously
            // into HTML.
            var tagHtml = await Tag(new ChartTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "xy" }, "kendo-chart",
                Tag(new ChartXAxisTagHelperCollection(), "x-axis",
                    Tag(new ChartXAxisTagHelper { Name = "x", Min = 0 }, "x-axis-item",
                        Tag(new ChartXAxisLineSettingsTagHelper { Width = 2 }, "line"),
                        Tag(new ChartXAxisNotesSettingsTagHelper(), "notes",
                            Tag(new ChartXAxisNotesLineSettingsTagHelper { Length = 10, Color = "red" }, "chart-x-axis-notes-line")),
                        Tag(new ChartXAxisPlotBandsTagHelper(), "plot-bands",
                            Tag(new ChartXAxisPlotBandTagHelper { From = 0, To = 5 }, "chart-x-axis-plot-band",
                                Tag(new ChartXAxisPlotBandLabelSettingsTagHelper { Text = "low" }, "label",
                                    Tag(new ChartXAxisPlotBandLabelBorderSettingsTagHelper { Width = 2 }, "border")))))),
                Tag(new ChartYAxisTagHelperCollection(), "y-axis",
                    Tag(new ChartYAxisTagHelper { Name = "y" }, "y-axis-item",
                        Tag(new ChartYAxisCrosshairSettingsTagHelper { Color = "blue", Visible = true }, "crosshair"),
                        Tag(new ChartYAxisLabelsSettingsTagHelper { Format = "{0:N0}" }, "labels")))).Run();

            // Both outputs are parsed into JSON trees so the comparison does not depend on how
            // each path spaces or formats the text.
            var helper = Options(html);
            var tag = Options(tagHtml);

            // The x axis title, the crosshair tooltip and the label date formats have no tag under these items.
            var x = (JObject)helper["xAxis"][0];
            // Each extra builder-only value is asserted first and then removed, so the deep
            // comparison below covers only settings both paths set.
            Assert.True(JToken.DeepEquals(JObject.Parse("{\"text\":\"Amount\",\"border\":{\"color\":\"#000\",\"width\":1}}"), x["title"]));
            x.Remove("title");
            var y = (JObject)helper["yAxis"][0];
            Assert.True(JToken.DeepEquals(JObject.Parse("{\"visible\":true,\"border\":{\"width\":1}}"), y["crosshair"]["tooltip"]));
            ((JObject)y["crosshair"]).Remove("tooltip");
            Assert.Equal("dd", (string)y["labels"]["dateFormats"]["days"]);
            ((JObject)y["labels"]).Remove("dateFormats");

            // The message prints both trees, so a failure shows where the two paths differ.
            Assert.True(JToken.DeepEquals(tag["xAxis"], helper["xAxis"]), tag["xAxis"] + " / " + helper["xAxis"]);
            Assert.True(JToken.DeepEquals(tag["yAxis"], helper["yAxis"]), tag["yAxis"] + " / " + helper["yAxis"]);
        }

        /// <summary>
        /// Template ids on the x axis note labels and the y axis crosshair tooltip are written as
        /// jQuery expressions on the bare template id. The chart's own name does not appear in
        /// them.
        /// </summary>
        [Fact]
        public void Axis_template_ids_read_the_chart_id_prefix()
        {
            var html = Kendo().Chart<Sale>().Name("tips")
                .XAxis(x => x.Notes(notes => notes.Label(label => label.TemplateId("note"))))
                .YAxis(y => y.Crosshair(crosshair => crosshair.Tooltip(tooltip => tooltip.TemplateId("tip"))))
                .ToHtmlString();

            // Both axes are written as one-element arrays, even though each was configured with a
            // single call.
            Assert.Contains("\"xAxis\":[{\"notes\":{\"label\":{\"template\":jQuery('#note').html()}}}],\"yAxis\":[{\"crosshair\":{\"tooltip\":{\"template\":jQuery('#tip').html()}}}]", html);
        }
    }
}
