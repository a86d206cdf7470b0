#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="ChartSeriesTrendlineForecastSettings"/>.
    /// </summary>
    [HtmlTargetElement("forecast", ParentTag = "trendline", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesTrendlineForecastSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Void "forecast" element inside a trendline.
        /// </summary>
        public ChartSeriesTrendlineForecastSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Forecast of the enclosing trendline. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTrendlineSettingsTagHelperType = typeof(ChartSeriesTrendlineSettingsTagHelper);
            if (context.Items.ContainsKey(chartSeriesTrendlineSettingsTagHelperType))
            {
                (context.Items[chartSeriesTrendlineSettingsTagHelperType] as ChartSeriesTrendlineSettingsTagHelper)!.Forecast = this;
            }
        }

        /// <summary>
        /// Serializes the TagHelper settings to a dictionary.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
			return SerializeSettings();
        }

		#region Properties

		/// <summary>
		/// Gets or sets the Before property.
		/// </summary>
		public double? Before { get; set; }

		/// <summary>
		/// Gets or sets the After property.
		/// </summary>
		public double? After { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Before and After are independent and written only when set. Before 2 alone gives {
            // before: 2 }. With neither set, the trendline leaves "forecast" out.
            if (Before.HasValue)
            {
                settings["before"] = Before.Value;
            }

            if (After.HasValue)
            {
                settings["after"] = After.Value;
            }

            return settings;
        }
        #endregion
    }
}
