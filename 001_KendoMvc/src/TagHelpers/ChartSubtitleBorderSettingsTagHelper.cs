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
    /// The tag helper for <see cref="ChartSubtitleBorderSettings"/>.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "chart-subtitle", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSubtitleBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Same "border" tag name as the target border, and ParentTag "chart-subtitle" selects this
        /// one. It is a void element with literal values only.
        /// </summary>
        public ChartSubtitleBorderSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Border of the enclosing subtitle. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSubtitleSettingsTagHelperType = typeof(ChartSubtitleSettingsTagHelper);
            if (context.Items.ContainsKey(chartSubtitleSettingsTagHelperType))
            {
                (context.Items[chartSubtitleSettingsTagHelperType] as ChartSubtitleSettingsTagHelper)!.Border = this;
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
		/// Gets or sets the DashType property.
		/// </summary>
		public DashType? DashType { get; set; }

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

            // Unset options add no key, so a bare border element yields an empty dictionary.
            if (Color.HasValue())
            {
                settings["color"] = Color!;
            }

            if (DashType.HasValue)
            {
                // DashType is written through Serialize(), not the raw enum.
                settings["dashType"] = DashType.Serialize();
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
