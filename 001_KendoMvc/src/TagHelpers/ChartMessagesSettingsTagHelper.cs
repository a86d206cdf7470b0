/*
 * Carries chart message overrides, here only the no-data text, from a messages tag nested in
 * either a regular chart or a stock chart tag to that chart's tag helper. Serialize turns them
 * into a dictionary keyed by client option names and writes nothing for unset values.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Object that overrides chart's messages texts.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-chart", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "kendo-stockchart", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartMessagesSettingsTagHelper : TagHelperChildBase
    {
        public ChartMessagesSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// This message will be displayed as the Chart title when there is no data to be shown.
        /// </summary>
        public string NoData { get; set; }

        /// <summary>
        /// Checks both parent types one after the other rather than with else-if. If context.Items
        /// holds entries for both a chart and a stock chart, the same instance is assigned to both;
        /// with neither entry it stays unattached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartTagHelper;
                container.Messages = this;
            }

            var stocktype = typeof(StockChartTagHelper);

            if (context.Items.ContainsKey(stocktype))
            {
                var container = context.Items[stocktype] as StockChartTagHelper;
                container.Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var dictionary = new Dictionary<string, object>();

            // A null NoData short-circuits to false through the null-conditional operator, so no
            // noData key is written. Other strings are filtered by the HasValue extension, and an
            // unset message leaves the dictionary empty.
            if (this.NoData?.HasValue() == true)
            {
                dictionary["noData"] = this.NoData;
            }

            return dictionary;
        }
    }
}
