/*
 * Describes the state the chart wizard starts in: a category field name, a value field name, a
 * series type and an optional area object. Serialize turns these into the dictionary that
 * ChartWizardTagHelper writes under state. Strings are written only when HasValue() accepts them,
 * and the area only when its own dictionary is not empty.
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
    /// The state the chart wizard starts in. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("state", ParentTag = "kendo-chartwizard", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("area")]
    [SuppressTagRendering]
    public class ChartWizardStateSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as State on the ChartWizardTagHelper found under its type in context.Items.
        /// A state tag outside a chart wizard is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartWizardTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartWizardTagHelper).State = this;
            }
        }

        /// <summary>
        /// Bound from the category-field attribute under the default kebab-case mapping. ValueField
        /// and SeriesType are bound the same way, from value-field and series-type.
        /// </summary>
        public string CategoryField { get; set; }

        public string ValueField { get; set; }

        public string SeriesType { get; set; }

        /// <summary>
        /// RestrictChildren allows only an area child here. This property is not bound from any
        /// attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardStateAreaSettingsTagHelper Area { get; set; }

        /// <summary>
        /// Example: category-field="month" and value-field="sales" give {"categoryField": "month",
        /// "valueField": "sales"}, with no seriesType or area key.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (CategoryField.HasValue())
            {
                result["categoryField"] = CategoryField;
            }

            if (ValueField.HasValue())
            {
                result["valueField"] = ValueField;
            }

            if (SeriesType.HasValue())
            {
                result["seriesType"] = SeriesType;
            }

            if (Area != null)
            {
                var areaSettings = Area.Serialize();

                if (areaSettings.Any())
                {
                    result["area"] = areaSettings;
                }
            }

            return result;
        }
    }
}
