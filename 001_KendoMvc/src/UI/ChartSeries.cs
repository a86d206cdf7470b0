/*
 * Holds the options of one chart series and writes them to a dictionary keyed by option name.
 * Scalar options are written only when they are set. Each nested settings object is created once
 * with the series, has no setter, and is serialized and added only when its result has entries.
 * Serialize is virtual: ChartSeriesBase overrides it to use the serializer each series kind
 * creates, so this body runs for ChartSeries itself and for subclasses that do not override it.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One series of a chart: its type and the model fields it reads its values and categories
    /// from, or its own data.
    /// </summary>
    public class ChartSeries<T> where T : class
    {
        /// <summary>
        /// Written as given, with no check against known series types; left unset, no "type" key
        /// appears.
        /// </summary>
        public string Type { get; set; }

        public string Name { get; set; }

        public string Field { get; set; }

        public string CategoryField { get; set; }

        /// <summary>
        /// Stored as the enumerable reference itself and never enumerated here, so an empty but
        /// non-null sequence is still written under "data".
        /// </summary>
        public IEnumerable Data { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public string Axis { get; set; }

        public bool? Stack { get; set; }

        public ChartSeriesStyle? Style { get; set; }

        public double? Width { get; set; }

        public ChartDashType? DashType { get; set; }

        public ChartSeriesAggregate? Aggregate { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// The label connectors of a pie or donut series.
        /// </summary>
        public ChartPieConnectors Connectors { get; } = new ChartPieConnectors();

        /// <summary>
        /// Every nested settings object below is created with the series and has no setter, so
        /// Serialize can call it without null checks and callers configure it in place.
        /// </summary>
        public ChartSeriesHighlight Highlight { get; } = new ChartSeriesHighlight();

        public CategoricalErrorBars ErrorBars { get; } = new CategoricalErrorBars();

        public ChartSeriesFocusHighlightSettings FocusHighlight { get; } = new ChartSeriesFocusHighlightSettings();

        public ChartSeriesLegendItemSettings LegendItem { get; } = new ChartSeriesLegendItemSettings();

        public ChartSeriesLineSettings<T> Line { get; } = new ChartSeriesLineSettings<T>();

        public ChartSeriesMarginSettings<T> Margin { get; } = new ChartSeriesMarginSettings<T>();

        public ChartSeriesMeanSettings<T> Mean { get; } = new ChartSeriesMeanSettings<T>();

        public ChartSeriesMedianSettings<T> Median { get; } = new ChartSeriesMedianSettings<T>();

        public ChartSeriesNegativeValuesSettings<T> NegativeValues { get; } = new ChartSeriesNegativeValuesSettings<T>();

        public ChartSeriesWhiskersSettings Whiskers { get; } = new ChartSeriesWhiskersSettings();

        public ChartSeriesTrendlineSettings Trendline { get; } = new ChartSeriesTrendlineSettings();

        public ChartSeriesLabelsSettings Labels { get; } = new ChartSeriesLabelsSettings();

        public ChartSeriesMarkersSettings<T> Markers { get; } = new ChartSeriesMarkersSettings<T>();

        public ChartSeriesNotesSettings<T> Notes { get; } = new ChartSeriesNotesSettings<T>();

        /// <summary>
        /// Builds a fresh dictionary on each call; a series with nothing set gives an empty one,
        /// since every key below is guarded.
        /// </summary>
        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Type, Name, Field, CategoryField, Color and Axis use the string HasValue extension,
            // so an unset value writes no key.
            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Field.HasValue())
            {
                result["field"] = Field;
            }

            if (CategoryField.HasValue())
            {
                result["categoryField"] = CategoryField;
            }

            if (Data != null)
            {
                result["data"] = Data;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            // Opacity, Stack, Width and Visible are nullable; a set value of 0 or false is still
            // written, which differs from leaving it unset.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            if (Axis.HasValue())
            {
                result["axis"] = Axis;
            }

            if (Stack.HasValue)
            {
                result["stack"] = Stack;
            }

            // Style, DashType and Aggregate are nullable enums written through their Serialize
            // extensions rather than as raw enum values.
            if (Style.HasValue)
            {
                result["style"] = Style.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }

            if (Aggregate.HasValue)
            {
                result["aggregate"] = Aggregate.Serialize();
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Nested objects are always serialized and kept only if the result has entries, so an
            // empty section never reaches the output.
            var highlight = Highlight.Serialize();
            if (highlight.Count > 0)
            {
                result["highlight"] = highlight;
            }

            // ErrorBars and Trendline go through a serializer object they create; the other nested
            // settings serialize themselves.
            var errorBars = ErrorBars.CreateSerializer().Serialize();
            if (errorBars.Count > 0)
            {
                result["errorBars"] = errorBars;
            }

            // Connectors with no width, color, handler or padding set serialize to an empty
            // dictionary, so a series that never touches Connectors carries no "connectors" key.
            var connectors = Connectors.Serialize();
            if (connectors.Count > 0)
            {
                result["connectors"] = connectors;
            }

            var focusHighlight = FocusHighlight.Serialize();
            if (focusHighlight.Count > 0)
            {
                result["focusHighlight"] = focusHighlight;
            }

            var legendItem = LegendItem.Serialize();
            if (legendItem.Count > 0)
            {
                result["legendItem"] = legendItem;
            }

            var line = Line.Serialize();
            if (line.Count > 0)
            {
                result["line"] = line;
            }

            var margin = Margin.Serialize();
            if (margin.Count > 0)
            {
                result["margin"] = margin;
            }

            var mean = Mean.Serialize();
            if (mean.Count > 0)
            {
                result["mean"] = mean;
            }

            var median = Median.Serialize();
            if (median.Count > 0)
            {
                result["median"] = median;
            }

            var negativeValues = NegativeValues.Serialize();
            if (negativeValues.Count > 0)
            {
                result["negativeValues"] = negativeValues;
            }

            var whiskers = Whiskers.Serialize();
            if (whiskers.Count > 0)
            {
                result["whiskers"] = whiskers;
            }

            var trendline = Trendline.CreateSerializer().Serialize();
            if (trendline.Count > 0)
            {
                result["trendline"] = trendline;
            }

            var labels = Labels.Serialize();
            if (labels.Count > 0)
            {
                result["labels"] = labels;
            }

            var markers = Markers.Serialize();
            if (markers.Count > 0)
            {
                result["markers"] = markers;
            }

            var notes = Notes.Serialize();
            if (notes.Count > 0)
            {
                result["notes"] = notes;
            }

            // The caller gets the new dictionary; the series keeps no reference to it.
            return result;
        }
    }
}
