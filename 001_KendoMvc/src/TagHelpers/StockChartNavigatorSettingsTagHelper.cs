/*
 * Holds the settings of a stock chart's navigator and attaches itself to the enclosing
 * StockChartTagHelper as its Navigator. Serialize builds a dictionary from the navigator series,
 * visibility, position and initial selection, writing only the parts that are present. Series is
 * not bound to an attribute.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The navigator of a stock chart: its own series and the date range selected at first. Only
    /// the options that are set are written.
    /// </summary>
    [HtmlTargetElement("navigator", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("navigator-series")]
    [SuppressTagRendering]
    public class StockChartNavigatorSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(StockChartTagHelper);

            // Without a stock chart registered under its type, the navigator is not attached and
            // has no effect.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as StockChartTagHelper).Navigator = this;
            }
        }

        [HtmlAttributeNotBound]
        public ChartSeriesTagHelperCollection Series { get; set; }

        public bool? Visible { get; set; }

        public ChartNavigatorPosition? Position { get; set; }

        /// <summary>
        /// Start of the range selected at first.
        /// </summary>
        public DateTime? SelectFrom { get; set; }

        /// <summary>
        /// End of the range selected at first.
        /// </summary>
        public DateTime? SelectTo { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // The series key is written only when the collection exists and holds at least one
            // series; the series are serialized in order.
            if (Series != null && Series.Series.Any())
            {
                result["series"] = Series.Series.Select(item => item.Serialize()).ToList();
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            // The from and to values are gathered in a nested dictionary that is added only when
            // at least one of them is set. For example, SelectFrom alone gives select: {from:
            // date}, and with neither set there is no select key.
            var select = new Dictionary<string, object>();

            if (SelectFrom.HasValue)
            {
                select["from"] = SelectFrom;
            }

            if (SelectTo.HasValue)
            {
                select["to"] = SelectTo;
            }

            if (select.Any())
            {
                result["select"] = select;
            }

            return result;
        }
    }
}
