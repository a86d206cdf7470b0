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
    /// The tag helper for <see cref="ChartSubtitlePaddingSettings"/>.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "chart-subtitle", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSubtitlePaddingSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Void "padding" element under chart-subtitle. Its sides are independent optional numbers.
        /// </summary>
        public ChartSubtitlePaddingSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Padding of the enclosing subtitle. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSubtitleSettingsTagHelperType = typeof(ChartSubtitleSettingsTagHelper);
            if (context.Items.ContainsKey(chartSubtitleSettingsTagHelperType))
            {
                (context.Items[chartSubtitleSettingsTagHelperType] as ChartSubtitleSettingsTagHelper)!.Padding = this;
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

            // Only sides with a value are written, and an explicit 0 is still emitted. Left 5 and
            // Right 5 give { left: 5, right: 5 }. With no side set, the dictionary is empty.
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
