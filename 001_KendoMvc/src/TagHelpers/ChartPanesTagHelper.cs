/*
 * Owns the list of pane helpers for a chart, sparkline or stock chart, and assigns itself to the
 * Panes property of the ChartTagHelper found in the shared context items. Each pane tag appends
 * itself to this list through Add.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The panes of a chart; each pane tag adds one.
    /// </summary>
    [HtmlTargetElement("panes", ParentTag = "kendo-chart")]
    [HtmlTargetElement("panes", ParentTag = "kendo-sparkline")]
    [HtmlTargetElement("panes", ParentTag = "kendo-stockchart")]
    [RestrictChildren("pane")]
    [SuppressTagRendering]
    public class ChartPanesTagHelper : TagHelperCollectionBase<ChartPaneTagHelper>
    {
        /// <summary>
        /// Starts with an empty list passed to the base class. Panes then returns InternalRef from
        /// the base.
        /// </summary>
        public ChartPanesTagHelper() : base(new List<ChartPaneTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The key is typeof(ChartTagHelper) for all three parent tags. When it is missing, the
            // collection is not attached.
            var parentTagType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartTagHelper).Panes = this;
            }
        }

        public IList<ChartPaneTagHelper> Panes { get { return InternalRef; } }
    }
}
