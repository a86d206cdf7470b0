/*
 * Serializes one x-axis-item of a chart into a dictionary of client options. It adds itself to the
 * enclosing ChartXAxisTagHelperCollection, so each item tag becomes one more axis. Scalar
 * attributes are written when set. Eight nested objects are written under their camel-case keys
 * only when their own Serialize returns something. Plot bands differ: they come through a
 * collection and are written as a list with one dictionary per band.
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
    /// One x axis of a chart, inside x-axis. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("x-axis-item", ParentTag = "x-axis", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("crosshair", "labels", "line", "major-grid-lines", "major-ticks", "minor-ticks", "notes", "plot-bands")]
    [SuppressTagRendering]
    public class ChartXAxisTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Calls Add rather than assigning a property, unlike the single-child tags, so several
        /// x-axis-item tags under one x-axis give several axes. If no collection is stored under
        /// its type in context.Items, the item is not added.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartXAxisTagHelperCollection);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartXAxisTagHelperCollection).Add(this);
            }
        }

        public string Name { get; set; }

        public string Type { get; set; }

        public string BaseUnit { get; set; }

        /// <summary>
        /// Typed as object so that a number or a date can be given. Any bound value is written
        /// unchanged as long as it is not null, and Max is handled the same way.
        /// </summary>
        public object Min { get; set; }

        public object Max { get; set; }

        /// <summary>
        /// Nullable so that 0 counts as a value and is written, while a missing attribute leaves
        /// majorUnit out. MinorUnit works the same way.
        /// </summary>
        public double? MajorUnit { get; set; }

        public double? MinorUnit { get; set; }

        public string Pane { get; set; }

        public bool? Reverse { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Written as-is whenever it is not null, so an empty array still produces an
        /// axisCrossingValue entry with no elements.
        /// </summary>
        public object[] AxisCrossingValue { get; set; }

        /// <summary>
        /// None of the eight properties from here down are bound from attributes. RestrictChildren
        /// names the child tags that may appear, one per property, and plot-bands corresponds to
        /// PlotBands.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisCrosshairSettingsTagHelper Crosshair { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisLabelsSettingsTagHelper Labels { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisLineSettingsTagHelper Line { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisMajorGridLinesSettingsTagHelper MajorGridLines { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisMajorTicksSettingsTagHelper MajorTicks { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisMinorTicksSettingsTagHelper MinorTicks { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisNotesSettingsTagHelper Notes { get; set; }

        [HtmlAttributeNotBound]
        public ChartXAxisPlotBandsTagHelper PlotBands { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (BaseUnit.HasValue())
            {
                result["baseUnit"] = BaseUnit;
            }

            // Min and Max are tested only against null, unlike the string options above, which go
            // through HasValue().
            if (Min != null)
            {
                result["min"] = Min;
            }

            if (Max != null)
            {
                result["max"] = Max;
            }

            if (MajorUnit.HasValue)
            {
                result["majorUnit"] = MajorUnit;
            }

            if (MinorUnit.HasValue)
            {
                result["minorUnit"] = MinorUnit;
            }

            if (Pane.HasValue())
            {
                result["pane"] = Pane;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (AxisCrossingValue != null)
            {
                result["axisCrossingValue"] = AxisCrossingValue;
            }

            // A nested object whose Serialize returns an empty dictionary leaves no key behind, so
            // an option-less child adds nothing. The same rule applies to each nested object
            // below.
            if (Crosshair != null)
            {
                var crosshairSettings = Crosshair.Serialize();

                if (crosshairSettings.Any())
                {
                    result["crosshair"] = crosshairSettings;
                }
            }

            if (Labels != null)
            {
                var labelsSettings = Labels.Serialize();

                if (labelsSettings.Any())
                {
                    result["labels"] = labelsSettings;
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

            if (MajorGridLines != null)
            {
                var majorGridLinesSettings = MajorGridLines.Serialize();

                if (majorGridLinesSettings.Any())
                {
                    result["majorGridLines"] = majorGridLinesSettings;
                }
            }

            if (MajorTicks != null)
            {
                var majorTicksSettings = MajorTicks.Serialize();

                if (majorTicksSettings.Any())
                {
                    result["majorTicks"] = majorTicksSettings;
                }
            }

            if (MinorTicks != null)
            {
                var minorTicksSettings = MinorTicks.Serialize();

                if (minorTicksSettings.Any())
                {
                    result["minorTicks"] = minorTicksSettings;
                }
            }

            if (Notes != null)
            {
                var notesSettings = Notes.Serialize();

                if (notesSettings.Any())
                {
                    result["notes"] = notesSettings;
                }
            }

            // Needs both the plot-bands object and at least one band, so an empty plot-bands tag
            // writes nothing. Bands are not filtered: with two bands, plotBands is a list of two
            // dictionaries, even if one of them is empty.
            if (PlotBands != null && PlotBands.PlotBands.Any())
            {
                result["plotBands"] = PlotBands.PlotBands.Select(item => item.Serialize()).ToList();
            }

            return result;
        }
    }
}
