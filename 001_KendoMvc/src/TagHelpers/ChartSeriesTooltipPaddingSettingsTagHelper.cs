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
    /// The tag helper for <see cref="ChartSeriesTooltipPaddingSettings"/>.
    /// </summary>
    [HtmlTargetElement("chart-series-tooltip-padding", ParentTag = "tooltip", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesTooltipPaddingSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Void element under a tooltip. Each side is a separate optional number.
        /// </summary>
        public ChartSeriesTooltipPaddingSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Padding of the enclosing tooltip. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTooltipSettingsTagHelperType = typeof(ChartSeriesTooltipSettingsTagHelper);
            if (context.Items.ContainsKey(chartSeriesTooltipSettingsTagHelperType))
            {
                (context.Items[chartSeriesTooltipSettingsTagHelperType] as ChartSeriesTooltipSettingsTagHelper)!.Padding = this;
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
		/// Gets or sets the Bottom property.
		/// </summary>
		public double? Bottom { get; set; }

		/// <summary>
		/// Gets or sets the Left property.
		/// </summary>
		public double? Left { get; set; }

		/// <summary>
		/// Gets or sets the Right property.
		/// </summary>
		public double? Right { get; set; }

		/// <summary>
		/// Gets or sets the Top property.
		/// </summary>
		public double? Top { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Serializes the TagHelper settings to a dictionary.
		/// </summary>
		/// <returns>A dictionary with the serialized settings.</returns>
		internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Each side is written only when set, so sides can be given alone. Top 4 and Left 8
            // give { left: 8, top: 4 }, and bottom and right stay absent rather than zero. With no
            // side set the dictionary is empty, and the tooltip omits "padding".
            if (Bottom.HasValue)
            {
                settings["bottom"] = Bottom.Value;
            }

            if (Left.HasValue)
            {
                settings["left"] = Left.Value;
            }

            if (Right.HasValue)
            {
                settings["right"] = Right.Value;
            }

            if (Top.HasValue)
            {
                settings["top"] = Top.Value;
            }

            return settings;
        }
        #endregion
    }
}
