/*
 * Holds the chart-tab texts of the chart wizard's messages and attaches itself to the enclosing
 * messages tag helper, which can read it back through Serialize. No options are declared on this
 * tag, so Serialize returns an empty dictionary every time.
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
    /// Texts of the chart tab of the chart wizard. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartWizardMessagesChartSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches only when a ChartWizardMessagesSettingsTagHelper is stored in context.Items
        /// under its type. Outside such a parent, nothing is recorded and the tag has no effect.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartWizardMessagesSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartWizardMessagesSettingsTagHelper).Chart = this;
            }
        }



        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();



            return result;
        }
    }
}
