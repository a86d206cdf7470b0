/*
 * Maps a scale element nested in a kendo-arcgauge tag to a settings object that registers itself
 * on the enclosing ArcGaugeTagHelper and is later turned into a dictionary. SerializeSettings
 * reads the attribute-bound nullable properties and the three nested label and tick helpers. It
 * writes a camelCase key only for values that were actually given, so unset options are left out
 * rather than sent as null.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Matches only a scale tag whose direct parent is kendo-arcgauge, and permits only labels,
    /// major-ticks and minor-ticks as children.
    /// </summary>
    [HtmlTargetElement("scale", ParentTag = "kendo-arcgauge", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("labels", "major-ticks", "minor-ticks")]
    [SuppressTagRendering]
    public class ArcGaugeScaleSettingsTagHelper : TagHelperChildBase
    {
        public Double? EndAngle { get; set; }

        /// <summary>
        /// Excluded from attribute binding, so it stays null unless assigned in code; MajorTicks
        /// and MinorTicks behave the same way.
        /// </summary>
        [HtmlAttributeNotBound]
        public ArcGaugeScaleLabelsSettingsTagHelper Labels { get; set; }

        [HtmlAttributeNotBound]
        public ArcGaugeScaleMajorTicksSettingsTagHelper MajorTicks { get; set; }

        public Double? MajorUnit { get; set; }

        public Double? Max { get; set; }

        public Double? Min { get; set; }

        [HtmlAttributeNotBound]
        public ArcGaugeScaleMinorTicksSettingsTagHelper MinorTicks { get; set; }

        public Double? MinorUnit { get; set; }

        public String RangeLineCap { get; set; }

        public String RangePlaceholderColor { get; set; }

        public Double? RangeSize { get; set; }

        public Double? RangeDistance { get; set; }

        public Boolean? Reverse { get; set; }

        public Double? StartAngle { get; set; }

        /// <summary>
        /// Adds nothing to the base processing; the override only awaits it.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the parent by its type key in context.Items. When no ArcGaugeTagHelper is
        /// registered there, the assignment is skipped without error and the scale is not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ArcGaugeTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                ((ArcGaugeTagHelper)context.Items[parentTagType]).Scale = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Starts from an empty dictionary, so a scale tag with no attributes and no non-empty
            // children serializes to an empty dictionary.
            var settings = new Dictionary<string, object>();
            if (EndAngle.HasValue)
            {
                settings["endAngle"] = EndAngle;
            }

            // A nested helper is emitted only when its own dictionary has at least one entry, so
            // an empty labels tag adds no "labels" key.
            if (Labels != null)
            {
                var nestedObject = Labels.Serialize();
                if (nestedObject.Any())
                {
                    settings["labels"] = nestedObject;
                }
            }

            if (MajorTicks != null)
            {
                var nestedObject = MajorTicks.Serialize();
                if (nestedObject.Any())
                {
                    settings["majorTicks"] = nestedObject;
                }
            }

            if (MajorUnit.HasValue)
            {
                settings["majorUnit"] = MajorUnit;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Min.HasValue)
            {
                settings["min"] = Min;
            }

            if (MinorTicks != null)
            {
                var nestedObject = MinorTicks.Serialize();
                if (nestedObject.Any())
                {
                    settings["minorTicks"] = nestedObject;
                }
            }

            if (MinorUnit.HasValue)
            {
                settings["minorUnit"] = MinorUnit;
            }

            // The null-conditional call makes a null string skip the entry, and a non-null string
            // is kept only when HasValue reports true.
            if (RangeLineCap?.HasValue() == true)
            {
                settings["rangeLineCap"] = RangeLineCap;
            }

            if (RangePlaceholderColor?.HasValue() == true)
            {
                settings["rangePlaceholderColor"] = RangePlaceholderColor;
            }

            if (RangeSize.HasValue)
            {
                settings["rangeSize"] = RangeSize;
            }

            if (RangeDistance.HasValue)
            {
                settings["rangeDistance"] = RangeDistance;
            }

            if (Reverse.HasValue)
            {
                settings["reverse"] = Reverse;
            }

            if (StartAngle.HasValue)
            {
                settings["startAngle"] = StartAngle;
            }

            return settings;
        }
    }
}
