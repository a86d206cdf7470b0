/*
 * These tests check that the chart series, label and marker objects serialize, through
 * CreateSerializer().Serialize(), into string-keyed dictionaries that hold only the options that
 * were set. Most tests first serialize a fresh object to pin down what it writes by default, then
 * set options and serialize again. Options are set either directly on properties or through a
 * fluent builder. Each builder wraps the same object it is given, so its calls change that object.
 * Nested option groups come back as inner dictionaries, which Nested pulls out and type-checks.
 */
using System.Collections.Generic;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The per-type chart series, their labels and markers: what each writes, and that options
    /// not set are left out.
    /// </summary>
    public class ChartSeriesTypesTests
    {
        /// <summary>
        /// Model row for the generic series types; only Change is bound, through the waterfall's
        /// member expression.
        /// </summary>
        public class Step
        {
            public string Stage { get; set; }

            public double Change { get; set; }
        }

        /// <summary>
        /// Fails the test unless the value under key is itself a string-keyed dictionary, and
        /// returns it so nested option groups can be compared whole.
        /// </summary>
        private static IDictionary<string, object> Nested(IDictionary<string, object> result, string key)
        {
            return Assert.IsAssignableFrom<IDictionary<string, object>>(result[key]);
        }

        [Fact]
        public void Heat_map_writes_its_type_always_and_the_rest_only_when_set()
        {
            var series = new ChartHeatMapSeries<Step>();

            // A fresh heat map writes its type and nothing else.
            Assert.Equal(new Dictionary<string, object> { ["type"] = "heatmap" }, series.CreateSerializer().Serialize());

            series.Name = "Load";
            series.xField = "Day";
            series.Field = "Value";
            series.Color = "red";
            series.ColorHandler = new ClientHandlerDescriptor { HandlerName = "cellColor" };
            series.Tooltip.Visible = true;
            // The builder writes into series.Markers itself, so shape and size appear under
            // "markers" when the series is serialized.
            new ChartMarkersBuilder(series.Markers).Type(ChartMarkerShape.Circle).Size(4);
            new ChartHeatMapLabelsBuilder(series.Labels).Visible(false);

            var result = series.CreateSerializer().Serialize();

            Assert.Equal("Load", result["name"]);
            Assert.Equal("Day", result["xField"]);
            Assert.Equal("Value", result["field"]);
            // yField and data were never set, so they must be absent rather than written as null.
            Assert.False(result.ContainsKey("yField"));
            Assert.False(result.ContainsKey("data"));
            // Color was set to "red" and ColorHandler to a handler, and "color" holds the handler
            // descriptor, not the string.
            Assert.Equal("cellColor", Assert.IsType<ClientHandlerDescriptor>(result["color"]).HandlerName);
            Assert.Equal(true, Nested(result, "tooltip")["visible"]);
            Assert.Equal(new Dictionary<string, object> { ["type"] = "circle", ["size"] = 4 }, Nested(result, "markers"));
            Assert.Equal(new Dictionary<string, object> { ["visible"] = false }, Nested(result, "labels"));
        }

        [Fact]
        public void Trendline_writes_its_calculation_and_leaves_out_empty_labels_markers_and_options()
        {
            // Type and For are set at construction and are the only keys written before anything
            // else is set.
            var series = new ChartTrendlineSeries<Step> { Type = ChartTrendline.MovingAverageTrendline, For = "Sales" };

            Assert.Equal(new Dictionary<string, object> { ["type"] = "movingAverageTrendline", ["for"] = "Sales" }, series.CreateSerializer().Serialize());

            series.DashType = ChartDashType.Dot;
            series.Width = 2;
            series.Trendline.Period = 3;
            series.Markers.Visible = false;

            var result = series.CreateSerializer().Serialize();

            Assert.Equal("dot", result["dashType"]);
            // Width was assigned the int 2, but the value written is a boxed double, so it
            // compares equal only to 2.0.
            Assert.Equal(2.0, result["width"]);
            Assert.Equal(new Dictionary<string, object> { ["period"] = 3 }, Nested(result, "trendline"));
            Assert.Equal(new Dictionary<string, object> { ["visible"] = false }, Nested(result, "markers"));
            // Markers set to invisible are written, while labels, never touched, are left out.
            Assert.False(result.ContainsKey("labels"));
        }

        [Fact]
        public void Waterfall_binds_to_the_members_named_or_to_its_own_data()
        {
            // The member expression s => s.Change gives the field name "Change".
            var bound = new ChartWaterfallSeries<Step, double>(s => s.Change).CreateSerializer().Serialize();
            Assert.Equal(new Dictionary<string, object> { ["type"] = "waterfall", ["field"] = "Change" }, bound);

            var data = new[] { 1, -2 };
            // The series takes an int array although its value type is double; Assert.Same checks
            // that this very array instance goes out as "data".
            var own = new ChartWaterfallSeries<Step, double>(data).CreateSerializer().Serialize();
            Assert.Same(data, own["data"]);
            Assert.False(own.ContainsKey("field"));
        }

        [Fact]
        public void Labels_write_their_own_options_only_when_set()
        {
            var pyramid = new ChartPyramidLabels();
            Assert.Empty(pyramid.CreateSerializer().Serialize());
            new ChartPyramidLabelsBuilder(pyramid).Align(ChartPyramidLabelsAlign.Left).Position(ChartPyramidLabelsPosition.Bottom);
            Assert.Equal(new Dictionary<string, object> { ["position"] = "bottom", ["align"] = "left" }, pyramid.CreateSerializer().Serialize());

            var rangeArea = new ChartRangeAreaLabels();
            Assert.Empty(rangeArea.CreateSerializer().Serialize());
            // Only the "to" end is configured through its callback, so "from" stays unset and is
            // left out.
            new ChartRangeAreaLabelsBuilder(rangeArea).To(to => to.Visible(true)).Position(ChartRangeAreaLabelsPosition.Above);
            var result = rangeArea.CreateSerializer().Serialize();
            Assert.False(result.ContainsKey("from"));
            Assert.Equal(new Dictionary<string, object> { ["visible"] = true }, Nested(result, "to"));
            Assert.Equal("above", result["position"]);

            var rangeBar = new ChartRangeBarLabels();
            // Setting From.Visible on the property directly, without a builder, is enough for
            // "from" to be written.
            rangeBar.From.Visible = false;
            Assert.Equal(new Dictionary<string, object> { ["visible"] = false }, Nested(rangeBar.CreateSerializer().Serialize(), "from"));
        }

        [Fact]
        public void Markers_keep_a_fixed_z_index_or_a_handler_and_range_ends_nest_only_when_set()
        {
            var markers = new ChartRangeAreaMarkers();
            var builder = new ChartRangeAreaMarkersBuilder(markers);
            Assert.Empty(markers.CreateSerializer().Serialize());

            // ZIndexHandler is followed by ZIndex(5), and BackgroundHandler by Background("blue").
            // The asserts below show the later fixed z-index wins, while the background keeps its
            // handler.
            builder.ZIndexHandler("markerZ").ZIndex(5).BackgroundHandler("markerBackground").Background("blue");
            builder.Border(1, "black", ChartDashType.Solid).From(from => from.Size(8));

            var result = markers.CreateSerializer().Serialize();

            // ZIndex was given the int 5 and is written as the double 5.0.
            Assert.Equal(5.0, result["zIndex"]);
            Assert.Equal("markerBackground", Assert.IsType<ClientHandlerDescriptor>(result["background"]).HandlerName);
            Assert.Equal("black", Nested(result, "border")["color"]);
            Assert.Equal(new Dictionary<string, object> { ["size"] = 8 }, Nested(result, "from"));
            Assert.False(result.ContainsKey("to"));

            // Calling ZIndexHandler again replaces the fixed 5, so for zIndex whichever of the two
            // was set last is written.
            builder.ZIndexHandler("markerZ");
            Assert.Equal("markerZ", Assert.IsType<ClientHandlerDescriptor>(markers.CreateSerializer().Serialize()["zIndex"]).HandlerName);
        }
    }
}
