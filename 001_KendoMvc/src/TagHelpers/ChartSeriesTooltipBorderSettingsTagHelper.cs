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
    /// The tag helper for <see cref="ChartSeriesTooltipBorderSettings"/>.
    /// </summary>
    [HtmlTargetElement("chart-series-tooltip-border", ParentTag = "tooltip", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesTooltipBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The prefixed tag name keeps this apart from the other "border" tags. It is void and must
        /// sit directly in a tooltip.
        /// </summary>
        public ChartSeriesTooltipBorderSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Border of the enclosing tooltip. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTooltipSettingsTagHelperType = typeof(ChartSeriesTooltipSettingsTagHelper);
            if (context.Items.ContainsKey(chartSeriesTooltipSettingsTagHelperType))
            {
                (context.Items[chartSeriesTooltipSettingsTagHelperType] as ChartSeriesTooltipSettingsTagHelper)!.Border = this;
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
		/// Gets or sets the Color property.
		/// </summary>
		public string? Color { get; set; }

		/// <summary>
		/// Gets or sets the Width property.
		/// </summary>
		public double? Width { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Only set values are written. Color "red" with no Width gives { color: "red" }. With
            // neither set the result is empty, and the tooltip drops "border".
            if (Color.HasValue())
            {
                settings["color"] = Color!;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width.Value;
            }

            return settings;
        }
        #endregion
    }
}
