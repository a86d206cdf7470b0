/*
 * Gathers the series tag helpers nested under a chart, sparkline, stock chart or navigator tag
 * into one list and emits no markup of its own. AddSelfToParent finds the enclosing parent in
 * context.Items by its type and sets this collection as that parent's Series.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("series", ParentTag = "kendo-chart")]
    [HtmlTargetElement("series", ParentTag = "kendo-sparkline")]
    [HtmlTargetElement("series", ParentTag = "kendo-stockchart")]
    [HtmlTargetElement("navigator-series", ParentTag = "navigator")]
    [RestrictChildren("series-item")]
    [SuppressTagRendering]
    public class ChartSeriesTagHelperCollection : TagHelperCollectionBase<ChartSeriesTagHelper>
    {
        public ChartSeriesTagHelperCollection() : base(new List<ChartSeriesTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Inside a navigator the collection is the navigator's series only; otherwise it is the
        /// chart's. If neither is there, it attaches nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type stockChartNavigatorSettingsTagHelperType = typeof(StockChartNavigatorSettingsTagHelper);
            // Parents are stored in context.Items keyed by their exact type, so a parent stored
            // under another type is not found here.
            if (context.Items.ContainsKey(stockChartNavigatorSettingsTagHelperType))
            {
                (context.Items[stockChartNavigatorSettingsTagHelperType] as StockChartNavigatorSettingsTagHelper)!.Series = this;
                // Returning here keeps a chart, if also present in context.Items, from taking the
                // navigator's series as its own.
                return;
            }

            Type chartTagHelperType = typeof(ChartTagHelper);
            if (context.Items.ContainsKey(chartTagHelperType))
            {
                (context.Items[chartTagHelperType] as ChartTagHelper)!.Series = this;
            }
        }

        #region Properties

        /// <summary>
        /// Gets the Series.
        /// </summary>
        public IList<ChartSeriesTagHelper> Series
        {
            get
            {
                // Hands back InternalRef itself, not a new list.
                return InternalRef;
            }
        }

        #endregion
    }
}
