/*
 * Represents one series-item inside a series or navigator-series element and turns it into the
 * options dictionary for that series. Unlike the settings helpers, it derives from
 * TagHelperCollectionItemBase. It adds itself to the ChartSeriesTagHelperCollection found in
 * context.Items, so several series-item elements each reach that collection. Its scalar properties
 * come from attributes. Its fifteen nested settings properties are never bound from attributes;
 * they are set by child tag helpers such as markers, highlight, error-bars and notes, each of
 * which assigns itself here. Serialize writes the scalars that carry a value, then each nested
 * dictionary under its own key when it is non-empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One series of a chart, inside series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("series-item", ParentTag = "series", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("series-item", ParentTag = "navigator-series", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Adds nothing beyond the base class processing.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// A chart can hold many series, so this hands itself to the collection's Add instead of
        /// setting a single property on a parent.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelperCollection);

            // When no collection is stored under its type key, the series is not added and no
            // error is raised.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelperCollection).Add(this);
            }
        }

        /// <summary>
        /// Type is a free string, unlike Style, DashType and Aggregate, which are enums; the text
        /// given is written unchanged as "type".
        /// </summary>
        public string Type { get; set; }

        public string Name { get; set; }

        public string Field { get; set; }

        public string CategoryField { get; set; }

        public object[] Data { get; set; }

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
        /// Not bound from an attribute; it stays null unless a child helper assigns it, and a null
        /// child writes nothing.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesFocusHighlightSettingsTagHelper FocusHighlight { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesLegendItemSettingsTagHelper LegendItem { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesLineSettingsTagHelper Line { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesMarginSettingsTagHelper Margin { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesMeanSettingsTagHelper Mean { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesMedianSettingsTagHelper Median { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesNegativeValuesSettingsTagHelper NegativeValues { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesTargetSettingsTagHelper Target { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesTooltipSettingsTagHelper Tooltip { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesTrendlineSettingsTagHelper Trendline { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesWhiskersSettingsTagHelper Whiskers { get; set; }

        /// <summary>
        /// Set by ChartSeriesMarkersSettingsTagHelper when a markers element registers itself; the
        /// from and to marker settings end up inside this object, not directly on the series.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesMarkersSettingsTagHelper Markers { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesHighlightSettingsTagHelper Highlight { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesErrorBarsSettingsTagHelper ErrorBars { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesNotesSettingsTagHelper Notes { get; set; }

        /// <summary>
        /// Each call builds a new dictionary from the current property values: first the scalar
        /// options in a fixed order, then each nested settings object in declaration order.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // String options pass through HasValue, so an unset name, field or category field adds
            // no key.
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

            // Data is checked only against null, so an empty array is still written as "data" with
            // no elements.
            if (Data != null)
            {
                result["data"] = Data;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            // Example: opacity 0.5 is written as "opacity": 0.5, and 0 is kept too, because only
            // null is skipped.
            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            if (Axis.HasValue())
            {
                result["axis"] = Axis;
            }

            // Stack = false is written and differs from an absent key; the same holds for Visible
            // below.
            if (Stack.HasValue)
            {
                result["stack"] = Stack;
            }

            // Enum-typed options are converted through the Serialize extension before storage,
            // while doubles and booleans are stored as they are.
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

            // Each nested block follows one pattern: skip a null child, serialize it, and keep the
            // result only when it has entries.
            if (FocusHighlight != null)
            {
                var focusHighlightSettings = FocusHighlight.Serialize();

                if (focusHighlightSettings.Any())
                {
                    result["focusHighlight"] = focusHighlightSettings;
                }
            }

            if (LegendItem != null)
            {
                var legendItemSettings = LegendItem.Serialize();

                if (legendItemSettings.Any())
                {
                    result["legendItem"] = legendItemSettings;
                }
            }

            if (Line != null)
            {
                var lineSettings = Line.Serialize();

                if (lineSettings.Any())
                {
                    result["line"] = lineSettings;
                }
            }

            if (Margin != null)
            {
                var marginSettings = Margin.Serialize();

                if (marginSettings.Any())
                {
                    result["margin"] = marginSettings;
                }
            }

            if (Mean != null)
            {
                var meanSettings = Mean.Serialize();

                if (meanSettings.Any())
                {
                    result["mean"] = meanSettings;
                }
            }

            if (Median != null)
            {
                var medianSettings = Median.Serialize();

                if (medianSettings.Any())
                {
                    result["median"] = medianSettings;
                }
            }

            if (NegativeValues != null)
            {
                var negativeValuesSettings = NegativeValues.Serialize();

                if (negativeValuesSettings.Any())
                {
                    result["negativeValues"] = negativeValuesSettings;
                }
            }

            if (Target != null)
            {
                var targetSettings = Target.Serialize();

                if (targetSettings.Any())
                {
                    result["target"] = targetSettings;
                }
            }

            if (Tooltip != null)
            {
                var tooltipSettings = Tooltip.Serialize();

                if (tooltipSettings.Any())
                {
                    result["tooltip"] = tooltipSettings;
                }
            }

            if (Trendline != null)
            {
                var trendlineSettings = Trendline.Serialize();

                if (trendlineSettings.Any())
                {
                    result["trendline"] = trendlineSettings;
                }
            }

            if (Whiskers != null)
            {
                var whiskersSettings = Whiskers.Serialize();

                if (whiskersSettings.Any())
                {
                    result["whiskers"] = whiskersSettings;
                }
            }

            if (Markers != null)
            {
                var markersSettings = Markers.Serialize();

                if (markersSettings.Any())
                {
                    result["markers"] = markersSettings;
                }
            }

            // Example: a highlight with opacity 0.2 and nothing else yields "highlight": {
            // "opacity": 0.2 }, while an empty highlight element yields no key.
            if (Highlight != null)
            {
                var highlightSettings = Highlight.Serialize();

                if (highlightSettings.Any())
                {
                    result["highlight"] = highlightSettings;
                }
            }

            // The error bars carry Value, XValue and YValue as strings from markup, and they
            // appear under "errorBars" unchanged.
            if (ErrorBars != null)
            {
                var errorBarsSettings = ErrorBars.Serialize();

                if (errorBarsSettings.Any())
                {
                    result["errorBars"] = errorBarsSettings;
                }
            }

            // Notes adds a "notes" entry only when its position, icon or label produced something.
            if (Notes != null)
            {
                var notesSettings = Notes.Serialize();

                if (notesSettings.Any())
                {
                    result["notes"] = notesSettings;
                }
            }

            // A series-item with no attributes and no children returns an empty dictionary.
            return result;
        }
    }
}
