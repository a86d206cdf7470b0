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
    /// The tag helper for <see cref="ChartSeriesWhiskersSettings"/>.
    /// </summary>
    [HtmlTargetElement("whiskers", ParentTag = "series-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartSeriesWhiskersSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Void element under a series-item. Unlike the target border it has no handler forms, so
        /// every option is a literal value.
        /// </summary>
        public ChartSeriesWhiskersSettingsTagHelper() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Whiskers of the enclosing series-item. Without one, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type chartSeriesTagHelperType = typeof(ChartSeriesTagHelper);
            if (context.Items.ContainsKey(chartSeriesTagHelperType))
            {
                (context.Items[chartSeriesTagHelperType] as ChartSeriesTagHelper)!.Whiskers = this;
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
		/// Gets or sets the Opacity property.
		/// </summary>
		public double? Opacity { get; set; }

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

            // Each option is written only when set. Color "#333" with Width 2 gives { color:
            // "#333", width: 2 }, and nothing set gives an empty dictionary.
            if (Color.HasValue())
            {
                settings["color"] = Color!;
            }

            if (DashType.HasValue)
            {
                // DashType goes through Serialize() rather than as the enum value.
                settings["dashType"] = DashType.Serialize();
            }

            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity.Value;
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
