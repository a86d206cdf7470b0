/*
 * Gathers the format-tab texts of the chart wizard from up to three nested objects, one each for
 * the value, x and y axis. Serialize calls each one's own Serialize and nests the result under
 * valueAxis, xAxis or yAxis, giving the messages tag helper a single nested object. An axis that
 * is missing, or that has nothing set, leaves no key.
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
    /// Texts of the format tab of the chart wizard. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("format", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("value-axis-item", "x-axis-item", "y-axis-item")]
    [SuppressTagRendering]
    public class ChartWizardMessagesFormatSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers as Format on the ChartWizardMessagesSettingsTagHelper found under its type in
        /// context.Items. Without that parent, the tag is ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartWizardMessagesSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartWizardMessagesSettingsTagHelper).Format = this;
            }
        }

        /// <summary>
        /// Not bound from a Razor attribute, so it stays null unless code sets it. XAxis and YAxis
        /// below work the same way.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatValueAxisSettingsTagHelper ValueAxis { get; set; }

        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatXAxisSettingsTagHelper XAxis { get; set; }

        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatYAxisSettingsTagHelper YAxis { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (ValueAxis != null)
            {
                var valueAxisSettings = ValueAxis.Serialize();

                // An axis object with no options returns an empty dictionary. It is skipped so
                // that no empty valueAxis object is written, and the x and y axes follow the same
                // rule.
                if (valueAxisSettings.Any())
                {
                    result["valueAxis"] = valueAxisSettings;
                }
            }

            if (XAxis != null)
            {
                var xAxisSettings = XAxis.Serialize();

                if (xAxisSettings.Any())
                {
                    result["xAxis"] = xAxisSettings;
                }
            }

            if (YAxis != null)
            {
                var yAxisSettings = YAxis.Serialize();

                if (yAxisSettings.Any())
                {
                    result["yAxis"] = yAxisSettings;
                }
            }

            return result;
        }
    }
}
