#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="ChartSeriesTrendlineSettings"/>.
    /// </summary>
    [HtmlTargetElement("trendline", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("forecast")]
    [SuppressTagRendering]
    public class ChartSeriesTrendlineSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Gets or sets the order attribute value.
        /// </summary>
        [HtmlAttributeName("order")]
        public int? OrderValue { get; set; }

        /// <summary>
        /// Accepts only a forecast child, which fills Forecast. Forecast is not bound from
        /// attributes.
        /// </summary>
        public ChartSeriesTrendlineSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Trendline of the enclosing series-item. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTagHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(chartSeriesTagHelperType))
            {
                (context.Items[chartSeriesTagHelperType] as ChartSeriesTagHelper)!.Trendline = this;
            }
        }

        /// <summary>
        /// Serializes the TagHelper settings to a dictionary.
        /// </summary>
        /// <returns>A dictionary with the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
			var settings = SerializeSettings();
            // "order" is added after SerializeSettings, and only when the order attribute was
            // given.
            if (OrderValue.HasValue)
            {
                settings["order"] = OrderValue;
            }
            return settings;
        }

		#region Properties

		/// <summary>
		/// Gets or sets the Forecast property.
		/// </summary>
		[HtmlAttributeNotBound]
		public ChartSeriesTrendlineForecastSettingsTagHelper? Forecast { get; set; }

		/// <summary>
		/// Gets or sets the Period property.
		/// </summary>
		public int? Period { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // An empty forecast is dropped rather than written as an empty object.
            if (Forecast != null)
            {
                var forecastSettings = Forecast.Serialize();
                if (forecastSettings.Any())
                {
                    settings["forecast"] = forecastSettings;
                }
            }

            if (Period.HasValue)
            {
                settings["period"] = Period.Value;
            }

            return settings;
        }
        #endregion
    }
}
