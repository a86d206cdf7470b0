namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One vertical axis, allowed only inside y-axis. Its nested settings (crosshair, labels, title
    /// and so on) are not bound from attributes; each child element assigns itself to the matching
    /// property.
    /// </summary>
    [HtmlTargetElement("y-axis-item", ParentTag = "y-axis", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("crosshair", "labels", "line", "major-grid-lines", "minor-grid-lines", "minor-ticks", "major-ticks", "plot-bands", "chart-y-axis-item-title", "notes")]
    [SuppressTagRendering]
    public class ChartYAxisTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisTagHelper"/> class.
        /// </summary>
        public ChartYAxisTagHelper()
            : base()
        {            
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The axis is appended to the parent collection, so several y-axis-item elements give
            // several axes. With no collection in the context items, it is dropped.
            var parentType = typeof(ChartYAxisTagHelperCollection);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTagHelperCollection).Add(this);
            }
        }
        
        /// <summary>
        /// Builds the option dictionary the client chart reads for this axis. Unset options are
        /// left out entirely.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The value on which this axis should cross the value axis.
        ///
        /// Accepts an array of values if there are multiple value axes.
        /// </summary>
        public object[] AxisCrossingValue { get; set; }

        /// <summary>
        /// The background color of the axis.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Specifies the unit that is used when calculating the auto base unit. Takes effect only when the categories collection is empty and the axis is of type 'date'.
        ///
        /// The supported values are since they encapsulate the respective durations:<ul><li>'years'</li><li>'months'</li><li>'weeks'</li><li>'days'</li><li>'hours'</li><li>'minutes'</li></ul>
        /// </summary>
        public string BaseUnit { get; set; }

        /// <summary>
        /// The categories to display. Required when the axis type is 'category'. Useful when the axis type is 'date' and the source data contains gaps.
        /// </summary>
        public object[] Categories { get; set; }

        /// <summary>
        /// The color of the axis.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The crosshair settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisCrosshairSettingsTagHelper Crosshair { get; set; }

        /// <summary>
        /// The axis labels settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisLabelsSettingsTagHelper Labels { get; set; }

        /// <summary>
        /// The line settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisLineSettingsTagHelper Line { get; set; }

        /// <summary>
        /// The major grid lines settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisMajorGridLinesSettingsTagHelper MajorGridLines { get; set; }

        /// <summary>
        /// The minor grid lines settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisMinorGridLinesSettingsTagHelper MinorGridLines { get; set; }

        /// <summary>
        /// The minor ticks settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisMinorTicksSettingsTagHelper MinorTicks { get; set; }

        /// <summary>
        /// The major ticks settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisMajorTicksSettingsTagHelper MajorTicks { get; set; }

        /// <summary>
        /// The interval between major divisions.
        /// </summary>
        public double? MajorUnit { get; set; }

        /// <summary>
        /// The maximum value of the axis. By default the chart will calculate it from the associated series.
        /// </summary>
        public object Max { get; set; }

        /// <summary>
        /// The minimum value of the axis. By default the chart will calculate it from the associated series.
        /// </summary>
        public object Min { get; set; }

        /// <summary>
        /// The interval between minor divisions. If specified, must be smaller than <c>MajorUnit</c>.
        /// </summary>
        public double? MinorUnit { get; set; }

        /// <summary>
        /// The unique axis name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// If set to <c>true</c>, the axis will not enforce a zero minimum or a zero maximum for bar and pie charts.
        /// </summary>
        /// <remarks>
        /// The Column chart renders its columns from zero to the actual value. For example, if you specify only values, such as 200 and 300, without categories, you might
        /// expect the rendered columns to be 100px tall and 150px tall where the maximum value is 300px. By default this is how ASP.NET Core Chart behaves.
        ///
        /// If you need the chart to take the minimum value into consideration and to render columns in a different way, set NarrowRange to true.
        /// </remarks>
        public bool? NarrowRange { get; set; }

        /// <summary>
        /// The axis pane name. Set it to the name of the pane that should display this axis. By default items will be bound to the first pane.
        /// </summary>
        public string Pane { get; set; }

        /// <summary>
        /// The plot bands settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisPlotBandsTagHelper PlotBands { get; set; }

        /// <summary>
        /// If set to <c>true</c>, reverses the direction in which the axis values (or categories) are allocated.
        /// </summary>
        public bool? Reverse { get; set; }

        /// <summary>
        /// The title settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisTitleSettingsTagHelper Title { get; set; }

        /// <summary>
        /// Specifies the type of the axis. The type can be automatically inferred by the series type.
        ///
        /// The supported values are:<ul><li>'linear'</li><li>'date'</li><li>'category'</li><li>'log'</li></ul>
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// If set to <c>false</c>, the element will not be visible.
        /// </summary>
        public bool? Visible { get; set; }
                
        /// <summary>
        /// The notes settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisNotesSettingsTagHelper Notes { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
                        
            // Null and empty arrays are both skipped, so an empty axisCrossingValue or categories
            // array never reaches the client.
            if (AxisCrossingValue != null && AxisCrossingValue.Any())
            {
                result["axisCrossingValue"] = AxisCrossingValue;
            }

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            // BaseUnit is written whenever it is set, whatever the axis type or categories. The
            // property text says it only takes effect for a date axis with no categories.
            if (BaseUnit?.HasValue() == true)
            {
                result["baseUnit"] = BaseUnit;
            }

            if (Categories != null && Categories.Any())
            {
                result["categories"] = Categories;
            }

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // Each nested settings object is written only when its own dictionary has entries, so
            // an element with no attributes adds nothing.
            if (Crosshair != null)
            {
                var crosshair = Crosshair.Serialize();

                if (crosshair.Any())
                {
                    result["crosshair"] = crosshair;
                }
            }            

            if (Labels != null)
            {
                var labels = Labels.Serialize();

                if (labels.Any())
                {
                    result["labels"] = labels;
                }
            }            

            if (Line != null)
            {
                var line = Line.Serialize();

                if (line.Any())
                {
                    result["line"] = line;
                }
            }            

            if (MajorGridLines != null)
            {
                var majorGridLines = MajorGridLines.Serialize();

                if (majorGridLines.Any())
                {
                    result["majorGridLines"] = majorGridLines;
                }
            }            

            if (MinorGridLines != null)
            {
                var minorGridLines = MinorGridLines.Serialize();

                if (minorGridLines.Any())
                {
                    result["minorGridLines"] = minorGridLines;
                }
            }            

            if (MinorTicks != null)
            {
                var minorTicks = MinorTicks.Serialize();

                if (minorTicks.Any())
                {
                    result["minorTicks"] = minorTicks;
                }
            }            

            if (MajorTicks != null)
            {
                var majorTicks = MajorTicks.Serialize();

                if (majorTicks.Any())
                {
                    result["majorTicks"] = majorTicks;
                }
            }            

            // The documented rule that MinorUnit is smaller than MajorUnit is not enforced here;
            // both values are passed on as given.
            if (MajorUnit.HasValue)
            {
                result["majorUnit"] = MajorUnit;
            }

            // Max and Min accept any object and are skipped only when null, so 0 is a valid bound
            // and is written.
            if (Max != null)
            {
                result["max"] = Max;
            }

            if (Min != null)
            {
                result["min"] = Min;
            }

            if (MinorUnit.HasValue)
            {
                result["minorUnit"] = MinorUnit;
            }

            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // Nullable flags are emitted whenever set, so an explicit false for narrowRange,
            // reverse or visible is written rather than dropped.
            if (NarrowRange.HasValue)
            {
                result["narrowRange"] = NarrowRange;
            }

            if (Pane?.HasValue() == true)
            {
                result["pane"] = Pane;
            }

            // Any() here counts bands, not their content. A band with no settings still yields an
            // empty dictionary entry, while an empty plot-bands element yields no key. The stored
            // value is a deferred projection, so each band's Serialize runs whenever the sequence
            // is enumerated.
            if (PlotBands != null)
            {
                var plotBands = PlotBands.Select(i => i.Serialize());

                if (plotBands.Any())
                {
                    result["plotBands"] = plotBands;
                }
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Title != null)
            {
                var title = Title.Serialize();

                if (title.Any())
                {
                    result["title"] = title;
                }
            }            

            // Type is passed through as given; the supported values listed on the property are not
            // checked here.
            if (Type?.HasValue() == true)
            {
                result["type"] = Type;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Notes follow the same rule: they are written only when the notes element produced at
            // least one setting.
            if (Notes != null)
            {
                var notes = Notes.Serialize();

                if (notes.Any())
                {
                    result["notes"] = notes;
                }
            }            
            
            return result;
        }
    }
}
